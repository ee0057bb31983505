namespace MiveLia.Wpf.Styles;

/// <summary>
/// The colour themes that the styles offer.
/// </summary>
public enum ThemeType
{
    Light,
    Dark
}

/// <summary>
/// A set of theme resources.
/// </summary>
public interface IThemeResources
{
}

/// <summary>
/// Resources shared by every theme.
/// </summary>
public class CommonTheme : IThemeResources
{
}

public class LightTheme : IThemeResources
{
}

public class DarkTheme : IThemeResources
{
}
