/*
 * Downloads one URL over HTTP and either streams the body into a file while raising progress
 * events or buffers it into a UTF-8 string. Each public download call builds a fresh HttpClient
 * and a CancellationTokenSource that fires after the constructor's timeout, and the private
 * helpers read from that shared source. Data flows from the GET response through a status check
 * into an 8 KB read loop that writes to the file or to a memory stream. Dispose releases the
 * client and token source left by the latest call.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

internal class ReleaseDownloader : IDisposable
{
    // The URL to download from
    private readonly string _downloadUrl;

    // The path where the downloaded file is saved
    private readonly string _saveZipFilePath;

    /// <summary>
    /// Deadline for a whole download, headers and body, enforced by the token source each call
    /// creates rather than by HttpClient.Timeout.
    /// </summary>
    private readonly TimeSpan _timeout;

    private HttpClient _httpClient;
    /// <summary>
    /// Handlers receive the running total of bytes written, not the size of the latest chunk.
    /// </summary>
    internal delegate void DownloadProgressHandler(long totalBytesDownloaded);
    internal event DownloadProgressHandler ProgressChanged;


    /// <summary>
    /// Replaced by each download call; the read loops use its token and cancellation flag.
    /// </summary>
    private CancellationTokenSource cancellationTokenSource;

    internal ReleaseDownloader(string downloadUrl, string saveZipFilePath, TimeSpan timeout)
    {
        _downloadUrl = downloadUrl;
        _saveZipFilePath = saveZipFilePath;
        _timeout = timeout;
    }

    internal async Task DownloadAsync()
    {
        // With ResponseHeadersRead, GetAsync returns once headers arrive, so this 30-second limit
        // mainly bounds the wait for headers. For example, with a ten-minute _timeout the server
        // has 30 seconds to answer, and headers plus body must finish within the ten minutes.
        _httpClient = new HttpClient
        {
            Timeout = TimeSpan.FromSeconds(30.0) // Set a 30-second timeout
        };

        // Create a new CancellationTokenSource object
        cancellationTokenSource = new CancellationTokenSource(_timeout);

        // Send a GET request to the download URL
        using (var response = await _httpClient.GetAsync(_downloadUrl, HttpCompletionOption.ResponseHeadersRead, cancellationTokenSource.Token))
        {
            await CopyResponseAsync(response);
        }
    }

    internal async Task<string> DownloadStringAsync()
    {
        _httpClient = new HttpClient
        {
            Timeout = TimeSpan.FromSeconds(30.0)
        };

        // Create a new CancellationTokenSource object
        cancellationTokenSource = new CancellationTokenSource(_timeout);

        // Send a GET request to the download URL
        using (var response = await _httpClient.GetAsync(_downloadUrl, HttpCompletionOption.ResponseHeadersRead, cancellationTokenSource.Token))
        {
            return await ReadResponseStringAsync(response);
        }
    }

    /// <summary>
    /// EnsureSuccessStatusCode throws HttpRequestException for a non-success status before the file
    /// is opened, so an existing file at the save path is left untouched.
    /// </summary>
    private async Task CopyResponseAsync(HttpResponseMessage response)
    {
        // Check if the request was successful
        response.EnsureSuccessStatusCode();

        using (var stream = await response.Content.ReadAsStreamAsync())
        {
            await CopyStreamToFileAsync(stream);
        }
    }

    private async Task<string> ReadResponseStringAsync(HttpResponseMessage response)
    {
        // Check if the request was successful
        response.EnsureSuccessStatusCode();

        // Extract the response content
        using (var stream = await response.Content.ReadAsStreamAsync())
        {
            return await ReadStreamStringAsync(stream);
        }
    }

    /// <summary>
    /// FileMode.Create truncates any existing file at the save path, and FileShare.None keeps other
    /// openers out while it is written.
    /// </summary>
    private async Task CopyStreamToFileAsync(Stream stream)
    {
        var totalBytesDownloaded = 0L;
        var buffer = new byte[8192];
        var isMoreToRead = true;

        // Create a new FileStream object to write the downloaded file
        using (var fileStream = new FileStream(_saveZipFilePath, FileMode.Create, FileAccess.Write, FileShare.None, 8192, true))
        {
            // Close the source stream when the download is cancelled
            cancellationTokenSource.Token.Register(stream.Close);

            while (isMoreToRead)
            {
                // ConfigureAwait(false) lets later iterations, and so the ProgressChanged
                // handlers, run on a thread-pool thread instead of the caller's context.
                var bytesRead = await stream.ReadAsync(buffer, 0, buffer.Length, cancellationTokenSource.Token).ConfigureAwait(false);
                // Closing the stream from the registered callback can end a pending read early.
                // This check turns that into OperationCanceledException instead of treating the
                // short read as the end of the body.
                if (cancellationTokenSource.IsCancellationRequested)
                {
                    throw new OperationCanceledException();
                }

                // A zero-byte read marks the end of the body, and the final total is reported once
                // more. For example, reads of 8192, 8192 and 3616 bytes report 8192, 16384, 20000
                // and 20000.
                if (bytesRead == 0)
                {
                    isMoreToRead = false;
                    OnDownloadProgress(totalBytesDownloaded);
                }
                else
                {
                    await fileStream.WriteAsync(buffer, 0, bytesRead);
                    totalBytesDownloaded += bytesRead;
                    OnDownloadProgress(totalBytesDownloaded);
                }
            }
        }
    }

    /// <summary>
    /// Holds the whole body in memory before decoding, so an empty body yields an empty string.
    /// </summary>
    private async Task<string> ReadStreamStringAsync(Stream stream)
    {
        var buffer = new byte[8192];
        var isMoreToRead = true;
        byte[] content = null;

        using (var memoryStream = new MemoryStream())
        {
            // Close the source stream when the download is cancelled
            cancellationTokenSource.Token.Register(stream.Close);

            while (isMoreToRead)
            {
                var bytesRead = await stream.ReadAsync(buffer, 0, buffer.Length, cancellationTokenSource.Token).ConfigureAwait(false);
                if (cancellationTokenSource.IsCancellationRequested)
                {
                    throw new OperationCanceledException();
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

            content = memoryStream.ToArray();
        }

        // Decodes as UTF-8 whatever charset the response declares.
        return Encoding.UTF8.GetString(content);
    }

    private void OnDownloadProgress(long v)
    {
        ProgressChanged?.Invoke(v);
    }

    /// <summary>
    /// The null checks make this a no-op for fields no download has set yet.
    /// </summary>
    public void Dispose()
    {
        _httpClient?.Dispose();
        cancellationTokenSource?.Dispose();
    }

}
