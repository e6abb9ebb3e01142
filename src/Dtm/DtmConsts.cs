using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using CWBaseDefinitions;
using SELBERO.DTM.DeviceDescription;
using SELBERO.DTM.General;
using SELBERO.PROTOCOL.IOLINK.DeviceDescription;

namespace SELBERO.PF.UC18GS.Dtm
{
    /// <summary>
    /// Keeps this constants class out of the COM type library, while the DTM and screen classes are
    /// exposed through the class and program IDs below.
    /// </summary>
    [ComVisible(false)]
    class DtmConsts
    {
        #region Common constants

        /// <summary>
        /// Version of DTM
        /// </summary>
        public const string CDEVDTM_VERSION = "1.2.0";
        /// <summary>
        /// Version of device
        /// </summary>
        public const string CDEV_VERSION = "1.2.0.3";
        /// <summary>
        /// Date of device creation
        /// </summary>
        public static readonly DateTime CDEV_DATE = new DateTime(2025, 1, 9);

        /// <summary>
        /// The IO-Link vendor ID and device ID are kept as separate bytes, in the same split that
        /// GetDTMInfo rebuilds into a word and a double word.
        /// </summary>
        public const byte CDEV_VENDORID1 = 0;
        public const byte CDEV_VENDORID2 = 1;
        public const byte CDEV_DEVICEID1 = 16;
        public const byte CDEV_DEVICEID2 = 7;
        public const byte CDEV_DEVICEID3 = 5;

        /// <summary>
        /// Each parameter appears in pairs. The plain CINDEX_ value is the IO-Link index and the
        /// CINDEX_UCPROGIR_ value is the index on the UC-PROG-IR interface. The two sets of numbers
        /// overlap, so an index is only meaningful together with the interface it belongs to.
        /// </summary>
        public const ushort CINDEX_STANDARD = 0; //Direct Parameter Standard
        public const ushort CINDEX_UCPROGIR_VENDORID = 11; //Vendor ID
        public const ushort CINDEX_UCPROGIR_DEVICEID = 12; //Device ID

        /// <summary>
        /// The reset is done by writing this command byte to the system command index on IO-Link.
        /// UC-PROG-IR uses its own index for the reset instead.
        /// </summary>
        public const ushort CINDEX_SYSTEMCOMMAND = 2; //System Command
        public const byte CCMD_RETOREFACTORYSETTINGS = 0x82; // Reset to factory settings
        public const ushort CINDEX_UCPROGIR_RETOREFACTORYSETTINGS = 42; //Reset to factory settings

        public const ushort CINDEX_VENDOR = 16;
        public const ushort CINDEX_UCPROGIR_VENDOR = 13; //Vendor Name

        public const ushort CINDEX_PRODUCTNAME = 18; //Product Name
        public const ushort CINDEX_UCPROGIR_PRODUCTNAME = 21; //Product Name

        public const ushort CINDEX_PRODUCTID = 19; //Product ID
        public const ushort CINDEX_UCPROGIR_PRODUCTID = 22; //Product ID

        public const ushort CINDEX_PRODUCTTEXT = 20; //Product Text
        public const ushort CINDEX_UCPROGIR_PRODUCTTEXT = 15; //Vendor-specific

        public const ushort CINDEX_SERIALNUMBER = 21; //Serial Number
        public const ushort CINDEX_UCPROGIR_SERIALNUMBER = 6; //Serial Number

        public const ushort CINDEX_HARDWAREVERSION = 22; //Hardware Version
        public const ushort CINDEX_UCPROGIR_HARDWAREVERSION = 16; //Hardware Version

        public const ushort CINDEX_FIRMWAREVERSION = 23; //Firmware Version
        public const ushort CINDEX_UCPROGIR_FIRMWAREVERSION = 17; //Firmware Version

        public const ushort CINDEX_APPLICATIONSPECIFICTAG = 24; //Application Specific Tag
        public const ushort CINDEX_UCPROGIR_APPLICATIONSPECIFICTAG = 18; //Vendor-specific (old: Application Specific Tag)

        public const ushort CINDEX_FUNCTIONTAG = 25; //Function Tag
        public const ushort CINDEX_UCPROGIR_FUNCTIONTAG = 23; //Vendor-specific (old: Function Tag)

