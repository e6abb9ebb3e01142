// Stand-in for an FDT frame application: it loads the DTM by its ProgId from the built DLL, hands it its
// environment and calls the FDT interface members a frame calls, one typed command at a time. It does
// the frame's part and no more: it prints what the DTM answers and reports, and asks the user (the next
// input line) whatever the DTM asks the frame to ask.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using Jigfdt.Fdt100;

namespace Frame
{
    public partial class FdtFrame : IFdtContainer, IDtmEvents, IFdtDialog
    {
        public const string DtmProgId = "PFUC18GSDtm.DtmMain";
        public const string SystemTag = "frame-1";
        private readonly Dictionary<string, Action<string>> m_Commands = new Dictionary<string, Action<string>>();
        private readonly TextReader m_Input;
        private readonly TextWriter m_Output;
        private int m_InvokeId;

        public FdtFrame(TextReader input, TextWriter output, string dtmPath)
        {
            m_Input = input;
            m_Output = output;
            DtmType = FindProgId(Assembly.LoadFrom(dtmPath), DtmProgId);
            AddCommands();
        }

        public Type DtmType { get; }
        public object Dtm { get; private set; }

        public static Type FindProgId(Assembly assembly, string progId)
        {
            return assembly.GetTypes().First(t => t.GetCustomAttribute<ProgIdAttribute>()?.Value == progId);
        }

        /// <summary>Creates the DTM instance for a device type, as a frame does when the user adds a device.</summary>
        public bool Create(string deviceType)
        {
            NewInstance();
            bool ok = deviceType == null || ((IDtm)Dtm).InitNew(deviceType);
            Print(ok ? "created " + deviceType : "no device type " + deviceType);
            return ok;
        }

        /// <summary>A new DTM instance in this frame's environment.</summary>
        private void NewInstance()
        {
            Dtm = Activator.CreateInstance(DtmType);
            ((IDtm2)Dtm).Environment2(SystemTag, this, "<FDT/>");
        }

        /// <summary>Runs commands from the input until it ends or says quit, then closes the project: a DTM still connected releases its communication first.</summary>
        public void Run()
        {
            string line;
            while ((line = m_Input.ReadLine()) != null && line.Trim() != "quit")
                Execute(line);
            if (BaseDtm.CommModule.Connected)
                Execute("disconnect");
        }

        public void Execute(string line)
        {
            line = line.Trim();
            if (line == "" || line.StartsWith("#"))
                return;
            int space = line.IndexOf(' ');
            string name = space < 0 ? line : line.Substring(0, space);
            string args = space < 0 ? "" : line.Substring(space + 1).Trim();
            Action<string> command;
            if (m_Commands.TryGetValue(name, out command))
                command(args);
            else
                Print("unknown command " + name + "; commands: " + string.Join(" ", m_Commands.Keys));
        }

        private void AddCommands()
        {
            m_Commands["create"] = a => Create(a);
            m_Commands["info"] = a => Print(((IDtmInformation)Dtm).GetInformation(""));
            m_Commands["parameters"] = a => Print(((IDtmParameter)Dtm).GetParameters(""));
            m_Commands["tag"] = a => Print("set parameters: " + ((IDtmParameter)Dtm).SetParameters("", TagDocument(a)));
            m_Commands["setparameters"] = a => Print("set parameters: " + ((IDtmParameter)Dtm).SetParameters("", a));
            m_Commands["functions"] = a => Print(((IDtm)Dtm).GetFunctions(a));
            m_Commands["invoke"] = a => Print("invoke: " + ((IDtm)Dtm).InvokeFunctionRequest("invoke-" + ++m_InvokeId, FunctionCall(int.Parse(a))));
            m_Commands["documentation"] = a => { string doc = ((IDtmDocumentation)Dtm).GetDocumentation(FunctionCall(int.Parse(a))); Print(doc == "" ? "no documentation for function " + a : doc); };
            m_Commands["identify"] = a => Print(((IDtmInformation2)Dtm).GetDeviceIdentificationInformation(IdentRequest(Arg(a, 1)), Arg(a, 0)));
            m_Commands["register"] = a => Print("register: " + InvokeRegistration(typeof(ComRegisterFunctionAttribute)));
            m_Commands["unregister"] = a => Print("unregister: " + InvokeRegistration(typeof(ComUnregisterFunctionAttribute)));
            m_Commands["items"] = a => Print(((IDtmSingleInstanceDataAccess)Dtm).GetItemList());
            m_Commands["read"] = a => Print(((IDtmSingleInstanceDataAccess)Dtm).Read(Items(a)));
            m_Commands["write"] = a => Print(((IDtmSingleInstanceDataAccess)Dtm).Write(Items(a)));
            m_Commands["deviceitems"] = a => ((IDtmSingleDeviceDataAccess)Dtm).ItemListRequest("request-" + ++m_InvokeId);
            m_Commands["devicewrite"] = a => ((IDtmSingleDeviceDataAccess)Dtm).WriteRequest("request-" + ++m_InvokeId, Items(a));
            m_Commands["cancel"] = a => Print("cancel: " + ((IDtmSingleDeviceDataAccess)Dtm).CancelRequest(a));
            m_Commands["save"] = a => { File.WriteAllText(a, ((IPersistXML)Dtm).Save()); Print("saved " + a); };
            m_Commands["load"] = a => { NewInstance(); Print("loaded: " + ((IPersistXML)Dtm).Load(File.ReadAllText(a))); };
            m_Commands["gui"] = a => Print("gui: " + Gui(Arg(a, 0), Arg(a, 1)));
            AddOnlineCommands();
            AddScreenCommands();
        }

