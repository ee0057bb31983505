/*
 * Holds shared theme resources plus a per-theme lookup, filled with Light and Dark entries when
 * constructed.
 */
using System.Collections.Generic;

namespace MiveLia.Wpf.Styles;

internal class AvailableThemeResources
{
    public IThemeResources CommonResources { get; set; }
    public Dictionary<ThemeType, IThemeResources> ThemesResources { get; set; } = new();

    public AvailableThemeResources()
    {
        CommonResources = new CommonTheme();
        // Add throws on a duplicate key.
        ThemesResources.Add(ThemeType.Light, new LightTheme());
        ThemesResources.Add(ThemeType.Dark, new DarkTheme());
    }
}