        public const ushort CINDEX_LOCATIONTAG = 26; //Location Tag
        public const ushort CINDEX_UCPROGIR_LOCATIONTAG = 24; //Vendor-specific (old: Location Tag)

        /// <summary>
        /// The IO-Link side keeps both switch points under one index. UC-PROG-IR splits them into
        /// consecutive indices, 60 and 61.
        /// </summary>
        public const ushort CINDEX_SWITCHPARAMETER1 = 60; //Switchpoint 1 
        public const ushort CINDEX_UCPROGIR_SWITCHPARAMETER1_POINT1 = 60; //Switchpoint 1
        public const ushort CINDEX_UCPROGIR_SWITCHPARAMETER1_POINT2 = 61; //Switchpoint 2

        /// <summary>
        /// Note that 61 here is an IO-Link index, while 61 also appears on UC-PROG-IR as switch
        /// point 2 of channel 1.
        /// </summary>
        public const ushort CINDEX_SWITCHCONFIGURATION1 = 61; //Switching Configuration 1
        public const ushort CINDEX_UCPROGIR_SWITCHCONFIGURATION1_LOGIC = 65; //Vendor-specific (old: Logic)
        public const ushort CINDEX_UCPROGIR_SWITCHCONFIGURATION1_MODE = 66; //Vendor-specific (old: Mode)
        public const ushort CINDEX_UCPROGIR_SWITCHCONFIGURATION1_HYSTERESIS = 67; //Vendor-specific (old: Hysteresis)

        /// <summary>
        /// Channel 2 on UC-PROG-IR sits 20 above channel 1 for every switching parameter. For
        /// example, point 1 is 60 on channel 1 and 80 on channel 2, and logic is 65 on channel 1
        /// and 85 on channel 2.
        /// </summary>
        public const ushort CINDEX_SWITCHPARAMETER2 = 62; //Switchpoint 2
        public const ushort CINDEX_UCPROGIR_SWITCHPARAMETER2_POINT1 = 80; //Switchpoint 1
        public const ushort CINDEX_UCPROGIR_SWITCHPARAMETER2_POINT2 = 81; //Switchpoint 2

        public const ushort CINDEX_SWITCHCONFIGURATION2 = 63; //Switching Configuration 2
        public const ushort CINDEX_UCPROGIR_SWITCHCONFIGURATION2_LOGIC = 85; //Vendor-specific (old: Logic)
        public const ushort CINDEX_UCPROGIR_SWITCHCONFIGURATION2_MODE = 86; //Vendor-specific (old: Mode)
        public const ushort CINDEX_UCPROGIR_SWITCHCONFIGURATION2_HYSTERESIS = 87; //Vendor-specific (old: Hysteresis)

        public const ushort CINDEX_SWITCHCONFIGURATIONEXTENDED1 = 64; //Switch configuration extended 1
        public const ushort CINDEX_UCPROGIR_SWITCHCONFIGURATIONEXTENDED1_SP1OFFSET = 70; //Vendor-specific (old: SP1Offset)
        public const ushort CINDEX_UCPROGIR_SWITCHCONFIGURATIONEXTENDED1_OFFDELAY = 71; //Vendor-specific (old: OffDelay)
        public const ushort CINDEX_UCPROGIR_SWITCHCONFIGURATIONEXTENDED1_ONDELAY = 72; //Vendor-specific (old: OnDelay)
        public const ushort CINDEX_UCPROGIR_SWITCHCONFIGURATIONEXTENDED1_ERRORMODE = 73; //Vendor-specific (old: ErrorMode)

        public const ushort CINDEX_SWITCHCONFIGURATIONEXTENDED2 = 65; //Switch configuration extended 2
        public const ushort CINDEX_UCPROGIR_SWITCHCONFIGURATIONEXTENDED2_SP1OFFSET = 90; //Vendor-specific (old: SP1Offset)
        public const ushort CINDEX_UCPROGIR_SWITCHCONFIGURATIONEXTENDED2_OFFDELAY = 91; //Vendor-specific (old: OffDelay)
        public const ushort CINDEX_UCPROGIR_SWITCHCONFIGURATIONEXTENDED2_ONDELAY = 92; //Vendor-specific (old: OnDelay)
        public const ushort CINDEX_UCPROGIR_SWITCHCONFIGURATIONEXTENDED2_ERRORMODE = 93; //Vendor-specific (old: ErrorMode)

