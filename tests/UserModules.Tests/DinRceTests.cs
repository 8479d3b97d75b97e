/*
 * Shared tests for the DIN-RCE unit modules, written once in abstract classes and run for each
 * module by the concrete classes at the end, which only name the module. DinRceTests covers
 * connecting with the \xFA hallo, the serial and TCP transports, relay and input frames, the
 * config bus carried in serial number 0, and the \xFD status request. NorsanorTests adds
 * temperatures, COM ports and the slave bus, and Norsanor16Tests adds digital, analog and PWM
 * outputs. The half-received-frame test is a protected method rather than a fact, so only classes
 * that call it run it: all of them except the 1.2.20 NORSANOR16.
 */
using System;
using System.Threading;
using Xunit;
using static UserModules.Tests.Harness;

namespace UserModules.Tests
{
    /// <summary>The jobs every DIN-RCE module has: the NORSANOR16, NORSANOR8, 2M8I and 8RY8I modules.</summary>
    public abstract class DinRceTests
    {
        /// <summary>
        /// Each concrete class supplies this name, so every inherited fact runs against that
        /// class's module.
        /// </summary>
        protected abstract string Module { get; }

        [Fact]
        public void ConnectSendsHalloUntilAnsweredAndDisconnectDrops()
        {
            using var m = new Harness(Module);
            // Two \xFA frames are expected before any answer arrives.
            m.Send("CONNECT=1").Expect(Serial("TX", @"\xFA"), Serial("TX", @"\xFA"));
            // An \xFA from the unit is the reply that sets CONNECTED.
            m.Send(@"RX=\xFA").Expect("CONNECTED=1");
            m.Send("CONNECT=0").Expect("CONNECTED=0");
        }

        [Fact]
        public void ConnectedDropsWhenHalloAnswersStop()
        {
            using var m = new Harness(Module) { Patience = 25 };
            // After this one reply no further \xFA answers arrive, and CONNECTED=0 is expected
            // between 13 and 20 seconds later.
            m.Send("CONNECT=1", @"RX=\xFA").Expect("CONNECTED=1");
            var since = DateTime.UtcNow;
            m.Expect("CONNECTED=0");
            Assert.InRange((DateTime.UtcNow - since).TotalSeconds, 13, 20);
        }

        [Fact]
        public void TcpModeSendsFramesToAddressAndReadsItsAnswers()
        {
            using var peer = new Peer();
            using var m = new Harness(Module, "DEFAULTCONNECTIONTYPE=2", "DEFAULTADDRESS=" + peer.Address);
            m.Send("CONNECT=1");
            // With DEFAULTCONNECTIONTYPE=2, the hallo goes to the peer's address instead of TX.
            // The peer's single write carries both the hallo answer and an input frame, and both
            // must be handled.
            peer.Expect(@"\xFA").Write(@"\xFA\x80\x05");
            m.Expect("CONNECTED=1", "DIN[5]=1");
            m.Send("RELAY[3]=1");
            peer.Expect(@"\x80\x03");
            // In TCP mode, a frame on the serial RX input sets no input.
            m.Send(@"RX=\x80\x06");
            Assert.DoesNotContain("DIN[6]=1", m.Drain());
        }

        [Fact]
        public void ConnectionTypeAndAddressInputsSwitchTransport()
        {
            using var peer = new Peer();
            using var m = new Harness(Module);
            m.Send("CONNECT=1", "ADDRESS=" + peer.Address, "CONNECTIONTYPE=2");
            peer.Expect(@"\xFA");
            // Connection type 3 also reaches the peer, over a second connection that again starts
            // with the hallo.
            m.Send("CONNECTIONTYPE=3");
            peer.Accepted(2).Expect(@"\xFA");
            m.Send("RELAY[1]=1");
            peer.Expect(@"\x80\x01");
            // Back on type 1, frames go to TX again, and RELAY[1]=0 is sent as \xA0\x01.
            m.Send("CONNECTIONTYPE=1", "RELAY[1]=0").Expect(Serial("TX", @"\xA0\x01"));
        }

        [Fact]
        public void RelaySendsDigitalFramesAndRelayASendsAnalogFrames()
        {
            using var m = new Harness(Module);
            // A relay turned on is sent as \x80 with the relay number, and a relay turned off as
            // \xA0. The analog value 1000 goes out as two 7-bit bytes: 7*128 + 0x68 (104) = 1000.
            m.Send("RELAY[3]=1", "RELAY[3]=0", "RELAYA[2]=1000")
                .Expect(Serial("TX", @"\x80\x03"), Serial("TX", @"\xA0\x03"), Serial("TX", @"\xC0\x02\x07\x68"));
        }

        [Fact]
        public void InputFramesSetDigitalAndAnalogInputs()
        {
            using var m = new Harness(Module);
            // Digital frames set both DINA and DIN. The analog frame sets DINA[8] to 0*128 + 7 = 7
            // and DIN[8] to 1 for that non-zero value.
            m.Send(@"RX=\x80\x05").Expect("DINA[5]=1", "DIN[5]=1");
            m.Send(@"RX=\xA0\x05").Expect("DINA[5]=0", "DIN[5]=0");
            m.Send(@"RX=\xC0\x08\x00\x07").Expect("DINA[8]=7", "DIN[8]=1");
        }

