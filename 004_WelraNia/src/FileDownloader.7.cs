/*
 * Downloads a URL over HTTP, either streaming it to a file with progress reports or reading it
 * into a UTF-8 string. Each entry point builds a fresh HttpClient and a CancellationTokenSource
 * that fires after the constructor's timeout. The request returns once headers arrive, so the body
 * is read in chunks that observe that token. Dispose releases whichever client and token source
 * the last call created.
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

	internal event DownloadProgressHandler ProgressChanged;

	internal FileDownloader(string url, string destinationPath, TimeSpan timeout)
	{
		this._url = url;
		this._destinationPath = destinationPath;
		this._timeout = timeout;
	}

	internal async Task InitializeAsync()
	{
		this._httpClient = new HttpClient
		{
			Timeout = TimeSpan.FromMinutes(29.0)
		};
		this._cancellationTokenSource = new CancellationTokenSource(this._timeout);
		// ResponseHeadersRead returns before the body is buffered, letting CopyToFileAsync stream
		// it chunk by chunk.
		using (HttpResponseMessage response = await this._httpClient.GetAsync(this._url, HttpCompletionOption.ResponseHeadersRead, this._cancellationTokenSource.Token))
		{
			await this.ProcessResponseAsync(response);
		}
	}

	internal async Task<string> DownloadStringAsync()
	{
		this._httpClient = new HttpClient
		{
			Timeout = TimeSpan.FromMinutes(29.0)
		};
		this._cancellationTokenSource = new CancellationTokenSource(this._timeout);
		using (HttpResponseMessage response = await this._httpClient.GetAsync(this._url, HttpCompletionOption.ResponseHeadersRead, this._cancellationTokenSource.Token))
		{
			return await this.ReadResponseStringAsync(response);
		}
	}

	private async Task ProcessResponseAsync(HttpResponseMessage response)
	{
		// The stream is obtained before the status check, so a failing status throws before
		// anything is written to the destination file.
		Stream contentStream = await response.Content.ReadAsStreamAsync();
		response.EnsureSuccessStatusCode();
		using (contentStream)
		{
			await this.CopyToFileAsync(contentStream);
		}
	}

	private async Task<string> ReadResponseStringAsync(HttpResponseMessage response)
	{
		response.EnsureSuccessStatusCode();
		using (Stream contentStream = await response.Content.ReadAsStreamAsync())
		{
			return await this.ReadStreamStringAsync(contentStream);
		}
	}

	private async Task CopyToFileAsync(Stream source)
	{
		long totalBytesRead = 0L;
		byte[] buffer = new byte[65536];
		bool isMoreToRead = true;
		// FileMode.Create truncates an existing file, so a failed or cancelled download leaves a
		// partial file in its place.
		using (FileStream fileStream = new FileStream(this._destinationPath, FileMode.Create, FileAccess.Write, FileShare.None, 8192, true))
		{
			while (isMoreToRead)
			{
				int bytesRead = await source.ReadAsync(buffer, 0, buffer.Length, this._cancellationTokenSource.Token).ConfigureAwait(false);
				if (bytesRead == 0)
				{
					isMoreToRead = false;
					// Reports the final total again after end of stream, so subscribers see
					// completion even if the last chunk's event was missed.
					this.OnProgressChanged(totalBytesRead);
					continue;
				}
				CancellationToken token = this._cancellationTokenSource.Token;
				// Closing the source on cancellation lets a pending read stop instead of waiting
				// for more data.
				token.Register(new Action(source.Close));
				if (this._cancellationTokenSource.IsCancellationRequested)
				{
					throw new OperationCanceledException();
				}
				totalBytesRead += (long)bytesRead;
				// Progress is cumulative and raised before the chunk is written: reads of 65536,
				// 65536 and 10000 bytes report 65536, 131072, 141072, then 141072 at end.
				this.OnProgressChanged(totalBytesRead);
				await fileStream.WriteAsync(buffer, 0, bytesRead);
			}
		}
	}

	private async Task<string> ReadStreamStringAsync(Stream stream)
	{
		byte[] buffer = new byte[8192];
		bool isMoreToRead = true;
		byte[] content;
		using (MemoryStream memoryStream = new MemoryStream())
		{
			while (isMoreToRead)
			{
				int bytesRead = await stream.ReadAsync(buffer, 0, buffer.Length, this._cancellationTokenSource.Token).ConfigureAwait(false);
				if (bytesRead == 0)
				{
					isMoreToRead = false;
				}
				else
				{
					await memoryStream.WriteAsync(buffer, 0, bytesRead);
				}
				CancellationToken token = this._cancellationTokenSource.Token;
				token.Register(new Action(stream.Close));
				// This check also runs after the final zero-byte read, so a timeout at that point
				// still discards the content.
				if (this._cancellationTokenSource.IsCancellationRequested)
				{
					throw new OperationCanceledException();
				}
			}
			content = memoryStream.ToArray();
		}
		return Encoding.UTF8.GetString(content);
	}

	private void OnProgressChanged(long totalBytesDownloaded)
	{
		// Copying to a local keeps the null check and the call on the same delegate if a handler
		// unsubscribes in between.
		DownloadProgressHandler handler = this.ProgressChanged;
		if (handler == null)
		{
			return;
		}
		handler(totalBytesDownloaded);
	}

	public void Dispose()
	{
		this._httpClient?.Dispose();
		this._cancellationTokenSource?.Dispose();
	}

	internal delegate void DownloadProgressHandler(long totalBytesDownloaded);
}
