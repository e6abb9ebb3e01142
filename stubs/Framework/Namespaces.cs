// Stand-in for parts of the vendor framework that src/ imports but takes nothing from: the namespaces
// exist so that its using directives resolve.
namespace CWBaseSDKControl { internal static class NamespaceMarker { } }
namespace CWEventsToLibLib { internal static class NamespaceMarker { } }
namespace SELBERO.DTM.Cmds { internal static class NamespaceMarker { } }
namespace SELBERO.IOLINK.SDK.BusinessObject { internal static class NamespaceMarker { } }
namespace SELBERO.IOLINK.SDK.Data { internal static class NamespaceMarker { } }
namespace SELBERO.PROTOCOL.IOLINK.Data { internal static class NamespaceMarker { } }
namespace SELBERO.PF.UCProgIr.Dtm { internal static class NamespaceMarker { } }
namespace SELBERO.UTIL { internal static class NamespaceMarker { } }

namespace SELBERO.DTM.SDKManager
{
    /// <summary>The framework's SDK manager component; the DTM only registers it.</summary>
    public class FSSDKManager { }
}
