// Stand-in for the vendor framework's generic data objects and delegates (namespace CWGenericBase),
// written from their callers in src/.
using System;
using System.Collections.Generic;
using System.Globalization;
using CWBaseDefinitions;

namespace CWGenericBase
{
    public delegate void DelegateValueChanged(CWGenericDataType changed);
    public delegate void DelegateStateChanged(FDT_STATE oldState, FDT_STATE newState);
    public delegate void DelegateLanguageChanged(int languageId);
    public delegate void DelegateActiveXChange(bool opened, int functionId, string instanceId, int instances);

    /// <summary>
    /// One variable of a data set: its value, how it is shown (validity, handling, unit) and who is
    /// told when it changes.
    /// </summary>
    public class CWGenericDataType
    {
        private object m_Value;
        private bool m_Validity;
        private HANDLING m_Handling = HANDLING.C_HANDLING_NORMAL;
        private string m_Unit;
        private DelegateValueChanged m_Changed;

        public CWGenericDataType(int id, string name, DATASET dataSet, object defaultValue, string unit, PERSISTENT persistent, bool validity)
        {
            ID = id; Name = name; DataSet = dataSet; DefaultValue = defaultValue; m_Value = defaultValue;
            m_Unit = unit ?? ""; Persistent = persistent; m_Validity = validity;
        }

        public int ID { get; }
        public string Name { get; }
        public DATASET DataSet { get; }
        public object DefaultValue { get; }
        public PERSISTENT Persistent { get; }
        public OBJECT_STATUS Status { get; set; }
        public int[] ValidEnums { get; private set; }

        /// <summary>Raised when Validity, Handling or Unit change, so screens can follow them.</summary>
        public event EventHandler AppearanceChanged;

        public object Value
        {
            get { return m_Value; }
            set
            {
                value = Typed(value);
                bool changed = Text(m_Value) != Text(value);
                m_Value = value;
                if (changed)
                {
                    Status = OBJECT_STATUS.Modified;
                    m_Changed?.Invoke(this);
                }
            }
        }

        public string String
        {
            get { return Text(m_Value); }
            set { Value = value; }
        }

        public int Int
        {
            get
            {
                double d;
                return ToDouble(out d) ? (int)Math.Round(d) : 0;
            }
        }

        public float Float
        {
            get
            {
                double d;
                return ToDouble(out d) ? (float)d : 0f;
            }
        }

        public byte Byte { get { return unchecked((byte)Int); } }

        public bool Validity
        {
            get { return m_Validity; }
            set { if (m_Validity != value) { m_Validity = value; AppearanceChanged?.Invoke(this, EventArgs.Empty); } }
        }

        public HANDLING Handling
        {
            get { return m_Handling; }
            set { if (m_Handling != value) { m_Handling = value; AppearanceChanged?.Invoke(this, EventArgs.Empty); } }
        }

        public string Unit
        {
            get { return m_Unit; }
            set { if (m_Unit != value) { m_Unit = value; AppearanceChanged?.Invoke(this, EventArgs.Empty); } }
        }

        /// <summary>Sets the value without telling the observers (bookkeeping values of the framework).</summary>
        public void SetValueSilently(object value) { m_Value = value; }

        public void SetValidEnums(int[] values) { ValidEnums = values; }

        public void AddDelegate(DelegateValueChanged handler) { m_Changed += handler; }

        public void RemoveDelegate(DelegateValueChanged handler) { m_Changed -= handler; }

        /// <summary>A number is kept in the numeric type of the variable's default value (a float variable holds floats).</summary>
        private object Typed(object value)
        {
            if (!IsNumber(value) || !IsNumber(DefaultValue) || value.GetType() == DefaultValue.GetType())
                return value;
            try { return Convert.ChangeType(value, DefaultValue.GetType(), CultureInfo.InvariantCulture); }
            catch (OverflowException) { return value; }
        }

        private static bool IsNumber(object value)
        {
            return value is IConvertible && !(value is string) && !(value is bool) && !(value is char) && !(value is DateTime);
        }

        private bool ToDouble(out double d)
        {
            d = 0;
            if (m_Value == null) return false;
            if (m_Value is bool) { d = (bool)m_Value ? 1 : 0; return true; }
            if (m_Value is IConvertible && !(m_Value is string))
            {
                try { d = Convert.ToDouble(m_Value, CultureInfo.InvariantCulture); return true; }
                catch (Exception) { return false; }
            }
            return double.TryParse(Text(m_Value), NumberStyles.Float, CultureInfo.InvariantCulture, out d);
        }

        internal static string Text(object value)
        {
            if (value == null) return "";
            if (value is IFormattable) return ((IFormattable)value).ToString(null, CultureInfo.InvariantCulture);
            return value.ToString();
        }
    }
}
