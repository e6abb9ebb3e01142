using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CWBaseDefinitions;
using Frame;
using SELBERO.BaseUI.GenericControl;
using SELBERO.Chart.Classes;
using SELBERO.Chart.Controls;
using SELBERO.DTM.Dtm;
using SELBERO.DTM.General;
using SELBERO.PF.UC18GS.Dtm;
using SELBERO.PF.UC18GS.UI.Display;
using Xunit;

namespace Tests
{
    /// <summary>The screens, opened as the frame opens them (FdtFrame, open &lt;functionId&gt;); run under Xvfb.</summary>
    public class ScreenTests
    {
        #region helpers
        /// <summary>
        /// The answers are joined into lines that feed the DTM's questions; the printed output is
        /// thrown away.
        /// </summary>
        private static FdtFrame NewFrame(string deviceType, params string[] answers)
        {
            var frame = new FdtFrame(new StringReader(string.Join("\n", answers)), new StringWriter(), typeof(DtmMain).Assembly.Location);
            Assert.True(frame.Create(deviceType), typeof(DtmMain).Assembly.Location);
            return frame;
        }

        private static DtmBo Bo(FdtFrame frame) { return (DtmBo)((CWBaseDTM)frame.Dtm).BOModule; }

        /// <summary>
        /// Depth-first, parents before their children, returning the first control of type T that
        /// passes the match, or null when none does.
        /// </summary>
        private static T Find<T>(Control root, Func<T, bool> match = null) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                if (c is T t && (match == null || match(t))) return t;
                T found = Find(c, match);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>
        /// A variable control is matched by its variable name, which equals the VAR enum name.
        /// </summary>
        private static BaseVariableControl Var(Control root, VAR var) { return Find<BaseVariableControl>(root, c => c.VariableName == var.ToString()); }
        private static BaseButton Button(Control root, string name) { return Find<BaseButton>(root, b => b.Name == name); }
        /// <summary>
        /// The current page is the visible display control whose parent is a panel; other display
        /// controls, such as the online view, are skipped that way.
        /// </summary>
        private static BaseDisplayControl Page(Control screen) { return Find<BaseDisplayControl>(screen, p => p.Visible && p.Parent is Panel); }

        /// <summary>
        /// The method is looked up by name and by the exact event-argument type, then invoked;
        /// DoEvents lets any queued updates from the handler run before the caller checks the
        /// result.
        /// </summary>
        private static void Call(Control c, string method, EventArgs e)
        {
            c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
            Application.DoEvents();
        }

        private static void Click(Control c) { Call(c, "OnClick", EventArgs.Empty); }

        /// <summary>The user types a value and presses Enter (or picks it from the list).</summary>
        private static void Edit(BaseVariableControl c, string value)
        {
            // Combo boxes hold their items as ints, so the value is parsed and selected; other
            // editors take the text and an Enter key press to commit it.
            if (c.Editor is ComboBox combo) combo.SelectedItem = int.Parse(value);
            else { c.Editor.Text = value; Call(c.Editor, "OnKeyDown", new KeyEventArgs(Keys.Enter)); }
        }

        /// <summary>
        /// Pages are chosen through the screen's first list box, by index.
        /// </summary>
        private static void GoTo(Control screen, int page) { Find<ListBox>(screen).SelectedIndex = page; Application.DoEvents(); }

        private static void Exec(FdtFrame frame, params string[] commands) { foreach (string c in commands) frame.Execute(c); }

