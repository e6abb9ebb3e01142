/*
 * Builds and parses the evaluation-configuration request for the sensor: up to eight parameters,
 * five one-byte values (beam, small, medium and large width, burst time) followed by three
 * two-byte values (cycle time, foreground and background suppression). GetCmdData packs the
 * current variable values into a request whose size depends on the requested subindex. Subindex 0
 * gives the whole 11-byte block, and subindexes 1 to 8 give one field each. SetCmdData always
 * expects the full 11-byte layout and copies every byte or byte pair back into its variable. Both
 * methods get the variables from the base class through GetObject, using the position constants
 * declared below.
 */
using SELBERO.DTM.General;

namespace SELBERO.PF.UC18GS.Cmds
{
   /// <summary>
   /// The CVAR constants number the variables in the order the constructor hands them to the base
   /// class: the first id (beam width) is position 0 and the array entries follow as 1 to 7.
   /// Reordering either side breaks the mapping that GetCmdData and SetCmdData rely on.
   /// </summary>
   [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public class DtmCmdEvaluationConfiguration : DtmBaseCmd
    {
        /// <summary>
        /// var大波束宽度
        /// </summary>
        private const int CVARBEAMWIDTH = 0;
        /// <summary>
        /// var小区宽度
        /// </summary>
        private const int CVARSMALLWIDTH = 1;
        /// <summary>
        /// var中区宽度
        /// </summary>
        private const int CVARMEDIUMWIDTH = 2;
        /// <summary>
        /// var大区宽度
        /// </summary>
        private const int CVARLARGEWIDTH = 3;
        /// <summary>
        /// var回应脉冲时间
        /// </summary>
        private const int CVARBURSTIME = 4;
        /// <summary>
        /// var测量周期
        /// </summary>
        private const int CVARCYCLETIME = 5;
        /// <summary>
        /// var前景抑制
        /// </summary>
        private const int CVARFOREGROUNDSUPPRESSION = 6;
        /// <summary>
        /// var背景抑制
        /// </summary>
        private const int CVARBACKGROUNDSUPPRESSION = 7;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="bo"></param>
        /// <param name="iolinkindex"></param>
        /// <param name="varbeamwidth"></param>
        /// <param name="varsmallwidth"></param>
        /// <param name="varmediumwidth"></param>
        /// <param name="varlargewidth"></param>
        /// <param name="varbursttime"></param>
        /// <param name="varcycletime"></param>
        /// <param name="varforegroundsuppression"></param>
        /// <param name="varbackgroundsuppression"></param>
        public DtmCmdEvaluationConfiguration(SELBERO.DTM.BusinessObject.BaseBo bo, ushort iolinkindex,
            int varbeamwidth, int varsmallwidth, int varmediumwidth,
            int varlargewidth, int varbursttime, int varcycletime,
            int varforegroundsuppression, int varbackgroundsuppression)
            : base(bo, iolinkindex, CDefinesValues.CUCProgirIndexNA, varbeamwidth,
            new int[] { varsmallwidth, varmediumwidth, 
                varlargewidth, varbursttime, varcycletime,
            varforegroundsuppression, varbackgroundsuppression })
        {


        }

        /// <summary>
        /// 获取命令数据
        /// </summary>
        /// <returns></returns>
        protected override byte[] GetCmdData(byte iolinksubindex)
        {
            //iolinksubindex=0全部读、1读0x82、2读0x83、……
            byte[] request = null;
            // Reused for each variable lookup; it is null whenever a variable is not available.
            CWGenericBase.CWGenericDataType genericdata = null;
            // Write cursor into request. Each field block advances it by its own width, so fields
            // land in the order of the blocks below.
            int i = 0;
            //
            switch (iolinksubindex)
            {
                // Full read: five one-byte fields plus three two-byte fields, 5 + 3 × 2 = 11
                // bytes.
                case 0:

                    request = new byte[11];

                    break;
                // Subindexes 1 to 5 address the one-byte fields, so the buffer holds just that
                // byte.
                case 1://只读0x82
                case 2:
                case 3:
                case 4:
                case 5:
                    request = new byte[1];
                    break;
                // Subindexes 6 to 8 address the two-byte fields.
                case 6://只读0x87
                case 7:
                case 8:
                    request = new byte[2];
                    break;
                // Any other subindex is treated as a full read, and iolinksubindex is reset to 0
                // so that every block below fires.
                default:
                    request = new byte[11];
                    iolinksubindex = 0;
                    break;
            }
            //0x82
            if (iolinksubindex == 0 || iolinksubindex == 1)
            {
                // Each block runs for a full read or for its own subindex only. For a single
                // subindex the cursor is still 0, so the value is written at the start of the
                // small buffer.
                genericdata = base.GetObject(CVARBEAMWIDTH);
                if (genericdata != null)
                {
                    // The cast keeps only the low 8 bits, so 300 would be sent as 44.
                    request[i++] = (byte)genericdata.Int;
                }
                else
                {
                    // A missing variable still advances the cursor, leaving a zero byte, so the
                    // later fields keep their fixed offsets in the 11-byte block.
                    i++;
                }

            }
            //0x83
            if (iolinksubindex == 0 || iolinksubindex == 2)
            {
                genericdata = base.GetObject(CVARSMALLWIDTH);
                if (genericdata != null)
                {
                    request[i++] = (byte)genericdata.Int;
                }
                else
                {
                    i++;
                }
            }
            //index0x84
            if (iolinksubindex == 0 || iolinksubindex == 3)
            {
                genericdata = base.GetObject(CVARMEDIUMWIDTH);
                if (genericdata != null)
                {
                    request[i++] = (byte)genericdata.Int;
                }
                else
                {
                    i++;
                }
            }
            //index0x85
            if (iolinksubindex == 0 || iolinksubindex == 4)
            {
                genericdata = base.GetObject(CVARLARGEWIDTH);
                if (genericdata != null)
                {
                    request[i++] = (byte)genericdata.Int;
                }
                else
                {
                    i++;
                }
            }
            //index0x86
            if (iolinksubindex == 0 || iolinksubindex == 5)
            {
                genericdata = base.GetObject(CVARBURSTIME);
                if (genericdata != null)
                {
                    request[i++] = (byte)genericdata.Int;
                }
                else
                {
                    i++;
                }
            }
            //0x87
            if (iolinksubindex == 0 || iolinksubindex == 6)
            {
                // The two-byte fields start at offset 5 in a full read (after the five single
                // bytes) or at offset 0 for subindex 6.
                genericdata = base.GetObject(CVARCYCLETIME);

                if (genericdata != null)
                {
                    // The ushort cast keeps the low 16 bits of the value. HighByte goes first,
                    // which is the same order SetCmdData reads back with MakeWord.
                    request[i++] = ToolFunctions.HighByte((ushort)genericdata.Int);
                    request[i++] = ToolFunctions.LowByte((ushort)genericdata.Int);
                }
                else
                {
                    i += 2;
                }
            }
            //index0x88
            if (iolinksubindex == 0 || iolinksubindex == 7)
            {
                // The foreground suppression field occupies offsets 7 and 8 of the full block, or
                // offsets 0 and 1 for subindex 7.
                genericdata = base.GetObject(CVARFOREGROUNDSUPPRESSION);
                if (genericdata != null)
                {
                    request[i++] = ToolFunctions.HighByte((ushort)genericdata.Int);
                    request[i++] = ToolFunctions.LowByte((ushort)genericdata.Int);
                }
                else
                {
                    i += 2;
                }
            }
            //index0x89
            if (iolinksubindex == 0 || iolinksubindex == 8)
            {
                // The background suppression field occupies the last two bytes of the full block,
                // offsets 9 and 10.
                genericdata = base.GetObject(CVARBACKGROUNDSUPPRESSION);
                if (genericdata != null)
                {
                    request[i++] = ToolFunctions.HighByte((ushort)genericdata.Int);
                    request[i++] = ToolFunctions.LowByte((ushort)genericdata.Int);
                }
                else
                {
                    i++;
                }
            }

            // The returned buffer is the request payload. Its length is 11, 1 or 2 depending on
            // the subindex chosen above.
            return request;

        }

        /// <summary>
        /// 设置命令数据
        /// </summary>
        /// <param name="response"></param>
        protected override bool   SetCmdData(byte iolinksubindex, byte[] response)
        {
            // iolinksubindex is not consulted here: the response is always parsed as the full
            // 11-byte block.
            bool bret = false;
            // A null response, or one shorter than 11 bytes, leaves every variable untouched and
            // returns false.
            if (response != null && response.Length >= 11)
            {
                CWGenericBase.CWGenericDataType genericdata = null;
                //var大波束宽度
                genericdata = base.GetObject(CVARBEAMWIDTH);
                // Each variable is set only if the base class returns it, so a missing one does
                // not stop the others from being updated.
                if (genericdata != null)
                {
                    genericdata.Value = response[0];
                }
                //var小区宽度
                genericdata = base.GetObject(CVARSMALLWIDTH);
                if (genericdata != null)
                {
                    genericdata.Value =response[1];
                }

                //var中区宽度
                genericdata = base.GetObject(CVARMEDIUMWIDTH);
                if (genericdata != null)
                {
                    genericdata.Value = response[2];
                }
                //var大区宽度
                genericdata = base.GetObject(CVARLARGEWIDTH);
                if (genericdata != null)
                {
                    genericdata.Value =response[3];
                }
                //回应脉冲时间
                genericdata = base.GetObject(CVARBURSTIME);
                if (genericdata != null)
                {
                    genericdata.Value = response[4];
                }
                //var测量周期
                genericdata = base.GetObject(CVARCYCLETIME);
                if (genericdata != null)
                {
                    // Offsets 5 and 6 are combined with MakeWord in the same high-then-low order
                    // that GetCmdData writes them.
                    genericdata.Value =ToolFunctions.MakeWord(response[5], response[6]);
                }
                //var前景抑制
                genericdata = base.GetObject(CVARFOREGROUNDSUPPRESSION);
                if (genericdata != null)
                {
                    genericdata.Value = ToolFunctions.MakeWord(response[7], response[8]); ;
                }
                //背景抑制
                genericdata = base.GetObject(CVARBACKGROUNDSUPPRESSION);
                if (genericdata != null)
                {
                    genericdata.Value = ToolFunctions.MakeWord(response[9], response[10]); ;
                }
                // Reaching here means all 11 bytes were read, whether or not every variable
                // existed.
                bret = true;
            }
            return bret;
        }



    }
}
