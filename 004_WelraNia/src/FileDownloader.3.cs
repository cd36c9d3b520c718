/*
 * Downloads a URL over HTTP, either to a file or into a UTF-8 string, and reports byte counts
 * while writing the file. Each download call builds a fresh HttpClient and a
 * CancellationTokenSource that cancels once the constructor's timeout elapses. It then checks the
 * status code and reads the body in 8192-byte chunks. Each read is followed by a cancellation
 * check that raises OperationCanceledException. Dispose releases the client and token source
 * stored by the most recent call.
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

    private readonly System.TimeSpan _timeout;

    private System.Net.Http.HttpClient _httpClient;

    private System.Threading.CancellationTokenSource _cancellationTokenSource;

    internal event FileDownloader.DownloadProgressCallback ProgressChanged;

    internal FileDownloader(string url, string destinationPath, TimeSpan timeout)
    {
        _url = url;
        _destinationPath = destinationPath;
        _timeout = timeout;
    }

    internal async Task DownloadAsync()
    {
        // The client's own limit is 30 minutes, while the token source carries the caller's
        // timeout, so whichever elapses first ends the request.
        _httpClient = new HttpClient { Timeout = TimeSpan.FromMinutes(30) };
        _cancellationTokenSource = new CancellationTokenSource(_timeout);
        // ResponseHeadersRead returns as soon as the headers arrive, so the body is streamed from
        // the connection rather than buffered in full first.
        using (HttpResponseMessage response = await _httpClient.GetAsync(_url, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token))
        {
            await CopyResponseAsync(response);
        }
    }

    internal async Task<string> DownloadStringAsync()
    {
        _httpClient = new HttpClient { Timeout = TimeSpan.FromMinutes(30) };
        _cancellationTokenSource = new CancellationTokenSource(_timeout);
        using (HttpResponseMessage response = await _httpClient.GetAsync(_url, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token))
        {
            return await ReadResponseStringAsync(response);
        }
    }

    private async Task CopyResponseAsync(HttpResponseMessage response)
    {
        // A non-success status throws here, before the destination file is opened or created.
        response.EnsureSuccessStatusCode();
        using (Stream contentStream = await response.Content.ReadAsStreamAsync())
        {
            await WriteToFileAsync(contentStream);
        }
    }

    private async Task<string> ReadResponseStringAsync(HttpResponseMessage response)
    {
        response.EnsureSuccessStatusCode();
        using (Stream contentStream = await response.Content.ReadAsStreamAsync())
        {
            return await ReadStreamAsStringAsync(contentStream);
        }
    }

    private async Task WriteToFileAsync(Stream contentStream)
    {
        long totalBytesRead = 0L;
        byte[] buffer = new byte[8192];
        bool isMoreToRead = true;
        // FileMode.Create truncates any existing file, FileShare.None blocks other openers while
        // writing, and the final true requests asynchronous I/O.
        using (FileStream fileStream = new FileStream(_destinationPath, FileMode.Create, FileAccess.Write, FileShare.None, 8192, true))
        {
            do
            {
                CancellationToken token = _cancellationTokenSource.Token;
                // Closing the stream on cancellation makes a read that does not observe the token
                // still end when the timeout fires.
                token.Register(contentStream.Close);
                int bytesRead = await contentStream.ReadAsync(buffer, 0, buffer.Length, _cancellationTokenSource.Token).ConfigureAwait(false);
                // The check runs after the read because a read cut short by the close can return
                // without throwing.
                if (_cancellationTokenSource.IsCancellationRequested)
                {
                    throw new OperationCanceledException();
                }
                // A zero-byte read marks the end of the body. For a 20000-byte body read in full
                // chunks, progress reports 8192, 16384 and 20000, and then 20000 once more here
                // before the loop exits.
                if (bytesRead == 0)
                {
                    isMoreToRead = false;
                    ReportProgress(totalBytesRead);
                    continue;
                }
                await fileStream.WriteAsync(buffer, 0, bytesRead);
                totalBytesRead += bytesRead;
                ReportProgress(totalBytesRead);
            }
            while (isMoreToRead);
        }
    }

    private async Task<string> ReadStreamAsStringAsync(Stream contentStream)
    {
        byte[] buffer = new byte[8192];
        bool isMoreToRead = true;
        byte[] data;
        using (MemoryStream memoryStream = new MemoryStream())
        {
            do
            {
                CancellationToken token = _cancellationTokenSource.Token;
                token.Register(contentStream.Close);
                int bytesRead = await contentStream.ReadAsync(buffer, 0, buffer.Length, _cancellationTokenSource.Token).ConfigureAwait(false);
                if (_cancellationTokenSource.IsCancellationRequested)
                {
                    throw new OperationCanceledException();
                }
                if (bytesRead == 0)
                {
                    isMoreToRead = false;
                    continue;
                }
                await memoryStream.WriteAsync(buffer, 0, bytesRead);
            }
            while (isMoreToRead);
            // The whole body is copied out and decoded as UTF-8, whatever charset the response
            // declares.
            data = memoryStream.ToArray();
        }
        return Encoding.UTF8.GetString(data);
    }

    private void ReportProgress(long totalBytesDownloaded)
    {
        // With no subscribers nothing is called. Because the reads use ConfigureAwait(false),
        // handlers may run on a thread-pool thread.
        this.ProgressChanged?.Invoke(totalBytesDownloaded);
    }

    public void Dispose()
    {
        HttpClient httpClient = _httpClient;
        if (httpClient != null)
        {
            httpClient.Dispose();
        }
        CancellationTokenSource cancellationTokenSource = _cancellationTokenSource;
        if (cancellationTokenSource != null)
        {
            cancellationTokenSource.Dispose();
        }
    }

    /// <summary>
    /// Receives the running total of bytes written so far, not the size of each chunk.
    /// </summary>
    internal delegate void DownloadProgressCallback(long totalBytesDownloaded);
}
