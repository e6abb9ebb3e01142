// Stand-in for the vendor UI framework's controls (SELBERO.BaseUI, .GenericControl, .GenericForms,
// .GenericCollections) and the LED of SELBERO.PF.BaseUi.UI.Controls: Windows Forms controls bound by
// VariableName to a variable of the DTM's business object. They show its value, label and unit, follow
// its Validity and Handling, and write the user's edits and clicks back through WriteGUIValue.
// Written from the callers in src/UI.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CWBaseDefinitions;
using CWGenericBase;
using CWGenericSDKModule;
using SDKTYPELIBLib;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.Dtm;
using SELBERO.DTM.General;

namespace SELBERO.BaseUI
{
    /// <summary>
    /// When a control writes the user's input: ValueOnly shows the value and never writes; every other
    /// mode writes when the user commits the input (choice made, Enter, leaving the field, click).
    /// </summary>
    public enum enumWriteValueMode { Off, ValueOnly, Direct, WriteValue, Always, Fast }

    /// <summary>How a control shows its label; the stand-in shows every label as text.</summary>
    public enum enumSDKLabelUsage { LabelOn, NoLabel, LabelAsToolTip, Text, Label, readLabel, controlLabel, DynamicTextHelp, ButtonLabel }
}

namespace SELBERO.BaseUI.GenericForms
{
    /// <summary>The pages import this namespace; they use nothing of it.</summary>
    public static class GenericFormsNamespace { }
}

namespace SELBERO.BaseUI.GenericCollections
{
    /// <summary>The bound controls of a screen, found under it.</summary>
    public class BoundControlList : List<GenericControl.IBoundControl>
    {
        public BoundControlList(Control root) { Collect(root); }

        private void Collect(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is GenericControl.IBoundControl b) Add(b);
                if (!(c is GenericControl.BaseDisplayControl)) Collect(c);
            }
        }
    }
}

namespace SELBERO.BaseUI.GenericControl
{
    public enum enumSDKShowEnumItems { Name, ShowAll, UCF77, Value, ValueMenu }
    public enum enumVariableControlType { ComboBox, TextBox, ValueOnly, Extended, VarDrivenEnum, Numeric, Enumeration, EnumerationEdit, View, FastComboControl }
    public enum EnumBaseLabelType { Heading1, Value, w150, w225h38, AlwaysActive, LabelValue }
    public enum enumStatusVisibilty { Communication }

    public static class SDKComponentObserverDesc
    {
        private static int s_Id;
        public static int GetNextId() { return System.Threading.Interlocked.Increment(ref s_Id); }
    }

