using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using WelraNia.Bridge.DfuDevice;
using WelraNia.Network;
using Xunit;

namespace WelraNia.Tests
{
    public class FirmwareTests
    {
        /// <summary>Serves fixed bodies by path on 127.0.0.1.</summary>
        private sealed class Server : IDisposable
        {
            private readonly HttpListener m_Listener = new HttpListener();
            internal readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
            internal readonly string Root;

            internal Server()
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                Root = $"http://127.0.0.1:{port}/";
                m_Listener.Prefixes.Add(Root);
                m_Listener.Start();
                Task.Run(async () =>
                {
                    while (m_Listener.IsListening)
                    {
                        HttpListenerContext ctx;
                        try { ctx = await m_Listener.GetContextAsync(); } catch { return; }
                        byte[] body;
                        if (Files.TryGetValue(ctx.Request.Url.AbsolutePath, out body))
                        {
                            ctx.Response.ContentLength64 = body.Length;
                            ctx.Response.OutputStream.Write(body, 0, body.Length);
                        }
                        else
                        {
                            ctx.Response.StatusCode = 404;
                        }
                        ctx.Response.Close();
                    }
                });
            }

            public void Dispose() => m_Listener.Close();
        }

        [Fact]
        public async Task FirmwareList_KeepsValidBlock_DropsTooShortBlock()
        {
            using Server server = new Server();
            // Two valid blocks for type 1: the later one is kept.
            string list = string.Join("\r\n",
                "FIRMWARE_RELEASE_INFORMATION_BEGIN", "1", server.Root + "fw0.bin", "1.0.0", "2025-01-02", "3", "old note", "FIRMWARE_RELEASE_INFORMATION_END",
                "FIRMWARE_RELEASE_INFORMATION_BEGIN", "1", server.Root + "fw1.bin", "1.2.31", "2026-01-02", "5", "first note", "second note", "FIRMWARE_RELEASE_INFORMATION_END",
                "FIRMWARE_RELEASE_INFORMATION_BEGIN", "2", server.Root + "fw2.bin", "1.0.0", "FIRMWARE_RELEASE_INFORMATION_END");
            server.Files["/list.txt"] = Encoding.UTF8.GetBytes(list);
            Environment.SetEnvironmentVariable("WELRANIA_FIRMWARE_LIST_URL", server.Root + "list.txt");
            bool fetched = false;
            FirmwareFetcher.OnFetched = () => { fetched = true; return Task.CompletedTask; };

            await FirmwareFetcher.Fetch();

            Assert.True(FirmwareFetcher.FetchSuccess);
            Assert.True(fetched);
            FirmwareInfo info = FirmwareFetcher.GetFirmwareByDfuType((DfuDeviceType)1);
            Assert.NotNull(info);
            Assert.Equal(server.Root + "fw1.bin", info.Url);
            Assert.Equal(new[] { 1, 2, 31 }, new[] { info.Version.Major, info.Version.Minor, info.Version.Build });
            Assert.Equal("2026-01-02", info.ReleaseDate);
            Assert.Equal(5, info.Size);
            Assert.Equal("first note\r\nsecond note", info.Notes);
            Assert.Null(FirmwareFetcher.GetFirmwareByDfuType((DfuDeviceType)2));
        }

        [Fact]
        public async Task Download_KeepsImageOfDeclaredSize_RejectsWrongSize()
        {
            using Server server = new Server();
            server.Files["/fw.bin"] = new byte[] { 1, 2, 3, 4, 5 };
            FirmwareInfo Entry(int size) => new FirmwareInfo(new[] { "FIRMWARE_RELEASE_INFORMATION_BEGIN", "1", server.Root + "fw.bin", "1.0.0", "2026-01-02", size.ToString(), "note", "FIRMWARE_RELEASE_INFORMATION_END" }, 0, 7);
            float last = 0;

            string path = await FirmwareFetcher.Download(Entry(5), p => { last = p; return Task.CompletedTask; });
            string wrong = await FirmwareFetcher.Download(Entry(6), p => Task.CompletedTask);

            Assert.Equal(new byte[] { 1, 2, 3, 4, 5 }, File.ReadAllBytes(path));
            Assert.Equal(100f, last);
            Assert.Equal(string.Empty, wrong);
            File.Delete(path);
        }
    }
}
