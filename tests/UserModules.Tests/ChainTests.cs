/*
 * Tests the chain module, which shares one bus link among several SolveZo modules. Each module
 * gets a block of bus numbers set by OFFSET and its SIGNALSPACE code. Frames read from the bus go
 * to the MODULERX output of the module that owns their number, with the number made local to that
 * module. Frames on a MODULETX input go to the bus with the number moved back up. The tests also
 * cover the hallo and status exchange on connecting, the serial and TCP transports, and how a \xFD
 * status request passes from module to module.
 */
using System.Linq;
using Xunit;
using static UserModules.Tests.Harness;

namespace UserModules.Tests
{
    /// <summary>RHOMBUS_1_2_33_DIN_RCE_CHAIN: SolveZo modules behind one bus connection.</summary>
    public class ChainTests
    {
        const string Module = "RHOMBUS_1_2_33_DIN_RCE_CHAIN";
        /// <summary>
        /// Offset 0 and code 8 for the first two modules. In these tests, numbers 1-8 go to module
        /// 1 and numbers 9-16 go to module 2 as 1-8. Number 17 reaches no output.
        /// </summary>
        static readonly string[] TwoOfEight = { "OFFSET=0", "SIGNALSPACE[1]=8", "SIGNALSPACE[2]=8", "SIGNALSPACE[3]=256" };

        [Fact]
        public void FirstHalloAnswerAlsoAsksForStatus()
        {
            using var m = new Harness(Module, TwoOfEight);
            // The hallo \xFA is expected twice on TX before any answer arrives.
            m.Send("CONNECT=1").Expect(Serial("TX", @"\xFA"), Serial("TX", @"\xFA"));
            // The first \xFA answer also sends a \xFD status request on TX.
            m.Send(@"RX=\xFA").Expect("CONNECTED=1", Serial("TX", @"\xFD"));
            m.Send("CONNECT=0").Expect("CONNECTED=0");
        }

        [Fact]
        public void TcpModeCarriesBusBothWays()
        {
            using var peer = new Peer();
            var parameters = new[] { "DEFAULTCONNECTIONTYPE=2", "DEFAULTADDRESS=" + peer.Address };
            using var m = new Harness(Module, parameters.Concat(TwoOfEight).ToArray());
            m.Send("CONNECT=1");
            // The peer's one write holds both the hallo answer and a frame for number 11, which
            // module 2 receives as 11 - 8 = 3. After connecting, the peer gets the \xFD request.
            peer.Expect(@"\xFA").Write(@"\xFA\x80\x0B");
            m.Expect("CONNECTED=1", Serial("MODULERX[2]", @"\x80\x03"));
            peer.Expect(@"\xFD");
            m.Send(@"MODULETX[2]=\x80\x02");
            peer.Expect(@"\x80\x0A");
            // In TCP mode, a frame on the serial RX input reaches no module.
            m.Send(@"RX=\x80\x0C");
            Assert.Empty(m.Drain());
        }

        [Fact]
        public void ConnectionTypeAndAddressInputsSwitchTransport()
        {
            using var peer = new Peer();
            using var m = new Harness(Module, TwoOfEight);
            // Switching to type 2 with ADDRESS set reaches the peer, which receives the hallo.
            // Back on type 1, module frames go to TX again.
            m.Send("CONNECT=1", "ADDRESS=" + peer.Address, "CONNECTIONTYPE=2");
            peer.Accepted(1).Expect(@"\xFA");
            m.Send("CONNECTIONTYPE=1", @"MODULETX[1]=\x80\x01").Expect(Serial("TX", @"\x80\x01"));
        }

