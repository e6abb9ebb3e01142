// Stand-in for the vendor framework's helpers (namespaces SELBERO.DTM.General, SELBERO.DTM.Data,
// SELBERO.DTM.Dtm): byte and registry helpers, tracing, timing, XPath lookups in FDT documents.
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Xml;
using Microsoft.Win32;

namespace SELBERO.DTM.General
{
    public static class CDefinesValues
    {
        public const ushort CUCProgirIndexNA = 0xFFFF;
        public const ushort CIOLinkIndexNA = 65535;
        public const byte CSUBINDEX_NA = 0;
        public const string CSPECIFICATION_ProtocolID = "2C4CD8B8-D509-4ECB-94A7-019F12569C8B";
    }

    public static class ToolFunctions
    {
        /// <summary>Where RunShellExecute reports what it opened; the console unless a caller sets another writer.</summary>
        public static TextWriter ShellExecuteLog = Console.Out;

        public static int GetBit(byte value, byte bit) { return (value >> bit) & 1; }
        public static byte HighByte(int value) { return unchecked((byte)(value >> 8)); }
        public static byte LowByte(int value) { return unchecked((byte)value); }
        public static ushort MakeWord(byte high, byte low) { return (ushort)((high << 8) | low); }
        public static uint MakeDWord(ushort high, ushort low) { return ((uint)high << 16) | low; }

        public static int ToInt(object value)
        {
            double d;
            if (value is IConvertible && !(value is string))
            {
                try { return Convert.ToInt32(value, CultureInfo.InvariantCulture); } catch (Exception) { return 0; }
            }
            return double.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? (int)Math.Round(d) : 0;
        }

        public static T ParseEnum<T>(string text, T defaultValue) where T : struct
        {
            T result;
            return Enum.TryParse(text, out result) && Enum.IsDefined(typeof(T), result) ? result : defaultValue;
        }

        public static string GetRegValue(RegistryKey root, string path, string name, string defaultValue)
        {
            using (RegistryKey key = root.OpenSubKey(path))
            {
                object value = key?.GetValue(name);
                return value == null ? defaultValue : value.ToString();
            }
        }

        /// <summary>Shows the message text of msgId with its detail through the DTM's frame.</summary>
        public static void ShowErrorMessage(SELBERO.DTM.Dtm.CWBaseDTM dtm, string msgId, string info)
        {
            dtm.Events.OnErrorMessage(dtm.BOModule.GetLangStringMsg(msgId, info));
        }

        /// <summary>
        /// Opens a document with the program the desktop has for it. There is no desktop here: the
        /// stand-in reports the document and whether it exists.
        /// </summary>
        public static bool RunShellExecute(string document)
        {
            bool exists = File.Exists(document);
            ShellExecuteLog.WriteLine("open " + document + (exists ? "" : " (not found)"));
            return exists;
        }
    }

    public class Tracer
    {
        public void TraceIn() { }
        public void TraceOut() { }
    }

    public class PerformanceTime
    {
        private readonly Stopwatch m_Watch = Stopwatch.StartNew();
        public void SetStart() { m_Watch.Restart(); }
        public double TimeElapstMS { get { return m_Watch.Elapsed.TotalMilliseconds; } }
    }
}

namespace SELBERO.DTM.Data
{
    public static class RegistryHelper
    {
        public static object GetRegValue(RegistryKey root, string path, string subPath, string name, object defaultValue)
        {
            return SELBERO.DTM.General.ToolFunctions.GetRegValue(root, subPath == "" ? path : path + "\\" + subPath, name, defaultValue?.ToString());
        }
    }

    /// <summary>
    /// XPath over an FDT document: prefix x is the document's default namespace, every other prefix
    /// is the one the document declares.
    /// </summary>
    public class XmlSeeker
    {
        private readonly XmlDocument m_Doc = new XmlDocument();
        private readonly XmlNamespaceManager m_Ns;

        public XmlSeeker(string xml)
        {
            m_Doc.LoadXml(xml);
            m_Ns = new XmlNamespaceManager(m_Doc.NameTable);
            foreach (XmlNode node in m_Doc.SelectNodes("//namespace::*"))
            {
                string prefix = node.LocalName == "xmlns" ? "x" : node.LocalName;
                if (prefix != "xml" && !m_Ns.HasNamespace(prefix)) m_Ns.AddNamespace(prefix, node.Value);
            }
        }

        public XmlNode SelectSingleNode(string xpath)
        {
            try { return m_Doc.SelectSingleNode(xpath, m_Ns); }
            catch (System.Xml.XPath.XPathException) { return null; } // a prefix the document does not declare
        }
    }
}