    public class BaseControl
    {
        public delegate void OnUpdateDelegate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue);
    }

    /// <summary>A control bound to a variable by name.</summary>
    public interface IBoundControl
    {
        void Bind(BaseBo bo);
    }

    /// <summary>
    /// The link of one control to its variable: shows it on the UI thread whenever its value or its
    /// appearance changes, hides it when invalid or invisible, and writes the user's input.
    /// </summary>
    internal sealed class Binding
    {
        private readonly Control m_Control;
        private readonly Action m_Show;
        private bool m_Visible = true;

        public Binding(Control control, Action show) { m_Control = control; m_Show = show; }

        public BaseBo Bo { get; private set; }
        public CWGenericDataType Obj { get; private set; }
        public bool UseValidity = true, UseHandling = true, Updating;

        public void Bind(BaseBo bo, string name)
        {
            Bo = bo;
            m_Visible = m_Control.Visible;
            Obj = string.IsNullOrEmpty(name) ? null : bo.GetObject(DATASET.ACC, name);
            if (Obj != null)
            {
                Obj.AddDelegate(Changed);
                Obj.AppearanceChanged += Appearance;
                m_Control.Disposed += (s, e) => { Obj.RemoveDelegate(Changed); Obj.AppearanceChanged -= Appearance; };
            }
            Refresh();
        }

        private void Changed(CWGenericDataType obj) { Post(); }
        private void Appearance(object sender, EventArgs e) { Post(); }

        private void Post()
        {
            if (m_Control.IsDisposed) return;
            if (m_Control.InvokeRequired) m_Control.BeginInvoke((Action)Refresh);
            else Refresh();
        }

        public void Refresh()
        {
            if (Obj != null)
            {
                bool visible = m_Visible;
                if (UseValidity) visible &= Obj.Validity;
                if (UseHandling) visible &= Obj.Handling != HANDLING.INVISIBLE && Obj.Handling != HANDLING.C_HANDLING_HIDDEN_RW;
                m_Control.Visible = visible;
            }
            Updating = true;
            try { m_Show(); } finally { Updating = false; }
        }

        /// <summary>"#Key#" becomes the label module's text for Key when it has one.</summary>
        public string Label(string text)
        {
            if (Bo == null || text == null || text.Length < 3 || text[0] != '#' || text[text.Length - 1] != '#') return text;
            return Bo.GetLangString(text.Substring(1, text.Length - 2), text);
        }

        /// <summary>The design text, or for a name that is no variable, the label module's text for that name.</summary>
        public string Caption(string text, string name)
        {
            return Obj == null && !string.IsNullOrEmpty(name) && Bo != null ? Bo.GetLangString(name, Label(text)) : Label(text);
        }

        public string Value { get { return Obj == null ? "" : Obj.String; } }

        public bool Write(object value)
        {
            if (Updating || Obj == null) return false;
            bool ok = Bo.WriteGUIValue(DATASET.ACC, Obj.ID, value);
            if (!ok) Refresh();
            return ok;
        }
    }

    /// <summary>A screen page: binds its controls to the business object and keeps its observers.</summary>
    public class BaseDisplayControl : UserControl
    {
        private Color m_BorderColor = Color.Empty;
        private CWBaseDTM m_Dtm;

        public BaseDisplayControl(string menuName, bool scrollable)
        {
            MenuName = menuName;
            DisplayManager = new DisplayManager { WriteMenuName = menuName };
        }

        public string MenuName { get; }
        public string HelpContextId { get; set; }
        public DisplayManager DisplayManager { get; }
        public IXPComponentManager ComponentManager { get; private set; }
        public BaseBo BusinessObject { get; private set; }

        public Color BorderColor
        {
            get { return m_BorderColor; }
            set { m_BorderColor = value; Invalidate(); }
        }

        /// <summary>Binds the page to the DTM instance: its controls, its observers and the connection state.</summary>
        public void Initialise(CWBaseDTM dtm)
        {
            m_Dtm = dtm;
            BusinessObject = dtm.BOModule;
            foreach (IBoundControl c in new GenericCollections.BoundControlList(this))
                c.Bind(BusinessObject);
            ComponentManager = new IXPComponentManager(BusinessObject);
            OnInitialised();
            dtm.Delegates.DelegateStateChanged += StateChanged;
            StateChanged(dtm.CurrentState, dtm.CurrentState);
        }

        protected virtual void OnInitialised() { }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible) ComponentManager?.Focus();
        }
        protected virtual void OnConnectionStatusChange(enumSDKConnectionState newstate) { }

        /// <summary>Asked before the page is hidden; false keeps it shown.</summary>
        public virtual bool PrepareSetInvisible() { return true; }

        public void ShowHelp() { ShowHelp(HelpContextId); }

        /// <summary>Opens a help topic (a path relative to the DTM's data folder).</summary>
        protected void ShowHelp(string contextId)
        {
            if (BusinessObject != null && !string.IsNullOrEmpty(contextId))
                ToolFunctions.RunShellExecute(Path.Combine(BusinessObject.DataPath, contextId.Replace('\\', Path.DirectorySeparatorChar)));
        }

        /// <summary>Writes a value as the user's input; the page's own observers are not told of it.</summary>
        public bool WriteVariable(enumSDKAccessType access, string menuName, string variableName, object value)
        {
            int id = BusinessObject.GetIdByName(DATASET.ACC, variableName);
            ComponentManager.Mute(true);
            try { return id != 0 && BusinessObject.WriteGUIValue(DATASET.ACC, id, value); }
            finally { ComponentManager.Mute(false); }
        }

        private void StateChanged(FDT_STATE oldState, FDT_STATE newState)
        {
            if (IsDisposed) return;
            if (InvokeRequired) { BeginInvoke((DelegateStateChanged)StateChanged, oldState, newState); return; }
            OnConnectionStatusChange(newState == FDT_STATE.Connected ? enumSDKConnectionState.FSConnState_Connected : enumSDKConnectionState.FSConnState_Disconnected);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!m_BorderColor.IsEmpty)
                using (var pen = new Pen(m_BorderColor)) e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_Dtm != null)
            {
                m_Dtm.Delegates.DelegateStateChanged -= StateChanged;
                ComponentManager.Clear();
                m_Dtm = null;
            }
            base.Dispose(disposing);
        }
    }

    public class DisplayManager
    {
        /// <summary>The menu a page's writes are made for.</summary>
        public string WriteMenuName { get; set; }
    }

    public class BaseButton : Button, IBoundControl
    {
        private readonly Binding m_Binding;
        private string m_Text;

        public BaseButton() { m_Binding = new Binding(this, () => base.Text = m_Binding.Caption(m_Text, VariableName)); }

        public string VariableName { get; set; }
        public string HelpContextId { get; set; }
        public enumSDKLabelUsage LabelUsage { get; set; }
        public Color ReadOnlyColor { get; set; }
        public Color ValueColor { get; set; }
        public bool UseHandling { get { return m_Binding.UseHandling; } set { m_Binding.UseHandling = value; } }
        public bool UseValidity { get { return m_Binding.UseValidity; } set { m_Binding.UseValidity = value; } }
        public override string Text { get { return base.Text; } set { m_Text = value; base.Text = m_Binding.Label(value); } }

        public void Bind(BaseBo bo) { m_Binding.Bind(bo, VariableName); }

        /// <summary>The page's own click handlers run first, then the click goes to the business object.</summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            m_Binding.Write(1);
        }
    }

    public class BaseLabel : Label, IBoundControl
    {
        private readonly Binding m_Binding;
        private string m_Text;

        public BaseLabel() { m_Binding = new Binding(this, Show); }

        public string VariableName { get; set; }
        public enumWriteValueMode WriteValueMode { get; set; }
        public enumSDKAccessType AccessType { get; set; }
        public EnumBaseLabelType LabelType { get; set; }
        public bool UseHandling { get { return m_Binding.UseHandling; } set { m_Binding.UseHandling = value; } }
        public bool UseValidity { get { return m_Binding.UseValidity; } set { m_Binding.UseValidity = value; } }
        public override string Text { get { return base.Text; } set { m_Text = value; base.Text = m_Binding.Label(value); } }

        public void Bind(BaseBo bo) { m_Binding.Bind(bo, VariableName); }

        /// <summary>A variable shows its value and unit; any other name is a label key.</summary>
        private void Show()
        {
            var obj = m_Binding.Obj;
            base.Text = obj != null ? obj.String + (obj.Unit == "" ? "" : " " + obj.Unit) : m_Binding.Caption(m_Text, VariableName);
        }
    }

    public class BasePictureBox : PictureBox, IBoundControl
    {
        private readonly Binding m_Binding;

        public BasePictureBox()
        {
            m_Binding = new Binding(this, () =>
            {
                object v = m_Binding.Obj?.Value;
                if (v is Image img) Image = img;
                else if (v is string file && File.Exists(file)) Image = Image.FromFile(file);
            });
        }

        public string VariableName { get; set; }
        public enumSDKAccessType AccessType { get; set; }
        public enumSDKLabelUsage LabelUsage { get; set; }
        public bool UseValidity { get { return m_Binding.UseValidity; } set { m_Binding.UseValidity = value; } }

        public void Bind(BaseBo bo) { m_Binding.Bind(bo, VariableName); }
    }

    public class BaseRadioButton : RadioButton, IBoundControl
    {
        private readonly Binding m_Binding;
        private string m_Text;

        public BaseRadioButton()
        {
            m_Binding = new Binding(this, () =>
            {
                base.Text = m_Binding.Label(m_Text);
                if (m_Binding.Obj != null) Checked = m_Binding.Obj.Int == CheckValue;
            });
        }

        public string VariableName { get; set; }
        public long CheckValue { get; set; }
        public EnumBaseLabelType LabelType { get; set; }
        public override string Text { get { return base.Text; } set { m_Text = value; base.Text = m_Binding.Label(value); } }

        public void Bind(BaseBo bo) { m_Binding.Bind(bo, VariableName); }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            if (Checked) m_Binding.Write((int)CheckValue);
        }
    }

    public class BaseCheckBox : CheckBox, IBoundControl
    {
        private readonly Binding m_Binding;
        private string m_Text;

        public BaseCheckBox()
        {
            m_Binding = new Binding(this, () =>
            {
                base.Text = m_Binding.Label(m_Text);
                if (m_Binding.Obj != null) Checked = m_Binding.Obj.Int != 0;
            });
        }

        public string VariableName { get; set; }
        public enumWriteValueMode WriteValueMode { get; set; }
        public enumSDKLabelUsage LabelUsage { get; set; }
        public Color CheckedBackColor { get; set; }
        public Color UncheckedBackColor { get; set; }
        public bool ShowToBeWrittenState { get; set; }
        public override string Text { get { return base.Text; } set { m_Text = value; base.Text = m_Binding.Label(value); } }

        public void Bind(BaseBo bo) { m_Binding.Bind(bo, VariableName); }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            if (!CheckedBackColor.IsEmpty) BackColor = Checked ? CheckedBackColor : UncheckedBackColor;
            if (WriteValueMode != enumWriteValueMode.ValueOnly) m_Binding.Write(Checked ? 1 : 0);
        }
    }

    /// <summary>
    /// A labelled editor of one variable: label, value (a choice of the variable's valid values, a text
    /// field, or a read-only value) and unit.
    /// </summary>
    public class BaseVariableControl : UserControl, IBoundControl
    {
        private readonly Binding m_Binding;
        private readonly Label m_Label = new Label { AutoEllipsis = true, TextAlign = ContentAlignment.MiddleLeft };
        private readonly Label m_Units = new Label { TextAlign = ContentAlignment.MiddleLeft };
        private Control m_Editor;
        private string m_Text;

        public BaseVariableControl()
        {
            m_Binding = new Binding(this, Show);
            Controls.Add(m_Label);
            Controls.Add(m_Units);
        }

        public string VariableName { get; set; }
        public string ValidationVariableName { get; set; }
        public string WriteVariableName { get; set; }
        public string UnitsValue { get; set; }
        public string HelpContextId { get; set; }
        public ComboBoxStyle DropDownStyle { get; set; } = ComboBoxStyle.DropDownList;
        public bool ShowBorder { get; set; }
        public bool UnitsVisible { get; set; } = true;
        public bool UseValidity { get { return m_Binding.UseValidity; } set { m_Binding.UseValidity = value; } }
        public int MaxLength { get; set; }
        public int LabelWidth { get; set; }
        public enumSDKShowEnumItems ShowEnumItems { get; set; }
        public enumVariableControlType VariableControlType { get; set; }
        public EnumBaseLabelType LabelType { get; set; }
        public enumStatusVisibilty StatusVisible { get; set; }
        public enumWriteValueMode WriteValueMode { get; set; }
        public enumSDKAccessType AccessType { get; set; }
        public override string Text { get { return m_Label.Text; } set { m_Text = value; m_Label.Text = m_Binding.Label(value); } }

        public bool LabelBold
        {
            get { return m_Label.Font.Bold; }
            set { m_Label.Font = new Font(Font, value ? FontStyle.Bold : FontStyle.Regular); }
        }

        /// <summary>The editor: a ComboBox, a TextBox or (read-only) a Label.</summary>
        public Control Editor { get { return m_Editor; } }

        public void Bind(BaseBo bo)
        {
            var obj = string.IsNullOrEmpty(VariableName) ? null : bo.GetObject(DATASET.ACC, VariableName);
            bool readOnly = WriteValueMode == enumWriteValueMode.ValueOnly || VariableControlType == enumVariableControlType.ValueOnly || VariableControlType == enumVariableControlType.View;
            if (readOnly)
                m_Editor = new Label { TextAlign = ContentAlignment.MiddleLeft, BorderStyle = ShowBorder ? BorderStyle.FixedSingle : BorderStyle.None };
            else if (obj?.ValidEnums != null && VariableControlType != enumVariableControlType.TextBox && VariableControlType != enumVariableControlType.Numeric)
            {
                var combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                combo.Items.AddRange(obj.ValidEnums.Cast<object>().ToArray());
                combo.SelectedIndexChanged += (s, e) => { if (combo.SelectedItem != null) m_Binding.Write(combo.SelectedItem); };
                m_Editor = combo;
            }
            else
            {
                var text = new TextBox { MaxLength = MaxLength > 0 ? MaxLength : 32767 };
                text.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) Commit(); };
                text.Leave += (s, e) => Commit();
                m_Editor = text;
            }
            Controls.Add(m_Editor);
            m_Binding.Bind(bo, VariableName);
            m_Label.Text = m_Binding.Label(m_Text);
            PerformLayout();
        }

        private void Commit()
        {
            if (m_Editor.Text != m_Binding.Value) m_Binding.Write(m_Editor.Text);
        }

        private void Show()
        {
            var obj = m_Binding.Obj;
            m_Units.Text = obj != null && obj.Unit != "" ? obj.Unit : UnitsValue ?? "";
            if (m_Editor is ComboBox combo)
                combo.SelectedItem = obj?.ValidEnums?.Contains(obj.Int) == true ? (object)obj.Int : null;
            else if (m_Editor != null)
                m_Editor.Text = m_Binding.Value;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int units = UnitsVisible ? Math.Min(50, Width / 6) : 0;
            int label = LabelWidth > 0 ? Math.Min(LabelWidth, Width - units) : Width / 2;
            m_Label.SetBounds(0, 0, label, Height);
            m_Units.SetBounds(Width - units, 0, units, Height);
            m_Units.Visible = UnitsVisible;
            m_Editor?.SetBounds(label, Math.Max(0, (Height - m_Editor.Height) / 2), Math.Max(10, Width - label - units - 2), m_Editor.Height);
        }
    }
}

