/*
 * Downloads one URL over HTTP and either streams the body into a file, raising progress events, or
 * reads all of it into a UTF-8 string. Each public download method builds a new HttpClient and a
 * CancellationTokenSource that fires after the timeout, and stores both in fields. The response is
 * then checked for a success status and handed to a loop that reads 4096-byte chunks until the
 * stream ends or the token fires. Dispose uses the stored fields to cancel whatever request is in
 * progress.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

internal class FileDownloader : IDisposable
{
    /// <summary>
    /// Receives the running byte count, not a percentage, since the total length is never read.
    /// </summary>
    internal delegate void DownloadProgressHandler(long totalBytesDownloaded);
    internal event DownloadProgressHandler ProgressChanged;
    private readonly string _url;
    private readonly string _destinationFilePath;
    private readonly TimeSpan _timeOut;
    private HttpClient _httpClient;
    /// <summary>
    /// Overwritten on every download call, so Dispose reaches only the most recent source.
    /// </summary>
    private CancellationTokenSource _cancellationTokenSource;

    internal FileDownloader(string url, string destinationFilePath, TimeSpan timeOut)
    {
        this._url = url;
        this._destinationFilePath = destinationFilePath;
        this._timeOut = timeOut;
    }

    internal async Task DownloadFileAsync()
    {
        _httpClient = new HttpClient()
        {
            Timeout = this._timeOut
        };

        // The read loops reuse this token, so the timeout keeps running while the body is read,
        // not just until the headers arrive.
        _cancellationTokenSource = new CancellationTokenSource(this._timeOut);
        // ResponseHeadersRead returns as soon as the headers arrive, so the body is streamed in
        // chunks instead of being buffered first.
        using (var response = await _httpClient.GetAsync(this._url, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token).ConfigureAwait(false))
        {
            await ProcessResponse(response);
        }
    }

    internal async Task<string> DownloadStringAsync()
    {
        _httpClient = new HttpClient()
        {
            Timeout = this._timeOut
        };

        _cancellationTokenSource = new CancellationTokenSource(this._timeOut);
        using (var response = await _httpClient.GetAsync(this._url, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token).ConfigureAwait(false))
        {
            return await ReadResponseAsString(response);
        }
    }

    private async Task ProcessResponse(HttpResponseMessage response)
    {
        // A non-success status throws before ProcessContentStream creates the file, so a failed
        // request leaves no file behind.
        response.EnsureSuccessStatusCode();
        using (var contentStream = await response.Content.ReadAsStreamAsync())
        {
            await ProcessContentStream(contentStream);
        }
    }

    private async Task<string> ReadResponseAsString(HttpResponseMessage response)
    {
        response.EnsureSuccessStatusCode();
        using (var contentStream = await response.Content.ReadAsStreamAsync())
        {
            return await ReadContentStreamAsString(contentStream);
        }
    }

    private async Task ProcessContentStream(Stream contentStream)
    {
        var totalBytesRead = 0L;
        var buffer = new byte[4096];
        var isMoreToRead = true;

        // FileMode.Create truncates any existing file, and the last argument enables asynchronous
        // I/O.
        using (var destinationStream = new FileStream(_destinationFilePath, FileMode.Create, FileAccess.Write, FileShare.None, 4096, true))
        {
            // Closing the source stream when the token fires also ends a pending read that does
            // not observe the token.
            _cancellationTokenSource.Token.Register(contentStream.Close);
            do
            {
                var bytesRead = await contentStream.ReadAsync(buffer, 0, buffer.Length, _cancellationTokenSource.Token).ConfigureAwait(false);
                // A zero-byte read marks the end of the stream: one last progress event reports
                // the final total, and continue jumps to the loop condition, which then exits.
                if (bytesRead == 0)
                {
                    isMoreToRead = false;
                    OnProgressChanged(totalBytesRead);
                    continue;
                }
                await destinationStream.WriteAsync(buffer, 0, bytesRead, _cancellationTokenSource.Token).ConfigureAwait(false);

                totalBytesRead += bytesRead;
                OnProgressChanged(totalBytesRead);
            }
            while (isMoreToRead && !_cancellationTokenSource.IsCancellationRequested);
            // Getting here with isMoreToRead still true means the loop stopped because the token
            // fired, so the partial file is reported as a cancellation.
            if (isMoreToRead)
                throw new OperationCanceledException(_cancellationTokenSource.Token);
        }
    }

    private async Task<string> ReadContentStreamAsString(Stream contentStream)
    {
        var buffer = new byte[4096];
        var isMoreToRead = true;
        byte[] content = null;

        using (var tempStream = new MemoryStream())
        {
            _cancellationTokenSource.Token.Register(contentStream.Close);
            do
            {
                var bytesRead = await contentStream.ReadAsync(buffer, 0, buffer.Length, _cancellationTokenSource.Token).ConfigureAwait(false);
                if (bytesRead == 0)
                {
                    isMoreToRead = false;
                    continue;
                }
                await tempStream.WriteAsync(buffer, 0, bytesRead);
            }
            while (isMoreToRead && !_cancellationTokenSource.IsCancellationRequested);
            if (isMoreToRead)
                throw new OperationCanceledException(_cancellationTokenSource.Token);
            // For example, reads of 4096 and 100 bytes give a 4196-byte array.
            content = tempStream.ToArray();
        }
        // Decodes as UTF-8 whatever charset the response declares.
        var jsonString = System.Text.Encoding.UTF8.GetString(content);
        return jsonString;
    }

    private void OnProgressChanged(long totalBytesDownloaded)
    {
        ProgressChanged?.Invoke(totalBytesDownloaded);
    }

    public void Dispose()
    {
        // Both null checks let Dispose run before any download has been started.
        if (_httpClient != null)
        {
            _httpClient.CancelPendingRequests();
        }
        if (_cancellationTokenSource != null)
        {
            // Cancelling runs the registered callbacks, which close the content stream and end any
            // active read loop.
            _cancellationTokenSource.Cancel();
        }
    }
}
