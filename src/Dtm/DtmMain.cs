/*
 * Implements a COM-visible FDT device type manager on top of the IO-Link DTM base class. The
 * constructor sets up the communication and business objects, the SDK manager and the labels, and
 * reads a registry flag that controls export. The frame then calls the overrides for parameter,
 * function, information, documentation and identification data. The function list they build
 * defines the menu ids that HandleIDtm_InvokeFunctionRequest serves. The tag passes through the
 * configuration dataset: SetParameters writes it and CalculateParameters reads it. Explicit
 * interface members hand FDT interface calls on to the base class.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using CWBaseDefinitions;
using CWBaseSDKControl;
using CWGenericBase;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.Data;
using SELBERO.DTM.Dtm;
using SELBERO.DTM.SDKManager;
using SELBERO.DTM.General;
using SELBERO.IOLINK.SDK.BusinessObject;
using SELBERO.IOLINK.SDK.Data;
using SELBERO.PROTOCOL.IOLINK.BusinessObject;
using SELBERO.PROTOCOL.IOLINK.Data;
using SELBERO.PROTOCOL.IOLINK.Dtm;
using SELBERO.PROTOCOL.IOLINK.DeviceDescription;
using SELBERO.PF.UC18GS.DeviceDescription;
using FileNamespace = System.IO;
using Jigfdt.Fdt100;


namespace SELBERO.PF.UC18GS.Dtm
{
    /// <summary>
    /// Dtm Main
    /// </summary>
    [ComVisible(true)]
    [Guid("469A537E-1428-4484-AB4C-6A7F095C575E")]
    [ProgId("PFUC18GSDtm.DtmMain")]
    public class DtmMain : SELBERO.PROTOCOL.IOLINK.Dtm.IoLinkDeviceDTM, Jigfdt.Fdt100.IDtmInformation2, Jigfdt.Fdt100.IDtm2, Jigfdt.Fdt100.IDtmSingleInstanceDataAccess, Jigfdt.Fdt100.IDtmSingleDeviceDataAccess
    {
         #region class vars
        /// <summary>
        /// Set when the frame calls Environment2 and exposed through FdtContainer; it is null
        /// before that call.
        /// </summary>
        IFdtContainer m_FdtContainer = null;
        /// <summary>
        /// Read once in the constructor; it decides whether CalculateFunctions offers the export
        /// menu entry.
        /// </summary>
        bool m_ExportSupported = false;
        #endregion

        #region Register/Unregister
        /// <summary>
        /// COM registration tools call these hooks when the assembly is registered or unregistered.
        /// Both hooks pass the same class id constant.
        /// </summary>
        [ComRegisterFunction]
        public static void RegisterClass(string key)
        {
            CWBaseDTM.RegisterAll(key, DtmConsts.CCLASSID);
        }

        [ComUnregisterFunction]
        private static void UnregisterClass(string key)
        {
            CWBaseDTM.UnregisterAll(key, DtmConsts.CCLASSID);
        }
        #endregion 


        public DtmMain() : base()
        {
            Tracer.TraceIn();

            Configuration.ExportMode = EXPORT.NON_EXPLICIT;

            // A failed initialization only shows a message. The constructor still goes on to add
            // the SDK manager and the labels, so the object is created either way.
            if(!InitializeComponents(new DtmComm(), new DtmBo(DtmDataPath)))
            {
                MessageBox.Show("Environment could not be initialized!");
            }
            Components.AddComponent("SDKManager", new SELBERO.DTM.SDKManager.FSSDKManager());

            DTMStaticHelpers.LoadLabelModule(Components);

            // Reads a value from the current user's registry. Only the exact text YES, compared
            // case-sensitively, enables export; any other value leaves it off.
            m_ExportSupported = RegistryHelper.GetRegValue(Microsoft.Win32.Registry.CurrentUser, "SOFTWARE\\DORDEVEL+QUADALIO\\DTMS\\PFUC18GSDtm", "", "ExportSupported", "").ToString() == "YES";

            Tracer.TraceOut();
        } //DtmMain

        /// <summary>
        /// Fills the parameter info that the frame reads: name, access and version data, a
        /// localized description, each extra language the label module reports, two bus categories
        /// and the current tag.
        /// </summary>
        protected override bool CalculateParameters(ref ParameterInfo parameterinfo)

        {
            Tracer.TraceIn();

            // additional system languages
            System.Collections.Generic.List<int> addlangs = ((DtmBo)BOModule).DianavLoc.GetSupportedLanguages();

            // initialize Parameter information
            parameterinfo.Initialize(DtmDeviceName, "Dordevel+Quadalio", DTMACCESS.HAS_UI, DtmConsts.CDEV_VERSION, DtmConsts.CDEV_DATE);
            parameterinfo.Description = ((DtmBo)BOModule).GetLangString(SELBERO.PF.UC18GS.Dtm.VAR.LabelDeviceDescription.ToString(), "");

            // Add languages
            foreach (int lang in addlangs)
                parameterinfo.AddLanguage((LANGUAGE_ID)lang);

            // Define bus categories
            parameterinfo.AddBusCategory(CDefinesValues.CSPECIFICATION_ProtocolID, "IO-LINK", COMMTYPE.NONE);
            // The second bus category uses DtmComm.CUCProgIrId, the same id that
            // GetDeviceIdentificationInformation checks when it chooses which identification
            // schema to answer with.
            parameterinfo.AddBusCategory(DtmComm.CUCProgIrId, "UC-PROG-IR", COMMTYPE.NONE);

            // Reads the tag from the configuration dataset, the same object
            // HandleIDtmParameter_SetParameters writes, so a tag set by the frame is reported
            // here.
            parameterinfo.Tag = BOModule.GetObject(DATASET.CONFIG, (int)VAR.VarTag).String;

            bool ret = true;

            Tracer.TraceOut();

            return ret;
        } //CalculateParameters


       /// <summary>
       /// Builds one standard parameter function and the user menus, each keyed by a
       /// CommonVars.DisplayMenu id. Help and Export are served by
       /// HandleIDtm_InvokeFunctionRequest. About, Log Settings and Connect Up-/Download carry a
       /// GUI ProgId instead and are not handled in that switch.
       /// </summary>
       protected override bool CalculateFunctions(ref FunctionInfo FuncInfo)
        {
            Tracer.TraceIn();

            //Standard functions
            FuncInfo.AddStandardFunction(APPLIDS.APPL_FD_PARAMETER, "", "", (int)CommonVars.DisplayMenu.ConfigurationControl, STATUS.LONG, CWBaseDefinitions.FEATURE.TEXT_TABLE, "", "", DATASET.CONFIG, DtmConsts.CGUI_PROGID_CONFIGURATION);

            //Menus
            FuncInfo.AddUserFunction(((DtmBo)BOModule).GetLangString(VAR.MenuHelp.ToString(), "#Help...#"), "", "", (int)CommonVars.DisplayMenu.MenuHelp, STATUS.LONG, FEATURE.TEXT, "", "", DATASET.CONFIG);

            // The export entry is offered only when the registry flag read at construction was
            // YES.
            if (m_ExportSupported)
            {
                FuncInfo.AddUserFunction(((DtmBo)BOModule).GetLangString(VAR.MenuExport.ToString(), "#Export#"), "", "", (int)CommonVars.DisplayMenu.MenuExport, STATUS.LONG, FEATURE.TEXT, "", "", DATASET.CONFIG);
            }

            FuncInfo.AddUserFunction(((DtmBo)BOModule).GetLangString(VAR.MenuAbout.ToString(), "#About#"), "", "", (int)CommonVars.DisplayMenu.MenuAbout, STATUS.LONG, FEATURE.EXTERNAL_DIALOG, "", "", DATASET.CONFIG, DtmConsts.CGUI_PROGID_ABOUT);

            FuncInfo.AddUserFunction(((DtmBo)BOModule).GetLangString(VAR.MenuLogSettings.ToString(), "#Log Settings#"), "", "", (int)CommonVars.DisplayMenu.MenuLogSettings, STATUS.ALWAYS, FEATURE.EXTERNAL_DIALOG, "", "", DATASET.CONFIG, DtmConsts.CGUI_PROGID_LOGSETTINGS);

            FuncInfo.AddUserFunction(((DtmBo)BOModule).GetLangString(VAR.MenuConnectUpDownload.ToString(), "#Connect Up-/Download#"), "", "", (int)CommonVars.DisplayMenu.MenuConnectUpDownload, STATUS.ALWAYS, FEATURE.EXTERNAL_DIALOG, "", "", DATASET.CONFIG, DtmConsts.CGUI_PROGID_CONNECTUPDOWNLOAD);
           
            bool ret = true;

            Tracer.TraceOut();

            return ret;
        }

        protected override void Handle_LoadPersistentData(Hashtable xmlres)
        {
            Tracer.TraceIn();

            base.Handle_LoadPersistentData(xmlres);

            Tracer.TraceOut();
        }

        protected override bool CheckLicense(string DtmDeviceName)
        {
            return true;
        } //CheckLicense

        protected override void UncheckLicense()
        {
        } //UncheckLicense

      
        protected override bool HandleIDtm_GetFunctions(string operationState, ref string FktInfo)
        {
            bool ret = false;

            Tracer.TraceIn();
            // Recalculates the function list first so the XML the base builds reflects current
            // settings. If recalculation fails, the base is not called and false goes back to the
            // frame.
            ret = RecalculateFunctions(false);

            if (ret)
            {
                ret = base.HandleIDtm_GetFunctions(operationState, ref FktInfo);
            }

            Tracer.TraceOut();

            return ret;
        }

        protected override bool HandleIDtm_InvokeFunctionRequest(string invokeId, long functionId, string functionCall)
        {
            bool ret = false;
            Tracer.TraceIn();

            bool finished = false;
            // Only Help and Export are handled here. Any other id, including the dialog menus,
            // falls to default and returns false without raising the finished event.
            switch (functionId)
            {
                case (int)CommonVars.DisplayMenu.MenuHelp:
                    ret = ((DtmBo)BOModule).ShowHelp();
                    finished = true;
                    break;

                case (int)CommonVars.DisplayMenu.MenuExport:
                    // The export result becomes both the return value and the success flag of the
                    // finished event.
                    ret = (new SELBERO.DTM.BusinessObject.ExportImportDeviceData(Tracer, BOModule)).ExportToFile("", new string[0]);
                    finished = true;
                    break;

                default:
                    break;
            }

            // The finished event is raised only for the ids handled above, and it carries ret as
            // its result.
            if (finished)
            {
                Events.OnInvokedFunctionFinished(invokeId, ret);
            }
            Tracer.TraceOut();

            return ret;
        } //HandleIDtm_InvokeFunctionRequest


        protected override void HandleIDtm2_Environment2(string systemTag, IFdtContainer container, string frameinfo)
        {
            base.HandleIDtm2_Environment2(systemTag, container, frameinfo);

            // Stored after the base has processed the call, for later use through FdtContainer.
            m_FdtContainer = container;
        }

        protected override void HandleIDtmInformation_GetInformation(ref InformationInfo DtmInfo)
        {
            Tracer.TraceIn();

            string[] devicenames = null;

            // General information is set up with a fixed device name. Each name in the descriptor
            // list then adds one device type built by DtmConsts.GetDTMInfo. A null name list
            // leaves only the general entry.
            DtmInfo.Initialize("UC-18GS", "Dordevel+Quadalio", DTMACCESS.HAS_UI, DtmConsts.CDEV_VERSION, DtmConsts.CDEV_DATE);


            devicenames = ((DtmBo)BOModule).DeviceDescriptorList.GetDeviceNameList();
            if (devicenames != null)
            {
                for (int i = 0; i < devicenames.Length; i++)
                {
                    DtmInfo.AddDeviceType(DtmConsts.GetDTMInfo((DtmBo)BOModule, devicenames[i], ((DtmBo)BOModule).DeviceDescriptorList.GetDescriptionByName(devicenames[i]), DtmDataPath));
                }
            }
            Tracer.TraceOut();
        } //HandleIDtmInformation_GetInformation


        protected override bool HandleIDtmDocumentation_GetDocumentation(string strXMLFDTFunctionCall, int functionId, ref string strXMLFDTDocumentation)
        {
            bool ret = false;
            Tracer.TraceIn();

            // Only the ConfigurationControl function maps to a print menu, the parameter menu. Any
            // other id leaves rootmenu empty, and the method returns false.
            string rootmenu = "";
            switch (functionId)
            {
                case (int)CommonVars.DisplayMenu.ConfigurationControl:
                    rootmenu = VAR.MenuParameter.ToString();
                    break;
                default:
                    break;
            }

            if (rootmenu != "")
            {
                SELBERO.DTM.Printing.PrintRootMenu pr = ((DtmBo)BOModule).GetPrintMenu(rootmenu);
                if (pr != null)
                {
                    strXMLFDTDocumentation = pr.GetPrintXml(this);
                    // Success means the print menu produced non-empty XML.
                    ret = (strXMLFDTDocumentation != "");
                }
            }

            Tracer.TraceOut();

            return ret;
        } //HandleIDtmDocumentation_GetDocumentation



        protected override bool HandleIDtmParameter_SetParameters(string parameterPath, String FdtXmlDocument)
        {
            Tracer.TraceIn();

            XmlSeeker seek = new XmlSeeker(FdtXmlDocument);
            XmlNode xn = null;

            // set tag
            xn = seek.SelectSingleNode("//x:FDT/x:DtmDevice/@fdt:tag");
            // The tag attribute is optional. When found, it is stored in the configuration dataset
            // before the base applies the rest of the document; when absent, the stored tag stays
            // as it was.
            if (xn != null)
            {
                BOModule.GetObject(CWBaseDefinitions.DATASET.CONFIG, (int)VAR.VarTag).Value = xn.InnerText;
            }

            bool res = base.HandleIDtmParameter_SetParameters(parameterPath, FdtXmlDocument);

            Tracer.TraceOut();
            return res;
        } //HandleIDtmParameter_SetParameters

        protected override string HandleIDtmInformation2_GetDeviceIdentificationInformation(string request, string protocolId)
        {
            string outxml = "";
            // DtmComm.CUCProgIrId gets its own identification schema; every other protocol id gets
            // the IO-Link answer.
            if (protocolId == DtmComm.CUCProgIrId)
            {

                outxml = @"<?xml version=""1.0"" ?>
<FDT xmlns=""x-schema:FDTUCProgIrDeviceTypeIdentSchema.xml"" xmlns:ucprogident=""x-schema:FDTUCProgIrIdentSchema.xml"" xmlns:fdt=""x-schema:FDTDataTypesSchema.xml"">
 <DeviceIdentifications fdt:busCategory=""B029D3CD-2147-4259-9950-926DB57E9323"" >
";

                XmlSeeker seek = new XmlSeeker(request);
                XmlNode xn = null;

                // The device type is named in the request's VersionInformation. When that name is
                // missing or matches no IoLinkDeviceDescriptor, no DeviceIdentification is added
                // and only the empty list wrapper is returned.
                xn = seek.SelectSingleNode("//x:FDT/fdt:DtmDeviceType/fdt:VersionInformation/@name");
                if (xn != null)
                {
                    IoLinkDeviceDescriptor dd = ((DtmBo)BOModule).DeviceDescriptorList.GetDescriptionByName(xn.Value) as IoLinkDeviceDescriptor;
                    if (dd != null)
                    {
                        // The manufacturer id joins the two vendor bytes into one word. The type
                        // id joins a zero byte and three device id bytes into one double word.
                        // Both are written as decimal text.
                        outxml += @"   <DeviceIdentification ucprogident:idDTMSupportLevel=""specificSupport"" >
     <IdManufacturer fdt:manufacturerId=""" + ToolFunctions.MakeWord(dd.IoLinkVendorId1, dd.IoLinkVendorId2).ToString() + @""" />
     <IdTypeID fdt:deviceTypeId=""" + ToolFunctions.MakeDWord(ToolFunctions.MakeWord(0, dd.IoLinkDeviceId1), ToolFunctions.MakeWord(dd.IoLinkDeviceId2, dd.IoLinkDeviceId3)).ToString() + @"""/>
   </DeviceIdentification>
";

                    }
                }
            }
            else
            {

                outxml = @"<?xml version=""1.0"" ?>
<FDT xmlns=""x-schema:FDTIOLinkDeviceTypeIdentSchema.xml"" xmlns:iolinkident=""x-schema:FDTIOLinkIdentSchema.xml"" xmlns:fdt=""x-schema:FDTDataTypesSchema.xml"">
 <DeviceIdentifications fdt:busCategory=""2C4CD8B8-D509-4ECB-94A7-019F12569C8B"" >
";

                XmlSeeker seek = new XmlSeeker(request);
                XmlNode xn = null;

                xn = seek.SelectSingleNode("//x:FDT/fdt:DtmDeviceType/fdt:VersionInformation/@name");
                if (xn != null)
                {
                    IoLinkDeviceDescriptor dd = ((DtmBo)BOModule).DeviceDescriptorList.GetDescriptionByName(xn.Value) as IoLinkDeviceDescriptor;
                    if (dd != null)
                    {
                        // Carries the same ids as the other branch, plus revision, function and
                        // product entries whose pattern .* matches any text, so these entries
                        // place no limit on the value.
                        outxml += @"   <DeviceIdentification iolinkident:idDTMSupportLevel=""specificSupport"" >
     <IdManufacturer fdt:manufacturerId=""" + ToolFunctions.MakeWord(dd.IoLinkVendorId1, dd.IoLinkVendorId2).ToString() + @""" />
     <IdTypeID fdt:deviceTypeId=""" + ToolFunctions.MakeDWord(ToolFunctions.MakeWord(0, dd.IoLinkDeviceId1), ToolFunctions.MakeWord(dd.IoLinkDeviceId2, dd.IoLinkDeviceId3)).ToString() + @"""/>
     <IdBusProtocolVersion iolinkident:iolinkRevision="""">
        <iolinkident:RegExpr match="".*""/>
     </IdBusProtocolVersion>
     <FunctionId iolinkident:functionId="""">
        <iolinkident:RegExpr match="".*""/>
     </FunctionId>
     <IdHardwareRevision iolinkident:hardwareRevision="""">
        <iolinkident:RegExpr match="".*""/>
     </IdHardwareRevision>
     <IdSoftwareRevision iolinkident:firmwareRevision="""">
        <iolinkident:RegExpr match="".*""/>
     </IdSoftwareRevision>
     <ProductId iolinkident:productId="""">
        <iolinkident:RegExpr match="".*""/>
     </ProductId>
   </DeviceIdentification>
";
                    }
                }
            }
            // The closing tags are appended on every path, so the result stays well-formed even
            // when no device was found.
            outxml += @"  </DeviceIdentifications>
</FDT>";

            return outxml;
        }

        /// <summary>
        /// Null until the frame has called Environment2.
        /// </summary>
        public Jigfdt.Fdt100.IFdtContainer FdtContainer
        {
            get { return m_FdtContainer; }
        }

        #region IDtmInformation2 Members

        /// <summary>
        /// Gives COM callers this FDT interface and passes each call unchanged to the base class
        /// method of the same name, as the members below do for their interfaces.
        /// </summary>
        string Jigfdt.Fdt100.IDtmInformation2.GetDeviceIdentificationInformation(string request, string protocolId)
        {
            return base.GetDeviceIdentificationInformation(request, protocolId);
        }
        #endregion

        #region IDtm2 Members

        bool Jigfdt.Fdt100.IDtm2.Environment2(string systemTag, Jigfdt.Fdt100.IFdtContainer container, string frameInfo)
        {
            return base.Environment2(systemTag, container, frameInfo);
        }

        #region IDtm2 Members

        bool Jigfdt.Fdt100.IDtm2.SetSystemGuiLabel(string systemGuiLabel)
        {
            return base.SetSystemGuiLabel(systemGuiLabel);
        }

        #endregion
        #endregion

        #region IDtmSingleInstanceDataAccess Members

        string Jigfdt.Fdt100.IDtmSingleInstanceDataAccess.GetItemList()
        {
            return base.GetItemList();
        }

        string Jigfdt.Fdt100.IDtmSingleInstanceDataAccess.Read(string itemSelectionList)
        {
            return base.Read(itemSelectionList);
        }

        string Jigfdt.Fdt100.IDtmSingleInstanceDataAccess.Write(string itemList)
        {
            return base.Write(itemList);
        }

        #endregion

        #region IDtmSingleDeviceDataAccess Members

        bool Jigfdt.Fdt100.IDtmSingleDeviceDataAccess.CancelRequest(string invokeId)
        {
            return base.CancelRequest(invokeId);
        }

        void Jigfdt.Fdt100.IDtmSingleDeviceDataAccess.ItemListRequest(string invokeId)
        {
            base.ItemListRequest(invokeId);
        }

        void Jigfdt.Fdt100.IDtmSingleDeviceDataAccess.WriteRequest(string invokeId, string itemList)
        {
            base.WriteRequest(invokeId, itemList);
        }

        #endregion
    }
}
