// Stand-in for the vendor's control library (DotNetBar family); own code written from the callers, no vendor source recalled.
namespace DevComponents.DotNetBar { internal class _Ns { } }
namespace DevComponents.DotNetBar.Controls { internal class _Ns { } }
namespace DevComponents.DotNetBar.Rendering { internal class _Ns { } }
namespace DevComponents.DotNetBar.SuperGrid { internal class _Ns { } }
namespace DevComponents.DotNetBar.Metro { internal class _Ns { } }
namespace DevComponents.DotNetBar.Layout { internal class _Ns { } }
namespace DevComponents.DotNetBar.Containers { internal class _Ns { } }
namespace DevComponents.AdvTree { internal class _Ns { } }
namespace DevComponents.Editors { internal class _Ns { } }
namespace DevComponents.Schedule { internal class _Ns { } }
namespace DevComponents.Schedule.Model { internal class _Ns { } }
namespace DevComponents.UI.Localization { internal class _Ns { } }
