/*
 * A contract for supplying suggestions that match a filter string, and a choice of icon side.
 */
using System.Collections;

namespace MiveLia.Wpf.Controls.CustomControls.TextBoxes
{
    public interface ISuggestionProvider
    {
        IEnumerable GetSuggestions(string filter);
    }

    public enum IconPlacement { Left, Right }
}