        [Fact]
        public void ConfigBusTravelsInsideSerialNumberZero()
        {
            using var m = new Harness(Module);
            // A CONFIG_TX payload is wrapped twice. The inner serial frame \xC8\x01 A \xFF has its
            // end byte \xFF escaped as \xFE\x01, and it sits inside an outer serial frame on
            // number 0 that ends with a plain \xFF. The same bytes on RX give back A.
            m.Send("CONFIG_TX=A").Expect(Serial("TX", @"\xC8\x00\xC8\x01A\xFE\x01\xFF"));
            m.Send(@"RX=\xC8\x00\xC8\x01A\xFE\x01\xFF").Expect(Serial("CONFIG_RX", "A"));
        }

        [Fact]
        public void StatusRequestResendsRelaysThenAnswers()
        {
            using var m = new Harness(Module);
            m.Send("RELAYA[2]=5", "RELAY[4]=1");
            m.Drain();
            // The \xFD request resends the relays with their current states, relay 2 as its analog
            // 5 and relay 4 as on, and then answers \xFB.
            m.Send(@"RX=\xFD").Expect(Serial("TX", @"\xA0\x01"), Serial("TX", @"\xC0\x02\x00\x05"), Serial("TX", @"\xA0\x03"), Serial("TX", @"\x80\x04"), Serial("TX", @"\xFB"));
            // An \xFB from the unit resends relay states too, but it brings no \xFB answer.
            m.Send(@"RX=\xFB").Expect(Serial("TX", @"\xA0\x01"), Serial("TX", @"\x80\x04"));
            Assert.DoesNotContain(Serial("TX", @"\xFB"), m.Drain());
        }

        /// <summary>The 1.2.33 modules drop a serial frame whose bytes stop coming for 2 s.</summary>
        protected void HalfFrameIsDroppedAfterTwoSeconds()
        {
            using var m = new Harness(Module);
            // This is only the first half of a config-bus frame; its end arrives after the pause.
            m.Send(@"RX=\xC8\x00\xC8\x01ab");
            Thread.Sleep(2200); // the module's own clock has to pass 2 s
            // The late half cannot finish the dropped frame, so only the whole frame "ok" comes
            // out and the stray end gives nothing.
            m.Send(@"RX=cd\xFE\x01\xFF", @"RX=\xC8\x00\xC8\x01ok\xFE\x01\xFF").Expect(Serial("CONFIG_RX", "ok"));
            Assert.Empty(m.Drain());
            // Without a pause, the same two halves join into "abcd".
            m.Send(@"RX=\xC8\x00\xC8\x01ab").Send(@"RX=cd\xFE\x01\xFF").Expect(Serial("CONFIG_RX", "abcd"));
        }
    }

    /// <summary>The NORSANOR modules add temperatures, COM ports and the slave bus.</summary>
    public abstract class NorsanorTests : DinRceTests
    {
        [Fact]
        public void TemperatureFramesSetValueOrStatus()
        {
            using var m = new Harness(Module);
            // A \xD0 header on number 0x19 (25) sets TSTAT[1], while a \xC0 header sets TIN.
            // Temperature 1 sits on number 25 and temperature 8 on 32 (0x20), with 2*128 + 0 =
            // 256.
            m.Send(@"RX=\xD0\x19\x00\x05").Expect("TSTAT[1]=5");
            m.Send(@"RX=\xC0\x20\x02\x00").Expect("TIN[8]=256");
            // A frame split over two receives is joined: \xC0\x19\x02 followed by \x01 gives 2*128
            // + 1 = 257. The same frame also brings TSTAT[1]=0.
            m.Send(@"RX=\xC0\x19\x02").Send(@"RX=\x01").Expect("TSTAT[1]=0", "TIN[1]=257");
        }

        [Fact]
        public void ComPortsSendAndReceiveEscapedSerialFrames()
        {
            using var m = new Harness(Module);
            // COM port n sends on serial number 32 + n (0x21 for port 1), with the payload between
            // the \xC8 header and the \xFF end.
            m.Send("COM_TX[1]=Hi").Expect(Serial("TX", @"\xC8\x21Hi\xFF"));
            // In the payload, \xFE becomes \xFE\x00 and \xFF becomes \xFE\x01, so a bare \xFF only
            // ever ends the frame.
            m.Send(@"COM_TX[5]=\xFE\xFF").Expect(Serial("TX", @"\xC8\x25\xFE\x00\xFE\x01\xFF"));
            m.Send(@"RX=\xC8\x22ok\xFF").Expect(Serial("COM_RX[2]", "ok"));
            // Receiving undoes the escapes: \xFE\x01 gives \xFF and \xFE\x00 gives \xFE.
            m.Send(@"RX=\xC8\x23a\xFE\x01\xFE\x00\xFF").Expect(Serial("COM_RX[3]", @"a\xFF\xFE"));
        }

