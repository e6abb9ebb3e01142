namespace SELBERO.PF.UC18GS.Dtm
{
    /// <summary>
    /// Ids shared by the DTM and its screens.
    /// </summary>
    static class CommonVars
    {
        /// <summary>
        /// Function ids of the function menu; they are the DtmConsts.CFUNCID_* values.
        /// </summary>
        public enum DisplayMenu
        {
            ConfigurationControl = DtmConsts.CFUNCID_CONFIGURATION,
            MenuHelp = DtmConsts.CFUNCID_HELP,
            MenuExport = DtmConsts.CFUNCID_EXPORT,
            MenuAbout = DtmConsts.CFUNCID_ABOUT,
            MenuLogSettings = DtmConsts.CFUNCID_LOGSETTINGS,
            MenuConnectUpDownload = DtmConsts.CFUNCID_CONNECTUPDOWNLOAD
        }
    }

    /// <summary>
    /// Forms the business object opens through OpenModalDialog.
    /// </summary>
    enum ID_FORM
    {
        LogConfigurationWindow = DtmConsts.CFUNCID_LOGSETTINGS
    }

    /// <summary>
    /// Events the screens send through WriteGUIValue; kept apart from the VAR ids.
    /// </summary>
    enum ID_EVENT
    {
        EventLoaded = 10001,
        EventModeChanged,
        EventPrintRequest,
        EventCommandHelp
    }

    /// <summary>
    /// Marker values of a measured value.
    /// </summary>
    enum IDVAL
    {
        NO_ECHO = 0x7FFC
    }

    enum SWITCHOUTPUT
    {
        HNO = 0,
        HNC,
        WINDOW,
        ANALOG_OUTPUT,
        DISABLED
    }

    enum ANALOGOUT
    {
        Analog_0_20_mAInt = 0,
        Analog_2_10_VInt
    }

    enum ERROR_MODE_ANALOG
    {
        ERROR_MODE_0mA_30V = 2
    }

    enum ENABLE_DISABLE
    {
        DISABLE_1 = 1
    }

    enum EVALUATION_METHODE
    {
        FIXED_BACKGROUND = 0,
        AUTO_BACKGROUND,
        USE_TEACH_IN
    }

    enum TEMPERATURECOMPENSATION
    {
        TEMPCOMP_A = 1,
        TEMPCOMP_B
    }

    enum ViewSelection
    {
        BASIC = 0
    }

    enum LOG_MODE
    {
        OFF = 0,
        TARGET_CHANGE,
        SWITCH_POINT_CHANGE_IN_MV,
        DISTANCE,
        LIMIT_ANALOG_OUTPUTS_ONLY
    }

    enum LOG_ACTIVE
    {
        OFF = 0
    }

    enum LOG_LIMIT_MODE
    {
        ANLOG_OUTPUT_VAL = 0
    }
}