        [Fact]
        public void BusFramesReachTheModuleOwningTheirNumber()
        {
            using var m = new Harness(Module, TwoOfEight);
            // Numbers 11, 9 and 10 arrive in digital, analog and serial frames and reach module 2
            // as 3, 1 and 2. The payloads pass unchanged.
            m.Send(@"RX=\x80\x0B").Expect(Serial("MODULERX[2]", @"\x80\x03"));
            m.Send(@"RX=\xC0\x09\x00\x05").Expect(Serial("MODULERX[2]", @"\xC0\x01\x00\x05"));
            m.Send(@"RX=\xC8\x0Ahi\xFF").Expect(Serial("MODULERX[2]", @"\xC8\x02hi\xFF"));
            // Number 17 lies past both modules and gives no output.
            m.Send(@"RX=\x80\x11");
            Assert.Empty(m.Drain());
        }

        [Fact]
        public void LastNumberOfEachModuleIsDelivered()
        {
            using var m = new Harness(Module, TwoOfEight);
            // The last number of each block is delivered: 8 to module 1, and 16 to module 2 as 8.
            m.Send(@"RX=\x80\x08").Expect(Serial("MODULERX[1]", @"\x80\x08"));
            m.Send(@"RX=\xC0\x10\x00\x01").Expect(Serial("MODULERX[2]", @"\xC0\x08\x00\x01"));
            m.Send(@"RX=\xC8\x08a\xFF").Expect(Serial("MODULERX[1]", @"\xC8\x08a\xFF"));
        }

        [Fact]
        public void SignalSpaceCodesAndOffsetPlaceTheModules()
        {
            using var m = new Harness(Module, "OFFSET=100", "SIGNALSPACE[1]=257", "SIGNALSPACE[2]=262", "SIGNALSPACE[3]=256");
            // OFFSET=100 puts bus number 101 at module 1's number 1. A header ending in 1 adds
            // 128, so \x81\x0C is 140, which is module 1's 40, and \x81\x12 is 146, which is
            // module 2's 6. \x81\x13 (147) gives nothing, so with these codes module 1 spans 40
            // numbers and module 2 six. Going out, module 2's number 1 becomes 1 + 40 + 100 = 141
            // = 128 + 0x0D, which is sent as \xC1\x0D.
            m.Send(@"RX=\x80\x65").Expect(Serial("MODULERX[1]", @"\x80\x01"));
            m.Send(@"RX=\x81\x0C").Expect(Serial("MODULERX[1]", @"\x80\x28"));
            m.Send(@"RX=\x81\x12").Expect(Serial("MODULERX[2]", @"\x80\x06"));
            m.Send(@"RX=\x81\x13");
            Assert.Empty(m.Drain());
            m.Send(@"MODULETX[2]=\xC0\x01\x00\x07").Expect(Serial("TX", @"\xC1\x0D\x00\x07"));
        }

        [Fact]
        public void ModuleFramesGoToTheBusShifted()
        {
            using var m = new Harness(Module, TwoOfEight);
            // Module 2's number 2 goes out as 2 + 8 = 10 (\x0A). Module 1's numbers go out
            // unchanged.
            m.Send(@"MODULETX[2]=\x80\x02").Expect(Serial("TX", @"\x80\x0A"));
            m.Send(@"MODULETX[1]=\xC8\x01x\xFF").Expect(Serial("TX", @"\xC8\x01x\xFF"));
        }

        [Fact]
        public void StatusRequestWalksTheChain()
        {
            using var m = new Harness(Module, TwoOfEight);
            // A \xFD from the bus goes only to module 1. Each module's \xFB answer passes the
            // request to the next module, and the last module's answer goes out on TX. An \xFB
            // from the bus reaches every module.
            m.Send(@"RX=\xFD").Expect(Serial("MODULERX[1]", @"\xFD"));
            Assert.Empty(m.Drain());
            m.Send(@"MODULETX[1]=\xFB").Expect(Serial("MODULERX[2]", @"\xFD"));
            m.Send(@"MODULETX[2]=\xFB").Expect(Serial("TX", @"\xFB"));
            m.Send(@"RX=\xFB").Expect(Serial("MODULERX[1]", @"\xFB"), Serial("MODULERX[2]", @"\xFB"));
        }
    }
}
