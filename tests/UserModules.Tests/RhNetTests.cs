/*
 * Drives two modules through the Harness: a keypad speaking the RHNet text protocol, and a bridge
 * that relays a gateway's bus to keypads by configured serial number. Each test sends input lines
 * and waits for output lines; Expect needs them in order but not adjacent, and each match consumes
 * output up to its last line. Discovered, Connected and Synced build the starting states later
 * tests share, and Assert.Empty on Drain checks that nothing further was printed.
 */
using Xunit;

namespace UserModules.Tests
{
    /// <summary>RHOMBUS_1_2_26_RH_KPD_SPB16_R: a keypad on the RHNet text protocol.</summary>
    public class KeypadTests
    {
        /// <summary>
        /// The discovery frame carries hex address 1A, which the module reports as decimal 26
        /// (1×16+10) and then acknowledges.
        /// </summary>
        static Harness Discovered()
        {
            var m = new Harness("RHOMBUS_1_2_26_RH_KPD_SPB16_R");
            m.Send("RX={DC,[1A,I,]}").Expect("ADDRESS=26", "TX={SHS,[1A,A,]}");
            return m;
        }

        /// <summary>
        /// Answering the handshake moves the keypad from discovered to connected.
        /// </summary>
        static Harness Connected()
        {
            var m = Discovered();
            m.Send("RX={HS,[1A,A,]}").Expect("CONNECTED=1");
            return m;
        }

        [Fact]
        public void DiscoveryTakesTheAddressAndAnswersHallo()
        {
            using var m = new Harness("RHOMBUS_1_2_26_RH_KPD_SPB16_R");
            m.Send("RX={DC,[1A,I,]}").Expect("HALLO=1", "ADDRESS=26", "TX={SHS,[1A,A,]}");
        }

        [Fact]
        public void ActivationReadsInputsAndWritesOutputsAndLeds()
        {
            // Outputs set before the handshake are only stored, which is why Drain is empty here.
            using var m = Discovered();
            m.Send("DOUT[2]=1", "LED[1]=65535");
            Assert.Empty(m.Drain());
            // On activation all stored outputs are written. DOUT[n] sits at offset 2×(n−1) of
            // region 3, so DOUT[2] is the 01 at byte 2. The LED region goes out as four 24-byte
            // writes at offsets 0, 24, 48 and 72, and LED[1]=65535 shows as leading FF.
            m.Send("RX={HS,[1A,A,]}").Expect("HALLO=3", "TX={RD,[1A,2,0,16,]}", "TX={RD,[1A,2,16,16,]}", "TX={RD,[1A,6,0,12,]}",
                "TX={WD,[1A,3,0,00000100000000000000000000000000,]}",
                "TX={WD,[1A,5,0,FF0000000000000000000000000000000000000000000000,]}",
                "TX={WD,[1A,5,24,000000000000000000000000000000000000000000000000,]}",
                "TX={WD,[1A,5,48,000000000000000000000000000000000000000000000000,]}",
                "TX={WD,[1A,5,72,000000000000000000000000000000000000000000000000,]}", "CONNECTED=1");
        }

        [Fact]
        public void IdentifyFollowsItsInput()
        {
            using var m = Connected();
            m.Send("IDENTIFY=1", "IDENTIFY=0").Expect("TX={SI,[1A,1,]}", "TX={SI,[1A,0,]}");
        }

        [Fact]
        public void DigitalOutputsAreWrittenOnlyWhileConnected()
        {
            using var m = Connected();
            // DOUT[3] lands at offset 2×(3−1)=4.
            m.Send("DOUT[3]=1").Expect("TX={WD,[1A,3,4,01,]}");
            // A device-lost frame drops the connection, after which output changes print nothing.
            m.Send("RX={DL,[1A,]}").Expect("CONNECTED=0");
            m.Send("DOUT[3]=0");
            Assert.Empty(m.Drain());
        }

