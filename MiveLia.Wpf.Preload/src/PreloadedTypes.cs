// One type of each library that Preloader.Load constructs to load it ahead of the first window.

namespace MiveLia.Wpf.Extensions
{
	public class WpfStylesPreload
	{
	}
}

namespace MiveLia.Wpf.Common
{
	public class Preload
	{
	}
}

namespace Ac.WpfControls
{
	public class IntegerUpDown
	{
	}
}

namespace TreeListViewControl.TreeListViewCustom
{
	public class TextChangedBehavior
	{
	}
}

namespace HelpWindow.ToolTipModlessWindow
{
	public class HelpItem
	{
	}
}
