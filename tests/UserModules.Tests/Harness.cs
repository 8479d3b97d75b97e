using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using SimplHost;
using Xunit;

namespace UserModules.Tests
{
    /// <summary>One module started by the host's class, with the outputs it printed.</summary>
    sealed class Harness : IDisposable
    {
        readonly List<string> lines = new List<string>();
        int seen;
        public readonly ModuleHost Host;

        /// <summary>The outputs that the last Expect went through.</summary>
        public string[] Passed { get; private set; }

        public Harness(string module, params string[] parameters)
        {
            // The host calls this from its own thread. Expect and Drain read lines under the same
            // lock.
            Host = new ModuleHost(module, parameters, line => { lock (lines) lines.Add(line); });
        }

        /// <summary>The line the host prints for a string output carrying these bytes (written as \xNN).</summary>
        public static string Serial(string name, string bytes)
        {
            // The round trip gives the host's own escaping, so any \xNN spelling compares equal to
            // the printed line.
            return name + "=" + ModuleHost.Escape(ModuleHost.Unescape(bytes));
        }

        public Harness Send(params string[] inputs)
        {
            foreach (string input in inputs) Host.Send(input);
            return this;
        }

        /// <summary>How long Expect waits, in seconds.</summary>
        public double Patience = 5;

        /// <summary>Waits until the outputs since the last match hold these lines in this order.</summary>
        public Harness Expect(params string[] expected)
        {
            Until(Patience, lines, () =>
            {
                int at = seen, found = 0;
                // The expected lines must appear in order. Other lines between them are skipped.
                for (; at < lines.Count && found < expected.Length; at++)
                    if (lines[at] == expected[found]) found++;
                if (found < expected.Length) return false;
                // Passed runs from the previous match to the last matched line, including the
                // skipped ones. Later lines stay for the next Expect.
                Passed = lines.Skip(seen).Take(at - seen).ToArray();
                seen = at;
                return true;
            }, () => "expected " + string.Join(", ", expected) + " in " + string.Join(", ", lines.Skip(seen)));
            return this;
        }

        /// <summary>Polls done (under gate) until it holds, failing with the failure text after that many seconds.</summary>
        internal static void Until(double seconds, object gate, Func<bool> done, Func<string> failure)
        {
            var deadline = DateTime.UtcNow.AddSeconds(seconds);
            while (true)
            {
                lock (gate)
                {
                    // done is tried before the deadline, so it always runs at least once and a
                    // match at the last poll still passes.
                    if (done()) return;
                    if (DateTime.UtcNow > deadline) Assert.Fail(failure());
                }
                // The sleep is outside the lock so the host can append.
                Thread.Sleep(10);
            }
        }

        /// <summary>The outputs printed since the last match or drain.</summary>
        public string[] Drain()
        {
            lock (lines)
            {
                var fresh = lines.Skip(seen).ToArray();
                seen = lines.Count;
                return fresh;
            }
        }

        public void Dispose()
        {
            // An ArgumentException from Send is swallowed so that Dispose never fails a test.
            try { Host.Send("CONNECT=0"); } catch (ArgumentException) { }
        }
    }

    /// <summary>A device on the far side of a TCP connection: a listener on 127.0.0.1 with a port from the OS;
    /// it reads and answers the newest connection.</summary>
    sealed class Peer : IDisposable
    {
        /// <summary>
        /// Port 0 lets the OS choose. Address reads it after Start.
        /// </summary>
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        readonly object gate = new object();
        StringBuilder received = new StringBuilder();
        int seen, accepted;
        Socket client;

        public Peer()
        {
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public string Address => "127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;

        void Accept()
        {
            try
            {
                while (true)
                {
                    var socket = listener.AcceptSocket();
                    var fresh = new StringBuilder();
                    // A new connection replaces the client and the buffer, and resets seen. Expect
                    // and Write then act only on the newest one, while older Receive threads fill
                    // builders nobody reads.
                    lock (gate) { client = socket; received = fresh; seen = 0; accepted++; }
                    new Thread(() => Receive(socket, fresh)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        void Receive(Socket socket, StringBuilder into)
        {
            var buffer = new byte[1024];
            int n;
            try
            {
                while ((n = socket.Receive(buffer)) > 0)
                    lock (gate) into.Append(Encoding.Latin1.GetString(buffer, 0, n));
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        /// <summary>Waits until the module has connected this many times in all.</summary>
        public Peer Accepted(int count)
        {
            Harness.Until(5, gate, () => accepted >= count, () => "expected connection " + count);
            return this;
        }

        /// <summary>Waits until these bytes (host-escaped) arrive after what was matched before.</summary>
        public Peer Expect(string escaped)
        {
            string bytes = ModuleHost.Unescape(escaped);
            Harness.Until(5, gate, () =>
            {
                // Moving seen past the match keeps the same bytes from matching twice.
                int at = received.ToString().IndexOf(bytes, seen, StringComparison.Ordinal);
                if (at >= 0) seen = at + bytes.Length;
                return at >= 0;
            }, () => "expected " + escaped + " in " + ModuleHost.Escape(received.ToString().Substring(seen)));
            return this;
        }

        public Peer Write(string escaped)
        {
            client.Send(Encoding.Latin1.GetBytes(ModuleHost.Unescape(escaped)));
            return this;
        }

        public void Dispose()
        {
            // client is null if nothing ever connected.
            client?.Close();
            listener.Stop();
        }
    }
}
