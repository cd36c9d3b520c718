/*
 * Fetches one URL over HTTP and either saves the body to a file or returns it as UTF-8 text, all
 * under an overall deadline. Each public entry point creates its own HttpClient, with a 60 second
 * per-request timeout, and a CancellationTokenSource that cancels after the constructor's timeout.
 * Only the response headers are awaited, and the body is then streamed in chunks. When saving to a
 * file, DownloadProgress is raised after each chunk and once more at the end. Callers construct
 * the object, call one entry point, then Dispose it.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;

class FileDownloader : IDisposable
{
    /// <summary>
    /// Receives the running total of bytes written so far, not the size of the latest chunk.
    /// </summary>
    internal delegate void DownloadProgressHandler(long totalBytesDownloaded);

    private readonly string _url;
    private readonly string _destinationFile;
    /// <summary>
    /// Deadline for the whole transfer, including reading the body, separate from HttpClient's own
    /// 60 second timeout.
    /// </summary>
    private readonly TimeSpan _timeout;
    /// <summary>
    /// Replaced on every call to either entry point, so Dispose only reaches the most recent
    /// instance.
    /// </summary>
    private HttpClient _httpClient;
    private System.Threading.CancellationTokenSource _cancellationTokenSource;
    internal event DownloadProgressHandler DownloadProgress;

    internal FileDownloader(
        string zipUrl,
        string destinationFile,
        TimeSpan timeout)
    {
        _url = zipUrl;
        _destinationFile = destinationFile;
        _timeout = timeout;
    }

    internal async Task ConnectAsync()
    {
        _httpClient =
            new HttpClient
            {
                Timeout = TimeSpan.FromSeconds(60)
            };

        _cancellationTokenSource =
            new System.Threading.CancellationTokenSource(_timeout);

        // ResponseHeadersRead lets the body be streamed rather than buffered in memory; the
        // response is disposed after the copy finishes.
        using var response = await
            _httpClient.GetAsync(
                _url,
                HttpCompletionOption.ResponseHeadersRead,
                _cancellationTokenSource.Token);

        await CopyResponseAsync(response);
    }

    internal async Task<string> DownloadStringAsync()
    {
        _httpClient =
            new HttpClient
            {
                Timeout = TimeSpan.FromSeconds(60)
            };

        _cancellationTokenSource =
            new System.Threading.CancellationTokenSource(
                _timeout);

        using var response =
            await _httpClient.GetAsync(
                _url,
                HttpCompletionOption.ResponseHeadersRead,
                _cancellationTokenSource.Token);

        return await ReadResponseStringAsync(response);
    }

    private async Task CopyResponseAsync(
        HttpResponseMessage response)
    {
        // Throws on a non-success status before the destination file is opened, so the file is not
        // created or truncated.
        response.EnsureSuccessStatusCode();

        using var contentStream =
            await response.Content
                .ReadAsStreamAsync();

        await WriteStreamToFileAsync(contentStream);
    }

    private async Task<string> ReadResponseStringAsync(
        HttpResponseMessage response)
    {
        response.EnsureSuccessStatusCode();

        using var contentStream =
            await response.Content
                .ReadAsStreamAsync();

        return await ReadStreamStringAsync(contentStream);
    }

    private async Task WriteStreamToFileAsync(
        System.IO.Stream source)
    {
        long totalBytesDownloaded = 0;
        byte[] chunk = new byte[81920];

        // FileMode.Create truncates any existing file, and FileShare.None keeps other openers out
        // while writing.
        using var fileStream =
            new System.IO.FileStream(
                _destinationFile,
                System.IO.FileMode.Create,
                System.IO.FileAccess.Write,
                System.IO.FileShare.None,
                8192,
                true);

        bool isMoreToRead = true;

        // Closing the source on cancellation also interrupts a pending read that does not honour
        // the token.
        _cancellationTokenSource.Token.Register(source.Close);

        while (isMoreToRead)
        {
            int bytesRead =
                await source
                    .ReadAsync(
                        chunk,
                        0,
                        chunk.Length,
                        _cancellationTokenSource.Token)
                    .ConfigureAwait(false);

            // A read that completes after the deadline is reported as a TimeoutException instead
            // of being written.
            if (_cancellationTokenSource
                .IsCancellationRequested)
            {
                throw new TimeoutException(
                    "File download timed out.");
            }

            // A zero-byte read marks the end of the stream. For example, 200000 bytes arrive as
            // 81920, 81920 and 36160, giving reports of 81920, 163840, 200000 and then 200000
            // again. An empty body gives a single report of 0.
            if (bytesRead == 0)
            {
                isMoreToRead = false;
                ReportProgress(totalBytesDownloaded);
                continue;
            }

            await fileStream
                .WriteAsync(
                    chunk,
                    0,
                    bytesRead);

            totalBytesDownloaded += bytesRead;

            ReportProgress(
                totalBytesDownloaded);
        }
    }

    private async Task<string> ReadStreamStringAsync(
        System.IO.Stream source)
    {
        byte[] chunk = new byte[8192];
        bool isMoreToRead = true;
        byte[] content = null;

        using var memoryStream =
            new System.IO.MemoryStream();

        _cancellationTokenSource.Token.Register(source.Close);

        while (isMoreToRead)
        {
            int bytesRead =
                await source
                    .ReadAsync(
                        chunk,
                        0,
                        chunk.Length,
                        _cancellationTokenSource.Token)
                    .ConfigureAwait(false);

            if (_cancellationTokenSource
                .IsCancellationRequested)
            {
                throw new TimeoutException(
                    "File download timed out.");
            }

            if (bytesRead == 0)
            {
                isMoreToRead = false;
                // The loop ends only through this branch or an exception, so content is set by the
                // time it is decoded.
                content = memoryStream.ToArray();
                continue;
            }

            await memoryStream
                .WriteAsync(
                    chunk,
                    0,
                    bytesRead);
        }

        // Always decodes as UTF-8, whatever charset the response declares.
        return System.Text.Encoding.UTF8.GetString(content);
    }

    private void ReportProgress(
        long totalBytesDownloaded)
    {
        // Does nothing when there are no subscribers.
        DownloadProgress?.Invoke(
            totalBytesDownloaded);
    }

    public void Dispose()
    {
        // Null checks let Dispose run even if neither entry point was called.
        _httpClient?.Dispose();
        _cancellationTokenSource?.Dispose();
    }
}
