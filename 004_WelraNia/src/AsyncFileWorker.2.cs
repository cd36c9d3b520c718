using System;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows;

internal partial class AsyncFileWorker
{
    private void ShowStatusAlert(LinkState state)
    {
        string message;
        string caption;
        switch (state)
        {
            case LinkState.Primary:
                message = "";
                caption = "";
                break;
            case LinkState.Secondary:
                message = "";
                caption = "";
                break;
            default:
                return;
        }
        MessageBox.Show(message, caption, MessageBoxButton.OK);
    }

    private async Task ReceiveLoopAsync()
    {
        // Set before the first receive, so ProcessQueueAsync stops waiting once the loop starts,
        // even before any packet arrives.
        isRunning = true;
        while (isConnected)
        {
            byte[] buffer = null;
            try
            {
                UdpReceiveResult result = await udpClient.ReceiveAsync();
                buffer = result.Buffer;
            }
            catch
            {
                // A failed receive is dropped and retried while isConnected stays true.
                continue;
            }
            if (buffer == null || buffer.Length == 0)
            {
                continue;
            }
            // Awaited, so packets are handled one at a time, in arrival order.
            await HandlePacketAsync(buffer);
        }
    }

    private async Task ProcessQueueAsync()
    {
        // Polls every 100 ms and never returns if isRunning is never set.
        while (!isRunning)
        {
            await Task.Delay(100);
        }
    }
}
