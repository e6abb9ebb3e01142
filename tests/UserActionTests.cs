using System;
using System.IO;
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
        private readonly string m_Dir = Path.Combine(Path.GetTempPath(), "uat-" + Guid.NewGuid().ToString("N"));
        private StringWriter m_Output;

        public UserActionTests() { Directory.CreateDirectory(m_Dir); }

        public void Dispose() { Directory.Delete(m_Dir, true); }

        private string FilePath(string name) { return Path.Combine(m_Dir, name); }

        /// <summary>A frame with a created DTM; the lines are the user's answers, in order.</summary>
        private FdtFrame NewFrame(string deviceType, params string[] answers)
        {
            m_Output = new StringWriter();
            var frame = new FdtFrame(new StringReader(string.Join("\n", answers)), m_Output, typeof(DtmMain).Assembly.Location);
            Assert.True(frame.Create(deviceType));
            return frame;
        }

        /// <summary>Runs frame commands and returns what the frame printed for them.</summary>
        private string Exec(FdtFrame frame, params string[] commands)
        {
            int start = m_Output.GetStringBuilder().Length;
            foreach (string command in commands)
                frame.Execute(command);
            return m_Output.ToString().Substring(start);
        }

        private static CWGenericDataType Obj(FdtFrame frame, VAR id, DATASET set = DATASET.ACC)
        {
            return ((CWBaseDTM)frame.Dtm).BOModule.GetObject(set, (int)id);
        }

        /// <summary>Start, amplitude and length of suppression area n.</summary>
        private static int[] Area(FdtFrame frame, int n)
        {
            VAR start = VAR.VarSuppressionStartPoint1 + 3 * (n - 1);
            return new[] { Obj(frame, start).Int, Obj(frame, start + 1).Int, Obj(frame, start + 2).Int };
        }

        [Fact]
        public void EchoSuppressionListFillsAreasInOrderClearsAllOrOneAfterConfirmation()
        {
            var frame = NewFrame("UC-18GS-SS", "no", "yes", "no", "yes");
            Assert.True(frame.Gui("VarAutomaticEchoSuppressionAreas", "100|20|30\n200|40|50"));
            Obj(frame, VAR.VarSuppressionStartPoint3).Value = 7;

            Assert.Contains("? MsgOverrideSuppressionAreas", Exec(frame, "gui ButtonStartAutomaticEchoSuppression 1"));
            Assert.Equal(new[] { 0, 0, 0 }, Area(frame, 1)); // answered no
            Exec(frame, "gui ButtonStartAutomaticEchoSuppression 1");
            Assert.Equal(new[] { 100, 20, 30 }, Area(frame, 1));
            Assert.Equal(new[] { 200, 40, 50 }, Area(frame, 2));
            Assert.Equal(new[] { 0, 0, 0 }, Area(frame, 3));

            Assert.Contains("? MsgClearSuppressionArea", Exec(frame, "gui ButtonClearSuppressionArea2 1"));
            Assert.Equal(new[] { 200, 40, 50 }, Area(frame, 2)); // answered no
            Assert.DoesNotContain("?", Exec(frame, "gui ButtonClearSuppressionArea2 -1"));
            Assert.Equal(new[] { 0, 0, 0 }, Area(frame, 2));
            Assert.Equal(new[] { 100, 20, 30 }, Area(frame, 1));

            Assert.Contains("? MsgClearAllSuppressionAreas", Exec(frame, "gui ButtonClearAllSuppressionAreas 1"));
            Assert.Equal(new[] { 0, 0, 0 }, Area(frame, 1));
        }

        [Fact]
        public void TeachInWritesMeasuredValueOrNoEchoValueAndIgnoresRejectedValue()
        {
            var frame = NewFrame("UC-18GS-SS");
            Obj(frame, VAR.VarDistance, DATASET.DEV).Value = 0x7FFC; // no echo
            Exec(frame, "gui ButtonTeachSwitchPoint11 1");
            Assert.Equal(2000, Obj(frame, VAR.VarSwitchPoint11).Int); // NoEchoTeachInValue of devices.xml

            Obj(frame, VAR.VarDistance, DATASET.DEV).Value = 500;
            Exec(frame, "gui ButtonTeachSwitchPoint22 1");
            Assert.Equal(500, Obj(frame, VAR.VarSwitchPoint22).Int);

            Obj(frame, VAR.VarSwitchPoint12).SetValidEnums(new[] { 0, 100 });
            Exec(frame, "gui ButtonTeachSwitchPoint12 1");
            Assert.Equal(0, Obj(frame, VAR.VarSwitchPoint12).Int);
            Assert.Equal("VarSwitchPoint12", Obj(frame, VAR.VarLastValidationFailVariable).String);
        }

        [Fact]
        public void LogSettingsOkKeepsEditsCancelRestoresAndNewFileNameStopsLog()
        {
            var frame = NewFrame("UC-18GS-SS");
            Exec(frame, "gui VarLogMode 1", "gui VarLogTimeInterval 7");
            Assert.Contains("open function 400", Exec(frame, "gui ButtonLogSettings 1"));
            Exec(frame, "gui VarLogMode 3", "gui VarLogTimeInterval 9", "gui ButtonLogCancel 1");
            Assert.Equal(1, Obj(frame, VAR.VarLogMode).Int);
            Assert.Equal(7, Obj(frame, VAR.VarLogTimeInterval).Int);

            Exec(frame, "gui ButtonLogSettings 1", "gui VarLogMode 4", "gui ButtonLogOK 1", "gui ButtonLogCancel 1");
            Assert.Equal(4, Obj(frame, VAR.VarLogMode).Int);

            Obj(frame, VAR.VarLogActive).Value = 1;
            Exec(frame, "gui VarLogFilename " + FilePath("new.csv"));
            Assert.Equal(0, Obj(frame, VAR.VarLogActive).Int);
        }

        [Fact]
        public void LogStartNeedsConnection()
        {
            var frame = NewFrame("UC-18GS-SS");
            Exec(frame, "gui VarLogFilename " + FilePath("log.csv"), "gui ButtonLogStart 1");
            Assert.Equal(0, Obj(frame, VAR.VarLogActive).Int);
            Assert.False(File.Exists(FilePath("log.csv")));
        }

        [Fact]
        public void OfflineDataTrendAndEchoCurveAreSavedAndLoaded()
        {
            string data = FilePath("data.xml"), trend = FilePath("trend.csv"), echo = FilePath("echo.txt");
            var frame = NewFrame("UC-18GS-SS", data, data, trend, trend, data, echo, echo);
            Exec(frame, "gui VarSwitchPoint11 300", "gui ButtonSaveData 1", "gui VarSwitchPoint11 400", "gui ButtonLoadData 1");
            Assert.Equal(300, Obj(frame, VAR.VarSwitchPoint11).Int);

            string samples = "2024/01/02 03:04:05.006|1|0|500|0\n2024/01/02 03:04:05.106|0|0|510|0";
            Obj(frame, VAR.VarTrendData).Value = samples;
            Exec(frame, "gui ButtonTrendSave 1", "gui ButtonTrendOpen 1");
            Assert.Equal(samples, Obj(frame, VAR.VarTrendDataLoad).String);
            Assert.Contains("error: Invalid File", Exec(frame, "gui ButtonTrendOpen 1"));
            Assert.Equal("", Obj(frame, VAR.VarTrendDataLoad).String);

            Obj(frame, VAR.VarEchoArray).Value = "10|20|30";
            Obj(frame, VAR.VarThresholdInfo).Value = "5|6";
            Exec(frame, "gui ButtonEchoSaveFile 1");
            Assert.Equal("", Obj(frame, VAR.VarEchoArray).String);
            Obj(frame, VAR.VarThresholdInfo).Value = "";
            Exec(frame, "gui ButtonEchoLoadFile 1");
            Assert.Equal("10|20|30", Obj(frame, VAR.VarEchoArray).String);
            Assert.Equal("5|6", Obj(frame, VAR.VarThresholdInfo).String);
        }

        [Fact]
        public void PrintHelpAndComboBoxEventsOffline()
        {
            var frame = NewFrame("UC-18GS-SS");
            Assert.Contains("func:functionId=\"100\"", Exec(frame, "gui EventPrintRequest"));

            var shell = new StringWriter();
            TextWriter old = ToolFunctions.ShellExecuteLog;
            ToolFunctions.ShellExecuteLog = shell;
            try { Exec(frame, "gui EventCommandHelp"); }
            finally { ToolFunctions.ShellExecuteLog = old; }
            Assert.Contains("UC-18GS.htm", shell.ToString());

            // Offline nothing is downloaded; an unknown name is ignored.
            Assert.Equal("gui: True\ngui: True\ngui: True\ngui: True\n", Exec(frame, "gui EventComboBoxClosed VarOutputMode1",
                "gui EventComboBoxClosed NoSuchVariable", "gui EventLoaded", "gui EventModeChanged").Replace("\r", ""));
        }

        [Fact]
        public void DependentVariablesFollowTheirTriggerAfterInitEditAndLoad()
        {
            var frame = NewFrame("UC-18GS-SA");
            Assert.True(Obj(frame, VAR.VarAnalogOutput1StartDistance).Validity); // 0..20 mA after init
            Assert.False(Obj(frame, VAR.VarAnalogOutput1StartVoltage).Validity);

            Exec(frame, "gui VarLogLimitMode 1", "gui VarOutputTypeAnalog1 1");
            Assert.False(Obj(frame, VAR.VarAnalogOutput1StartDistance).Validity);
            Assert.True(Obj(frame, VAR.VarAnalogOutput1StartVoltage).Validity);
            Assert.Equal("V", Obj(frame, VAR.VarLogAnalogOutput2TargetDistance).Unit);

            Obj(frame, VAR.VarOutputTypeAnalog1, DATASET.DEV).Value = 0; // the device's set does not drive the screens
            Assert.True(Obj(frame, VAR.VarAnalogOutput1StartVoltage).Validity);

            Exec(frame, "gui VarOutputMode1 4", "gui VarLogActive 1", "gui VarLogMode 4");
            Assert.False(Obj(frame, VAR.VarLowerThreshold1).Validity);
            Assert.Equal(HANDLING.INVISIBLE, Obj(frame, VAR.VarEchoCurveLogActive).Handling);
            Assert.True(Obj(frame, VAR.VarLogLimitMode).Validity);
            Exec(frame, "gui VarLogMode 0");
            Assert.False(Obj(frame, VAR.VarLogLimitMode).Validity);

            string saved = FilePath("instance.xml");
            Exec(frame, "save " + saved, "load " + saved);
            Assert.True(Obj(frame, VAR.VarAnalogOutput1StartVoltage).Validity);
            Assert.False(Obj(frame, VAR.VarLowerThreshold1).Validity);
        }
    }
}
