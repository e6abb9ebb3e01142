// Stand-in for the vendor framework's printing (namespace SELBERO.DTM.Printing): a tree of menus and
// variables that is written as the FDT documentation document with the instance's current values.
using System.Collections.Generic;
using System.Xml.Linq;
using CWBaseDefinitions;
using CWGenericBase;
using SELBERO.DTM.Dtm;
using SELBERO.DTM.General;

namespace SELBERO.DTM.Printing
{
    public abstract class PrintNode
    {
        protected PrintNode(Tracer tracer, string name) { Name = name; }

        public string Name { get; }

        internal abstract XElement ToXml(CWBaseDTM dtm);
    }

    public class PrintMenu : PrintNode
    {
        private readonly List<PrintNode> m_Nodes = new List<PrintNode>();

        public PrintMenu(Tracer tracer, string name) : base(tracer, name) { }

        public void AddSubNode(PrintNode node) { m_Nodes.Add(node); }

        internal override XElement ToXml(CWBaseDTM dtm)
        {
            var e = new XElement("Menu", new XAttribute("name", Name), new XAttribute("label", dtm.BOModule.GetLangString(Name, Name)));
            foreach (PrintNode node in m_Nodes)
                e.Add(node.ToXml(dtm));
            return e;
        }
    }

    public class PrintRootMenu : PrintMenu
    {
        public PrintRootMenu(Tracer tracer, string name) : base(tracer, name) { }

        public string GetPrintXml(CWBaseDTM dtm)
        {
            return new XElement("DtmDocumentation", new XAttribute("deviceType", dtm.DtmDeviceName), ToXml(dtm)).ToString();
        }
    }

    /// <summary>One variable, printed from the given data set (the instance's by default).</summary>
    public class PrintVariable : PrintNode
    {
        private readonly DATASET m_DataSet;
        private readonly bool m_Expert;

        public PrintVariable(Tracer tracer, string name, DATASET dataSet, string format, bool expert, object extra) : base(tracer, name)
        {
            m_DataSet = dataSet;
            m_Expert = expert;
        }

        public PrintVariable(Tracer tracer, string name, string format, bool expert, object extra) : this(tracer, name, DATASET.ACC, format, expert, extra) { }

        internal override XElement ToXml(CWBaseDTM dtm)
        {
            CWGenericDataType obj = dtm.BOModule.GetObject(m_DataSet, dtm.BOModule.GetIdByName(m_DataSet, Name));
            var e = new XElement("Variable", new XAttribute("name", Name), new XAttribute("label", dtm.BOModule.GetLangString(Name, Name)));
            if (obj != null)
                e.Add(new XAttribute("value", obj.String), new XAttribute("unit", obj.Unit), new XAttribute("valid", obj.Validity));
            if (m_Expert)
                e.Add(new XAttribute("expert", true));
            return e;
        }
    }
}
