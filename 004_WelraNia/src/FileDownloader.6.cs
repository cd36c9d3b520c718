/*
 * Downloads one URL over HTTP GET, either streaming the body into a file while reporting byte
 * progress or reading it into memory as UTF-8 text. Each Send method builds a new HttpClient and a
 * CancellationTokenSource that expires after the constructor's timeout, then hands the response
 * through a status check into a chunked read loop. Both loops share the token, turning its expiry
 * into a TimeoutException. Dispose releases the client and token source.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

internal class FileDownloader : IDisposable
{
	internal delegate void DownloadProgressHandler(long totalBytesDownloaded);

	private readonly string _url;

	private readonly string _filePath;

	private readonly TimeSpan _timeout;

	private HttpClient _client;

	private CancellationTokenSource _cts;

	internal event DownloadProgressHandler DownloadProgress;

	internal FileDownloader(string url, string filePath, TimeSpan timeout)
	{
		_url = url;
		_filePath = filePath;
		_timeout = timeout;
	}

	internal async Task SendRequestAsync()
	{
		_client = new HttpClient
		{
			Timeout = TimeSpan.FromMinutes(10)
		};
		// The _timeout countdown starts here and spans both the header wait and the whole body
		// read, alongside the client's own Timeout.
		_cts = new CancellationTokenSource(_timeout);
		HttpResponseMessage response = await _client.GetAsync(_url, HttpCompletionOption.ResponseHeadersRead, _cts.Token);
		using (response)
		{
			await WriteResponseToFileAsync(response);
		}
	}

	internal async Task<string> SendForStringAsync()
	{
		_client = new HttpClient
		{
			Timeout = TimeSpan.FromSeconds(30)
		};
		_cts = new CancellationTokenSource(_timeout);
		HttpResponseMessage response = await _client.GetAsync(_url, HttpCompletionOption.ResponseHeadersRead, _cts.Token);
		using (response)
		{
			return await ReadResponseStringAsync(response);
		}
	}

	private async Task WriteResponseToFileAsync(HttpResponseMessage response)
	{
		// A non-success status throws before the target file is created or truncated.
		response.EnsureSuccessStatusCode();
		Stream source = await response.Content.ReadAsStreamAsync();
		using (source)
		{
			await CopyStreamToFileAsync(source);
		}
	}

	private async Task<string> ReadResponseStringAsync(HttpResponseMessage response)
	{
		response.EnsureSuccessStatusCode();
		Stream source = await response.Content.ReadAsStreamAsync();
		using (source)
		{
			return await ReadStreamStringAsync(source);
		}
	}

	private async Task CopyStreamToFileAsync(Stream source)
	{
		long totalBytesRead = 0L;
		byte[] buffer = new byte[8192];
		bool isMoreToRead = true;
		// FileMode.Create truncates any existing file at _filePath.
		using (FileStream fileStream = new FileStream(_filePath, FileMode.Create, FileAccess.Write, FileShare.None, 8192, true))
		{
			// When the token fires, the response stream is closed too.
			_cts.Token.Register(source.Close);
			do
			{
				int bytesRead = await source.ReadAsync(buffer, 0, buffer.Length, _cts.Token).ConfigureAwait(false);
				// Once the token has fired, the loop throws TimeoutException instead of keeping
				// partial data.
				if (_cts.IsCancellationRequested)
				{
					throw new TimeoutException();
				}
				if (bytesRead == 0)
				{
					isMoreToRead = false;
					// The final total is reported again at end of stream. For a 20000-byte body
					// read in full 8192-byte chunks, the reports are 8192, 16384, 20000, 20000. An
					// empty body reports 0 once.
					OnDownloadProgress(totalBytesRead);
					continue;
				}
				await fileStream.WriteAsync(buffer, 0, bytesRead);
				totalBytesRead += bytesRead;
				OnDownloadProgress(totalBytesRead);
			}
			while (isMoreToRead);
		}
	}

	private async Task<string> ReadStreamStringAsync(Stream source)
	{
		byte[] buffer = new byte[8192];
		bool isMoreToRead = true;
		byte[] content = null;
		using (MemoryStream memoryStream = new MemoryStream())
		{
			_cts.Token.Register(source.Close);
			do
			{
				int bytesRead = await source.ReadAsync(buffer, 0, buffer.Length, _cts.Token).ConfigureAwait(false);
				if (_cts.IsCancellationRequested)
				{
					throw new TimeoutException();
				}
				if (bytesRead == 0)
				{
					isMoreToRead = false;
					continue;
				}
				await memoryStream.WriteAsync(buffer, 0, bytesRead);
			}
			while (isMoreToRead);
			content = memoryStream.ToArray();
		}
		// An empty body yields an empty string.
		return Encoding.UTF8.GetString(content);
	}

	private void OnDownloadProgress(long totalBytesDownloaded)
	{
		DownloadProgress?.Invoke(totalBytesDownloaded);
	}

	public void Dispose()
	{
		var client = this._client;
		if (client != null)
		{
			client.Dispose();
		}
		var cts = this._cts;
		if (cts != null)
		{
			cts.Dispose();
		}
	}
}
