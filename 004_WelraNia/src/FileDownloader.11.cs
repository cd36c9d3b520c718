using System;
using System.Threading;
using System.Threading.Tasks;
using System.Net.Http;
using System.IO;
using System.Text;

class FileDownloader : IDisposable
{
    private readonly string _url;
    private readonly string _destinationFilePath;
    private readonly TimeSpan _timeout;

    private HttpClient _httpClient;
    private CancellationTokenSource _cancellationTokenSource;

    internal delegate void ProgressChangedHandler(long totalBytesDownloaded);

    internal event ProgressChangedHandler ProgressChanged;

    internal FileDownloader(string url, string destinationFilePath, TimeSpan timeout)
    {
        _url = url;
        _destinationFilePath = destinationFilePath;
        _timeout = timeout;
    }

    internal async Task DownloadFileAsync()
    {
        // Создаем экземпляр клиента HTTP
        _httpClient = new HttpClient();
        // HttpClient's 100-second default is switched off, so the only deadline is the token from
        // _timeout, covering both the request and the body read.
        _httpClient.Timeout = Timeout.InfiniteTimeSpan;

        // Задаем срок действия операции загрузки
        _cancellationTokenSource = new CancellationTokenSource(_timeout);

        // Выполняем запрос к серверу на получение файла
        using (HttpResponseMessage responseMsg = await _httpClient.GetAsync(_url, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token))
        {
            await Downloader(responseMsg);
        }
    }

    internal async Task<string> GetFileContentAsStringAsync()
    {
        // Создаем экземпляр клиента HTTP
        _httpClient = new HttpClient();
        _httpClient.Timeout = Timeout.InfiniteTimeSpan;

        // Задаем срок действия операции загрузки
        _cancellationTokenSource = new CancellationTokenSource(_timeout);

        // Выполняем запрос к серверу и читаем ответ как строку
        using (HttpResponseMessage responseMsg = await _httpClient.GetAsync(_url, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token))
        {
            return await GetFileContentAsStringAsync(responseMsg);
        }
    }

    private async Task Downloader(HttpResponseMessage responseMsg)
    {
        // A non-success status throws here, before the destination file is opened, so an existing
        // file stays untouched.
        responseMsg.EnsureSuccessStatusCode();

        // Получаем тело ответа от HttpResponseMessage и записываем его в файл
        using (Stream contentStream = await responseMsg.Content.ReadAsStreamAsync())
        {
            await Writer(contentStream);
        }
    }

    private async Task Writer(Stream contentStream)
    {
        long totalBytesDownloaded = 0;
        byte[] buffer = new byte[8192];
        bool isMoreToRead = true;

        // FileMode.Create truncates an existing file; after a cancel or failure it holds only the
        // bytes written so far.
        using (FileStream fileStream = new FileStream(_destinationFilePath, FileMode.Create, FileAccess.Write, FileShare.None, 8192, true))
        {
            // При отмене операции закрываем исходный поток
            CancellationToken cancellationToken = _cancellationTokenSource.Token;
            // Closing the response stream on cancellation ends a pending read even if the stream
            // ignores the token.
            cancellationToken.Register(contentStream.Close);

            /* Копируем данные из потока 'contentStream' в поток 'fileStream' до тех
               пор, пока не будут получены все данные.  */
            do
            {
                // Проверяем, не запрошена ли отмена операции
                if (_cancellationTokenSource.IsCancellationRequested)
                {
                    throw new OperationCanceledException();
                }

                // From the second loop pass on, code runs off the caller's context, so
                // ProgressChanged handlers may run on a pool thread and need to marshal to the WPF
                // dispatcher themselves.
                int bytesRead = await contentStream.ReadAsync(buffer, 0, buffer.Length, _cancellationTokenSource.Token).ConfigureAwait(false);

                if (bytesRead == 0)
                {
                    isMoreToRead = false;
                    // The end of the stream reports the final total once more, so an empty body
                    // reports 0 just once.
                    OnProgressChanged(totalBytesDownloaded);
                    continue;
                }

                await fileStream.WriteAsync(buffer, 0, bytesRead);

                // Сообщаем об объеме загруженных данных
                totalBytesDownloaded += bytesRead;
                // Reads can return less than the buffer; 8192, 8192 and 3616 bytes report 8192,
                // 16384, 20000, then 20000 again at the end.
                OnProgressChanged(totalBytesDownloaded);
            }
            while (isMoreToRead);
        }
    }

    private async Task<string> GetFileContentAsStringAsync(HttpResponseMessage responseMsg)
    {
        responseMsg.EnsureSuccessStatusCode();

        // Получаем тело ответа от HttpResponseMessage и читаем его как строку
        using (Stream contentStream = await responseMsg.Content.ReadAsStreamAsync())
        {
            return await Reader(contentStream);
        }
    }

    private async Task<string> Reader(Stream contentStream)
    {
        byte[] buffer = new byte[8192];
        bool isMoreToRead = true;
        byte[] content = null;

        using (MemoryStream memoryStream = new MemoryStream())
        {
            // При отмене операции закрываем исходный поток
            CancellationToken cancellationToken = _cancellationTokenSource.Token;
            cancellationToken.Register(contentStream.Close);

            do
            {
                // Проверяем, не запрошена ли отмена операции
                if (_cancellationTokenSource.IsCancellationRequested)
                {
                    throw new OperationCanceledException();
                }

                int bytesRead = await contentStream.ReadAsync(buffer, 0, buffer.Length, _cancellationTokenSource.Token).ConfigureAwait(false);

                if (bytesRead == 0)
                {
                    isMoreToRead = false;
                    continue;
                }

                await memoryStream.WriteAsync(buffer, 0, bytesRead);
            }
            while (isMoreToRead);

            content = memoryStream.ToArray();
        }

        // Возвращаем строку с полным текстом контента файла
        string VFileContent = Encoding.UTF8.GetString(content);

        return VFileContent;
    }

    private void OnProgressChanged(long totalBytesDownloaded)
    {
        ProgressChanged?.Invoke(totalBytesDownloaded);
    }

    public void Dispose()
    {
        _httpClient?.Dispose();
        _cancellationTokenSource?.Dispose();
    }
}
