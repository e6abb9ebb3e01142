// Stand-in for the vendor framework's export and import of device data (SELBERO.DTM.BusinessObject.
// ExportImportDeviceData): the whole instance as an XML document, or named variables as lines
// ("name";"value" in a .csv file with the separator, name=value otherwise); files through the frame's dialog.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using CWBaseDefinitions;
using CWGenericBase;
using Jigfdt.Fdt100;
using SELBERO.DTM.General;

namespace SELBERO.DTM.BusinessObject
{
    public class ExportImportDeviceData
    {
        private readonly BaseBo m_Bo;

        public ExportImportDeviceData(Tracer tracer, BaseBo bo) { m_Bo = bo; }

        public string CSVSeparator { get; set; } = ";";
        public Exception LastWriteException { get; private set; }

        /// <summary>Exports the variable (and the others named), or with "" the whole instance, to a file the user picks.</summary>
        public bool ExportToFile(string variable, params string[] variables)
        {
            string file = AskFile(true);
            if (file == "")
                return false;
            if (variable == "")
                return Write(file, () =>
                {
                    var doc = new XmlDocument();
                    doc.AppendChild(doc.CreateElement("FDT"));
                    XmlElement type = doc.CreateElement("DtmDeviceType");
                    type.SetAttribute("name", m_Bo.DTMModule.DtmDeviceName);
                    doc.DocumentElement.AppendChild(type);
                    XmlElement vars = doc.CreateElement("Variables");
                    doc.DocumentElement.AppendChild(vars);
                    m_Bo.ExportVariables(doc, vars, m_Bo.DTMModule.Configuration.ExportMode);
                    doc.Save(file);
                });
            return Write(file, () => File.WriteAllText(file, Lines(file, new[] { variable }.Concat(variables))));
        }

        /// <summary>Starts a file of the given kind with the variables' current values; a log then appends to it.</summary>
        public bool ExportToFile(string file, enumExportType type, params string[] variables)
        {
            return Write(file, () => File.WriteAllText(file, Lines(file, variables)));
        }

        /// <summary>
        /// Imports from a file the user picks: with "" the whole instance; otherwise the file must hold
        /// required, whose value goes to target, and the others named are imported under their names.
        /// </summary>
        public bool ImportFromFile(string target, string required, string errorText, params string[] variables)
        {
            string file = AskFile(false);
            if (file == "" || !File.Exists(file))
                return false;
            if (target == "")
            {
                var doc = new XmlDocument();
                doc.Load(file);
                foreach (XmlElement e in doc.SelectNodes("//Variables/Variable"))
                    Set(e.GetAttribute("name"), e.GetAttribute("value"));
                return true;
            }
            Dictionary<string, string> values = ReadLines(file);
            if (!values.ContainsKey(required))
            {
                m_Bo.DTMModule.Events.OnErrorMessage(errorText);
                return false;
            }
            Set(target, values[required]);
            foreach (string name in variables.Where(values.ContainsKey))
                Set(name, values[name]);
            return true;
        }

        private string AskFile(bool save)
        {
            return (m_Bo.DTMModule.Container as IFdtDialog)?.FileDialog(m_Bo.DTMModule.SystemTag, save) ?? "";
        }

        private bool Write(string file, Action write)
        {
            try
            {
                LastWriteException = null;
                write();
                return true;
            }
            catch (Exception ex)
            {
                LastWriteException = ex;
                return false;
            }
        }

        private void Set(string name, string value)
        {
            CWGenericDataType obj = m_Bo.GetObject(DATASET.ACC, name);
            if (obj != null)
                obj.Value = BaseBo.Convertible(obj.DefaultValue, value);
        }

        private bool Csv(string file) { return Path.GetExtension(file).ToLowerInvariant() == ".csv"; }

        /// <summary>One line per line of each value.</summary>
        private string Lines(string file, IEnumerable<string> names)
        {
            var text = new System.Text.StringBuilder();
            foreach (string name in names)
            {
                string value = m_Bo.GetObject(DATASET.ACC, name)?.String ?? "";
                foreach (string line in value.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
                    text.AppendLine(Csv(file) ? "\"" + name + "\"" + CSVSeparator + "\"" + line.TrimEnd('\r') + "\"" : name + "=" + line.TrimEnd('\r'));
            }
            return text.ToString();
        }

        private Dictionary<string, string> ReadLines(string file)
        {
            var values = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(file))
            {
                string[] parts = Csv(file) ? line.Split(new[] { CSVSeparator }, 2, StringSplitOptions.None) : line.Split(new[] { '=' }, 2);
                if (parts.Length < 2)
                    continue;
                string name = parts[0].Trim('"'), value = parts[1].Trim('"');
                values[name] = values.ContainsKey(name) ? values[name] + "\n" + value : value;
            }
            return values;
        }
    }
}
