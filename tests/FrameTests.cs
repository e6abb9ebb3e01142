using System;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using SELBERO.DTM.General;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>The frame's jobs, driven through the frame stand-in as a frame drives the DTM.</summary>
    public class FrameTests
    {
        /// <summary>
        /// CLSID under which the register command is expected to record the DTM's main class.
        /// </summary>
        private const string Clsid = "{469A537E-1428-4484-AB4C-6A7F095C575E}";
        /// <summary>
        /// Current-user registry key whose values the DTM reads for its optional features
        /// (ExportSupported here, DeviceStateIcon in the online tests).
        /// </summary>
        private const string DtmKey = @"SOFTWARE\DORDEVEL+QUADALIO\DTMS\PFUC18GSDtm";

        /// <summary>Creates the DTM for a device type in a frame whose user answers with the lines of answers, runs the commands and returns all printed.</summary>
        private static string Run(string deviceType, string answers, params string[] commands)
        {
            // Everything the frame prints goes into this one writer, so the returned string holds
            // the output of all commands in order.
            var output = new StringWriter();
            // The DTM is loaded from the test output folder, where the help page and the DTM
            // assembly are expected to sit next to each other.
            var frame = new Frame.FdtFrame(new StringReader(answers), output, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PFUC18GSDtm.dll"));
            frame.Create(deviceType);
            foreach (string command in commands)
                frame.Execute(command);
            return output.ToString();
        }

        /// <summary>
        /// Fixed names in the temp folder; each test that uses one deletes it in its finally block.
        /// </summary>
        private static string Temp(string name) { return Path.Combine(Path.GetTempPath(), "frametest-" + name); }

        [Fact]
        public void InformationAnnouncesBothDeviceTypesWithTheirIds()
        {
            // The info command prints the same list of device types whichever type was created, so
            // creating the SS type is enough to check both.
            string o = Run("UC-18GS-SS", "", "info");
            Assert.Contains("<DtmInformation name=\"UC-18GS\" vendor=\"Dordevel+Quadalio\" access=\"HAS_UI\" version=\"1.2.0.3\" date=\"2025-01-09\"", o);
            // vendor bytes 0/1 -> 1; device bytes 16/7/5 (6) -> 0x100705 (0x100706)
            Assert.Contains("<DtmDeviceType name=\"UC-18GS-SS\" vendor=\"Dordevel+Quadalio\" manufacturerId=\"1\" deviceTypeId=\"1050373\"", o);
            // 1050374 is 0x100706, one more than the SS id, matching the bytes in the comment
            // above.
            Assert.Contains("<DtmDeviceType name=\"UC-18GS-SA\" vendor=\"Dordevel+Quadalio\" manufacturerId=\"1\" deviceTypeId=\"1050374\"", o);
            // Counting split pieces minus one gives the number of occurrences: each of the two
            // device types must name the IO-Link bus once.
            Assert.Equal(2, o.Split(new[] { "busCategory=\"2C4CD8B8-D509-4ECB-94A7-019F12569C8B\" name=\"IO-LINK\"" }, StringSplitOptions.None).Length - 1);
            Assert.Equal(2, o.Split(new[] { "busCategory=\"B029D3CD-2147-4259-9950-926DB57E9323\" name=\"UC-PROG-IR\"" }, StringSplitOptions.None).Length - 1);
            Assert.Contains("<Language lcid=\"1033\" />", o);
        }

        [Fact]
        public void ParametersShowTheInstanceAndSetParametersStoresOnlyAGivenTag()
        {
            // The tag command and setparameters each report their own result; the setparameters
            // document carries no tag attribute, so the tag set just before must survive it.
            string o = Run("UC-18GS-SA", "", "parameters", "tag T-42", "setparameters <FDT xmlns=\"x-schema:DTMParameterSchema.xml\"><DtmDevice/></FDT>", "parameters");
            Assert.Contains("<DtmParameter name=\"UC-18GS-SA\" vendor=\"Dordevel+Quadalio\" access=\"HAS_UI\" version=\"1.2.0.3\" date=\"2025-01-09\" description=\"Ultrasonic distance sensor with two outputs, IO-Link and UC-PROG-IR\" tag=\"\">", o);
            Assert.Contains("<BusCategory busCategory=\"2C4CD8B8-D509-4ECB-94A7-019F12569C8B\" name=\"IO-LINK\" commType=\"NONE\" />", o);
            Assert.Contains("<BusCategory busCategory=\"B029D3CD-2147-4259-9950-926DB57E9323\" name=\"UC-PROG-IR\" commType=\"NONE\" />", o);
            // Two successes are expected, one from the tag command and one from setparameters.
            Assert.Equal(2, o.Split(new[] { "set parameters: True" }, StringSplitOptions.None).Length - 1);
            Assert.Contains("tag=\"T-42\">", o);
        }

        [Fact]
        public void FunctionMenuOffersExportOnlyWhileTheRegistrySaysYes()
        {
            // Entries expected on every run, whatever the registry says; Export (200) is checked
            // on its own below.
            string[] menu = { "functionId=\"100\" status=\"LONG\" feature=\"TEXT_TABLE\" progId=\"PFUC18GSDtm.ConfigurationControl\"", "label=\"#Help...#\" functionId=\"190\"",
                "label=\"#About#\" functionId=\"300\"", "label=\"#Log Settings#\" functionId=\"400\" status=\"ALWAYS\"", "label=\"#Connect Up-/Download#\" functionId=\"500\" status=\"ALWAYS\"" };
            try
            {
                // Null leaves the key as it is, so the first run shows the menu with whatever
                // value the key already holds; then the lowercase and uppercase values are tried
                // in turn.
                foreach (string value in new[] { null, "yes", "YES" })
                {
                    // CreateSubKey opens the key if it exists, so the second run simply overwrites
                    // the value of the first.
                    if (value != null)
                        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(DtmKey)) key.SetValue("ExportSupported", value);
                    string o = Run("UC-18GS-SS", "", "functions");
                    Assert.All(menu, f => Assert.Contains(f, o));
                    // The match is case-sensitive: only the exact value YES adds Export, "yes"
                    // does not.
                    Assert.Equal(value == "YES", o.Contains("label=\"#Export#\" functionId=\"200\""));
                }
            }
            finally
            {
                // only what this test wrote: the value, then keys left empty
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(DtmKey, true)) key?.DeleteValue("ExportSupported", false);
                // Walks up the key path one component at a time and stops before the top-level
                // component, so SOFTWARE itself is never touched; each level is deleted only when
                // it has no subkeys and no values left.
                for (string path = DtmKey; path.Contains('\\'); path = path.Substring(0, path.LastIndexOf('\\')))
                    using (RegistryKey key = Registry.CurrentUser.OpenSubKey(path))
                        if (key != null && key.SubKeyCount == 0 && key.ValueCount == 0) { key.Close(); Registry.CurrentUser.DeleteSubKey(path, false); }
            }
        }

        [Fact]
        public void InvokeOpensHelpAndExportsToTheChosenFileEachReportedFinished()
        {
            // The file is deleted first so the later read can only see what this test's export
            // wrote.
            string file = Temp("export.xml");
            File.Delete(file);
            var log = new StringWriter();
            // Shell open requests are written to this log instead of being executed, so the test
            // can see which help file would be opened.
            ToolFunctions.ShellExecuteLog = log;
            try
            {
                // The answers feed the save-file question twice: the first export gets the file
                // name, the second gets an empty line and is treated as a cancelled dialog.
                string o = Run("UC-18GS-SS", file + "\n\n", "tag T-7", "invoke 190", "invoke 200", "invoke 200", "invoke 300");
                Assert.Equal("open " + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UC-18GS.htm"), log.ToString().Trim());
                Assert.Contains("function finished: invoke-1 True", o);
                // Carriage returns are removed so the expected question, answer and result lines
                // match whatever line ending the writer uses.
                Assert.Contains("? file to save to\n> " + file + "\nfunction finished: invoke-2 True", o.Replace("\r", ""));
                string export = File.ReadAllText(file);
                Assert.Contains("<DtmDeviceType name=\"UC-18GS-SS\" manufacturerId=\"1\" deviceTypeId=\"1050373\" />", export);
                Assert.Contains("<Variable name=\"VarTag\" value=\"T-7\" />", export);
                Assert.Contains("function finished: invoke-3 False", o); // the file dialog cancelled
                Assert.Contains("invoke: False", o);
                // The About call fails to start, so no fourth invoke id is ever handed out.
                Assert.DoesNotContain("invoke-4", o);
            }
            finally
            {
                // Restores the console as the shell log so later tests in the run are not left
                // writing into this test's writer.
                ToolFunctions.ShellExecuteLog = Console.Out;
                File.Delete(file);
            }
        }

        [Fact]
        public void DocumentationPrintsTheParameterTreeWithCurrentValues()
        {
            // A value written to the instance before the documentation request must appear in the
            // printed tree, showing the tree reads current values rather than defaults.
            string o = Run("UC-18GS-SS", "", "write VarSwitchPoint11=500", "documentation 100", "documentation 190");
            Assert.Contains("<DtmDocumentation deviceType=\"UC-18GS-SS\">", o);
            Assert.Contains("<Menu name=\"MenuConfigurationOutput1\"", o);
            Assert.Contains("<Variable name=\"VarDeviceName\" label=\"VarDeviceName\" value=\"UC-18GS-SS\"", o);
            Assert.Contains("<Variable name=\"VarSwitchPoint11\" label=\"VarSwitchPoint11\" value=\"500\" unit=\"mm\" valid=\"true\" />", o);
            // Help (190) has no documentation, and the frame prints a message instead of a
            // document.
            Assert.Contains("no documentation for function 190", o);
        }

        [Fact]
        public void DeviceIdentificationAnswersPerProtocolAndKnownName()
        {
            // The first request names the SA type over IO-Link though the instance is SS, the
            // second matches over UC-PROG-IR, and the third names an unknown device.
            string o = Run("UC-18GS-SS", "", "identify 2C4CD8B8-D509-4ECB-94A7-019F12569C8B UC-18GS-SA",
                "identify B029D3CD-2147-4259-9950-926DB57E9323 UC-18GS-SS", "identify B029D3CD-2147-4259-9950-926DB57E9323 UC-99");
            // Each reply starts with its own XML declaration; splitting on it and skipping the
            // text before the first gives one piece per reply.
            string[] replies = o.Split(new[] { "<?xml" }, StringSplitOptions.None).Skip(1).ToArray();
            Assert.Equal(3, replies.Length);
            Assert.Contains("<DeviceIdentification iolinkident:idDTMSupportLevel=\"specificSupport\" >", replies[0]);
            Assert.Contains("<IdManufacturer fdt:manufacturerId=\"1\" />", replies[0]);
            Assert.Contains("<IdTypeID fdt:deviceTypeId=\"1050374\"/>", replies[0]);
            Assert.Contains("<DeviceIdentification ucprogident:idDTMSupportLevel=\"specificSupport\" >", replies[1]);
            Assert.Contains("<IdTypeID fdt:deviceTypeId=\"1050373\"/>", replies[1]);
            Assert.Contains("fdt:busCategory=\"B029D3CD-2147-4259-9950-926DB57E9323\"", replies[2]);
            Assert.DoesNotContain("<DeviceIdentification ", replies[2]);
            // Each reply is cut after its last closing FDT tag (6 is the length of "</FDT>") and
            // parsed, so any reply that is not well-formed XML fails the test.
            Assert.All(replies, r => System.Xml.Linq.XDocument.Parse("<?xml" + r.Substring(0, r.LastIndexOf("</FDT>") + 6)));
        }

        [Fact]
        public void RegistrationWritesAndRemovesClsidAndProgId()
        {
            try
            {
                // Registration needs no device type, so the frame is built without creating an
                // instance.
                string o = Run(null, "", "register");
                Assert.Contains("register: True", o);
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Classes\CLSID\" + Clsid))
                {
                    Assert.Equal("SELBERO.PF.UC18GS.Dtm.DtmMain", key.GetValue(""));
                    Assert.Equal("PFUC18GSDtm.DtmMain", key.OpenSubKey("ProgId").GetValue(""));
                }
                Assert.Equal(Clsid, Registry.CurrentUser.OpenSubKey(@"Software\Classes\PFUC18GSDtm.DtmMain\CLSID").GetValue(""));
                // Unregistration runs in a second, separate frame to show it works on its own.
                Assert.Contains("unregister: True", Run(null, "", "unregister"));
                Assert.Null(Registry.CurrentUser.OpenSubKey(@"Software\Classes\CLSID\" + Clsid));
                Assert.Null(Registry.CurrentUser.OpenSubKey(@"Software\Classes\PFUC18GSDtm.DtmMain"));
            }
            finally
            {
                // Cleanup deletes the two key trees without throwing when they are already gone,
                // which is the case after a passing run.
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\Classes\CLSID\" + Clsid, false);
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\Classes\PFUC18GSDtm.DtmMain", false);
            }
        }

        [Fact]
        public void InstanceAndDeviceDataAccessListReadAndWriteValidatedValues()
        {
            // The write list mixes a valid value, the same variable with a valid then an invalid
            // value, and an unknown name; each gets its own result in order.
            string o = Run("UC-18GS-SS", "", "items", "write VarSwitchPoint11=500 VarProgrammingButtons=2 VarProgrammingButtons=5 VarNope=1",
                "read VarSwitchPoint11 VarProgrammingButtons", "deviceitems", "devicewrite VarSwitchPoint11=700 VarNope=1", "read VarSwitchPoint11", "cancel request-2");
            // Only the text before the first write result is searched, so the value 0 found must
            // come from the item list printed before any write.
            Assert.Contains("<Item name=\"VarSwitchPoint11\" value=\"0\" unit=\"mm\" valid=\"true\" />", o.Substring(0, o.IndexOf("<Item name=\"VarSwitchPoint11\" result")));
            // Results come back one per requested item in request order, duplicates included: 2 is
            // accepted for VarProgrammingButtons, 5 is refused, and the unknown VarNope is
            // refused.
            Assert.Contains("<Item name=\"VarSwitchPoint11\" result=\"true\" />\n  <Item name=\"VarProgrammingButtons\" result=\"true\" />\n  <Item name=\"VarProgrammingButtons\" result=\"false\" />\n  <Item name=\"VarNope\" result=\"false\" />", o.Replace("\r", ""));
            Assert.Contains("<Item name=\"VarSwitchPoint11\" value=\"500\" unit=\"mm\" valid=\"true\" />\n  <Item name=\"VarProgrammingButtons\" value=\"2\"", o.Replace("\r", ""));
            // the device's values are still the ones last read from it; offline nothing is written
            string deviceList = o.Substring(o.IndexOf("item list request-1:"));
            // The device list is taken from its request id up to its first closing Items tag, so
            // the value checked belongs to the device data, not to the instance.
            Assert.Contains("<Item name=\"VarSwitchPoint11\" value=\"0\"", deviceList.Substring(0, deviceList.IndexOf("</Items>")));
            Assert.Contains("write response request-2: <Items>\n  <Item name=\"VarSwitchPoint11\" result=\"false\" />\n  <Item name=\"VarNope\" result=\"false\" />", o.Replace("\r", ""));
            // 500 appears exactly twice, once per instance read; the refused device write of 700
            // leaves the instance value alone.
            Assert.Equal(2, o.Split(new[] { "<Item name=\"VarSwitchPoint11\" value=\"500\"" }, StringSplitOptions.None).Length - 1);
            // Cancelling a request that has already been answered reports False.
            Assert.Contains("cancel: False", o);
        }

        [Fact]
        public void SaveAndLoadBringValuesBackAndRefreshDependentValidity()
        {
            string file = Temp("instance.xml");
            // The same five variables are read before and after load, so their values and validity
            // flags can be compared.
            const string read = "read VarOutputTypeAnalog1 VarLowerOutputCurrent1 VarLowerOutputVoltage1 VarSensitivity VarLowerThreshold1";
            try
            {
                // After save and load the same instance reads its values back, and parameters
                // shows the reloaded tag.
                string o = Run("UC-18GS-SA", "", read, "write VarOutputTypeAnalog1=1 VarEvaluationViewSelection=1 VarOutputMode1=4", "tag T-9",
                    "save " + file, "load " + file, read, "parameters").Replace("\r", "");
                // fresh instance: 0-20 mA, so the voltage range is not in use; basic view; output 1 HNC
                Assert.Contains("<Item name=\"VarOutputTypeAnalog1\" value=\"0\" unit=\"\" valid=\"true\" />\n  <Item name=\"VarLowerOutputCurrent1\" value=\"0\" unit=\"mA\" valid=\"true\" />\n"
                    + "  <Item name=\"VarLowerOutputVoltage1\" value=\"0\" unit=\"V\" valid=\"false\" />\n  <Item name=\"VarSensitivity\" value=\"0\" unit=\"\" valid=\"false\" />\n"
                    + "  <Item name=\"VarLowerThreshold1\" value=\"0\" unit=\"\" valid=\"true\" />", o);
                Assert.Contains("loaded: True", o);
                // After load the type value 1 moves validity from the current to the voltage
                // limit, view 1 makes the sensitivity valid, and output mode 4 makes the lower
                // threshold invalid, so validity is recomputed from the loaded values.
                Assert.Contains("<Item name=\"VarOutputTypeAnalog1\" value=\"1\" unit=\"\" valid=\"true\" />\n  <Item name=\"VarLowerOutputCurrent1\" value=\"0\" unit=\"mA\" valid=\"false\" />\n"
                    + "  <Item name=\"VarLowerOutputVoltage1\" value=\"0\" unit=\"V\" valid=\"true\" />\n  <Item name=\"VarSensitivity\" value=\"0\" unit=\"\" valid=\"true\" />\n"
                    + "  <Item name=\"VarLowerThreshold1\" value=\"0\" unit=\"\" valid=\"false\" />", o);
                Assert.Contains("<DtmParameter name=\"UC-18GS-SA\"", o);
                Assert.Contains("tag=\"T-9\">", o);
            }
            finally
            {
                // The instance file is removed even when an assert fails.
                File.Delete(file);
            }
        }
    }
}