        /// <summary>
        /// Which analog setpoint index applies depends on the firmware version, with 3.5.0 as the
        /// boundary. The firmware version has to be known before this parameter is read or written.
        /// </summary>
        public const ushort CINDEX_ANALOGSETPOINTS_OLD = 66; //AnalogSetpoints (FW < 3.5.0)
        public const ushort CINDEX_ANALOGSETPOINTS_NEW = 72; //AnalogSetpoints (FW Version >= 3.5.0)
        /// <summary>
        /// The analog points have no separate UC-PROG-IR name, so these two indices serve that role
        /// for the analog setpoints.
        /// </summary>
        public const ushort CINDEX_ANALOGSETPOINTS_POINT1 = 180; //Point 1
        public const ushort CINDEX_ANALOGSETPOINTS_POINT2 = 181; //Point 2

        public const ushort CINDEX_EVALUATIONCONFIGURATION = 97; //Evaluation Configuration
        /// <summary>
        /// The beam width block runs from 400 to 407 on UC-PROG-IR and maps onto the single IO-Link
        /// evaluation configuration index.
        /// </summary>
        public const ushort CINDEX_UCPROGIR_EVALUATIONCONFIGURATION_BEAMWIDTH = 400; //Vendor-specific (old: BeamWidth)
        public const ushort CINDEX_UCPROGIR_EVALUATIONCONFIGURATION_SMALLBEAMWIDTH = 401; //Vendor-specific (old: SmallBeamWidth)
        public const ushort CINDEX_UCPROGIR_EVALUATIONCONFIGURATION_MEDIUMBEAMWIDTH = 402; //Vendor-specific (old: MediumBeamWidth)
        public const ushort CINDEX_UCPROGIR_EVALUATIONCONFIGURATION_WIDEBEAMWIDTH = 403; //Vendor-specific (old: WideBeamWidth)
        public const ushort CINDEX_UCPROGIR_EVALUATIONCONFIGURATION_BURSTTIME = 404; //Vendor-specific (old: BurstTime)
        public const ushort CINDEX_UCPROGIR_EVALUATIONCONFIGURATION_CYCLETIME = 405; //Vendor-specific (old: CycleTime)
        public const ushort CINDEX_UCPROGIR_EVALUATIONCONFIGURATION_FOREGROUND = 406; //Vendor-specific (old: Foreground)
        public const ushort CINDEX_UCPROGIR_EVALUATIONCONFIGURATION_BACKGROUND = 407; //Vendor-specific (old: Background)

