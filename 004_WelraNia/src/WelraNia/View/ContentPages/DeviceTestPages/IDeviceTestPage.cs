using System.Threading.Tasks;

namespace WelraNia.View.ContentPages.DeviceTestPages
{
    /// <summary>
    /// A panel test page. ResetState puts lamps, displays, brightness and encoders back to their
    /// start values; inConstructor true skips the sends and notifications a page under
    /// construction cannot make yet.
    /// </summary>
    public interface IDeviceTestPage
    {
        Task ResetState(bool inConstructor);
    }
}
