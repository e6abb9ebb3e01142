using System;
using System.IO;
using System.Linq;
using System.Threading;
using CWBaseDefinitions;
using CWGenericBase;
using Frame;
using Microsoft.Win32;
using SELBERO.DTM.Dtm;
using SELBERO.PF.UC18GS.Dtm;
using Xunit;

namespace Tests
{
    /// <summary>The online jobs, run through the frame stand-in against the device stand-in.</summary>
    public class OnlineTests
    {
        /// <summary>A frame with a DTM instance and a sensor on its channel; the answers feed the DTM's questions.</summary>
        private sealed class Session : IDisposable
        {
            /// <summary>
            /// Collects all frame output; it is only read through Output.
            /// </summary>
            private readonly StringWriter m_Text = new StringWriter();
            private readonly TextWriter m_Out;

            /// <summary>
            /// ids, when given, makes the sensor report other vendor and device ids than its own,
            /// for the tests where connect has to refuse the device.
            /// </summary>
            public Session(string deviceType, string link, string answers = "", string ids = "")
            {
                // The DTM can print from background work such as cyclic reads, so the frame writes
                // through a synchronized wrapper around the collected text.
                m_Out = TextWriter.Synchronized(m_Text);
                Frame = new FdtFrame(new StringReader(answers), m_Out, typeof(DtmMain).Assembly.Location);
                // The assembly path is the failure message, to show which DTM file could not be
                // created.
                Assert.True(Frame.Create(deviceType), typeof(DtmMain).Assembly.Location);
                // Trim drops the trailing space when no ids are given.
                Run(("device " + link + " " + ids).Trim());
            }

            public FdtFrame Frame { get; }
            public Device.Sensor Sensor { get { return Frame.Sensor; } }
            public CWBaseDTM Dtm { get { return (CWBaseDTM)Frame.Dtm; } }
            /// <summary>
            /// Reads a variable from the device data set, which upload fills from the sensor's
            /// records.
            /// </summary>
            public CWGenericDataType Dev(VAR v) { return Dtm.BOModule.GetObject(DATASET.DEV, (int)v); }
            /// <summary>
            /// Reads a variable from the instance data set, which writes, factory reset and
            /// transfers change.
            /// </summary>
            public CWGenericDataType Acc(VAR v) { return Dtm.BOModule.GetObject(DATASET.ACC, (int)v); }
            public bool Connected { get { return Dtm.CommModule.Connected; } }

            /// <summary>Runs frame commands and returns what the frame printed meanwhile.</summary>
            public string Run(params string[] lines)
            {
                // Output grows across calls; remembering its length lets Run return only the text
                // printed from here on, which can include output from background work.
                int start = Output.Length;
                foreach (string line in lines)
                    Frame.Execute(line);
                return Output.Substring(start);
            }

            /// <summary>
            /// Takes a lock on the same synchronized writer the frame writes through while the text
            /// is copied.
            /// </summary>
            public string Output { get { lock (m_Out) return m_Text.ToString(); } }

            /// <summary>
            /// Disconnecting on dispose stops cyclic reads, so the sensor is idle before the next
            /// session.
            /// </summary>
            public void Dispose() { Run("disconnect"); }
        }