namespace SELBERO.PF.BaseUi.UI.Controls
{
    using SELBERO.BaseUI.GenericControl;

    /// <summary>A lamp showing a switching output: lit when its variable is not 0.</summary>
    public class ctrlLED : UserControl, IBoundControl
    {
        private int m_Value;
        private CWGenericDataType m_Obj;

        public string VariableName { get; set; }
        public enumSDKAccessType AccessType { get; set; }

        public int Value
        {
            get { return m_Value; }
            set { m_Value = value; Invalidate(); }
        }

        public void Bind(BaseBo bo)
        {
            m_Obj = string.IsNullOrEmpty(VariableName) ? null : bo.GetObject(DATASET.ACC, VariableName);
            if (m_Obj == null) return;
            m_Obj.AddDelegate(Changed);
            Disposed += (s, e) => m_Obj.RemoveDelegate(Changed);
            Value = m_Obj.Int;
            Visible &= m_Obj.Validity;
        }

        private void Changed(CWGenericDataType obj)
        {
            if (IsDisposed) return;
            if (InvokeRequired) BeginInvoke((Action)(() => Value = obj.Int));
            else Value = obj.Int;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int d = Math.Min(Width, Height) - 2;
            using (var b = new SolidBrush(m_Value != 0 ? Color.LimeGreen : Color.DarkGray))
                e.Graphics.FillEllipse(b, (Width - d) / 2, (Height - d) / 2, d, d);
        }
    }
}