        public const ushort CINDEX_ECHOSUPPRESSION = 98; //Echo Suppression
        /// <summary>
        /// The enable flag comes first, followed by ten start, amplitude and width triples. Start
        /// point n is at 471 + 3·(n−1); for example, start point 10 is at 471 + 27 = 498, and its
        /// width ends the block at 500.
        /// </summary>
        public const ushort CINDEX_UCPROGIR_ECHOSUPPRESSION_ENABLE = 470; //Vendor-specific (old: Enable)
        public const ushort CINDEX_UCPROGIR_ECHOSUPPRESSION_STARTPOINT1 = 471; //Vendor-specific (old: StartPoint1)
        public const ushort CINDEX_UCPROGIR_ECHOSUPPRESSION_AMP1 = 472; //Vendor-specific (old: Amp1)
        public const ushort CINDEX_UCPROGIR_ECHOSUPPRESSION_WIDTH1 = 473; //Vendor-specific (old: Width1)
        public const ushort CINDEX_UCPROGIR_ECHOSUPPRESSION_STARTPOINT2 = 474; //Vendor-specific (old: StartPoint2)
        public const ushort CINDEX_UCPROGIR_ECHOSUPPRESSION_AMP2 = 475; //Vendor-specific (old: Amp2)
        public const ushort CINDEX_UCPROGIR_ECHOSUPPRESSION_WIDTH2 = 476; //Vendor-specific (old: Width2)
        public const ushort CINDEX_UCPROGIR_ECHOSUPPRESSION_STARTPOINT3 = 477; //Vendor-specific (old: StartPoint3)
        public const ushort CINDEX_UCPROGIR_ECHOSUPPRESSION_AMP3 = 478; //Vendor-specific (old: Amp3)
        public const ushort CINDEX_UCPROGIR_ECHOSUPPRESSION_WIDTH3 = 479; //Vendor-specific (old: Width3)
        public const ushort CINDEX_UCPROGIR_ECHOSUPPRESSION_STARTPOINT4 = 480; //Vendor-specific (old: StartPoint4)
        public const ushort CINDEX_UCPROGIR_ECHOSUPPRESSION_AMP4 = 481; //Vendor-specific (old: Amp4)
        public const ushort CINDEX_UCPROGIR_ECHOSUPPRESSION_WIDTH4 = 482; //Vendor-specific (old: Width4)
        public const ushort CINDEX_UCPROGIR_ECHOSUPPRESSION_STARTPOINT5 = 483; //Vendor-specific (old: StartPoint5)
        public const ushort CINDEX_UCPROGIR_ECHOSUPPRESSION_AMP5 = 484; //Vendor-specific (old: Amp5)
        public const ushort CINDEX_UCPROGIR_ECHOSUPPRESSION_WIDTH5 = 485; //Vendor-specific (old: Width5)
        public const ushort CINDEX_UCPROGIR_ECHOSUPPRESSION_STARTPOINT6 = 486; //Vendor-specific (old: StartPoint6)
        public const ushort CINDEX_UCPROGIR_ECHOSUPPRESSION_AMP6 = 487; //Vendor-specific (old: Amp6)
        public const ushort CINDEX_UCPROGIR_ECHOSUPPRESSION_WIDTH6 = 488; //Vendor-specific (old: Width6)
        public const ushort CINDEX_UCPROGIR_ECHOSUPPRESSION_STARTPOINT7 = 489; //Vendor-specific (old: StartPoint7)
        public const ushort CINDEX_UCPROGIR_ECHOSUPPRESSION_AMP7 = 490; //Vendor-specific (old: Amp7)
        public const ushort CINDEX_UCPROGIR_ECHOSUPPRESSION_WIDTH7 = 491; //Vendor-specific (old: Width7)
        public const ushort CINDEX_UCPROGIR_ECHOSUPPRESSION_STARTPOINT8 = 492; //Vendor-specific (old: StartPoint8)
        public const ushort CINDEX_UCPROGIR_ECHOSUPPRESSION_AMP8 = 493; //Vendor-specific (old: Amp8)
        public const ushort CINDEX_UCPROGIR_ECHOSUPPRESSION_WIDTH8 = 494; //Vendor-specific (old: Width8)
        public const ushort CINDEX_UCPROGIR_ECHOSUPPRESSION_STARTPOINT9 = 495; //Vendor-specific (old: StartPoint9)
        public const ushort CINDEX_UCPROGIR_ECHOSUPPRESSION_AMP9 = 496; //Vendor-specific (old: Amp9)
        public const ushort CINDEX_UCPROGIR_ECHOSUPPRESSION_WIDTH9 = 497; //Vendor-specific (old: Width9)
        public const ushort CINDEX_UCPROGIR_ECHOSUPPRESSION_STARTPOINT10 = 498; //Vendor-specific (old: StartPoint10)
        public const ushort CINDEX_UCPROGIR_ECHOSUPPRESSION_AMP10 = 499; //Vendor-specific (old: Amp10)
        public const ushort CINDEX_UCPROGIR_ECHOSUPPRESSION_WIDTH10 = 500; //Vendor-specific (old: Width10)

        public const ushort CINDEX_ECHOMODE = 99; //Echo Mode
        /// <summary>
        /// The echo mode fields occupy 460 to 466 on UC-PROG-IR, directly below the echo
        /// suppression block that starts at 470.
        /// </summary>
        public const ushort CINDEX_UCPROGIR_ECHOMODE_ECHOSELECT = 460; //Vendor-specific (old: EchoSelect)
        public const ushort CINDEX_UCPROGIR_ECHOMODE_NOECHOMODE = 461; //Vendor-specific (old: NoEchoMode)
        public const ushort CINDEX_UCPROGIR_ECHOMODE_METHOD = 462; //Vendor-specific (old: Method)
        public const ushort CINDEX_UCPROGIR_ECHOMODE_MXN = 463; //Vendor-specific (old: M x N)
        public const ushort CINDEX_UCPROGIR_ECHOMODE_PT1WEIGHT = 464; //Vendor-specific (old: Pt1 Weight)
        public const ushort CINDEX_UCPROGIR_ECHOMODE_PT1DEVIATION = 465; //Vendor-specific (old: Pt1 Deviation)
        public const ushort CINDEX_UCPROGIR_ECHOMODE_PT1SKIPTIME = 466; //Vendor-specific (old: Pt1 SkipTime)

