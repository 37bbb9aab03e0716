// Stand-in for packages the app imports with a using directive and uses nothing from (Plugin.Fingerprint, and
// GARDAREN.NetStandard.Utils, the maker's own): a namespace exists only through a type.
namespace Plugin.Fingerprint { internal static class NamespaceMarker { } }
namespace GARDAREN.NetStandard.Utils { internal static class NamespaceMarker { } }
