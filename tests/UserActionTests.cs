/*
 * Drives a DTM's screen actions through an FdtFrame that takes text commands. Each test builds a
 * frame with NewFrame, whose scripted answer lines are consumed in order by message boxes and file
 * dialogs. It runs commands such as "gui", "pd" and "connect" through Exec, then reads the DTM's
 * variables in the ACC or DEV data set through Obj. Exec returns only what was printed since it
 * began, so assertions see just their own commands' messages. Output goes through a synchronized
 * writer because cyclic reads print from a timer thread. Each test instance gets its own temporary
 * directory, created in the constructor and deleted with its contents in Dispose.
 */
using System;
using System.IO;
using System.Linq;
using CWBaseDefinitions;
using CWGenericBase;
using Frame;
using SELBERO.DTM.Dtm;
using SELBERO.DTM.General;
using SELBERO.PF.UC18GS.Dtm;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The user's actions of the DTM's screens (DtmBo.WriteGUIValue) and the dependent variables,
    /// sent through the frame stand-in's gui command; the frame reads the answers to message boxes
    /// and file dialogs from its input, one line each.
    /// </summary>
    public class UserActionTests : IDisposable
    {
        /// <summary>
        /// The GUID suffix gives every test instance a separate directory, so log and data files of
        /// different tests never collide.
        /// </summary>
        private readonly string m_Dir = Path.Combine(Path.GetTempPath(), "uat-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Replaced on every NewFrame call, so Printed and Exec only ever see the latest frame's
        /// output.
        /// </summary>
        private StringWriter m_Text;
        private TextWriter m_Output;

        public UserActionTests() { Directory.CreateDirectory(m_Dir); }

        public void Dispose() { Directory.Delete(m_Dir, true); }

        private string FilePath(string name) { return Path.Combine(m_Dir, name); }

        /// <summary>A frame with a created DTM; the lines are the user's answers, in order.</summary>
        private FdtFrame NewFrame(string deviceType, params string[] answers)
        {
            m_Text = new StringWriter();
            m_Output = TextWriter.Synchronized(m_Text); // cyclic reads print from their timer
            // The answers are joined by newlines so that each prompt reads exactly one line. The
            // DTM is taken from the assembly that holds DtmMain.
            var frame = new FdtFrame(new StringReader(string.Join("\n", answers)), m_Output, typeof(DtmMain).Assembly.Location);
            Assert.True(frame.Create(deviceType));
            return frame;
        }

        /// <summary>Runs frame commands and returns what the frame printed for them.</summary>
        private string Exec(FdtFrame frame, params string[] commands)
        {
            // Remembers the output length before the commands, so the returned substring holds
            // only new text, including any timer prints made meanwhile.
            int start = Printed().Length;
            foreach (string command in commands)
                frame.Execute(command);
            return Printed().Substring(start);
        }

        /// <summary>
        /// Reads under the same lock as the synchronized writer, so a line is never read half
        /// written.
        /// </summary>
        private string Printed() { lock (m_Output) return m_Text.ToString(); }

        private static void WaitFor(Func<bool> condition)
        {
            // Polls up to 250 times at 20 ms, about five seconds, then checks once more so a
            // condition that never holds fails the test.
            for (int i = 0; i < 250 && !condition(); i++)
                System.Threading.Thread.Sleep(20);
            Assert.True(condition());
        }

        /// <summary>The log file as it is now, read beside the DTM's appends.</summary>
        private static string Log(string file)
        {
            // Retries while the read throws IOException. After 50 tries (about half a second) the
            // filter is false and the exception propagates.
            for (int i = 0; ; i++)
            {
                try { return File.ReadAllText(file); }
                catch (IOException) when (i < 50) { System.Threading.Thread.Sleep(10); } // an append is running
            }
        }

        private static CWGenericDataType Obj(FdtFrame frame, VAR id, DATASET set = DATASET.ACC)
        {
            // Looks up a variable by its VAR value's integer in the chosen data set; ACC is the
            // default.
            return ((CWBaseDTM)frame.Dtm).BOModule.GetObject(set, (int)id);
        }

        /// <summary>Start, amplitude and length of suppression area n.</summary>
        private static int[] Area(FdtFrame frame, int n)
        {
            // Each area takes three consecutive VAR values, so area 2 starts at
            // VarSuppressionStartPoint1 + 3, with amplitude at + 4 and length at + 5.
            VAR start = VAR.VarSuppressionStartPoint1 + 3 * (n - 1);
            return new[] { Obj(frame, start).Int, Obj(frame, start + 1).Int, Obj(frame, start + 2).Int };
        }

        [Fact]
        public void EchoSuppressionListFillsAreasInOrderClearsAllOrOneAfterConfirmation()
        {
            // The answers in order are: no to the first override prompt, yes to the second, no to
            // clearing area 2, and yes to clearing all.
            var frame = NewFrame("UC-18GS-SS", "no", "yes", "no", "yes");
            Assert.True(frame.Gui("VarAutomaticEchoSuppressionAreas", "100|20|30\n200|40|50"));
            // Area 3 is given a value so that the later zeros prove an accepted start clears areas
            // beyond the list.
            Obj(frame, VAR.VarSuppressionStartPoint3).Value = 7;

            Assert.Contains("? MsgOverrideSuppressionAreas", Exec(frame, "gui ButtonStartAutomaticEchoSuppression 1"));
            Assert.Equal(new[] { 0, 0, 0 }, Area(frame, 1)); // answered no
            Exec(frame, "gui ButtonStartAutomaticEchoSuppression 1");
            Assert.Equal(new[] { 100, 20, 30 }, Area(frame, 1));
            Assert.Equal(new[] { 200, 40, 50 }, Area(frame, 2));
            Assert.Equal(new[] { 0, 0, 0 }, Area(frame, 3));

            Assert.Contains("? MsgClearSuppressionArea", Exec(frame, "gui ButtonClearSuppressionArea2 1"));
            Assert.Equal(new[] { 200, 40, 50 }, Area(frame, 2)); // answered no
            // A value of -1 clears without a prompt, so no answer is consumed here.
            Assert.DoesNotContain("?", Exec(frame, "gui ButtonClearSuppressionArea2 -1"));
            Assert.Equal(new[] { 0, 0, 0 }, Area(frame, 2));
            Assert.Equal(new[] { 100, 20, 30 }, Area(frame, 1));

            Assert.Contains("? MsgClearAllSuppressionAreas", Exec(frame, "gui ButtonClearAllSuppressionAreas 1"));
            Assert.Equal(new[] { 0, 0, 0 }, Area(frame, 1));
        }

        [Fact]
        public void TeachInWritesMeasuredValueOrNoEchoValue()
        {
            var frame = NewFrame("UC-18GS-SS");
            Obj(frame, VAR.VarDistance, DATASET.DEV).Value = 0x7FFC; // no echo
            // Teach-in reads the distance from the DEV set and writes the switch point into the
            // ACC set.
            Exec(frame, "gui ButtonTeachSwitchPoint11 1");
            Assert.Equal(2000, Obj(frame, VAR.VarSwitchPoint11).Int); // NoEchoTeachInValue of devices.xml

            Obj(frame, VAR.VarDistance, DATASET.DEV).Value = 500;
            Exec(frame, "gui ButtonTeachSwitchPoint22 1");
            Assert.Equal(500, Obj(frame, VAR.VarSwitchPoint22).Int);
        }

        [Fact]
        public void LogSettingsOkKeepsEditsCancelRestoresAndNewFileNameStopsLog()
        {
            var frame = NewFrame("UC-18GS-SS");
            Exec(frame, "gui VarLogMode 1", "gui VarLogTimeInterval 7");
            Assert.Contains("open function 400", Exec(frame, "gui ButtonLogSettings 1"));
            // Cancel restores the values held when the dialog opened, 1 and 7, not the edits 3 and
            // 9.
            Exec(frame, "gui VarLogMode 3", "gui VarLogTimeInterval 9", "gui ButtonLogCancel 1");
            Assert.Equal(1, Obj(frame, VAR.VarLogMode).Int);
            Assert.Equal(7, Obj(frame, VAR.VarLogTimeInterval).Int);

            // After OK, mode 4 becomes the kept value, so the following Cancel leaves it at 4.
            Exec(frame, "gui ButtonLogSettings 1", "gui VarLogMode 4", "gui ButtonLogOK 1", "gui ButtonLogCancel 1");
            Assert.Equal(4, Obj(frame, VAR.VarLogMode).Int);

            Obj(frame, VAR.VarLogActive).Value = 1;
            // Choosing a new file name while logging switches VarLogActive from 1 to 0.
            Exec(frame, "gui VarLogFilename " + FilePath("new.csv"));
            Assert.Equal(0, Obj(frame, VAR.VarLogActive).Int);
        }

        [Fact]
        public void LogStartNeedsConnection()
        {
            var frame = NewFrame("UC-18GS-SS");
            // With no connection, the start neither activates logging nor creates the file.
            Exec(frame, "gui VarLogFilename " + FilePath("log.csv"), "gui ButtonLogStart 1");
            Assert.Equal(0, Obj(frame, VAR.VarLogActive).Int);
            Assert.False(File.Exists(FilePath("log.csv")));
        }

        [Fact]
        public void OfflineDataTrendAndEchoCurveAreSavedAndLoaded()
        {
            string data = FilePath("data.xml"), trend = FilePath("trend.csv"), echo = FilePath("echo.txt");
            // The answers are file names in the order the dialogs open: data save, data load,
            // trend save, trend open, a second trend open given the XML data file, echo save, echo
            // load.
            var frame = NewFrame("UC-18GS-SS", data, data, trend, trend, data, echo, echo);
            Exec(frame, "gui VarSwitchPoint11 300", "gui ButtonSaveData 1", "gui VarSwitchPoint11 400", "gui ButtonLoadData 1");
            Assert.Equal(300, Obj(frame, VAR.VarSwitchPoint11).Int);

            string samples = "2024/01/02 03:04:05.006|1|0|500|0\n2024/01/02 03:04:05.106|0|0|510|0";
            Obj(frame, VAR.VarTrendData).Value = samples;
            Exec(frame, "gui ButtonTrendSave 1", "gui ButtonTrendOpen 1");
            Assert.Equal(samples, Obj(frame, VAR.VarTrendDataLoad).String);
            // Opening the XML data file as a trend reports "Invalid File" and empties
            // VarTrendDataLoad.
            Assert.Contains("error: Invalid File", Exec(frame, "gui ButtonTrendOpen 1"));
            Assert.Equal("", Obj(frame, VAR.VarTrendDataLoad).String);

            Obj(frame, VAR.VarEchoArray).Value = "10|20|30";
            Obj(frame, VAR.VarThresholdInfo).Value = "5|6";
            // Saving the echo curve also empties VarEchoArray. The threshold is then cleared by
            // hand, so the load must restore both.
            Exec(frame, "gui ButtonEchoSaveFile 1");
            Assert.Equal("", Obj(frame, VAR.VarEchoArray).String);
            Obj(frame, VAR.VarThresholdInfo).Value = "";
            Exec(frame, "gui ButtonEchoLoadFile 1");
            Assert.Equal("10|20|30", Obj(frame, VAR.VarEchoArray).String);
            Assert.Equal("5|6", Obj(frame, VAR.VarThresholdInfo).String);
        }

        [Fact]
        public void PrintAndHelpEventsOffline()
        {
            var frame = NewFrame("UC-18GS-SS");
            Assert.Contains("func:functionId=\"100\"", Exec(frame, "gui EventPrintRequest"));

            var shell = new StringWriter();
            // The static shell log is swapped to capture what help would open, and is restored in
            // finally so later tests get the old writer back.
            TextWriter old = ToolFunctions.ShellExecuteLog;
            ToolFunctions.ShellExecuteLog = shell;
            try { Exec(frame, "gui EventCommandHelp"); }
            finally { ToolFunctions.ShellExecuteLog = old; }
            Assert.Contains("UC-18GS.htm", shell.ToString());
        }

        [Fact]
        public void DependentVariablesFollowTheirTriggerAfterInitAndEdit()
        {
            var frame = NewFrame("UC-18GS-SA");
            Assert.True(Obj(frame, VAR.VarLowerOutputCurrent1).Validity); // 0..20 mA after init
            Assert.False(Obj(frame, VAR.VarLowerOutputVoltage1).Validity);

            // Output type 1 moves validity from the current limits to the voltage limits and gives
            // the logged analog target distance the unit V.
            Exec(frame, "gui VarLogLimitMode 1", "gui VarOutputTypeAnalog1 1");
            Assert.False(Obj(frame, VAR.VarLowerOutputCurrent1).Validity);
            Assert.True(Obj(frame, VAR.VarLowerOutputVoltage1).Validity);
            Assert.Equal("V", Obj(frame, VAR.VarLogAnalogOutput2TargetDistance).Unit);

            Obj(frame, VAR.VarOutputTypeAnalog1, DATASET.DEV).Value = 0; // the device's set does not drive the screens
            Assert.True(Obj(frame, VAR.VarLowerOutputVoltage1).Validity);

            // Output mode 4 invalidates lower threshold 1, and active logging hides the echo curve
            // log option. Log mode 4 makes limit mode valid; mode 0 makes it invalid again.
            Exec(frame, "gui VarOutputMode1 4", "gui VarLogActive 1", "gui VarLogMode 4");
            Assert.False(Obj(frame, VAR.VarLowerThreshold1).Validity);
            Assert.Equal(HANDLING.INVISIBLE, Obj(frame, VAR.VarEchoCurveLogActive).Handling);
            Assert.True(Obj(frame, VAR.VarLogLimitMode).Validity);
            Exec(frame, "gui VarLogMode 0");
            Assert.False(Obj(frame, VAR.VarLogLimitMode).Validity);
        }

        [Fact]
        public void LoggingWhileConnectedStartsTheFileAppendsByModeAndStopsOnWriteError()
        {
            string log = FilePath("log.csv");
            File.WriteAllText(log, "old");
            // "no" declines overwriting the existing log file. "yes" accepts it on the second
            // start.
            var frame = NewFrame("UC-18GS-SS", "no", "yes");
            try
            {
                // Logging needs a connection. The finally block disconnects so the connection does
                // not outlive the test.
                Exec(frame, "device iolink", "connect");
                // A start without a file name reports the error and consumes no answer.
                Assert.Contains("error: MsgLogStartError No log file specified", Exec(frame, "gui ButtonLogStart 1"));

                Exec(frame, "gui VarLogFilename " + log);
                Assert.Contains("? MsgLogFileExists " + log, Exec(frame, "gui ButtonLogStart 1"));
                Assert.Equal("old", File.ReadAllText(log)); // answered no
                Assert.Equal(0, Obj(frame, VAR.VarLogActive).Int);
                Exec(frame, "gui ButtonLogStart 1");
                Assert.Equal(1, Obj(frame, VAR.VarLogActive).Int);
                // Accepting the overwrite replaces the old content of the file.
                Assert.DoesNotContain("old", Log(log));

                // As the expected text shows, the sample's fields are output 1, output 2, distance
                // and a last field, so "pd 500 0 0" is logged as 0|0|500|0.
                Exec(frame, "pd 500 0 0"); // mode 0: every sample
                WaitFor(() => Log(log).Contains("|0|0|500|0\""));

                // mode 2: an edge of output 1 writes a separator line, then the sample
                Exec(frame, "gui VarLogActive 0", "gui VarLogMode 2", "gui VarLogOutput1 2", "gui VarLogActive 1", "pd 600 0 0");
                // The fixed wait gives the timer time to log 600 if it would. With no edge of
                // output 1, nothing is written.
                System.Threading.Thread.Sleep(300);
                Assert.DoesNotContain("|600|", Log(log));
                Exec(frame, "pd 700 1 0");
                WaitFor(() => Log(log).Contains("|1|0|700|0\""));
                Assert.Contains("|-1|-1|-1|-1\"", Log(log));

                // mode 3, relative: a change of over 10 % of the last sample writes the two samples before it, then it
                Exec(frame, "gui VarLogActive 0", "gui VarLogMode 3", "gui VarLogToleranceUnit 1", "gui VarLogToleranceValue 10", "gui VarLogBefore 2", "gui VarLogActive 1", "pd 800 0 0");
                System.Threading.Thread.Sleep(300);
                // 800 differs from the last logged 500 by 60 %, yet it is not written, so
                // tolerance is measured between successive samples here.
                Assert.DoesNotContain("|800|", Log(log));
                Exec(frame, "pd 900 0 0");
                WaitFor(() => Log(log).Contains("|0|0|900|0\""));
                // 900 is 12.5 % above 800, over the 10 % tolerance. The two buffered samples
                // before it are both 800 reads, so 800 appears on two lines.
                Assert.Equal(2, Log(log).Split('\n').Count(l => l.Contains("|0|0|800|0\"")));

                Exec(frame, "gui VarLogMode 0");
                File.Delete(log);
                // Replacing the file with a directory makes the next append fail, which stops
                // logging and prints the write error.
                Directory.CreateDirectory(log); // the file can no longer be written
                WaitFor(() => Obj(frame, VAR.VarLogActive).Int == 0);
                Assert.Contains("error: MsgLogWriteError", Printed());
            }
            finally { Exec(frame, "disconnect"); }
        }

        [Fact]
        public void ConnectedActionsWriteToTheDevice()
        {
            // The single "yes" accepts the override prompt of the suppression start.
            var frame = NewFrame("UC-18GS-SS", "yes");
            try
            {
                Exec(frame, "device iolink", "connect");
                frame.Gui("VarAutomaticEchoSuppressionAreas", "100|20|30");
                Exec(frame, "gui ButtonStartAutomaticEchoSuppression 1");
                Assert.Equal(100, Obj(frame, VAR.VarSuppressionStartPoint1, DATASET.DEV).Int);
                Assert.Equal(new byte[] { 0, 100, 20, 0, 30 }, frame.Sensor.Get(98).Skip(1).Take(5).ToArray());

                Exec(frame, "pd 700 0 0");
                // Teach-in uses the DEV distance, so the test waits until a cyclic read has
                // brought 700 into that set.
                WaitFor(() => Obj(frame, VAR.VarDistance, DATASET.DEV).Int == 700);
                Exec(frame, "gui ButtonTeachSwitchPoint21 1");
                // 700 is 2 × 256 + 188, so switch point 21 sits high byte first in bytes 2 and 3
                // of index 60.
                Assert.Equal(new byte[] { 2, 188 }, frame.Sensor.Get(60).Skip(2).ToArray());

                byte[] before = frame.Sensor.Get(60);
                // "write" changes only the ACC value. Closing a combo box for an unknown variable
                // writes nothing to the sensor.
                Exec(frame, "write VarSwitchPoint11=300", "gui EventComboBoxClosed NoSuchVariable");
                Assert.Equal(before, frame.Sensor.Get(60));
                Exec(frame, "gui EventComboBoxClosed VarSwitchPoint11");
                // Closing the combo box for VarSwitchPoint11 sends its 300 as 1 × 256 + 44 in the
                // first two bytes.
                Assert.Equal(new byte[] { 1, 44 }, frame.Sensor.Get(60).Take(2).ToArray());

                // The sensor's index 60 is overwritten and EventLoaded reads it into the DEV set:
                // 0x00C8 is 200.
                Exec(frame, "devicebytes 60 00C802BC", "gui EventLoaded");
                Assert.Equal(200, Obj(frame, VAR.VarSwitchPoint11, DATASET.DEV).Int);
                // EventModeChanged writes the ACC value 300 to the device again, replacing the 200
                // that was loaded.
                Exec(frame, "gui EventModeChanged");
                Assert.Equal(new byte[] { 1, 44 }, frame.Sensor.Get(60).Take(2).ToArray());
            }
            finally { Exec(frame, "disconnect"); }
        }
    }
}
