// Stand-in for the Janus control family: namespaces the program imports without using
// any of their types.
namespace Janus.Data
{
	internal static class DataInfo
	{
	}
}

namespace Janus.Windows.EditControls
{
	internal static class EditControlsInfo
	{
	}
}

namespace Janus.Windows.GridEX.Export
{
	internal static class ExportInfo
	{
	}
}

namespace Janus.Windows.UI.Tab
{
	internal static class TabInfo
	{
	}
}

namespace Janus.Windows.UI.Dock
{
	internal static class DockInfo
	{
	}
}

namespace Janus.Windows.UI.CommandBars
{
	internal static class CommandBarsInfo
	{
	}
}

namespace Janus.Windows.Common.Layouts
{
	internal static class LayoutsInfo
	{
	}
}