        public const ushort CINDEX_TEMPERATURE = 100; //Temperature 
        public const ushort CINDEX_UCPROGIR_TEMPERATURE_COMPENSATION = 326; //Vendor-specific (old: Compensation)
        public const ushort CINDEX_UCPROGIR_TEMPERATURE_WORKTEMP = 327; //Vendor-specific (old: WorkTemperature)

        /// <summary>
        /// The status and the trigger are separate IO-Link indices, with the status (209) one above
        /// the trigger (208). The UC-PROG-IR side follows the same order, with status 333 and
        /// trigger 332.
        /// </summary>
        public const ushort CINDEX_TEMPERATURE_OPTIMIZATION_STATUS = 209;
        public const ushort CINDEX_UCPROGIR_TEMPERATURE_OPTIMIZATION_STATUS = 333; //Vendor-specific (old: Status)

        public const ushort CINDEX_TEMPERATURE_OPTIMIZATION_TRIGGER = 208;
        public const ushort CINDEX_UCPROGIR_TEMPERATURE_OPTIMIZATION_TRIGGER = 332; //Vendor-specific (old: Start)

        public const ushort CINDEX_SYCHRONISATIONMODE = 101; //Synchronization Mode
        public const ushort CINDEX_UCPROGIR_SYCHRONISATIONMODE = 408; //Vendor-specific (old: Synchronisation Mode)

        public const ushort CINDEX_ANALOGOUTPUT = 114; //Analog Output
        /// <summary>
        /// The current and voltage limits and error values come in pairs of indices from 187 to
        /// 193. Which pair applies follows from the type field at 185.
        /// </summary>
        public const ushort CINDEX_UCPROGIR_ANALOGOUTPUT_TYPE = 185; //Vendor-specific (old: Type)
        public const ushort CINDEX_UCPROGIR_ANALOGOUTPUT_MODE = 186; //Vendor-specific (old: Mode)
        public const ushort CINDEX_UCPROGIR_ANALOGOUTPUT_CURRENT_LOWER = 187; //Vendor-specific (old: CurrentLower)
        public const ushort CINDEX_UCPROGIR_ANALOGOUTPUT_CURRENT_UPPER = 188; //Vendor-specific (old: CurrentUpper)
        public const ushort CINDEX_UCPROGIR_ANALOGOUTPUT_VOLTAGE_LOWER = 189; //Vendor-specific (old: VoltageLower)
        public const ushort CINDEX_UCPROGIR_ANALOGOUTPUT_VOLTAGE_UPPER = 190; //Vendor-specific (old: VoltageUpper)
        public const ushort CINDEX_UCPROGIR_ANALOGOUTPUT_ERRORMODE = 191; //Vendor-specific (old: ErrorMode)
        public const ushort CINDEX_UCPROGIR_ANALOGOUTPUT_CURRENT_ERRORVALUE = 192; //Vendor-specific (old: CurrentErrorValue)
        public const ushort CINDEX_UCPROGIR_ANALOGOUTPUT_VOLTAGE_ERRORVALUE = 193; //Vendor-specific (old: VoltageErrorValue)

        public const ushort CINDEX_LOCKING = 117; //Locking 
        public const ushort CINDEX_UCPROGIR_LOCKING = 321; //Vendor-specific (old: Locking)

        public const ushort CINDEX_EVENTS = 120; //Events
        public const ushort CINDEX_UCPROGIR_EVENTS_NODETECTION = 270; //Vendor-specific (old: No-Detection)
        public const ushort CINDEX_UCPROGIR_EVENTS_AMBIENTNOISE = 271; //Vendor-specific (old: Ambient Noise)
        public const ushort CINDEX_UCPROGIR_EVENTS_HW_FAILURE = 272; //Vendor-specific (old: HW_Failure)

        public const ushort CINDEX_LOCATORINDICATION = 127; //Locator Indication
        public const ushort CINDEX_UCPROGIR_LOCATORINDICATION = 280; //Vendor-specific (old: LocatorIndication)

