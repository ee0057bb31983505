/*
 * Forwards string lookups and control-text setting to Localization, passing either this assembly
 * or the caller's assembly with each lookup.
 */
using Ac.Mui;

using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace MiveLia.SmartBrowser.Mui;

public class SmartBrowserMuiHack { }

/// <summary>
/// Ac.Mui, so that we can retrieve culture-specific languages.
/// </summary>
public static class SmartBrowserMui
{
    /// <summary>
    /// NoInlining makes GetExecutingAssembly return this assembly, not a caller it could have been
    /// inlined into.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetString(string mlCode, string defaultValue = "") =>
        Localization.GetString(Assembly.GetExecutingAssembly(), mlCode, defaultValue);

    /// <summary>
    /// NoInlining makes GetCallingAssembly return the assembly that called this method, so lookups
    /// use the caller's strings.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetString(string name, object?[]? arguments) =>
        Localization.GetString(Assembly.GetCallingAssembly(), name, arguments);

    public static void SetControlsText(Control container) =>
        Localization.SetControlsText(container);
}
