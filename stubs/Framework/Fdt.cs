// Stand-in for the FDT interfaces between a frame application and a DTM (namespace Jigfdt.Fdt100),
// written from the members src/ calls and the ones the frame stand-in needs to drive a DTM.
namespace Jigfdt.Fdt100
{
    /// <summary>The frame's side: handed to the DTM in Environment2.</summary>
    public interface IFdtContainer
    {
    }

    /// <summary>What the DTM reports to its frame.</summary>
    public interface IDtmEvents
    {
        void OnPrint(string systemTag, string functionCall);
        void OnErrorMessage(string systemTag, string errorMessage);
        void OnInvokedFunctionFinished(string systemTag, string invokeId, bool result);
        void OnItemListResponse(string systemTag, string invokeId, string itemList);
        void OnWriteResponse(string systemTag, string invokeId, string result);
    }

    /// <summary>Message boxes and screens the DTM asks its frame to show.</summary>
    public interface IFdtDialog
    {
        bool UserDialog(string systemTag, string text, bool yesNo);
        bool OpenFunction(string systemTag, int functionId);
        /// <summary>Asks the user for a file to save to (save) or to open; "" when cancelled.</summary>
        string FileDialog(string systemTag, bool save);
    }

    /// <summary>The frame's communication channel to a device, spoken to in XML documents.</summary>
    public interface IFdtCommunication
    {
        string ProtocolId { get; }
        string ConnectRequest(string systemTag);
        string TransactionRequest(string communicationReference, string request);
        void DisconnectRequest(string communicationReference);
    }

    public interface IDtm
    {
        bool Environment(string systemTag, IFdtContainer container);
        bool InitNew(string deviceType);
        string GetFunctions(string operationState);
        bool InvokeFunctionRequest(string invokeId, string functionCall);
        bool SetCommunication(IFdtCommunication communication);
        bool Connect();
        bool ReleaseCommunication();
    }

    public interface IDtm2
    {
        bool Environment2(string systemTag, IFdtContainer container, string frameInfo);
        bool SetSystemGuiLabel(string systemGuiLabel);
    }

    public interface IDtmInformation
    {
        string GetInformation(string request);
    }

    public interface IDtmInformation2
    {
        string GetDeviceIdentificationInformation(string request, string protocolId);
    }

    public interface IDtmParameter
    {
        string GetParameters(string parameterPath);
        bool SetParameters(string parameterPath, string xmlDocument);
    }

    public interface IDtmDocumentation
    {
        string GetDocumentation(string functionCall);
    }

    public interface IPersistXML
    {
        string Save();
        bool Load(string xml);
    }

    public interface IDtmSingleInstanceDataAccess
    {
        string GetItemList();
        string Read(string itemSelectionList);
        string Write(string itemList);
    }

    public interface IDtmSingleDeviceDataAccess
    {
        bool CancelRequest(string invokeId);
        void ItemListRequest(string invokeId);
        void WriteRequest(string invokeId, string itemList);
    }
}
