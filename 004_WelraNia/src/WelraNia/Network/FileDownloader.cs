/*
 * Fetches one URL over HTTP, either into a file while raising progress events or into memory as a
 * UTF-8 string. StartDownload and StartGet each create the HttpClient and a
 * CancellationTokenSource that fires after the constructor's timeout. The private readers use that
 * token, so they work only after one of these calls. The body is read in 8 KB chunks; when the
 * timeout fires, the stream is closed and the loop throws TimeoutException. Dispose releases the
 * client and the token source.
 */
using System;
using System.IO;
using System.Text;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
namespace WelraNia.Network
{
    internal class FileDownloader : IDisposable
    {
        private readonly string m_Url;
        private readonly string m_FilePath;
        private readonly TimeSpan m_Timeout;
        private HttpClient? m_Client = null;
        private CancellationTokenSource? m_Cancel = null;
        /// <summary>
        /// Receives the running total of bytes written, not the size of each chunk.
        /// </summary>
        internal delegate void ProgressChangedHandler(long totalBytesDownloaded);
        internal event ProgressChangedHandler? ProgressChanged;
        internal FileDownloader(string url, string filePath, TimeSpan timeout)
        {
            this.m_Url = url;
            this.m_FilePath = filePath;
            this.m_Timeout = timeout;
        }
        internal async Task StartDownload()
        {
            // HttpClient's own 10-minute limit sits behind the token. The token's timeout counts
            // from this point and covers both the headers and the whole body.
            this.m_Client = new HttpClient() { Timeout = TimeSpan.FromMinutes(10) };
            this.m_Cancel = new CancellationTokenSource(this.m_Timeout);
            using HttpResponseMessage response = await this.m_Client.GetAsync(this.m_Url, HttpCompletionOption.ResponseHeadersRead, this.m_Cancel.Token);
            await this.DownloadFileFromHttpResponseMessage(response);
        }
        internal async Task<string> StartGet()
        {
            this.m_Client = new HttpClient() { Timeout = TimeSpan.FromMinutes(10) };
            this.m_Cancel = new CancellationTokenSource(this.m_Timeout);
            using HttpResponseMessage response = await this.m_Client.GetAsync(this.m_Url, HttpCompletionOption.ResponseHeadersRead, this.m_Cancel.Token);
            return await this.GetFromHttpResponseMessage(response);
        }
        private async Task DownloadFileFromHttpResponseMessage(HttpResponseMessage response)
        {
            // A non-success status throws HttpRequestException before the target file is created.
            response.EnsureSuccessStatusCode();
            using Stream contentStream = await response.Content.ReadAsStreamAsync();
            await this.ProcessContentStream(contentStream);
        }
        private async Task<string> GetFromHttpResponseMessage(HttpResponseMessage response)
        {
            response.EnsureSuccessStatusCode();
            using Stream contentStream = await response.Content.ReadAsStreamAsync();
            return await this.GetContentStream(contentStream);
        }
        private async Task ProcessContentStream(Stream contentStream)
        {
            const int c_BufferSize = 8192;
            long totalBytesRead = 0;
            byte[] buffer = new byte[c_BufferSize];
            bool isMoreToRead = true;
            using (FileStream fileStream = new FileStream(this.m_FilePath, FileMode.Create, FileAccess.Write, FileShare.None, c_BufferSize, true))
            {
                // Closing the stream on cancellation breaks off a read that is stuck on the
                // network once the timeout fires.
                this.m_Cancel.Token.Register(() => contentStream.Close());
                do
                {
                    // Because of ConfigureAwait(false), the rest of the loop and the
                    // ProgressChanged handlers may run on a thread-pool thread.
                    int bytesRead = await contentStream.ReadAsync(buffer, 0, buffer.Length, this.m_Cancel.Token).ConfigureAwait(false);
                    // If a read returns after the timeout has fired, TimeoutException is thrown
                    // instead of treating the data as complete. A read that itself throws on the
                    // token surfaces its own exception.
                    if (this.m_Cancel.IsCancellationRequested)
                        throw new TimeoutException();
                    if (bytesRead == 0)
                    {
                        isMoreToRead = false;
                        this.TriggerProgressChanged(totalBytesRead);
                    }
                    else
                    {
                        await fileStream.WriteAsync(buffer, 0, bytesRead);
                        totalBytesRead += bytesRead;
                        this.TriggerProgressChanged(totalBytesRead);
                    }
                }
                while (isMoreToRead);
            }
        }
        private async Task<string> GetContentStream(Stream contentStream)
        {
            const int c_BufferSize = 8192;
            byte[] buffer = new byte[c_BufferSize];
            bool isMoreToRead = true;
            byte[] bytes;
            using (MemoryStream memoryStream = new MemoryStream())
            {
                this.m_Cancel.Token.Register(() => contentStream.Close());
                do
                {
                    int bytesRead = await contentStream.ReadAsync(buffer, 0, buffer.Length, this.m_Cancel.Token).ConfigureAwait(false);
                    if (this.m_Cancel.IsCancellationRequested)
                        throw new TimeoutException();
                    if (bytesRead == 0)
                    {
                        isMoreToRead = false;
                    }
                    else
                    {
                        await memoryStream.WriteAsync(buffer, 0, bytesRead);
                    }
                }
                while (isMoreToRead);
                // The whole body is buffered before decoding, so its size is bounded only by
                // memory.
                bytes = memoryStream.ToArray();
            }
            return Encoding.UTF8.GetString(bytes);
        }
        private void TriggerProgressChanged(long totalBytesRead)
            => this.ProgressChanged?.Invoke(totalBytesRead);
        public void Dispose()
        {
            this.m_Client?.Dispose();
            this.m_Cancel?.Dispose();
        }
    }
}