        /// <summary>Runs the screens' events until the condition holds (cyclic reads arrive on a timer).</summary>
        private static void WaitFor(Func<bool> condition)
        {
            // Tries every 20 ms for up to 250 rounds (about 5 s), pumping events each time, then
            // fails if the condition still does not hold.
            for (int i = 0; i < 250 && !condition(); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
            Assert.True(condition());
        }
        #endregion

        [Fact]
        public void PagesShowTheirVariablesAndWriteEditsBack()
        {
            FdtFrame frame = NewFrame("UC-18GS-SA");
            DtmBo bo = Bo(frame);
            Form form = frame.Open(100);
            // Each tuple is page index, variable, value; the replacement value is edited after the
            // error mode on the same page because it is shown only then.
            var edits = new[] { (0, VAR.VarSwitchPoint11, "350"), (1, VAR.VarNearLimit1, "120"), (2, VAR.VarWeighting, "40"),
                // the replacement value is shown (valid) once the analog error mode is 2
                (3, VAR.VarErrorModeAnalogOutput1, "2"), (3, VAR.VarErrorReplacementValueCurrentOutput1, "21.5"), (5, VAR.VarTrendCycleTime, "3") };
            foreach (var (page, var, value) in edits)
            {
                GoTo(form, page);
                BaseVariableControl c = Var(Page(form), var);
                Assert.True(c.Visible, var.ToString());
                // The editor must show the instance value before the edit, then the edit must
                // change the instance value to the typed text.
                Assert.Equal(bo.GetObject(DATASET.ACC, (int)var).String, c.Editor.Text);
                Edit(c, value);
                Assert.Equal(value, bo.GetObject(DATASET.ACC, (int)var).String);
            }

            // The analog output type shows the mA or the V editors, the evaluation method the weighting or the other three.
            foreach (var (page, trigger, first, second) in new[] {
                (1, VAR.VarOutputTypeAnalog1, new[] { VAR.VarLowerOutputCurrent1, VAR.VarUpperOutputCurrent1 }, new[] { VAR.VarLowerOutputVoltage1, VAR.VarUpperOutputVoltage1 }),
                (2, VAR.VarEvaluationMethod, new[] { VAR.VarWeighting }, new[] { VAR.VarAverageSkipCount, VAR.VarAllowedDeviation, VAR.VarSkipTime }) })
            {
                GoTo(form, page);
                Assert.All(first, v => Assert.True(Var(Page(form), v).Visible, v.ToString()));
                Assert.All(second, v => Assert.False(Var(Page(form), v).Visible, v.ToString()));
                // Setting the trigger to 1 must swap which group of editors is visible.
                Edit(Var(Page(form), trigger), "1");
                Assert.All(first, v => Assert.False(Var(Page(form), v).Visible, v.ToString()));
                Assert.All(second, v => Assert.True(Var(Page(form), v).Visible, v.ToString()));
            }

            // Read-only values follow the business object, also when it changes on another thread.
            GoTo(form, 4);
            bo.GetObject(DATASET.ACC, (int)VAR.VarFunctionTag).Value = "pump 7";
            Assert.Equal("pump 7", Var(Page(form), VAR.VarFunctionTag).Editor.Text);
            // Only the label inside the online view is taken, so the check hits that view and not
            // another control bound to the same variable.
            var distance = Find<BaseLabel>(form, l => l.VariableName == VAR.VarDistanceText.ToString() && l.Parent is ctrlDisplayOnlineView);
            // The value is set on a worker thread and the test waits for it, then pumps events so
            // the label's update can land on the UI thread.
            System.Threading.Tasks.Task.Run(() => bo.GetObject(DATASET.ACC, (int)VAR.VarDistanceText).Value = "512 mm").Wait();
            Application.DoEvents();
            Assert.Equal("512 mm", distance.Text);
            form.Close();
        }

        [Fact]
        public void ParameterScreenMovesBetweenThePagesOfTheDeviceType()
        {
            FdtFrame frame = NewFrame("UC-18GS-SS");
            // Two frames, one per device type, so the pages of both can be compared.
            Form ss = frame.Open(100), sa = NewFrame("UC-18GS-SA").Open(100);
            Assert.Equal(6, Find<ListBox>(ss).Items.Count);
            GoTo(ss, 1);
            Assert.IsType<ctrlDisplayConfigurationOutput>(Page(ss));
            GoTo(sa, 1);
            Assert.IsType<ctrlDisplayConfigurationOutputAnalog>(Page(sa));
            GoTo(sa, 2);
            Assert.IsType<ctrlDisplayConfigurationEvaluation>(Page(sa));
            // Exactly one display control is visible among the pages after a switch.
            Assert.Single(Page(sa).Parent.Controls.OfType<BaseDisplayControl>(), p => p.Visible);
            ss.Close(); sa.Close();
        }

        [Fact]
        public void ObservationDrawsFollowsLogsClearsSavesAndLoadsTheTrend()
        {
            // The temp file is the trend file for both save and open; the log goes to a separate
            // csv file next to it.
            string file = Path.GetTempFileName(), log = file + ".csv";
            // The two answers give the file name to the save and to the open dialog.
            FdtFrame frame = NewFrame("UC-18GS-SA", file, file);
            DtmBo bo = Bo(frame);
            Form form = frame.Open(100);
            GoTo(form, 5);
            BaseDisplayControl page = Page(form);
            // The distance dataset is the chart's trend series that later steps count.
            ChartDataset distance = Find<ChartControl>(page).GetDataset("Distance");
            try
            {
                // connected, the sensor's measurements come in as the trend
                Exec(frame, "device iolink", "connect", "pd 300 0 1", "cyclic");
                WaitFor(() => distance.ValueList.Count > 0);
                Assert.Equal(enumChartScaleMode.FollowNewValues, distance.XAxis.ScaleMode);
                // Unchecking follow mode writes 0 to the instance and fixes the chart's x scale.
                Find<BaseCheckBox>(page, c => c.Name == "chkFollowMode").Checked = false;
                Assert.Equal(0, bo.GetObject(DATASET.ACC, (int)VAR.VarTrendFollowMode).Int);
                Assert.Equal(enumChartScaleMode.Fixed, distance.XAxis.ScaleMode);

                // Start logging shows Stop instead, and the page stays (with its hint) while the log runs; Stop ends it.
                Exec(frame, "gui VarLogFilename " + log);
                Assert.False(Button(page, "btLoggingStop").Visible);
                Click(Button(page, "btLoggingStart"));
                Assert.Equal(1, bo.GetObject(DATASET.ACC, (int)VAR.VarLogActive).Int);
                Assert.True(File.Exists(log));
                Assert.True(Button(page, "btLoggingStop").Visible);
                Assert.False(Button(page, "btLoggingStart").Visible);
                // Trying to leave the observation page while logging keeps it shown with its hint.
                GoTo(form, 0);
                Assert.IsType<ctrlDisplayObservation>(Page(form));
                Assert.True(Find<BaseLabel>(form, l => l.Name == "lblLoggingActiveHint").Visible);
                Click(Button(page, "btLoggingStop"));
                Assert.Equal(0, bo.GetObject(DATASET.ACC, (int)VAR.VarLogActive).Int);
                Assert.True(Button(page, "btLoggingStart").Visible);
                Assert.False(Button(page, "btLoggingStop").Visible);
            }
            finally { Exec(frame, "disconnect"); }

            // The count is taken after disconnecting, so no new values arrive between the save and
            // the reload.
            int count = distance.ValueList.Count;
            Click(Button(page, "btSave"));
            Assert.Equal(count, File.ReadAllLines(file).Length);
            Click(Button(page, "btDelete"));
            // The dataset is fetched again from the chart after each button rather than reusing
            // the earlier reference.
            Assert.Empty(Find<ChartControl>(page).GetDataset("Distance").ValueList);
            Click(Button(page, "btOpen"));
            Assert.Equal(count, Find<ChartControl>(page).GetDataset("Distance").ValueList.Count);
            form.Close();
            File.Delete(file);
            File.Delete(log);
        }

        [Fact]
        public void EvaluationPageEmboldensTheSelectedBeamWidth()
        {
            FdtFrame frame = NewFrame("UC-18GS-SS");
            Form form = frame.Open(100);
            GoTo(form, 2);
            // The small beam width label is bold for the default selection.
            Assert.True(Var(Page(form), VAR.VarSmallBeamWidth).LabelBold);
            Edit(Var(Page(form), VAR.VarBeamWidth), "2");
            // The bold label is refreshed by leaving the page and coming back.
            GoTo(form, 3);
            GoTo(form, 2);
            Assert.True(Var(Page(form), VAR.VarWideBeamWidth).LabelBold);
            Assert.False(Var(Page(form), VAR.VarSmallBeamWidth).LabelBold);
            form.Close();
        }

        [Fact]
        public void HelpButtonsOpenTheirPagesHelp()
        {
            var log = new StringWriter();
            // The previous shell log is kept and put back in finally, so other tests keep their
            // own hook.
            TextWriter old = ToolFunctions.ShellExecuteLog;
            ToolFunctions.ShellExecuteLog = log;
            try
            {
                Form form = NewFrame("UC-18GS-SS").Open(100);
                GoTo(form, 2);
                Click(Button(Page(form), "btHelp"));
                Click(Button(Page(form), "btHelp1"));
                Click(Find<BaseButton>(Find<ctrlDisplayOnlineView>(form)));
                // Each log line is "open" followed by a path, and the file names are compared in
                // click order.
                string[] opened = log.ToString().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                Assert.Equal(new[] { "SensorBeamWidth.html", "SensorEchoEvaluation.html", "DisplayQuickAccess.html" },
                    opened.Select(l => Path.GetFileName(l.Split(' ')[1])));
                // Help pages are expected in an html folder beside the test output.
                Assert.StartsWith("open " + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "html"), opened[0]);
                form.Close();
            }
            finally { ToolFunctions.ShellExecuteLog = old; }
        }