        public const ushort CINDEX_OPERATIONHOURS = 224; //Operation Hours
        public const ushort CINDEX_UCPROGIR_OPERATIONHOURS = 320; //Vendor-specific (old: OperationHours)

        /// <summary>
        /// The old and new indices differ by one for the button state, the echo array and the
        /// threshold info. This causes collisions between generations: 238 is both the old echo
        /// array and the new threshold info, and 237 is both the new echo array and the old button
        /// state's neighbour. The old and new sets must therefore never be mixed for one device.
        /// </summary>
        public const ushort CINDEX_BUTTONSTATE_OLD = 236; //Keys/Button/Selectstate
        public const ushort CINDEX_BUTTONSTATE_NEW = 235; //Vendor-specific (old: Button State)
        public const ushort CINDEX_UCPROGIR_BUTTONSTATE = 322; //Vendor-specific (old: Selectstate)

        public const ushort CINDEX_ECHOARRAY_OLD = 238; //Diagnosis Information
        public const ushort CINDEX_ECHOARRAY_NEW = 237; //Echo Array
        public const ushort CINDEX_UCPROGIR_ECHOARRAY = 365; //Vendor-specific (old: Echo Array)

        public const ushort CINDEX_THRESHOLDINFO_OLD = 239; //Evaluation Status
        public const ushort CINDEX_THRESHOLDINFO_NEW = 238; //Vendor-specific (old: Threshold Info)
        public const ushort CINDEX_UCPROGIR_THRESHOLDINFO = 370; //Vendor-specific (old: Schwellwertinformationen)

        /// <summary>
        /// Process data has only a UC-PROG-IR index here. On IO-Link, process data is not read
        /// through an index.
        /// </summary>
        public const ushort CINDEX_UCPROGIR_PROCESSDATA = 288;

        #endregion

        #region IDTM

        /// <summary>
        /// CLASSID of device DTM
        /// </summary>
        public const string CCLASSID = "469A537E-1428-4484-AB4C-6A7F095C575E";
        /// <summary>
        /// PROGID of device DTM
        /// </summary>
        public const string CPROGID = "PFUC18GSDtm";

        #endregion

        #region IGUI

        /// <summary>
        /// ID of configuration screen
        /// </summary>
        public const int CFUNCID_CONFIGURATION = 100;
        /// <summary>
        /// PROGID of configuration screen
        /// </summary>
        public const string CGUI_PROGID_CONFIGURATION = "PFUC18GSDtm.ConfigurationControl";
        /// <summary>
        /// CLASSID of configuration screen
        /// </summary>
        public const string CGUI_CLASSID_CONFIGURATION = "458C7DCD-59A2-451F-997F-99EE9E21F6DE";

        /// <summary>
        /// ID of help screen
        /// </summary>
        public const int CFUNCID_HELP = 190;

        /// <summary>
        /// ID of export screen
        /// </summary>
        public const int CFUNCID_EXPORT = 200;

        /// <summary>
        /// ID of about screen
        /// </summary>
        public const int CFUNCID_ABOUT = 300;
        /// <summary>
        /// PROGID of about screen
        /// </summary>
        public const string CGUI_PROGID_ABOUT = "PFUC18GSDtm.AboutControl";
        /// <summary>
        /// CLASSID of about screen
        /// </summary>
        public const string CGUI_CLASSID_ABOUT = "FF0D136D-0325-4BE9-BF7B-9EF121AA3BBC";

        /// <summary>
        /// ID of LogSettings screen
        /// </summary>
        public const int CFUNCID_LOGSETTINGS = 400;
        /// <summary>
        /// PROGID of LogSettings screen
        /// </summary>
        public const string CGUI_PROGID_LOGSETTINGS = "PFUC18GSDtm.LogSettingsControl";
        /// <summary>
        /// CLASSID of LogSettings screen
        /// </summary>
        public const string CGUI_CLASSID_LOGSETTINGS = "854C9462-758F-4FBC-9D43-74F89AF7883F";

        /// <summary>
        /// ID of ConnectUpDown screen
        /// </summary>
        public const int CFUNCID_CONNECTUPDOWNLOAD = 500;
        /// <summary>
        /// PROGID of ConnectUpDown screen
        /// </summary>
        public const string CGUI_PROGID_CONNECTUPDOWNLOAD = "PFUC18GSDtm.ConnectUpDownControl";
        /// <summary>
        /// CLASSID of ConnectUpDown screen
        /// </summary>
        public const string CGUI_CLASSID_CONNECTUPDOWNLOAD = "B92DB4DE-F819-4855-B42D-F8FE2F82E073";

