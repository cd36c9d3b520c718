/*
 * Downloads a URL over HTTP, either into a file or into a UTF-8 string, bounded by one timeout.
 * Each public call creates a new client and a cancellation source that fires after the timeout.
 * The body is then streamed in 16000-byte chunks. File downloads raise OnProgressChanged with the
 * running byte total after each chunk and once more at end of stream. Dispose releases the client
 * and token source stored by the most recent call.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

internal class FileDownloader : IDisposable
{
    #region Constructors

    internal FileDownloader(string url, string downloadPath, TimeSpan timeout)
    {
        _url = url;
        _downloadPath = downloadPath;
        _timeout = timeout;
    }

    #endregion

    #region Methods

    internal async Task SendRequestAsync()
    {
        // The client's own timeout is turned off, so the cancellation source alone bounds the
        // request, including the body read and not just the headers.
        _client = new HttpClient { Timeout = Timeout.InfiniteTimeSpan };

        // The countdown starts here, so one timeout covers connecting, the headers and every later
        // chunk read.
        _tokenSource = new CancellationTokenSource(_timeout);

        // ResponseHeadersRead returns once the headers arrive, so the body is streamed instead of
        // buffered whole in memory.
        using (var response = await _client.GetAsync(_url, HttpCompletionOption.ResponseHeadersRead, _tokenSource.Token))
        {
            await HandleResponseAsync(response);
        }
    }

    internal async Task<string> GetContentAsync()
    {
        _client = new HttpClient { Timeout = Timeout.InfiniteTimeSpan };

        _tokenSource = new CancellationTokenSource(_timeout);

        using (var response = await _client.GetAsync(_url, HttpCompletionOption.ResponseHeadersRead, _tokenSource.Token))
        {
            return await ReadStrFromResponse(response);
        }
    }

    private async Task HandleResponseAsync(HttpResponseMessage response)
    {
        // A non-success status throws here, before the output file is created or truncated.
        response.EnsureSuccessStatusCode();

        using (var stream = await response.Content.ReadAsStreamAsync())
        {
            await CopyTo(stream);
        }
    }

    private async Task<string> ReadStrFromResponse(HttpResponseMessage response)
    {
        response.EnsureSuccessStatusCode();

        using (var stream = await response.Content.ReadAsStreamAsync())
        {
            return await ReadStringAsync(stream);
        }
    }

    private async Task CopyTo(Stream source)
    {
        long totalBytesDownloaded = 0;
        var isMoreToRead = true;

        // FileMode.Create truncates an existing file, and the last argument enables asynchronous
        // I/O.
        using (var fileStream = new FileStream(_downloadPath, FileMode.Create, FileAccess.Write, FileShare.None, 16000, true))
        {
            var buffer = new byte[16000];

            var token = _tokenSource.Token;
            // Closing the source when the token fires ends a pending read even if that read does
            // not observe the token itself.
            token.Register(source.Close);

            do
            {
                var bytesRead = await source.ReadAsync(buffer, 0, buffer.Length, _tokenSource.Token).ConfigureAwait(false);

                // A zero-byte read means end of stream, and the event repeats the final total:
                // 40000 after chunks of 16000, 16000 and 8000.
                if (bytesRead == 0)
                {
                    isMoreToRead = false;
                    OnChunkDownloaded(totalBytesDownloaded);
                    continue;
                }

                // A chunk read just as the timeout fires is dropped, not written.
                if (_tokenSource.IsCancellationRequested)
                    throw new OperationCanceledException();

                await fileStream.WriteAsync(buffer, 0, bytesRead);

                totalBytesDownloaded += bytesRead;
                OnChunkDownloaded(totalBytesDownloaded);
            }
            while (isMoreToRead);
        }
    }

    private async Task<string> ReadStringAsync(Stream source)
    {
        byte[] bytes = null;
        var isMoreToRead = true;
        var buffer = new byte[16000];

        using (var memoryStream = new MemoryStream())
        {
            var token = _tokenSource.Token;
            token.Register(source.Close);

            do
            {
                var bytesRead = await source.ReadAsync(buffer, 0, buffer.Length, _tokenSource.Token).ConfigureAwait(false);

                // Here cancellation is checked before the end-of-stream test, so a timeout at the
                // very end still throws.
                if (_tokenSource.IsCancellationRequested)
                    throw new OperationCanceledException();

                if (bytesRead == 0)
                {
                    isMoreToRead = false;
                    continue;
                }

                await memoryStream.WriteAsync(buffer, 0, bytesRead);
            }
            while (isMoreToRead);

            bytes = memoryStream.ToArray();
        }

        // The bytes are always decoded as UTF-8.
        return Encoding.UTF8.GetString(bytes);
    }

    #endregion

    #region EventHandling

    internal delegate void ProgressHandler(long totalBytesDownloaded);

    internal event ProgressHandler OnProgressChanged;

    private void OnChunkDownloaded(long totalBytesDownloaded)
    {
        // Copying the event to a local keeps a concurrent unsubscribe from nulling it between the
        // check and the call.
        var handler = OnProgressChanged;
        if (handler != null)
            handler(totalBytesDownloaded);
    }

    #endregion

    #region Variables

    private readonly string _url;
    private readonly string _downloadPath;
    private readonly TimeSpan _timeout;

    private HttpClient _client;
    /// <summary>
    /// Each public call replaces this, and the read helpers depend on it being set first.
    /// </summary>
    private CancellationTokenSource _tokenSource;

    #endregion

    #region IDisposable Implementation

    public void Dispose()
    {
        if (_client != null)
            _client.Dispose();
        if (_tokenSource != null)
            _tokenSource.Dispose();
    }

    #endregion
}