        [Fact]
        public void LedChangesAreGatheredPerGroupOfEight()
        {
            using var m = Connected();
            // LED[2] and LED[3] share the group of LEDs 1–8 and go out as one write from offset 2;
            // LED[20] is in another group and is written alone at offset 38. Values 256 and 512
            // show as leading bytes 01 and 02.
            m.Send("LED[2]=256", "LED[3]=512", "LED[20]=65535")
                .Expect("TX={WD,[1A,5,2,01000200,]}", "TX={WD,[1A,5,38,FF00,]}");
            // Changes sent in separate calls are written separately even within one group.
            m.Send("LED[5]=256").Expect("TX={WD,[1A,5,8,0100,]}");
            m.Send("LED[6]=512").Expect("TX={WD,[1A,5,10,0200,]}");
        }

        [Fact]
        public void InputFramesSetDigitalInputs()
        {
            using var m = Connected();
            m.Send("RX={SD,[1A,2,4,01,]}").Expect("DIN[3]=1");
            // Bytes 01,00,01,00 from offset 2 set offsets 2 and 4; DIN[3] was already 1, so only
            // DIN[2] is printed.
            m.Send("RX={MD,[1A,2,2,01000100,]}").Expect("DIN[2]=1");
            // The 1B frame is for another address and is ignored.
            m.Send("RX={SD,[1B,2,2,00,]}{SD,[1A,2,4,00,]}").Expect("DIN[3]=0");
        }

        [Fact]
        public void ExternalTemperaturesCountOnlyWithGoodStatus()
        {
            using var m = Connected();
            // Each sensor takes three bytes: a little-endian value and a status. E8,09 gives
            // 0x09E8=2536 with status 0, so it is published; the second sensor has status 1, so
            // only its status is printed.
            m.Send("RX={MD,[1A,6,0,E80900E90901,]}").Expect("XTTEMPERATURESTATUS[1]=0", "XTTEMPERATURE[1]=2536", "XTTEMPERATURESTATUS[2]=1");
            Assert.Empty(m.Drain());
        }
    }

    /// <summary>RHOMBUS_1_2_26_RHNET_BRIDGE: the gateway's bus, shared out to keypads by serial number.</summary>
    public class BridgeTests
    {
        const string Module = "RHOMBUS_1_2_26_RHNET_BRIDGE";

        static Harness Synced()
        {
            var m = new Harness(Module, "SERIALNUMBER[1]=RK0000000001", "SERIALNUMBER[2]=RK0000000002");
            // The device list maps address 1A to serial 1, so slot 1 receives the discovery frame.
            m.Send("CONNECT=1", "RX={BC,[O,]}{DIL,[1A,x,x,x,x,x,RK0000000001;]}{DS,[1A,G,I,]}")
                .Expect("RHNETDEVICERX[1]={DC,[1A,I,]}", "DIAGNOSTICS=RK0000000001->[1]");
            return m;
        }

        [Fact]
        public void ConnectAsksForBusConditionAndDevices()
        {
            using var m = new Harness(Module);
            m.Send("CONNECT=1").Expect("TX={GBC,[]}", "TX={GDIL,[]}", "SYNCING=1", "SYNCING=0");
        }

        [Fact]
        public void BusConditionDrivesRhNetOk()
        {
            using var m = new Harness(Module);
            m.Send("CONNECT=1", "RX={BC,[O,]}").Expect("RHNETOK=1");
            m.Send("RX={BC,[F,]}").Expect("RHNETOK=0");
            m.Send("RX={BC,[O,]}", "RX={BC,[L,]}").Expect("RHNETOK=1", "RHNETOK=0");
            m.Send("RX={BC,[O,]}", "CONNECT=0").Expect("RHNETOK=1", "RHNETOK=0");
        }

