/// <summary>
/// Keeps a settable static delegate that takes four strings and returns a task, plus a fixed
/// catalog address.
/// </summary>
internal class FirmwareCatalog {
	private static System.Func<string, string, string, string, System.Threading.Tasks.Task> _downloadAction;

	private const string CatalogUrl = "https://www.firmware-host.example/firmwares/program.txt";

	/// <summary>
	/// Null until some caller assigns it, because static fields start unset.
	/// </summary>
	internal static System.Func<string, string, string, string, System.Threading.Tasks.Task> DownloadAction
	{
		get
		{
			return _downloadAction;
		}
		set
		{
			_downloadAction = value;
		}
	}
}