        /// <summary>
        /// Polls every 20 ms for up to 200 tries (about 4 s) and returns without failing; the
        /// caller's own assert reports a timeout.
        /// </summary>
        private static void WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 200 && !condition(); i++)
                Thread.Sleep(20);
        }

        [Fact]
        public void ConnectChecksVendorAndDeviceIdOverIoLinkAndUcProgIr()
        {
            // Both links run the same two cases: matching ids connect, and the SA device id under
            // vendor 0001 makes the SS instance refuse to connect.
            foreach (string link in new[] { "iolink", "ir" })
            {
                using (var s = new Session("UC-18GS-SS", link))
                {
                    Assert.Contains("connect: True", s.Run("connect"));
                    Assert.Equal(FDT_STATE.ON_LINE, s.Dtm.CurrentState);
                    Assert.DoesNotContain("error", s.Output);
                    Assert.Contains("disconnect: True", s.Run("disconnect"));
                }
                using (var s = new Session("UC-18GS-SS", link, "", "0001 100706"))
                {
                    Assert.Contains("connect: False" , s.Run("connect"));
                    Assert.Contains("error: MsgConnectFailed", s.Output);
                    Assert.Equal(FDT_STATE.OFF_LINE, s.Dtm.CurrentState);
                }
            }
        }

        [Fact]
        public void UploadDecodesTheDeviceRecordsIntoTheOnlineSetAndCollectsErrors()
        {
            using (var s = new Session("UC-18GS-SA", "iolink"))
            {
                // The first connect to a fresh sensor must not open the transfer prompt (function
                // 500).
                Assert.DoesNotContain("open function 500", s.Run("connect"));
                // Record 60 holds 0x012C = 300 and 0x03E8 = 1000, the two switch points; indexes
                // 97 and 101 are made busy so their reads fail during upload.
                s.Run("devicebytes 60 012C03E8", "devicebytes 114 000028C80064000000", "devicebusy 97", "devicebusy 101");
                string output = s.Run("upload");
                Assert.Equal(300, s.Dev(VAR.VarSwitchPoint11).Int);
                Assert.Equal(1000, s.Dev(VAR.VarSwitchPoint21).Int);
                Assert.Equal(4f, s.Dev(VAR.VarLowerOutputCurrent1).Float, 3);
                Assert.Equal(20f, s.Dev(VAR.VarUpperOutputCurrent1).Float, 3);
                Assert.Equal(10f, s.Dev(VAR.VarUpperOutputVoltage1).Float, 3);
                Assert.Equal("UC-18GS series", s.Dev(VAR.VarDeviceFamily).String);
                Assert.Equal("42.00h", s.Dev(VAR.VarOperationHours).String);
                Assert.Equal("0x0001", s.Dev(VAR.VarIOLinkVendorIdHex).String);
                Assert.Equal("0x100706", s.Dev(VAR.VarIOLinkDeviceIdHex).String);
                // Failed reads do not stop the upload: their errors are collected into one message
                // printed before the upload finishes.
                Assert.Equal("error: Index: 97: ErrorCode: 128 AdditionalCode: 32" + Environment.NewLine + "Index: 101: ErrorCode: 128 AdditionalCode: 32" + Environment.NewLine + "upload done" + Environment.NewLine, output);
                // a new connection to a device that differs from the offline values asks what to do
                s.Run("disconnect", "devicebusy 97 off", "devicebusy 101 off");
                // After the upload, the device differs from the instance, so the next connect
                // opens the transfer prompt.
                Assert.Contains("open function 500", s.Run("connect"));
            }
        }

        [Fact]
        public void DownloadLeavesTheEncodedRecordsInTheDevice()
        {
            using (var s = new Session("UC-18GS-SS", "iolink"))
            {
                // VarFunctionTag is a text variable, downloaded into its own record.
                s.Run("connect", "write VarSwitchPoint11=250 VarSwitchPoint21=1200 VarFunctionTag=Tank");
                Assert.Contains("download done", s.Run("download"));
                // Over IO-Link both switch points go into record 60 as two big-endian 16-bit
                // values: 250 is 0, 250 and 1200 is 4, 176 (4 × 256 + 176).
                Assert.Equal(new byte[] { 0, 250, 4, 176 }, s.Sensor.Get(60));
                // The tag is padded with spaces to 32 bytes.
                Assert.Equal("Tank" + new string(' ', 28), System.Text.Encoding.UTF8.GetString(s.Sensor.Get(25)));
                Assert.Equal(250, s.Dev(VAR.VarSwitchPoint11).Int);
            }
            // Over UC-PROG-IR each switch point goes to its own index, 60 and 61, two bytes each.
            using (var s = new Session("UC-18GS-SS", "ir"))
            {
                s.Run("connect", "write VarSwitchPoint11=250 VarSwitchPoint21=1200", "download");
                Assert.Equal(new byte[] { 0, 250 }, s.Sensor.Get(60));
                Assert.Equal(new byte[] { 4, 176 }, s.Sensor.Get(61));
            }
        }

        [Fact]
        public void CyclicReadsFollowTheDeviceWhileConnected()
        {
            using (var s = new Session("UC-18GS-SS", "iolink"))
            {
                // Process data sets distance 350 and output states, and record 235 holds the
                // programming-button states; one cyclic pass decodes all of them into the instance
                // set.
                s.Run("connect", "pd 350 1 0", "devicebytes 235 00000002", "cyclic");
                Assert.Equal(350, s.Acc(VAR.VarDistance).Int);
                Assert.Equal("350 mm", s.Acc(VAR.VarDistanceText).String);
                Assert.Equal(new[] { 1, 0, 0, 1 }, new[] { s.Acc(VAR.VarOutput1).Int, s.Acc(VAR.VarOutput2).Int, s.Acc(VAR.VarProgrammingButton1).Int, s.Acc(VAR.VarProgrammingButton2).Int });
                // The trend entry ends with the two output states, the distance and one more
                // field, separated by bars.
                Assert.EndsWith("|1|0|350|0", s.Acc(VAR.VarTrendData).String);
                s.Run("pd 32764 0 0");
                // The No Echo text arrives from the cyclic reads, so the test waits for it instead
                // of asserting at once.
                WaitFor(() => s.Acc(VAR.VarDistanceText).String == "No Echo");
                Assert.Equal("No Echo", s.Acc(VAR.VarDistanceText).String);

                // echo curve: one read in mode 0, fifty in mode 1, stopped on request
                s.Run("write VarEchoSampleMode=0", "gui ButtonEchoSampleStart 1");
                // The start button's validity is false while a sample run is active and comes back
                // when it ends, so waiting on it waits for the run to finish.
                WaitFor(() => s.Acc(VAR.ButtonEchoSampleStart).Validity);
                Assert.Equal(1, s.Sensor.Requests("Read", 237));
                Assert.NotEqual("", s.Dev(VAR.VarEchoArray).String);
                s.Run("write VarEchoSampleMode=1", "gui ButtonEchoSampleStart 1");
                Assert.False(s.Acc(VAR.ButtonEchoSampleStart).Validity);
                WaitFor(() => s.Acc(VAR.ButtonEchoSampleStart).Validity);
                // Mode 1 adds fifty reads of index 237 to the one from mode 0, 51 in all.
                Assert.Equal(51, s.Sensor.Requests("Read", 237));
                s.Run("gui ButtonEchoSampleStart 1", "gui ButtonEchoSampleStop 1");
                // A stop right after a start ends the run: start is valid again and stop is not.
                Assert.True(s.Acc(VAR.ButtonEchoSampleStart).Validity && !s.Acc(VAR.ButtonEchoSampleStop).Validity);
            }
        }

        [Fact]
        public void FactoryResetWritesTheSystemCommandThenUploadsOrReportsTheError()
        {
            // Each factory reset asks for confirmation; the three yes answers cover the three
            // resets in this session.
            using (var s = new Session("UC-18GS-SS", "iolink", "yes\nyes\nyes\n"))
            {
                // Record 60 holds 0x0100 = 256 and 0x0200 = 512, so the upload sets switch point
                // 11 to 256.
                s.Run("connect", "devicebytes 60 01000200", "upload");
                Assert.Equal(256, s.Dev(VAR.VarSwitchPoint11).Int);
                s.Run("gui ButtonRestoreFactorySettings 1");
                // The reset changes record 60 on the sensor, and the following upload makes the
                // instance and device values equal.
                Assert.NotEqual(new byte[] { 1, 0, 2, 0 }, s.Sensor.Get(60));
                Assert.Equal(s.Acc(VAR.VarSwitchPoint11).String, s.Dev(VAR.VarSwitchPoint11).String);
                // With index 2 busy the reset command itself fails, and the error carries the
                // device's codes.
                s.Run("devicebusy 2");
                Assert.Contains("error: MsgRestoreFactorySettingsFail ErrorCode: 128 AdditionalCode: 32", s.Run("gui ButtonRestoreFactorySettings 1"));
                // offline the instance's values go back to their defaults
                s.Run("disconnect", "write VarSwitchPoint11=700", "gui ButtonRestoreFactorySettings 1");
                Assert.Equal(s.Acc(VAR.VarSwitchPoint11).DefaultValue.ToString(), s.Acc(VAR.VarSwitchPoint11).String);
            }
            // Over UC-PROG-IR record 60 is a single 16-bit value, and a busy index reports a
            // communication error text instead of codes.
            using (var s = new Session("UC-18GS-SS", "ir", "yes\nyes\n"))
            {
                s.Run("connect", "devicebytes 60 0100", "gui ButtonRestoreFactorySettings 1");
                Assert.NotEqual(new byte[] { 1, 0 }, s.Sensor.Get(60));
                s.Run("devicebusy 42");
                Assert.Contains("error: MsgRestoreFactorySettingsFail COMM_ERR_DEVICE service temporarily not available (index 42)", s.Run("gui ButtonRestoreFactorySettings 1"));
            }
        }

        [Fact]
        public void LocatorTransferAndDisconnect()
        {
            const string key = @"SOFTWARE\DORDEVEL+QUADALIO\DTMS\PFUC18GSDtm";
            using (var s = new Session("UC-18GS-SS", "iolink"))
            {
                s.Run("connect", "gui VarLocatorIndication 1");
                // Setting the locator writes 1 to index 127 on the sensor.
                Assert.Equal(new byte[] { 1 }, s.Sensor.Get(127));

                // UPLOAD takes the differing online values offline, except the locator
                s.Acc(VAR.VarLocatorIndication).Value = 0;
                // The instance locator is set to 0 directly so it differs from the device; the
                // upload then fills the device set, and the UPLOAD answer copies differing values
                // to the instance, skipping the locator.
                s.Run("devicebytes 60 00C80190", "upload", "gui VarConnectUpdownload UPLOAD");
                Assert.Equal(200, s.Acc(VAR.VarSwitchPoint11).Int);
                Assert.Equal(OBJECT_STATUS.ConsistentDownloaded, s.Acc(VAR.VarSwitchPoint11).Status);
                Assert.Equal(0, s.Acc(VAR.VarLocatorIndication).Int);
                s.Run("write VarSwitchPoint11=210", "gui VarConnectUpdownload DOWNLOAD");
                // The download writes the instance's 210 and the uploaded 400 (0x0190, bytes 1 and
                // 144) back into record 60.
                Assert.Equal(new byte[] { 0, 210, 1, 144 }, s.Sensor.Get(60));

                // any other value disconnects, unless the toolbar shows the device state
                // the shallowest part of the key path that is missing is removed again afterwards
                string created = new[] { 2, 3, 4 }.Select(n => string.Join(@"\", key.Split('\\').Take(n))).FirstOrDefault(k => Registry.CurrentUser.OpenSubKey(k) == null);
                try
                {
                    Registry.CurrentUser.CreateSubKey(key).SetValue("DeviceStateIcon", "YES");
                    s.Run("gui VarConnectUpdownload CLOSE");
                    Assert.True(s.Connected);
                }
                finally
                {
                    // If the whole path was already there only the value is removed; otherwise the
                    // shallowest created key is removed with everything below it.
                    if (created == null) Registry.CurrentUser.OpenSubKey(key, true).DeleteValue("DeviceStateIcon");
                    else Registry.CurrentUser.DeleteSubKeyTree(created);
                }
                string log = Path.GetTempFileName();
                try
                {
                    s.Acc(VAR.VarLogFilename).Value = log;
                    s.Acc(VAR.VarLogActive).Value = 1;
                    // With logging active, CLOSE disconnects and also switches the log off.
                    s.Run("gui VarConnectUpdownload CLOSE");
                    Assert.False(s.Connected);
                    Assert.Equal(0, s.Acc(VAR.VarLogActive).Int);
                }
                finally
                {
                    File.Delete(log);
                }
                // The process-data read count stays the same over 250 ms, so cyclic reads stopped
                // with the disconnect.
                int reads = s.Sensor.Requests("ReadProcessData", 0);
                Thread.Sleep(250);
                Assert.Equal(reads, s.Sensor.Requests("ReadProcessData", 0));

                // a device that reports another device name is disconnected
                s.Run("connect", "devicetext 18 UC-18GS-SA", "upload");
                Assert.False(s.Connected);
            }
        }
    }
}
