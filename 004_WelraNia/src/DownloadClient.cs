/*
 * Downloads one HTTP resource, either into a file or as a UTF-8 string, within an overall time
 * limit given to the constructor. Each download call creates a fresh HttpClient and a
 * CancellationTokenSource that cancels after that limit, and stores both in fields so that Dispose
 * can release them. The request returns once headers arrive, so the body is streamed through an 8
 * KB buffer. File downloads raise ProgressChanged with the running byte count; string downloads
 * collect the body in memory first.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

internal class DownloadClient : IDisposable
{
    private readonly string _downloadUrl;
    private readonly string _destinationFilePath;
    private readonly TimeSpan _downloadTimeout;
    private HttpClient _httpClient;
    /// <summary>
    /// Created by each download call and read by the copy loops; it cancels itself once
    /// _downloadTimeout has passed.
    /// </summary>
    private CancellationTokenSource _downloadCancellationTokenSource;

    internal delegate void ProgressHandler(long totalBytesDownloaded);

    internal event ProgressHandler ProgressChanged;

    internal DownloadClient(string downloadUrl, string destinationFilePath, TimeSpan downloadTimeout)
    {
        _downloadUrl = downloadUrl;
        _destinationFilePath = destinationFilePath;
        _downloadTimeout = downloadTimeout;
    }

    internal async Task DownloadAsync()
    {
        // The one-hour HttpClient timeout and the token's _downloadTimeout both apply, so
        // whichever is shorter ends the request.
        _httpClient = new HttpClient { Timeout = TimeSpan.FromHours(1) };
        _downloadCancellationTokenSource = new CancellationTokenSource(_downloadTimeout);
        // ResponseHeadersRead makes GetAsync return after the headers, so the body is read from
        // the stream in the copy loop.
        using (var response = await _httpClient.GetAsync(_downloadUrl, HttpCompletionOption.ResponseHeadersRead,
            _downloadCancellationTokenSource.Token))
        {
            await SaveResponseAsync(response);
        }
    }

    internal async Task<string> DownloadStringAsync()
    {
        _httpClient = new HttpClient { Timeout = TimeSpan.FromHours(1) };
        _downloadCancellationTokenSource = new CancellationTokenSource(_downloadTimeout);
        using (var response = await _httpClient.GetAsync(_downloadUrl, HttpCompletionOption.ResponseHeadersRead,
            _downloadCancellationTokenSource.Token))
        {
            return await ReadResponseStringAsync(response);
        }
    }

    private async Task SaveResponseAsync(HttpResponseMessage response)
    {
        // A non-success status throws here, before the destination file is opened, so an existing
        // file is not truncated.
        response.EnsureSuccessStatusCode();
        using (var stream = await response.Content.ReadAsStreamAsync())
        {
            await CopyToFileAsync(stream);
        }
    }

    private async Task<string> ReadResponseStringAsync(HttpResponseMessage response)
    {
        response.EnsureSuccessStatusCode();
        using (var stream = await response.Content.ReadAsStreamAsync())
        {
            return await CopyToStreamAsync(stream);
        }
    }

    private async Task CopyToFileAsync(Stream source)
    {
        var totalBytesRead = 0L;
        var buffer = new byte[8192];
        var isMoreToRead = true;
        // FileMode.Create replaces any existing file; the final true requests asynchronous file
        // I/O.
        using (var fileStream = new FileStream(_destinationFilePath, FileMode.Create, FileAccess.Write,
            FileShare.None, 8192, true))
        {
            var cancellationToken = _downloadCancellationTokenSource.Token;
            // When the timeout fires, the source stream is closed, so a pending read also ends.
            cancellationToken.Register(source.Close);
            do
            {
                if (_downloadCancellationTokenSource.IsCancellationRequested)
                {
                    throw new OperationCanceledException();
                }

                var read = await source.ReadAsync(buffer, 0, buffer.Length, _downloadCancellationTokenSource.Token)
                    .ConfigureAwait(false);
                // A zero-byte read means end of stream; progress is reported once more with the
                // final total. If every read filled the buffer, a 20000-byte body would report
                // 8192, 16384, 20000, then 20000 again.
                if (read == 0)
                {
                    isMoreToRead = false;
                    OnProgressChanged(totalBytesRead);
                    continue;
                }

                await fileStream.WriteAsync(buffer, 0, read);
                totalBytesRead += read;
                OnProgressChanged(totalBytesRead);
            } while (isMoreToRead);
        }
    }

    private async Task<string> CopyToStreamAsync(Stream streamToReadFrom)
    {
        var buffer = new byte[8192];
        var isMoreToRead = true;
        byte[] content = null;
        using (var tempStream = new MemoryStream())
        {
            _downloadCancellationTokenSource.Token.Register(streamToReadFrom.Close);
            do
            {
                if (_downloadCancellationTokenSource.IsCancellationRequested)
                {
                    throw new OperationCanceledException();
                }

                var read =
                    await streamToReadFrom.ReadAsync(buffer, 0, buffer.Length, _downloadCancellationTokenSource.Token)
                        .ConfigureAwait(false);
                if (read == 0)
                {
                    isMoreToRead = false;
                    continue;
                }

                await tempStream.WriteAsync(buffer, 0, read);
            } while (isMoreToRead);

            content = tempStream.ToArray();
        }

        // The whole body is held in memory and decoded as UTF-8 only after the stream ends.
        return Encoding.UTF8.GetString(content);
    }

    private void OnProgressChanged(long totalBytesDownloaded)
    {
        ProgressChanged?.Invoke(totalBytesDownloaded);
    }

    public void Dispose()
    {
        // Both fields stay null if no download was started, which the null checks allow.
        _httpClient?.Dispose();
        _downloadCancellationTokenSource?.Dispose();
    }
}