        /// <summary>
        /// Color code of background color
        /// </summary>
        public static readonly Color CCOLOR_DEFBACKCOLOR = Color.FromArgb(255, 255, 255);
        /// <summary>
        /// Color code of the corporate color
        /// </summary>
        public static readonly Color CCOLOR_PFCOLOR = Color.FromArgb(70, 167, 150);

        /// <summary>
        /// List of valid characters for decimal numbers
        /// </summary>
        public static readonly string CVALIDDECCHARS = "01234567890.,";
        /// <summary>
        /// List of valid characters for integer numbers
        /// </summary>
        public static readonly string CVALIDINTCHARS = "01234567890";

        /// <summary>
        /// Name of Diagnostic.Module
        /// </summary>
        public const string CDEV_MODULE = "UC-18GS";

        /// <summary>
        /// Registry key for DTM
        /// </summary>
        public const string CREGBASE = @"SOFTWARE\CONTOSO+SENSORS\DTMS\PFUC18GSDtm";

        #endregion

        #region Helper methods

        /// <summary>
        /// Builds the device-type description for the host tool. For an IO-Link descriptor it uses
        /// that descriptor's vendor and IDs, and in every other case it uses fixed defaults.
        /// </summary>
        internal static CWBaseDefinitions.DeviceTypeInfo GetDTMInfo(DtmBo bo, string devname, DeviceDescriptor devdesc, string datapath)
        {
            // bo must not be null. The language list comes from the localisation object, and an
            // empty list adds no languages.
            List<int> languages = bo.DianavLoc.GetSupportedLanguages();

            CWBaseDefinitions.DeviceTypeInfo temp;
            // The as-cast gives null for any descriptor that is not an IO-Link one, and also when
            // devdesc itself is null. Both cases take the else branch, which reports the device
            // with empty vendor and device ID strings.
            IoLinkDeviceDescriptor desc = devdesc as IoLinkDeviceDescriptor;
            if (desc != null)
            {
                string vendor = desc.Vendor;
                // Falls back to the fixed vendor name when the descriptor gives null or an empty
                // string, so the host tool never shows a blank vendor.
                if (string.IsNullOrEmpty(vendor)) {vendor = "Contoso+Sensors";}
                temp = new CWBaseDefinitions.DeviceTypeInfo(devname,
                    vendor,
                    ToolFunctions.MakeWord(desc.IoLinkVendorId1, desc.IoLinkVendorId2).ToString(),
                    ToolFunctions.MakeDWord(ToolFunctions.MakeWord(0, desc.IoLinkDeviceId1), ToolFunctions.MakeWord(desc.IoLinkDeviceId2, desc.IoLinkDeviceId3)).ToString(),
                    "", CWBaseDefinitions.DTMACCESS.READWRITE, CDEVDTM_VERSION, CDEV_DATE);
            }
            else
            {
                temp = new CWBaseDefinitions.DeviceTypeInfo(devname, 
                    "Contoso+Sensors", "", "", "", CWBaseDefinitions.DTMACCESS.READWRITE, CDEVDTM_VERSION, CDEV_DATE);
            }

            // Both supported service interfaces are registered as port-type bus categories.
            // Removing one stops the host from offering this DTM on that interface.
            temp.AddBusCategory(CDefinesValues.CSPECIFICATION_ProtocolID, "IO-LINK", CWBaseDefinitions.COMMTYPE.PORT);
            temp.AddBusCategory(DtmComm.CUCProgIrId, "UC-PROG-IR", CWBaseDefinitions.COMMTYPE.PORT);
            foreach (int item in languages)
            {
                // Languages are passed as decimal strings of the integer IDs that the localisation
                // object returns.
                temp.AddLanguage(item.ToString());
            }
            // The null check is needed because the else branch can be reached with a null devdesc.
            // An icon equal to the empty string is skipped, so the host tool keeps its own default
            // icon.
            if (devdesc != null && devdesc.DeviceIcon != "")
            {
                temp.SetIcon(devdesc.DeviceIcon);
            }
            return temp;
        }
        #endregion
    }
}
