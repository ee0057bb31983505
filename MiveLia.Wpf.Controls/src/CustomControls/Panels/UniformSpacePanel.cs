/*
 * Enumerations for a scroll direction and four spacing modes used by panels.
 */
namespace MiveLia.Wpf.Controls.CustomControls.Panels
{
    public enum ScrollDirection { Vertical, Horizontal }
    public enum SpacingMode { None, Uniform, BetweenItemsOnly, StartAndEndOnly }
}