        [Fact]
        public void SyncFindsTheSlotBySerialNumberAndWaitsForTheKeypad()
        {
            using var m = new Harness(Module, "SERIALNUMBER[1]=RK0000000001");
            m.Send("CONNECT=1", "RX={DIL,[1A,x,x,x,x,x,RK0000000001;]}{DIL,[2B,x,x,x,x,x,RK0000000009;]}{DS,[1A,G,P,]}")
                .Expect("SYNCING=1", "RHNETDEVICERX[1]={DC,[1A,I,]}", "DIAGNOSTICS=RK0000000001->[1]", "DIAGNOSTICS=RK0000000009",
                    "TX={GDS,[1A,]}", "TX={SHS,[1A,I,]}");
            Assert.DoesNotContain(m.Passed, l => l.StartsWith("TX={GDS,[") && l != "TX={GDS,[1A,]}");
            m.Send("RX={DS,[1A,G,I,]}").Expect("RHNETDEVICERX[1]={DC,[1A,I,]}");
            m.Send("RX={HS,[1A,A,]}").Expect("RHNETDEVICERX[1]={HS,[1A,A,]}", "SYNCING=0");
        }

        [Fact]
        public void SyncGivesUpOnADeviceThatNeverLeavesInitAndStopsOnDisconnect()
        {
            using (var m = new Harness(Module, "SERIALNUMBER[1]=RK0000000001"))
            {
                m.Send("CONNECT=1", "RX={DIL,[1A,x,x,x,x,x,RK0000000001;]}{DS,[1A,G,P,]}").Expect("TX={SHS,[1A,I,]}", "SYNCING=0");
            }
            using var synced = Synced();
            // Disconnecting during sync reports the device lost, and no discovery frame is sent
            // after that.
            synced.Send("CONNECT=0").Expect("RHNETDEVICERX[1]={DL,[1A,]}").Expect("SYNCING=0");
            Assert.DoesNotContain("RHNETDEVICERX[1]={DC,[1A,I,]}", synced.Passed);
        }

        [Fact]
        public void LearningSetsAddressArbitration()
        {
            using var m = new Harness(Module);
            m.Send("CONNECT=1", "ENABLELEARNING=1", "ENABLELEARNING=0").Expect("TX={SAA,[2,]}", "TX={SAA,[0,]}");
        }

        [Fact]
        public void BusFramesGoToTheKeypadHoldingTheirAddress()
        {
            using var m = Synced();
            m.Send("RX={SD,[1A,2,4,01,]}").Expect("RHNETDEVICERX[1]={SD,[1A,2,4,01,]}");
            m.Send("RX={SD,[2B,2,4,01,]}");
            Assert.DoesNotContain(m.Drain(), l => l.Contains("SD,"));
            // Address 1A now belongs to serial 2, so slot 1 loses it and slot 2 is discovered;
            // slot 2 gets no lost frame first.
            m.Send("RX={DIL,[1A,x,x,x,x,x,RK0000000002;]}").Expect("RHNETDEVICERX[1]={DL,[1A,]}", "RHNETDEVICERX[2]={DC,[1A,I,]}");
            Assert.DoesNotContain(m.Passed, l => l.StartsWith("RHNETDEVICERX[2]={DL"));
        }

        [Fact]
        public void KeypadFramesGoToTheBusWhileConnected()
        {
            using var m = Synced();
            m.Send("RHNETDEVICETX[1]={WD,[1A,3,4,01,]}").Expect("TX={WD,[1A,3,4,01,]}");
            // Once disconnected, keypad frames are not forwarded to the bus.
            m.Send("CONNECT=0", "RHNETDEVICETX[1]={WD,[1A,3,4,00,]}");
            Assert.DoesNotContain("TX={WD,[1A,3,4,00,]}", m.Drain());
        }

        [Fact]
        public void DisconnectTellsTheKeypadItsDeviceIsLost()
        {
            using var m = Synced();
            m.Send("CONNECT=0").Expect("RHNETDEVICERX[1]={DL,[1A,]}", "RHNETOK=0");
        }
    }
}
