// Stand-in for Crestron's SIMPL+ runtime (Crestron.Logos.SplusLibrary.Functions): the S+ string,
// number, time and socket functions the modules call. Positions are 1-based.
using System;
using System.Diagnostics;
using Crestron.Logos.SplusObjects;

namespace Crestron.Logos.SplusLibrary
{
    public static class Functions
    {
        static readonly Stopwatch clock = Stopwatch.StartNew();

        public static int Length(CrestronString s) { return s.Text.Length; }

        public static CrestronString Chr(int code) { return ((char)(code & 0xFF)).ToString(); }

        public static int Byte(CrestronString s, int position)
        {
            return position >= 1 && position <= s.Text.Length ? s.Text[position - 1] : 0;
        }

        public static int Find(CrestronString needle, CrestronString hay) { return Find(needle, hay, 1); }

        public static int Find(CrestronString needle, CrestronString hay, int start)
        {
            if (start < 1 || start > hay.Text.Length || needle.Text.Length == 0) return 0;
            return hay.Text.IndexOf(needle.Text, start - 1, StringComparison.Ordinal) + 1;
        }

        public static CrestronString Left(CrestronString s, int count)
        {
            return s.Text.Substring(0, Math.Clamp(count, 0, s.Text.Length));
        }

        public static CrestronString Right(CrestronString s, int count)
        {
            count = Math.Clamp(count, 0, s.Text.Length);
            return s.Text.Substring(s.Text.Length - count);
        }

        public static CrestronString Mid(CrestronString s, int start, int count)
        {
            if (start < 1 || start > s.Text.Length || count <= 0) return "";
            return s.Text.Substring(start - 1, Math.Min(count, s.Text.Length - start + 1));
        }

        /// <summary>Takes the first count chars out of the buffer and returns them.</summary>
        public static CrestronString Remove(int count, CrestronString buffer)
        {
            CrestronString taken = Left(buffer, count);
            buffer.Text = buffer.Text.Substring(taken.Text.Length);
            return taken;
        }

        /// <summary>Takes everything through the first delimiter out of the buffer; "" when there is none.</summary>
        public static CrestronString Remove(CrestronString delimiter, CrestronString buffer)
        {
            int at = Find(delimiter, buffer);
            return at == 0 ? "" : Remove(at + delimiter.Text.Length - 1, buffer);
        }

        public static void ClearBuffer(CrestronString buffer) { buffer.Text = ""; }

        public static int Atoi(CrestronString s)
        {
            int value = 0, i = 0;
            string t = s.Text;
            while (i < t.Length && !char.IsAsciiDigit(t[i])) i++;
            while (i < t.Length && char.IsAsciiDigit(t[i])) value = value * 10 + (t[i++] - '0');
            return value;
        }

        public static CrestronString ItoA(int value) { return value.ToString(); }

        public static int Min(int a, int b) { return Math.Min(a, b); }

        public static int Not(long value) { return value == 0 ? 1 : 0; }

        public static bool Not(bool value) { return !value; }

        public static int BoolToInt(bool value) { return value ? 1 : 0; }

        public static bool TestForTrue(long value) { return value != 0; }

        public static short ToSignedInteger(int value) { return unchecked((short)value); }

        public static int GetHSeconds() { return (int)(clock.ElapsedMilliseconds / 10); }

        public static void Delay(int hundredths) { SplusObject.Yield(hundredths * 10); }

        public static void ProcessLogic() { SplusObject.Yield(0); }

        public static string GetExceptionMessage(Exception e) { return e.Message; }

        public static int GetLastModifiedArrayIndex(SignalEventArgs args) { return args.Index; }

        public static int SocketConnectClient(SplusTcpClient client, CrestronString host, ushort port, ushort reconnect)
        {
            return client.Connect(host.Text, port, reconnect != 0);
        }

        public static int SocketDisconnectClient(SplusTcpClient client) { return client.Disconnect(); }

        public static int SocketSend(SplusTcpClient client, CrestronString data) { return client.Send(data.Text); }
    }
}
