/*
 * Downloads one URL over HTTP and either streams the body to a file while reporting the running
 * byte count, or collects it in memory and returns it as UTF-8 text. Each download call builds a
 * new HttpClient with its own timeout turned off and a CancellationTokenSource that fires after
 * the configured timeout. Both are kept in fields that Dispose releases. Bodies are read in
 * 8192-byte chunks, and a fired token surfaces as TimeoutException.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

internal class FileDownloader : IDisposable
{
	private readonly string _url;

	private readonly string _destinationPath;

	private readonly TimeSpan _timeout;

	private HttpClient _httpClient;

	private CancellationTokenSource _cancellationTokenSource;

	internal FileDownloader(string url, string destinationPath, TimeSpan timeout)
	{
		this._url = url;
		this._destinationPath = destinationPath;
		this._timeout = timeout;
	}

	internal event FileDownloader.ProgressCallback ProgressChanged;

	internal async Task DownloadAsync()
	{
		HttpClient httpClient = new HttpClient();
		// The client timeout is disabled so the token source below is the only deadline, and it
		// applies to body reads as well as to waiting for headers.
		httpClient.Timeout = Timeout.InfiniteTimeSpan;
		this._httpClient = httpClient;
		// The timeout clock starts here, so it covers the request and the whole body read.
		this._cancellationTokenSource = new CancellationTokenSource(this._timeout);
		// ResponseHeadersRead completes once headers arrive, so the body is streamed in chunks
		// rather than buffered up front.
		using (HttpResponseMessage response = await this._httpClient.GetAsync(this._url, HttpCompletionOption.ResponseHeadersRead, this._cancellationTokenSource.Token))
		{
			await this.SaveResponseAsync(response);
		}
	}

	internal async Task<string> DownloadWithHashAsync()
	{
		HttpClient httpClient = new HttpClient();
		httpClient.Timeout = Timeout.InfiniteTimeSpan;
		this._httpClient = httpClient;
		this._cancellationTokenSource = new CancellationTokenSource(this._timeout);
		using (HttpResponseMessage response = await this._httpClient.GetAsync(this._url, HttpCompletionOption.ResponseHeadersRead, this._cancellationTokenSource.Token))
		{
			return await this.ReadResponseAsync(response);
		}
	}

	private async Task SaveResponseAsync(HttpResponseMessage response)
	{
		// A non-success status throws here, before the destination file is opened or truncated.
		response.EnsureSuccessStatusCode();
		using (Stream contentStream = await response.Content.ReadAsStreamAsync())
		{
			await this.CopyStreamToFileAsync(contentStream);
		}
	}

	private async Task<string> ReadResponseAsync(HttpResponseMessage response)
	{
		response.EnsureSuccessStatusCode();
		using (Stream contentStream = await response.Content.ReadAsStreamAsync())
		{
			return await this.CopyStreamToStringAsync(contentStream);
		}
	}

	private async Task CopyStreamToFileAsync(Stream contentStream)
	{
		long totalBytesRead = 0L;
		byte[] buffer = new byte[8192];
		bool isMoreToRead = true;
		// FileMode.Create overwrites any existing file, and the true argument opens it for
		// asynchronous I/O.
		using (FileStream fileStream = new FileStream(this._destinationPath, FileMode.Create, FileAccess.Write, FileShare.None, 8192, true))
		{
			CancellationToken token = this._cancellationTokenSource.Token;
			// Closing the content stream when the token fires ends a read that does not observe
			// the token itself.
			token.Register(new Action(contentStream.Close));
			do
			{
				int bytesRead = await contentStream.ReadAsync(buffer, 0, buffer.Length, this._cancellationTokenSource.Token).ConfigureAwait(false);
				// A read that returns after the deadline becomes a TimeoutException, and its bytes
				// are not written.
				if (this._cancellationTokenSource.IsCancellationRequested)
				{
					throw new TimeoutException();
				}
				if (bytesRead == 0)
				{
					isMoreToRead = false;
					// This final report repeats the last total, or reports 0 for an empty body.
					this.OnProgressChanged(totalBytesRead);
				}
				else
				{
					await fileStream.WriteAsync(buffer, 0, bytesRead);
					totalBytesRead += (long)bytesRead;
					// For reads of 8192 and then 100 bytes, handlers see 8192, 8292, and finally
					// 8292 again.
					this.OnProgressChanged(totalBytesRead);
				}
			}
			while (isMoreToRead);
		}
	}

	private async Task<string> CopyStreamToStringAsync(Stream contentStream)
	{
		byte[] buffer = new byte[8192];
		bool isMoreToRead = true;
		byte[] content = null;
		using (MemoryStream memoryStream = new MemoryStream())
		{
			CancellationToken token = this._cancellationTokenSource.Token;
			token.Register(new Action(contentStream.Close));
			do
			{
				int bytesRead = await contentStream.ReadAsync(buffer, 0, buffer.Length, this._cancellationTokenSource.Token).ConfigureAwait(false);
				if (this._cancellationTokenSource.IsCancellationRequested)
				{
					throw new TimeoutException();
				}
				if (bytesRead == 0)
				{
					isMoreToRead = false;
				}
				else
				{
					await memoryStream.WriteAsync(buffer, 0, bytesRead);
				}
			}
			while (isMoreToRead);
			// ToArray copies only the bytes that were written, not the stream's spare capacity.
			content = memoryStream.ToArray();
		}
		// The default UTF8Encoding replaces invalid byte sequences instead of throwing.
		return new UTF8Encoding().GetString(content);
	}

	private void OnProgressChanged(long totalBytesDownloaded)
	{
		// Copying the delegate to a local means an unsubscribe after the null check cannot cause a
		// null invocation.
		FileDownloader.ProgressCallback handler = this.ProgressChanged;
		if (handler != null)
		{
			handler(totalBytesDownloaded);
		}
	}

	public void Dispose()
	{
		// Both fields stay null until a download call runs, so Dispose can be called before any
		// download.
		HttpClient httpClient = this._httpClient;
		if (httpClient != null)
		{
			httpClient.Dispose();
		}
		CancellationTokenSource cancellationTokenSource = this._cancellationTokenSource;
		if (cancellationTokenSource == null)
		{
			return;
		}
		cancellationTokenSource.Dispose();
	}

	internal delegate void ProgressCallback(long totalBytesDownloaded);
}
