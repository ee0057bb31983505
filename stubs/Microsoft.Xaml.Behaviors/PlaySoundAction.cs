// Plain stand-in for the XAML behaviors library (not served here): the preloader only constructs
// PlaySoundAction to load the library, so it is an empty class.
namespace Microsoft.Xaml.Behaviors.Media
{
    public class PlaySoundAction
    {
    }
}
