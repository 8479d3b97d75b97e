// Stand-in for Crestron's SIMPL+ runtime (Crestron.Logos.SplusObjects.SplusTcpClient): a real TCP
// client that connects in the background, retries while down when asked to, and hands received
// bytes to the module through SocketRxBuf and OnSocketReceive.
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Crestron.Logos.SplusObjects
{
    public class SplusTcpClient
    {
        readonly SplusObject owner;
        readonly int capacity;
        CancellationTokenSource running;
        NetworkStream stream;
        public CrestronString SocketRxBuf;
        public readonly List<SocketHandlerWrapper> OnSocketReceive = new List<SocketHandlerWrapper>();

        public SplusTcpClient(int capacity, SplusObject owner)
        {
            this.owner = owner;
            this.capacity = capacity;
            SocketRxBuf = new CrestronString(capacity, owner);
        }

        internal int Connect(string host, ushort port, bool reconnect)
        {
            Disconnect();
            var stop = running = new CancellationTokenSource();
            Task.Run(() => Keep(host, port, reconnect, stop.Token));
            // This stub always returns 0, even when the host cannot be reached, because the
            // connection is made in the background. Crestron's client can return a negative error
            // code here.
            return 0;
        }

        async Task Keep(string host, ushort port, bool reconnect, CancellationToken stop)
        {
            do
            {
                NetworkStream mine = null;
                try
                {
                    using var client = new TcpClient();
                    await client.ConnectAsync(host, port, stop);
                    stream = mine = client.GetStream();
                    var buffer = new byte[capacity];
                    int n;
                    while ((n = await mine.ReadAsync(buffer, stop)) > 0)
                    {
                        string text = Encoding.Latin1.GetString(buffer, 0, n);
                        owner.Run(() =>
                        {
                            if (stop.IsCancellationRequested) return;
                            SocketRxBuf.UpdateValue(SocketRxBuf + text);
                            owner.Fire(OnSocketReceive, new SocketEventInfo());
                        });
                    }
                }
                catch (Exception) { }
                Interlocked.CompareExchange(ref stream, null, mine);
                try { await Task.Delay(1000, stop); } catch (OperationCanceledException) { }
            } while (reconnect && !stop.IsCancellationRequested);
        }

        internal int Disconnect()
        {
            running?.Cancel();
            running = null;
            stream?.Close();
            stream = null;
            return 0;
        }

        internal int Send(string data)
        {
            var s = stream;
            if (s == null) return -1;
            try { s.Write(Encoding.Latin1.GetBytes(data)); return data.Length; }
            catch (Exception) { return -1; }
        }
    }
}
