/*
 * Downloads one HTTP address either into a file, raising progress events, or into memory as a
 * UTF-8 string. Each request method creates a fresh client and a token source, asks only for
 * headers first, throws on a non-success status, then reads the body in chunks under that same
 * token. Dispose releases the client and token source of the latest request; before any request
 * both are null and Dispose does nothing.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

internal class HttpFileDownloader : IDisposable
{
    private readonly string _address;
    private readonly string _destinationPath;
    private readonly TimeSpan _connectionTimeout;
    private HttpClient _client;
    private CancellationTokenSource _cts;
    internal event DownloadProgressHandler DownloadProgress;

    internal HttpFileDownloader(string address, string destinationPath, TimeSpan connectionTimeout)
    {
        this._address = address;
        this._destinationPath = destinationPath;
        this._connectionTimeout = connectionTimeout;
    }

    internal async Task SendRequestAsync()
    {
        (_client = new HttpClient()).Timeout = Timeout.InfiniteTimeSpan;
        _cts = new CancellationTokenSource(_connectionTimeout);
        using (var response = await _client.GetAsync(_address, HttpCompletionOption.ResponseHeadersRead, _cts.Token))
        {
            await CopyResponseAsync(response);
        }
    }

    internal async Task<string> DownloadStringAsync()
    {
        (_client = new HttpClient()).Timeout = Timeout.InfiniteTimeSpan;
        _cts = new CancellationTokenSource(_connectionTimeout);
        using (var response = await _client.GetAsync(_address, HttpCompletionOption.ResponseHeadersRead, _cts.Token))
        {
            return await ReadResponseStringAsync(response);
        }
    }

    private async Task CopyResponseAsync(HttpResponseMessage response)
    {
        response.EnsureSuccessStatusCode();
        using (var stream = await response.Content.ReadAsStreamAsync())
        {
            await CopyStreamToFileAsync(stream);
        }
    }

    private async Task<string> ReadResponseStringAsync(HttpResponseMessage response)
    {
        response.EnsureSuccessStatusCode();
        using (var stream = await response.Content.ReadAsStreamAsync())
        {
            return await ReadStreamStringAsync(stream);
        }
    }

    private async Task CopyStreamToFileAsync(Stream stream)
    {
        var totalBytesDownloaded = 0L;
        var buffer = new byte[32768];
        var isMoreToRead = true;

        // FileMode.Create creates the file or truncates an existing one.
        using (var fileStream = new FileStream(_destinationPath, FileMode.Create, FileAccess.Write, FileShare.None, 8192, true))
        {
            var token = _cts.Token;
            // Closing the response stream when the deadline fires ends a read that is still
            // waiting for data.
            token.Register(stream.Close);

            do
            {
                var result = await stream.ReadAsync(buffer, 0, buffer.Length, _cts.Token).ConfigureAwait(false);
                // A read that returns after the deadline is still treated as a timeout, so the
                // caller always sees OperationCanceledException.
                if (_cts.IsCancellationRequested)
                {
                    throw new OperationCanceledException();
                }

                // A zero-byte read means the body has ended; the total is reported once more and
                // continue falls to the loop test, now false. For a 100000-byte body whose reads
                // fill the buffer, reports are 32768, 65536, 98304, 100000 and 100000 again.
                if (result == 0)
                {
                    isMoreToRead = false;
                    UpdateDownloadProgress(totalBytesDownloaded);
                    continue;
                }

                await fileStream.WriteAsync(buffer, 0, result);
                totalBytesDownloaded += result;

                UpdateDownloadProgress(totalBytesDownloaded);
            }
            while (isMoreToRead);
        }
    }

    private async Task<string> ReadStreamStringAsync(Stream stream)
    {
        byte[] content = null;

        using (var memoryStream = new MemoryStream())
        {
            var buffer = new byte[8192];
            var isMoreToRead = true;
            var token = _cts.Token;
            token.Register(stream.Close);

            do
            {
                var result = await stream.ReadAsync(buffer, 0, buffer.Length, _cts.Token).ConfigureAwait(false);
                if (_cts.IsCancellationRequested)
                {
                    throw new OperationCanceledException();
                }

                if (result == 0)
                {
                    isMoreToRead = false;
                    continue;
                }

                await memoryStream.WriteAsync(buffer, 0, result);
            }
            while (isMoreToRead);

            content = memoryStream.ToArray();
        }

        // The whole body is buffered before decoding, so memory grows with the response size.
        return Encoding.UTF8.GetString(content);
    }

    private void UpdateDownloadProgress(long totalBytesDownloaded)
    {
        // Handlers receive the running total of bytes written, not the size of the last chunk.
        DownloadProgress?.Invoke(totalBytesDownloaded);
    }

    public void Dispose()
    {
        _client?.Dispose();
        _cts?.Dispose();
    }

    internal delegate void DownloadProgressHandler(long totalBytesDownloaded);
}