        /// <summary>
        /// What a screen does when the user edits a value or clicks: the value or event (a variable name,
        /// or a name of the DTM's ID_EVENT or the framework's ID_BASE_EVENT) goes to the business object.
        /// </summary>
        public bool Gui(string name, string value)
        {
            var bo = ((SELBERO.DTM.Dtm.CWBaseDTM)Dtm).BOModule;
            int id = bo.GetIdByName(CWBaseDefinitions.DATASET.ACC, name);
            if (id == 0)
            {
                Type events = DtmType.Assembly.GetTypes().First(t => t.Name == "ID_EVENT");
                object parsed = Enum.GetNames(events).Contains(name) ? Enum.Parse(events, name)
                    : Enum.GetNames(typeof(CWBaseDefinitions.ID_BASE_EVENT)).Contains(name) ? Enum.Parse(typeof(CWBaseDefinitions.ID_BASE_EVENT), name) : null;
                if (parsed == null)
                    return false;
                id = (int)parsed;
            }
            return bo.WriteGUIValue(CWBaseDefinitions.DATASET.ACC, id, value);
        }

        partial void AddOnlineCommands();

        private bool InvokeRegistration(Type attribute)
        {
            MethodInfo method = DtmType.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).First(m => m.IsDefined(attribute));
            method.Invoke(null, new object[] { @"HKEY_CLASSES_ROOT\CLSID\{" + DtmType.GUID.ToString().ToUpperInvariant() + "}" });
            return true;
        }

        private static string Arg(string args, int index)
        {
            string[] parts = args.Split(new[] { ' ' }, 2);
            return index < parts.Length ? parts[index] : "";
        }

        public static string FunctionCall(int functionId)
        {
            return "<FDT xmlns=\"x-schema:DTMFunctionCallSchema.xml\" xmlns:func=\"x-schema:DTMFunctionsSchema.xml\"><FDTFunctionCall func:functionId=\"" + functionId + "\"/></FDT>";
        }

        public static string TagDocument(string tag)
        {
            return "<FDT xmlns=\"x-schema:DTMParameterSchema.xml\" xmlns:fdt=\"x-schema:FDTDataTypesSchema.xml\"><DtmDevice fdt:tag=\"" + System.Security.SecurityElement.Escape(tag) + "\"/></FDT>";
        }

        public static string IdentRequest(string deviceName)
        {
            return "<FDT xmlns=\"x-schema:FDTDeviceIdentSchema.xml\" xmlns:fdt=\"x-schema:FDTDataTypesSchema.xml\"><fdt:DtmDeviceType><fdt:VersionInformation name=\"" + deviceName + "\"/></fdt:DtmDeviceType></FDT>";
        }

        /// <summary>"a=1 b" as an item list: &lt;Items&gt;&lt;Item name value/&gt;&lt;/Items&gt;.</summary>
        public static string Items(string args)
        {
            return new XElement("Items", args.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(p =>
            {
                string[] kv = p.Split(new[] { '=' }, 2);
                var item = new XElement("Item", new XAttribute("name", kv[0]));
                if (kv.Length > 1) item.Add(new XAttribute("value", kv[1]));
                return item;
            })).ToString();
        }

        public void Print(string text) { m_Output.WriteLine(text); }

        private string Ask(string question)
        {
            Print("? " + question);
            string answer = m_Input.ReadLine() ?? "";
            Print("> " + answer);
            return answer.Trim();
        }

        #region IDtmEvents, IFdtDialog: what the DTM reports and asks
        /// <summary>
        /// A print request is only written to the output here; nothing is printed.
        /// </summary>
        public void OnPrint(string systemTag, string functionCall) { Print("print request: " + functionCall); }
        public void OnErrorMessage(string systemTag, string errorMessage) { Print("error: " + errorMessage); }
        public void OnInvokedFunctionFinished(string systemTag, string invokeId, bool result) { Print("function finished: " + invokeId + " " + result); }
        public void OnItemListResponse(string systemTag, string invokeId, string itemList) { Print("item list " + invokeId + ": " + itemList); }
        public void OnWriteResponse(string systemTag, string invokeId, string result) { Print("write response " + invokeId + ": " + result); }

        /// <summary>
        /// Any answer starting with y counts as yes. Anything else, including end of input, counts
        /// as no.
        /// </summary>
        public bool UserDialog(string systemTag, string text, bool yesNo)
        {
            return Ask(text + (yesNo ? " [yes/no]" : "")).StartsWith("y", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The file name is read as a typed line instead of being picked in a dialog, and the
        /// answer is returned trimmed.
        /// </summary>
        public string FileDialog(string systemTag, bool save) { return Ask(save ? "file to save to" : "file to open"); }

        public virtual bool OpenFunction(string systemTag, int functionId)
        {
            Print("open function " + functionId);
            return Open(functionId) != null;
        }
        #endregion
    }

    public static class Program
    {
        /// <summary>Frame.exe [--dtm path] deviceType [command ...]; without commands they are read from standard input.</summary>
        public static int Main(string[] args)
        {
            var list = args.ToList();
            string dtm = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PFUC18GSDtm.dll");
            int at = list.IndexOf("--dtm");
            if (at >= 0) { dtm = list[at + 1]; list.RemoveRange(at, 2); }
            TextReader input = list.Count > 1 ? new StringReader(string.Join("\n", list.Skip(1))) : Console.In;
            var frame = new FdtFrame(input, Console.Out, dtm);
            if (!frame.Create(list.Count > 0 ? list[0] : "UC-18GS-SS"))
                return 1;
            frame.Run();
            return 0;
        }
    }
}
