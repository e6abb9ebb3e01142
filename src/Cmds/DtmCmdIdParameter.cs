/*
 * Decodes the device identification block into display variables: vendor and device ID as decimal
 * and hex strings, protocol version, minimum and master cycle time, process-data input and output
 * sizes, and SIO support. The constructor registers ten variables with the base class. The CVAR
 * constants index those variables, while the CSUBINDEX constants are byte offsets into the
 * response. The class only overrides SetCmdData, and that method reads fixed offsets regardless of
 * the subindex it is given. Every decoded value is written as text except the SIO flag, which is
 * written as a byte.
 */
using SELBERO.DTM.General;

namespace SELBERO.PF.UC18GS.Cmds
{
    /// <summary>
    /// The CVAR constants follow the constructor's order: the vendor id is position 0 in the base
    /// class, and the array entries follow as 1 to 9.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public class DtmCmdIdParameter : DtmBaseCmd
    {
        /// <summary>
        /// var供应商ID
        /// </summary>
        private const int CVARVENDORID = 0;
        /// <summary>
        /// var供应商ID
        /// </summary>
        private const int CVARVENDORIDHEX = 1;
        /// <summary>
        /// varDeviceId
        /// </summary>
        private const int CVARDEVICEID = 2;
        /// <summary>
        /// varDeviceIdHex
        /// </summary>
        private const int CVARDEVICEIDHEX = 3;
        /// <summary>
        /// varIOLinkProtocolVersion
        /// </summary>
        private const int CVARIOLINKPROTOCOLVERSION = 4;
        /// <summary>
        /// varIOLinkMinCylceTime
        /// </summary>
        private const int CVARIOLINKMINCYLCETIME = 5;
        /// <summary>
        /// varIOLinkMasterCylceTime
        /// </summary>
        private const int CVARIOLINKMASTERCYLCETIME = 6;
        /// <summary>
        /// varIOLinkDataInput
        /// </summary>
        private const int CVARIOLINKDATAINPUT = 7;
        /// <summary>
        /// varIOLinkDataOutput
        /// </summary>
        private const int CVARIOLINKDATAOUTPUT = 8;
        /// <summary>
        /// varIOLinkSIO
        /// </summary>
        private const int CVARIOLINKSIOSUPPORT = 9;

        /// <summary>
        /// These are byte positions inside the response array, not variable positions.
        /// </summary>
        private const byte CSUBINDEX_IOLINKMASTERCYLCETIME = 1;
        private const byte CSUBINDEX_IOLINKMINCYLCETIME = 2;

        private const byte CSUBINDEX_IOLINKPROTOCOLVERSION = 4;
        private const byte CSUBINDEX_IOLINKDATAINPUT = 5;
        private const byte CSUBINDEX_IOLINKDATAOUTPUT = 6;

        /// <summary>
        /// The vendor ID spans two bytes and the device ID three. The two FUNCTION_ID offsets are
        /// declared alongside them.
        /// </summary>
        private const byte CSUBINDEX_VENDOR_ID1 = 7;
        private const byte CSUBINDEX_VENDOR_ID2 = 8;

        private const byte CSUBINDEX_DEVICE_ID1 = 9;
        private const byte CSUBINDEX_DEVICE_ID2 = 10;
        private const byte CSUBINDEX_DEVICE_ID3 = 11;
        private const byte CSUBINDEX_FUNCTION_ID1 = 12;
        private const byte CSUBINDEX_FUNCTION_ID2 = 13;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="bo"></param>
        /// <param name="iolinkindex"></param>
        /// <param name="varvendorid"></param>
        /// <param name="varvendoridhex"></param>
        /// <param name="vardeviceid"></param>
        /// <param name="vardeviceidhex"></param>
        /// <param name="variolinkprotocolversion"></param>
        /// <param name="variolinkmincylcetime"></param>
        /// <param name="variolinkmastercylcetime"></param>
        /// <param name="variolinkdatainput"></param>
        /// <param name="variolinkdataoutput"></param>
        /// <param name="variolinksiosupport"></param>
        public DtmCmdIdParameter(SELBERO.DTM.BusinessObject.BaseBo bo, ushort iolinkindex,
            int varvendorid, int varvendoridhex,
            int vardeviceid, int vardeviceidhex,
            int variolinkprotocolversion, int variolinkmincylcetime,
            int variolinkmastercylcetime, int variolinkdatainput,
            int variolinkdataoutput, int variolinksiosupport)
            : base(bo, iolinkindex, CDefinesValues.CUCProgirIndexNA, varvendorid,
           new int[] { varvendoridhex, vardeviceid, vardeviceidhex,
           variolinkprotocolversion,variolinkmincylcetime, variolinkmastercylcetime,  variolinkdatainput,
           variolinkdataoutput, variolinksiosupport })
        {
        }
        /// <summary>
        /// 设置响应数据
        /// </summary>
        /// <param name="response"></param>
        protected override bool   SetCmdData(byte iolinksubindex, byte[] response)
        {
            bool bret = false;
            // A response shorter than 16 bytes is rejected and nothing is changed.
            if (response != null && response.Length >= 16)
            {

                int iId = 0;
                long lId = 0;
                string strValue = "";
                byte value = 0;
                float fValue = 0f;

                CWGenericBase.CWGenericDataType genericdata = null;

                // The vendor ID comes from bytes 7 and 8 as one 16-bit word. The same number feeds
                // both the decimal and the hex variable.
                iId = ToolFunctions.MakeWord(response[CSUBINDEX_VENDOR_ID1], response[CSUBINDEX_VENDOR_ID2]);
                //var供应商ID
                genericdata = GetObject(CVARVENDORID);
                if (genericdata != null)
                {
                    genericdata.Value = iId.ToString();
                }
                //
                genericdata = GetObject(CVARVENDORIDHEX);
                if (genericdata != null)
                {
                    // X4 pads to four hex digits, so a vendor ID of 300 shows as "300" and
                    // "0x012C".
                    genericdata.Value = "0x" + iId.ToString("X4");
                }

                // A zero top byte plus bytes 9, 10 and 11 form a 24-bit device ID. X6 pads it to
                // six digits, so 4660 shows as "0x001234".
                lId = ToolFunctions.MakeDWord(ToolFunctions.MakeWord(0, response[CSUBINDEX_DEVICE_ID1]), ToolFunctions.MakeWord(response[CSUBINDEX_DEVICE_ID2], response[CSUBINDEX_DEVICE_ID3]));
                //var设备ID
                genericdata = GetObject(CVARDEVICEID);
                if (genericdata != null)
                {
                    genericdata.Value = lId.ToString();
                }
                //
                genericdata = GetObject(CVARDEVICEIDHEX);
                if (genericdata != null)
                {
                    genericdata.Value = "0x" + lId.ToString("X6");
                }
                //IO-Link协议版本
                genericdata = GetObject(CVARIOLINKPROTOCOLVERSION);
                if (genericdata != null)
                {

                    // The version byte is shown as its two hex digits with a dot between them:
                    // 0x11 becomes "1.1" and 0x21 becomes "2.1".
                    value = response[CSUBINDEX_IOLINKPROTOCOLVERSION];
                    strValue = value.ToString("X2");
                    strValue = strValue.Substring(0, 1) + "." + strValue.Substring(1, 1);
                    genericdata.Value = strValue;
                }
                //最小循环周期
                genericdata = GetObject(CVARIOLINKMINCYLCETIME);
                if (genericdata != null)
                {
                    // Only the low six bits count, in tenths. For example 0x5A & 0x3F = 26, which
                    // is shown as "2.6".
                    value = response[CSUBINDEX_IOLINKMINCYLCETIME];
                    fValue = (value & 0x3F) / 10f;
                    genericdata.Value = fValue.ToString("0.0");
                }

                genericdata = GetObject(CVARIOLINKMASTERCYLCETIME);
                if (genericdata != null)
                {
                    // The master cycle time at byte 1 uses the same six-bit, tenths decoding as
                    // the minimum cycle time.
                    value = response[CSUBINDEX_IOLINKMASTERCYLCETIME];
                    fValue = (value & 0x3F) / 10f;
                    genericdata.Value = fValue.ToString("0.0");
                }
                //IOLink输入数据
                genericdata = GetObject(CVARIOLINKDATAINPUT);
                if (genericdata != null)
                {
                    // With bit 7 clear, the low five bits are the size directly: 0x02 gives "2".
                    if (ToolFunctions.GetBit(response[CSUBINDEX_IOLINKDATAINPUT], 7) == 0)
                    {
                        iId = (byte)(response[CSUBINDEX_IOLINKDATAINPUT] & 0x1F);
                    }
                    else
                    {
                        // With bit 7 set, the low five bits plus one are multiplied by 8: 0x82
                        // gives (2 + 1) × 8 = "24".
                        iId = ((response[CSUBINDEX_IOLINKDATAINPUT] & 0x1F) + 1) * 8;
                    }
                    genericdata.Value = iId.ToString();
                }
                //IOLink输出数据
                genericdata = GetObject(CVARIOLINKDATAOUTPUT);
                if (genericdata != null)
                {
                    // The output size byte uses the same bit-7 rule as the input size, so 0x83
                    // gives (3 + 1) × 8 = 32.
                    value = (byte)(response[CSUBINDEX_IOLINKDATAOUTPUT] & 0x1F);
                    iId = ToolFunctions.GetBit(response[CSUBINDEX_IOLINKDATAOUTPUT], 7) == 0 ? value : (value + 1) * 8;
                    genericdata.Value = iId.ToString();
                }
                //IOLink SIO 是否支持
                genericdata = GetObject(CVARIOLINKSIOSUPPORT);
                if (genericdata != null)
                {
                    // SIO support is taken from bit 6 of the data-input byte, not from a byte of
                    // its own, and is stored as 0 or 1.
                    value = (byte)(((response[CSUBINDEX_IOLINKDATAINPUT] & 0x40) != 0 ? 1 : 0));

                    genericdata.Value = value;
                }
                // True only means the block was long enough. Variables the base class does not
                // return are skipped silently.
                bret = true;
            }
            return bret;

        }
    }
}
