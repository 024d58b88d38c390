// Stand-in for the vendor's control library (DotNetBar family): namespaces that agenda2's files name in
// 'using' lines but take no type from; they only have to exist. No vendor source recalled.
namespace DevComponents.DotNetBar.SuperGrid { internal static class NamespaceMarker { } }
namespace DevComponents.DotNetBar.Layout { internal static class NamespaceMarker { } }
namespace DevComponents.DotNetBar.Containers { internal static class NamespaceMarker { } }
namespace DevComponents.Schedule { internal static class NamespaceMarker { } }
namespace DevComponents.Schedule.Model { internal static class NamespaceMarker { } }
namespace DevComponents.UI.Localization { internal static class NamespaceMarker { } }
