namespace MiveLia.Wpf.Preload
{
	public static class Preloader
	{
		/// <summary>
		/// Constructing one object per library makes the runtime load each assembly now, so screens
		/// opened later skip the assembly load delay.
		/// </summary>
		public static void Load()
		{
			// The created objects are discarded; only the assembly loads they trigger matter.
			new Extensions.WpfStylesPreload();
			new Styles.WpfStylesPreload();
			new Controls.Preload();
			new Common.Preload();
			new Ac.WpfControls.IntegerUpDown();
			new TreeListViewControl.TreeListViewCustom.TextChangedBehavior();
			new HelpWindow.ToolTipModlessWindow.HelpItem();
			new Microsoft.Xaml.Behaviors.Media.PlaySoundAction();

			// Initialisation du module de télémétrie afin de garantir que les DLLs sous-jacentes sont chargés
			DataAnalytics.TelemetryEvent.Create("dummy", "dummy", 1);
		}
	} // class
}
