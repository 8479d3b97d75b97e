/*
 * Tests the module that reads and writes a unit's RHNet mode, chain mode and COM port settings
 * over the bus. READ=1 sends a \xFD and turns each incoming setting frame into its output, until
 * the \xFB answer or a quiet spell clears READING. WRITE=1 sends every setting, and while WRITE
 * stays high each changed setting goes out at once. Default parameters fill the outputs at start,
 * and DEFAULTS=1 puts them back. As the frames below show, a COM setting's second byte is the port
 * number times 16 plus an index: 2 for speed, 3 for parity, 6 for flow control and 7 for encoding.
 */
using System.Linq;
using Xunit;
using static UserModules.Tests.Harness;

namespace UserModules.Tests
{
    /// <summary>RHOMBUS_1_2_33_DIN_RCE_NORSANOR_CONFIGSERIAL: reads and writes a unit's RHNet, chain and COM settings.</summary>
    public class ConfigSerialTests
    {
        static Harness Start()
        {
            // The defaults are RHNet mode 1, chain mode 2, COM1 speed 9600, COM1 flow control 1
            // and COM5 encoding 3. The write test looks for these values in its frames.
            return new Harness("RHOMBUS_1_2_33_DIN_RCE_NORSANOR_CONFIGSERIAL", "DEFAULTRHNETMODE=1", "DEFAULTCHAINMODE=2",
                "COM1_DEFAULTSPEED=9600", "COM1_DEFAULTFLOWCONTROL=1", "COM5_DEFAULTENCODING=3");
        }

        [Fact]
        public void ReadTakesAnalogFramesIntoOutputsUntilStatusAnswer()
        {
            using var m = Start();
            m.Send("READ=1").Expect("READING=1", Serial("TX", @"\xFD"));
            // Values travel as two 7-bit bytes: 0x09*128 + 0x30 = 1152 + 48 = 1200 for COM1 speed.
            // The \xC0 frames on numbers 3 and 1 carry RHNet mode 2 and chain mode 1, and 0x53 is
            // COM5 parity.
            m.Send(@"RX=\xC4\x12\x09\x30", @"RX=\xC0\x03\x00\x02", @"RX=\xC0\x01\x00\x01", @"RX=\xC4\x53\x00\x02")
                .Expect("COM1_SPEED=1200", "RHNETMODE=2", "CHAINMODE=1", "COM5_PARITY=2");
            m.Send(@"RX=\xFB").Expect("READING=0");
        }

        [Fact]
        public void FramesWhileReadIsHighReadAgainUntilTheUnitFallsSilent()
        {
            using var m = Start();
            m.Send("READ=1", @"RX=\xFB").Expect("READING=1", "READING=0");
            // With READ still high, a new setting frame starts another read, and that read ends
            // without any \xFB.
            m.Send(@"RX=\xC4\x12\x09\x30").Expect("READING=1", "COM1_SPEED=1200", "READING=0");
        }

        [Fact]
        public void WriteSendsAllThirtySevenSettings()
        {
            using var m = Start();
            m.Send("WRITE=1").Expect("WRITING=1", "WRITING=0");
            string[] frames = m.Passed.Where(l => l.StartsWith("TX=")).ToArray();
            Assert.Equal(37, frames.Length);
            // RHNet mode comes first, chain mode second and COM5 encoding last. COM1 speed 9600
            // goes out as 0x4B*128 + 0 = 9600, and COM1 flow control goes out as 1.
            Assert.Equal(Serial("TX", @"\xC0\x03\x00\x01"), frames[0]);
            Assert.Equal(Serial("TX", @"\xC0\x01\x00\x02"), frames[1]);
            Assert.Contains(Serial("TX", @"\xC4\x12\x4B\x00"), frames);
            Assert.Contains(Serial("TX", @"\xC4\x16\x00\x01"), frames);
            Assert.Equal(Serial("TX", @"\xC4\x57\x00\x03"), frames[36]);
        }

        [Fact]
        public void SettingsGoOutAtOnceWhileWriteIsHighAndWaitOtherwise()
        {
            using var m = Start();
            m.Send("COM1_SETSPEED=19200");
            // With WRITE low, a changed setting is held back.
            Assert.DoesNotContain(m.Drain(), l => l.StartsWith("TX="));
            // 19200 is larger than the 14 bits that two 7-bit bytes hold, so its top bit rides in
            // the header. \xD4 is \xC4 plus 0x10, which is worth 16384, and 16384 + 0x16*128 =
            // 16384 + 2816 = 19200.
            m.Send("WRITE=1").Expect(Serial("TX", @"\xD4\x12\x16\x00"), "WRITING=0");
            // WRITE is still high, so each setting goes out as it changes: COM2 parity (0x23),
            // RHNet mode on number 3, COM3 flow control (0x36) and COM4 encoding (0x47).
            m.Send("COM2_SETPARITY=2", "SETRHNETMODE=4", "COM3_SETFLOWCONTROL=1", "COM4_SETENCODING=5")
                .Expect(Serial("TX", @"\xC4\x23\x00\x02"), Serial("TX", @"\xC0\x03\x00\x04"), Serial("TX", @"\xC4\x36\x00\x01"), Serial("TX", @"\xC4\x47\x00\x05"));
        }

        [Fact]
        public void DefaultsAreLoadedAtStartAndRestoredOnRequest()
        {
            using var m = Start();
            // The defaults appear as outputs as soon as the module starts.
            m.Expect("COM1_SPEED=9600", "COM1_FLOWCONTROL=1", "COM5_ENCODING=3");
            m.Send("READ=1", @"RX=\xC4\x12\x09\x30", "COM1_SETSPEED=19200").Expect("COM1_SPEED=1200");
            // DEFAULTS=1 restores 9600. The write that follows sends 9600 (0x4B*128), not the
            // 19200 that was set before it.
            m.Send("DEFAULTS=1").Expect("COM1_SPEED=9600");
            m.Send("WRITE=1").Expect(Serial("TX", @"\xC4\x12\x4B\x00"), "WRITING=0");
            // With WRITE still high, 19200 goes out at once, and raising DEFAULTS again sends 9600
            // at once as well.
            m.Send("DEFAULTS=0", "COM1_SETSPEED=19200", "DEFAULTS=1").Expect(Serial("TX", @"\xD4\x12\x16\x00"), Serial("TX", @"\xC4\x12\x4B\x00"));
        }

        [Fact]
        public void StatusRequestIsAnswered()
        {
            using var m = Start();
            // A \xFD from the bus is answered with \xFB on TX.
            m.Send(@"RX=\xFD").Expect(Serial("TX", @"\xFB"));
        }
    }
}