        [Fact]
        public void AboutShowsTheDtmInformation()
        {
            Form form = NewFrame("UC-18GS-SS").Open(300);
            Assert.Equal("UC-18GS series", Var(form, VAR.VarDtmInformation).Editor.Text);
            Assert.Equal("1.2.0.3", Var(form, VAR.VarDtmVersion).Editor.Text);
            // The build date shows in the current culture's short date format.
            Assert.Equal(DtmConsts.CDEV_DATE.ToShortDateString(), Var(form, VAR.VarDtmBuildDate).Editor.Text);
            form.Close();
        }

        [Fact]
        public void LogSettingsEditAndSendOkOrCancel()
        {
            FdtFrame frame = NewFrame("UC-18GS-SS");
            DtmBo bo = Bo(frame);
            var sent = new System.Collections.Generic.List<string>();
            // Each delegate records the name of the button variable when it is set, so the order
            // of OK and Cancel can be checked.
            foreach (VAR v in new[] { VAR.ButtonLogOK, VAR.ButtonLogCancel })
                bo.GetObject(DATASET.ACC, (int)v).AddDelegate(o => sent.Add(o.Name));

            // the observation page's log settings button has the DTM open the screen
            GoTo(frame.Open(100), 5);
            // The log-settings button opens its screen as a new frame window, the last one in the
            // list.
            Click(Button(Page(frame.Windows[0]), "btLoggingSettings"));
            Form form = frame.Windows.Last();
            Assert.IsType<SELBERO.PF.UC18GS.UI.LogSettingsControl>(form.Controls[0]);
            Edit(Var(form, VAR.VarLogTimeInterval), "30");
            Assert.Equal(30, bo.GetObject(DATASET.ACC, (int)VAR.VarLogTimeInterval).Value);
            Click(Find<BaseButton>(form, b => b.VariableName == VAR.ButtonLogOK.ToString()));
            // OK keeps the edited interval and closes the window.
            Assert.DoesNotContain(form, frame.Windows);

            // opened from the function menu, Cancel also restores the settings the screen opened with
            form = frame.Open(400);
            Edit(Var(form, VAR.VarLogTimeInterval), "45");
            Click(Find<BaseButton>(form, b => b.VariableName == VAR.ButtonLogCancel.ToString()));
            Assert.Equal(new[] { "ButtonLogOK", "ButtonLogCancel" }, sent);
            // Cancel restores 30, the value the screen opened with, discarding 45.
            Assert.Equal(30, bo.GetObject(DATASET.ACC, (int)VAR.VarLogTimeInterval).Value);
            Assert.DoesNotContain(form, frame.Windows);
            frame.Windows[0].Close();
        }

        [Fact]
        public void ConnectUpDownloadUploadsDownloadsAndDisconnects()
        {
            FdtFrame frame = NewFrame("UC-18GS-SS");
            DtmBo bo = Bo(frame);
            // The device set gets a value the instance does not have, so the upload button's
            // effect can be seen.
            bo.GetObject(DATASET.DEV, (int)VAR.VarSkipTime).Value = 77;
            Form form = frame.Open(500);
            // The buttons are taken in control order: upload, download and disconnect.
            Button[] buttons = form.Controls[0].Controls.OfType<BaseButton>().ToArray();
            Click(buttons[0]);
            // Upload copies the device value 77 into the instance.
            Assert.Equal(77, bo.GetObject(DATASET.ACC, (int)VAR.VarSkipTime).Int);
            Click(buttons[1]);
            Assert.Equal("DOWNLOAD", bo.GetObject(DATASET.ACC, (int)VAR.VarConnectUpdownload).String);
            Click(buttons[2]);
            Assert.Equal("DISCONNECT", bo.GetObject(DATASET.ACC, (int)VAR.VarConnectUpdownload).String);
            form.Close();
        }
    }
}
