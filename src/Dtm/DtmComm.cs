/*
 * Sets up device communication for two protocols, IO-Link and UCProgIr, each named by an id string
 * given to the base constructor. When helpers are requested, the protocol id chooses a matching
 * XML converter and connect validator, both built from the descriptor's IO-Link vendor and device
 * ids. A request without an id uses IO-Link. A failed connect request reported by the converter
 * becomes the business object's connect-failed message.
 */
using SELBERO.PROTOCOL.IOLINK.Communication;
using SELBERO.DTM;
using SELBERO.DTM.Communication;
using CWGenericBase;
using CWIoLinkCommunication;
using SELBERO.PROTOCOL.IOLINK.DeviceDescription;
using SELBERO.PROTOCOL.UCPROGIR.Communication;

namespace SELBERO.PF.UC18GS.Dtm
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class DtmComm : IoLinkDeviceComm
    {
        private const string ProtocolIdIoLink = "2C4CD8B8-D509-4ECB-94A7-019F12569C8B";
        public const string CUCProgIrId = "B029D3CD-2147-4259-9950-926DB57E9323";

        private BaseXMLConverter m_XmlConverter;

        public DtmComm()
            : base(new string[] { ProtocolIdIoLink, CUCProgIrId })
        {
            Configuration.DirectConnect = true;
        }

        protected override void GetCommunicationHelpers(out CWBaseXMLConverter xmlconverter, out SELBERO.DTM.Communication.ConnectValidator connectvalidator)
        {
            this.GetCommunicationHelpers(ProtocolIdIoLink, out xmlconverter, out connectvalidator);
        }

        protected override void GetCommunicationHelpers(string protocolid, out CWBaseXMLConverter xmlconverter, out SELBERO.DTM.Communication.ConnectValidator connectvalidator)
        {
            IoLinkDeviceDescriptor dd = this.BOModule.DeviceDescriptor as IoLinkDeviceDescriptor;

            if (m_XmlConverter != null)
            {
                // Detaching from the previous converter keeps repeated helper requests from
                // leaving several handlers attached, which would report one failure more than
                // once.
                m_XmlConverter.OnConnectRequestFailed -= this.XmlConverter_OnConnectRequestFailed;
            }

            // Any id other than the UCProgIr id, including an unknown one, gets the IO-Link
            // helpers.
            if (protocolid == CUCProgIrId)
            {
                m_XmlConverter = new SELBERO.PROTOCOL.UCPROGIR.Communication.UCProgIrXMLConverter(DTMModule.SystemTag);
                connectvalidator = new UCProgIrConnectValidator(DTMModule, dd.IoLinkVendorId1, dd.IoLinkVendorId2, dd.IoLinkDeviceId1, dd.IoLinkDeviceId2, dd.IoLinkDeviceId3, null, null);
            }
            else
            {
                m_XmlConverter = new CWIoLinkCommunication.IOLinkXMLConverter(DTMModule.SystemTag);
                connectvalidator = new CWIoLinkCommunication.IOLinkConnectValidator(DTMModule, dd.IoLinkVendorId1, dd.IoLinkVendorId2, dd.IoLinkDeviceId1, dd.IoLinkDeviceId2, dd.IoLinkDeviceId3, null, null);
            }

            m_XmlConverter.OnConnectRequestFailed += this.XmlConverter_OnConnectRequestFailed;
            xmlconverter = m_XmlConverter;
        }

        private void XmlConverter_OnConnectRequestFailed(string reason)
        {
            ((SELBERO.PF.UC18GS.Dtm.DtmBo)this.BOModule).ErrorMessage(VAR.MsgConnectFailed.ToString(), "");
        }

    }
}