        [Fact]
        public void SlaveBusIsShiftedByForty()
        {
            using var m = new Harness(Module);
            // Slave numbers go to the bus plus 40 (1 becomes 0x29, 41) and come back minus 40.
            // This holds for digital and serial frames alike: 0x2A (42) becomes 2.
            m.Send(@"SLAVE_TX=\x80\x01").Expect(Serial("TX", @"\x80\x29"));
            m.Send(@"RX=\x80\x29").Expect(Serial("SLAVE_RX", @"\x80\x01"));
            m.Send(@"RX=\xC8\x2Ax\xFF").Expect(Serial("SLAVE_RX", @"\xC8\x02x\xFF"));
        }
    }

    /// <summary>The 16-relay modules add digital outputs, analog outputs and PWM.</summary>
    public abstract class Norsanor16Tests : NorsanorTests
    {
        [Fact]
        public void DigitalOutputsSendFramesAfterTheRelays()
        {
            using var m = new Harness(Module);
            // DOUT[n] and DOUTA[n] use number 16 + n, after the 16 relays: DOUT[1] is 0x11 (17)
            // and DOUTA[2] is 0x12 (18).
            m.Send("DOUT[1]=1", "DOUTA[2]=7").Expect(Serial("TX", @"\x80\x11"), Serial("TX", @"\xC0\x12\x00\x07"));
        }

        [Fact]
        public void AnalogOutputsSendAnalogFrames()
        {
            using var m = new Harness(Module);
            // AOUT[n] uses number 20 + n: AOUT[2] is 0x16 (22), with 1000 sent as 7*128 + 104.
            m.Send("AOUT[2]=1000").Expect(Serial("TX", @"\xC0\x16\x07\x68"));
        }

        [Fact]
        public void PwmSendsAnalogFramesWithHighBits()
        {
            using var m = new Harness(Module);
            // PWM[n] uses number 24 + n (0x1B, 27, for PWM[3]). 40000 needs more than 14 bits, so
            // its top bits ride in the header: 0xE0 is 0xC0 plus 2*16. The value works out as
            // 2*16384 + 0x38*128 + 0x40 = 32768 + 7168 + 64 = 40000.
            m.Send("PWM[3]=40000").Expect(Serial("TX", @"\xE0\x1B\x38\x40"));
        }

        [Fact]
        public void StatusRequestResendsEveryOutput()
        {
            using var m = new Harness(Module);
            m.Send("DOUT[4]=1", "DOUTA[2]=7", "AOUT[1]=3", "PWM[8]=9");
            m.Drain();
            // The frames are expected in this order: 16 (the last relay) off, 17 off, 18 as
            // DOUTA[2]=7, 20 as DOUT[4] on, 21 as AOUT[1]=3, 32 as PWM[8]=9, and then the \xFB
            // answer.
            m.Send(@"RX=\xFD").Expect(Serial("TX", @"\xA0\x10"), Serial("TX", @"\xA0\x11"), Serial("TX", @"\xC0\x12\x00\x07"),
                Serial("TX", @"\x80\x14"), Serial("TX", @"\xC0\x15\x00\x03"), Serial("TX", @"\xC0\x20\x00\x09"), Serial("TX", @"\xFB"));
        }
    }

    public class Norsanor16v120Tests : Norsanor16Tests
    {
        /// <summary>
        /// The 1.2.20 module gets every inherited fact but never calls the half-frame test.
        /// </summary>
        protected override string Module => "RHOMBUS_1_2_20_DIN_RCE_NORSANOR16";
    }

    public class Norsanor16v133Tests : Norsanor16Tests
    {
        protected override string Module => "RHOMBUS_1_2_33_DIN_RCE_NORSANOR16";

        /// <summary>
        /// Runs the shared half-frame check, which is not a fact on its own.
        /// </summary>
        [Fact]
        public void HalfFrameIsDropped() { HalfFrameIsDroppedAfterTwoSeconds(); }
    }

    public class Norsanor8Tests : NorsanorTests
    {
        protected override string Module => "RHOMBUS_1_2_33_DIN_RCE_NORSANOR8";

        [Fact]
        public void HalfFrameIsDropped() { HalfFrameIsDroppedAfterTwoSeconds(); }
    }

    /// <summary>The relay and input modules (2M8I, 8RY8I): relays, inputs, config bus and status answer only.</summary>
    public class Din2M8ITests : DinRceTests
    {
        protected override string Module => "RHOMBUS_1_2_33_DIN_RCE_2M8I";

        [Fact]
        public void HalfFrameIsDropped() { HalfFrameIsDroppedAfterTwoSeconds(); }
    }

    public class Din8RY8ITests : DinRceTests
    {
        protected override string Module => "RHOMBUS_1_2_33_DIN_RCE_8RY8I";

        [Fact]
        public void HalfFrameIsDropped() { HalfFrameIsDroppedAfterTwoSeconds(); }
    }
}
