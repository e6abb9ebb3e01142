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
using Xunit;

namespace Tests
{
    /// <summary>The screens, opened as the frame opens them (FdtFrame, open &lt;functionId&gt;); run under Xvfb.</summary>
    public class ScreenTests
    {
        #region helpers
        private static FdtFrame NewFrame(string deviceType, params string[] answers)
        {
            var frame = new FdtFrame(new StringReader(string.Join("\n", answers)), new StringWriter(), typeof(DtmMain).Assembly.Location);
            Assert.True(frame.Create(deviceType), typeof(DtmMain).Assembly.Location);
            return frame;
        }

        private static DtmBo Bo(FdtFrame frame) { return (DtmBo)((CWBaseDTM)frame.Dtm).BOModule; }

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

        private static BaseVariableControl Var(Control root, VAR var) { return Find<BaseVariableControl>(root, c => c.VariableName == var.ToString()); }
        private static BaseButton Button(Control root, string name) { return Find<BaseButton>(root, b => b.Name == name); }
        private static BaseDisplayControl Page(Control screen) { return Find<BaseDisplayControl>(screen, p => p.Visible && p.Parent is Panel); }

        private static void Call(Control c, string method, EventArgs e)
        {
            c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
            Application.DoEvents();
        }

        private static void Click(Control c) { Call(c, "OnClick", EventArgs.Empty); }

        /// <summary>The user types a value and presses Enter (or picks it from the list).</summary>
        private static void Edit(BaseVariableControl c, string value)
        {
            if (c.Editor is ComboBox combo) combo.SelectedItem = int.Parse(value);
            else { c.Editor.Text = value; Call(c.Editor, "OnKeyDown", new KeyEventArgs(Keys.Enter)); }
        }

        private static void GoTo(Control screen, int page) { Find<ListBox>(screen).SelectedIndex = page; Application.DoEvents(); }
        #endregion

        [Fact]
        public void PagesShowTheirVariablesAndWriteEditsBack()
        {
            FdtFrame frame = NewFrame("UC-18GS-SA");
            DtmBo bo = Bo(frame);
            Form form = frame.Open(100);
            var edits = new[] { (0, VAR.VarSwitchPoint11, "350"), (1, VAR.VarNearLimit1, "120"), (2, VAR.VarSkipTime, "40"),
                // the replacement value is shown (valid) once the analog error mode is 2
                (3, VAR.VarErrorModeAnalogOutput1, "2"), (3, VAR.VarErrorReplacementValueCurrentOutput1, "21.5"), (5, VAR.VarTrendCycleTime, "3") };
            foreach (var (page, var, value) in edits)
            {
                GoTo(form, page);
                BaseVariableControl c = Var(Page(form), var);
                Assert.True(c.Visible, var.ToString());
                Assert.Equal(bo.GetObject(DATASET.ACC, (int)var).String, c.Editor.Text);
                Edit(c, value);
                Assert.Equal(value, bo.GetObject(DATASET.ACC, (int)var).String);
            }

            // Read-only values follow the business object, also when it changes on another thread.
            GoTo(form, 4);
            bo.GetObject(DATASET.ACC, (int)VAR.VarFunctionTag).Value = "pump 7";
            Assert.Equal("pump 7", Var(Page(form), VAR.VarFunctionTag).Editor.Text);
            var distance = Find<BaseLabel>(form, l => l.VariableName == VAR.VarDistanceText.ToString() && l.Parent is SELBERO.PF.UC18GS.UI.Display.ctrlDisplayOnlineView);
            System.Threading.Tasks.Task.Run(() => bo.GetObject(DATASET.ACC, (int)VAR.VarDistanceText).Value = "512 mm").Wait();
            Application.DoEvents();
            Assert.Equal("512 mm", distance.Text);
            form.Close();
        }
    }
}
