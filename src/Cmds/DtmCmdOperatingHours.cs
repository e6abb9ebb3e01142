/*
 * Reads a four-byte operating-hours counter from the response and shows it as text ending in "h".
 * The constructor passes an empty array, so the base class holds only the one variable at position
 * 0. SetCmdData is the only override.
 */
using SELBERO.DTM.General;

namespace SELBERO.PF.UC18GS.Cmds
{
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public class DtmCmdOperatingHours : DtmBaseCmd
    {
        /// <summary>
        /// var工作小时
        /// </summary>
         private const int CVAROPERATIONGHOURS = 0;



        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="bo"></param>
        /// <param name="iolinkindex"></param>
        /// <param name="ucprogirindex"></param>
        /// <param name="varoperationghours"></param>
        public DtmCmdOperatingHours(SELBERO.DTM.BusinessObject.BaseBo bo, ushort iolinkindex, ushort ucprogirindex, int varoperationghours)
            : base(bo, iolinkindex, ucprogirindex, varoperationghours, new int[] { })
        {

        }
        /// <summary>
        /// 设置响应数据
        /// </summary>
        /// <param name="response"></param>
        protected override bool   SetCmdData(byte iolinksubindex, byte[] response)
        {
            bool bret = false;
            // A null response or one under four bytes changes nothing and returns false.
            if (response != null && response.Length >= 4)
            {
                CWGenericBase.CWGenericDataType genericdata = null;
                //var工作小时
                genericdata = GetObject(CVAROPERATIONGHOURS);
                if (genericdata != null)
                {

                    // Bytes 0 and 1 and bytes 2 and 3 each form a word, and the two words form one
                    // 32-bit count.
                    long value = ToolFunctions.MakeDWord(ToolFunctions.MakeWord(response[0], response[1]),
                       ToolFunctions.MakeWord(response[2], response[3]));
                    // The value is a whole number, so "0.00" only adds zero decimals: 1234 becomes
                    // "1234.00h".
                    genericdata.Value = (value.ToString("0.00") + "h");
                }
                bret = true;
            }
            return bret;
        }

    }
}
