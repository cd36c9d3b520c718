/*
 * Downloads one URL over HTTP, either into a file with byte-count progress events or into memory
 * as a UTF-8 string. ConnectAsync and DownloadStringAsync each create a new HttpClient and a
 * CancellationTokenSource that expires after the configured timeout. Each then sends a GET that
 * returns once headers arrive, checks the status and passes the body stream to a chunked read
 * loop. The token source is kept in a field so those loops observe the same deadline, and Dispose
 * releases the client and token source from the most recent call.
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
    private readonly string _destination;
    private readonly TimeSpan _timeout;

    private HttpClient _httpClient;
    private CancellationTokenSource _cts;

    internal event ProgressHandler ProgressChanged;

    internal FileDownloader(string url, string destination, TimeSpan timeout)
    {
        _url = url;
        _destination = destination;
        _timeout = timeout;
    }

    internal async Task ConnectAsync()
    {
        _httpClient = new HttpClient();
        // With the client's own timeout disabled, only the token deadline limits the request, and
        // it covers the body read too, not just the headers.
        _httpClient.Timeout = System.Threading.Timeout.InfiniteTimeSpan;
        _cts = new CancellationTokenSource(_timeout);

        using (HttpResponseMessage response = await _httpClient.GetAsync(_url, HttpCompletionOption.ResponseHeadersRead, _cts.Token))
        {
            await CopyResponseAsync(response);
        }
    }

    internal async Task<string> DownloadStringAsync()
    {
        _httpClient = new HttpClient();
        _httpClient.Timeout = System.Threading.Timeout.InfiniteTimeSpan;
        _cts = new CancellationTokenSource(_timeout);

        using (HttpResponseMessage response = await _httpClient.GetAsync(_url, HttpCompletionOption.ResponseHeadersRead, _cts.Token))
        {
            return await ReadResponseAsync(response);
        }
    }

    private async Task CopyResponseAsync(HttpResponseMessage response)
    {
        // A non-success status throws here, before the destination file is created or truncated.
        response.EnsureSuccessStatusCode();
        using (Stream contentStream = await response.Content.ReadAsStreamAsync())
        {
            await CopyToFileAsync(contentStream);
        }
    }

    private async Task<string> ReadResponseAsync(HttpResponseMessage response)
    {
        response.EnsureSuccessStatusCode();
        using (Stream responseStream = await response.Content.ReadAsStreamAsync())
        {
            return await ReadStreamStringAsync(responseStream);
        }
    }

    private async Task CopyToFileAsync(Stream contentStream)
    {
        long totalBytesDownloaded = 0L;
        byte[] buffer = new byte[8192];
        bool reading = true;
        // FileMode.Create truncates an existing file, and the final true opens it for asynchronous
        // I/O.
        using (Stream fileStream = new FileStream(_destination, FileMode.Create, FileAccess.Write, FileShare.None, 8192, true))
        {
            CancellationToken token = _cts.Token;
            // Closing the body stream when the deadline passes makes a pending read fail instead
            // of waiting on a stalled connection.
            token.Register(contentStream.Close);
            while (reading)
            {
                int bytesRead = await contentStream.ReadAsync(buffer, 0, buffer.Length, _cts.Token).ConfigureAwait(false);
                // A zero-byte read marks end of stream; the final total is reported once more, so
                // an empty body still raises one event with 0.
                if (bytesRead == 0)
                {
                    reading = false;
                    OnProgressChanged(totalBytesDownloaded);
                }
                else
                {
                    if (_cts.IsCancellationRequested)
                    {
                        throw new OperationCanceledException();
                    }

                    await fileStream.WriteAsync(buffer, 0, bytesRead);
                    totalBytesDownloaded += bytesRead;
                    // Progress is the running total, not the chunk size: after chunks of 8192 and
                    // 100 bytes the handler sees 8192, then 8292.
                    OnProgressChanged(totalBytesDownloaded);
                }
            }
        }
    }

    private async Task<string> ReadStreamStringAsync(Stream contentStream)
    {
        byte[] buffer = new byte[8192];
        bool reading = true;
        byte[] data;
        using (MemoryStream memoryStream = new MemoryStream())
        {
            CancellationToken token = _cts.Token;
            token.Register(contentStream.Close);
            while (reading)
            {
                int bytesRead = await contentStream.ReadAsync(buffer, 0, buffer.Length, _cts.Token).ConfigureAwait(false);
                if (bytesRead == 0)
                {
                    reading = false;
                }
                else
                {
                    if (_cts.IsCancellationRequested)
                    {
                        throw new OperationCanceledException();
                    }
                    await memoryStream.WriteAsync(buffer, 0, bytesRead);
                }
            }
            data = memoryStream.ToArray();
        }
        // The whole body is buffered before decoding, so a multi-byte character split across
        // chunks still decodes correctly.
        return Encoding.UTF8.GetString(data);
    }

    private void OnProgressChanged(long totalBytesDownloaded)
    {
        // After ConfigureAwait(false), handlers may run on a thread-pool thread rather than the
        // caller's.
        this.ProgressChanged?.Invoke(totalBytesDownloaded);
    }

    public void Dispose()
    {
        _httpClient?.Dispose();
        _cts?.Dispose();
    }

    internal delegate void ProgressHandler(long totalBytesDownloaded);
}
