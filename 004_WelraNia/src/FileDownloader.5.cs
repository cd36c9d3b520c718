using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

internal class FileDownloader:IDisposable
{
    private readonly string _url;
    private readonly string _outputFileName;
    private readonly TimeSpan _timeout;
    private HttpClient _httpClient;
    private CancellationTokenSource _cancellationTokenSource;

    internal delegate void ProgressHandler(long totalBytesDownloaded);

    internal event ProgressHandler ImportProgress;

    internal FileDownloader(string url, string outputFile, TimeSpan timeout)
    {
        _url = url;
        _outputFileName = outputFile;
        _timeout = timeout;
    }

    internal async Task DownloadAsync()
    {
        // The infinite client timeout leaves the token source below as the only time limit.
        _httpClient = new HttpClient { Timeout = Timeout.InfiniteTimeSpan };

        // The limit starts here and covers the headers and the whole body read.
        _cancellationTokenSource = new CancellationTokenSource(_timeout);
        // ResponseHeadersRead returns once headers arrive, so the body is streamed rather than
        // buffered first.
        using (var requestMessage = await _httpClient.GetAsync(_url, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token))
        {
            await SaveResponseAsync(requestMessage);
        }
    }

    internal async Task<string> FetchStringAsync()
    {
        _httpClient = new HttpClient { Timeout = Timeout.InfiniteTimeSpan };

        _cancellationTokenSource = new CancellationTokenSource(_timeout);
        using (var requestMessage = await _httpClient.GetAsync(_url, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token))
        {
            return await ReadResponseAsync(requestMessage);
        }
    }

    async Task SaveResponseAsync(HttpResponseMessage response)
    {
        // A non-success status throws here, before the output file is created or overwritten.
        response.EnsureSuccessStatusCode();

        using (var streamReader = await response.Content.ReadAsStreamAsync())
        {
            await WriteToFileAsync(streamReader);
        }
    }

    async Task<string> ReadResponseAsync(HttpResponseMessage response)
    {
        response.EnsureSuccessStatusCode();

        using (var s = await response.Content.ReadAsStreamAsync())
        {
            return await ReadStreamAsync(s);
        }
    }

    async Task WriteToFileAsync(Stream input)
    {
        const int bufferLength = 1 * 1024 * 1024;

        long totalBytesRead = 0;
        var buffer = new byte[bufferLength];
        var reading = true;

        // FileMode.Create truncates any existing file at this path.
        using (var output = new FileStream(this._outputFileName, FileMode.Create, FileAccess.Write, FileShare.None, bufferLength, true))
        {
            // Closing the input when the limit passes ends a pending read that does not observe
            // the token.
            _cancellationTokenSource.Token.Register(input.Close);

            while (reading)
            {
                var bytesRead = await input.ReadAsync(buffer, 0, buffer.Length, _cancellationTokenSource.Token).ConfigureAwait(false);

                // A read that finishes after the limit passed is reported as a TimeoutException.
                if (_cancellationTokenSource.IsCancellationRequested)
                    throw new TimeoutException();

                // Zero bytes marks end of stream; the final total is reported even for an empty
                // body.
                if (bytesRead == 0)
                {
                    reading = false;
                    OnImportProgress(totalBytesRead);
                }
                else
                {
                    await output.WriteAsync(buffer, 0, bytesRead);

                    totalBytesRead += bytesRead;
                    OnImportProgress(totalBytesRead);
                }
            }
        }
        buffer = null;
    }

    void OnImportProgress(long totalBytesDownloaded)
    {
        ImportProgress?.Invoke(totalBytesDownloaded);
    }

    async Task<string> ReadStreamAsync(Stream input)
    {
        const int bufferLength = 1 * 1024 * 1024;
        byte[] buffer = new byte[bufferLength];
        byte[] data;
        var reading = true;

        using (var output = new MemoryStream())
        {
            _cancellationTokenSource.Token.Register(input.Close);

            while (reading)
            {
                var bytesRead = await input.ReadAsync(buffer, 0, buffer.Length, _cancellationTokenSource.Token).ConfigureAwait(false);

                if (_cancellationTokenSource.IsCancellationRequested)
                    throw new TimeoutException();

                if (bytesRead == 0)
                    reading = false;
                else
                    await output.WriteAsync(buffer, 0, bytesRead);
            }

            data = output.ToArray();
        }

        // The body is always decoded as UTF-8, whatever charset the response declares.
        var content = Encoding.UTF8.GetString(data);
        buffer = null;
        return content;
    }

    public void Dispose()
    {
        _httpClient?.Dispose();
        _cancellationTokenSource?.Dispose();
    }
}
