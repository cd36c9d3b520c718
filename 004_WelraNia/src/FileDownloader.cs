/*
 * Downloads the content at one URL over HTTP, either streaming it into a file while reporting
 * progress or reading it whole as UTF-8 text. Each of the two public entry points builds a fresh
 * HttpClient and a CancellationTokenSource that cancels itself after the configured timeout. It
 * then sends a GET, checks the status and hands the body stream to a buffered read loop. Both
 * loops turn cancellation into a TimeoutException. Dispose releases whichever client and token
 * source the last call created.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

internal class FileDownloader : IDisposable
{
    /// <summary>
    /// Receives the running total of bytes written so far, not the size of the latest chunk.
    /// </summary>
    internal delegate void ProgressHandler(long totalBytesDownloaded);
    internal event ProgressHandler ProgressChanged;

    private readonly string _url;
    private readonly string _filePath;
    private readonly TimeSpan _requestTimeout;
    private HttpClient _httpClient;
    /// <summary>
    /// Shared by the GET request and the read loop, so the single timeout given to the constructor
    /// bounds the whole download, body included.
    /// </summary>
    private CancellationTokenSource _cts;

    internal FileDownloader(string url, string filePath, TimeSpan request_timeout)
    {
        _url = url;
        _filePath = filePath;
        _requestTimeout = request_timeout;
    }

    internal async Task InitializeAsync()
    {
        // ResponseHeadersRead makes GetAsync return once headers arrive, leaving the body to be
        // streamed under _cts.
        _httpClient = new HttpClient { Timeout = TimeSpan.FromMinutes(2) };
        _cts = new CancellationTokenSource(_requestTimeout);
        using (var response = await _httpClient.GetAsync(_url, HttpCompletionOption.ResponseHeadersRead, _cts.Token))
        {
            await ProcessResponseStreamAsync(response);
        }
    }

    internal async Task<string> DownloadStringAsync()
    {
        _httpClient = new HttpClient { Timeout = TimeSpan.FromMinutes(2) };
        _cts = new CancellationTokenSource(_requestTimeout);
        using (var response = await _httpClient.GetAsync(_url, HttpCompletionOption.ResponseHeadersRead, _cts.Token))
        {
            return await ReadResponseAsStringAsync(response);
        }
    }

    private async Task ProcessResponseStreamAsync(HttpResponseMessage response)
    {
        // A non-success status throws here, before the target file is opened, so an existing file
        // at that path is left as it was.
        response.EnsureSuccessStatusCode();

        using (Stream fileStream = await response.Content.ReadAsStreamAsync())
        {
            await CopyStreamToFileAsync(fileStream);
        }
    }

    private async Task<string> ReadResponseAsStringAsync(HttpResponseMessage response)
    {
        response.EnsureSuccessStatusCode();

        using (Stream responseStream = await response.Content.ReadAsStreamAsync())
        {
            return await ReadStreamAsStringAsync(responseStream);
        }
    }

    private async Task CopyStreamToFileAsync(Stream inputStream)
    {
        long totalBytesDownloaded = 0;
        byte[] buffer = new byte[8192];
        bool continueReading = true;
        // FileMode.Create truncates any existing file, FileShare.None blocks other access while
        // writing, and the final true requests asynchronous I/O.
        using (FileStream fileStream = new FileStream(_filePath, FileMode.Create, FileAccess.Write, FileShare.None, 8192, true))
        {
            CancellationToken token = _cts.Token;
            // Closing the stream on cancellation also ends a pending read that does not observe
            // the token itself.
            token.Register(inputStream.Close);

            while (continueReading)
            {
                // Any cancellation surfaces as TimeoutException, since within this class _cts is
                // only cancelled by its timer.
                if (_cts.IsCancellationRequested)
                    throw new TimeoutException();

                int bytesRead = await inputStream.ReadAsync(buffer, 0, buffer.Length, _cts.Token).ConfigureAwait(false);
                if (bytesRead == 0)
                {
                    continueReading = false;
                    // The total is reported once more at the end, so if each read fills the
                    // buffer, a 20000-byte body reports 8192, 16384, 20000, 20000.
                    OnProgressChanged(totalBytesDownloaded);
                }
                else
                {
                    await fileStream.WriteAsync(buffer, 0, bytesRead);
                    totalBytesDownloaded += bytesRead;
                    OnProgressChanged(totalBytesDownloaded);
                }
            }
        }
    }

    private async Task<string> ReadStreamAsStringAsync(Stream stream)
    {
        byte[] buffer = new byte[8192];
        bool continueReading = true;
        byte[] data = null;
        using (var memoryStream = new MemoryStream())
        {
            CancellationToken token = _cts.Token;
            token.Register(stream.Close);

            while (continueReading)
            {
                if (_cts.IsCancellationRequested)
                    throw new TimeoutException();

                int bytesRead = await stream.ReadAsync(buffer, 0, buffer.Length, _cts.Token).ConfigureAwait(false);
                if (bytesRead == 0)
                {
                    continueReading = false;
                }
                else
                {
                    await memoryStream.WriteAsync(buffer, 0, bytesRead);
                }
            }

            data = memoryStream.ToArray();
        }

        // An empty body gives an empty array and so an empty string.
        return Encoding.UTF8.GetString(data);
    }

    private void OnProgressChanged(long totalBytesDownloaded)
    {
        ProgressChanged?.Invoke(totalBytesDownloaded);
    }

    public void Dispose()
    {
        // Null-conditional because Dispose may run before either download method was called.
        _httpClient?.Dispose();
        _cts?.Dispose();
    }
}
