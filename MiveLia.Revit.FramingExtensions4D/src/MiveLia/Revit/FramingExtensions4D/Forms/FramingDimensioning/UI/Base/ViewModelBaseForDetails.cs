using System;
using System.Windows.Input;
using MiveLia.Wpf.Extensions.Base;

namespace MiveLia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base
{
    /// <summary>
    /// View model of a dimensioning dialog: OK and Cancel ask its view to close with that result.
    /// </summary>
    public class ViewModelBaseForDetails
    {
        private ICommand _okCommand;
        private ICommand _cancelCommand;

        /// <summary>
        /// Raised with the dialog's result when the view is to close.
        /// </summary>
        public event Action<bool> Close;

        public ICommand OkCommand => _okCommand ??= new RelayCommandWithRS(param => CloseView(true));

        public ICommand CancelCommand => _cancelCommand ??= new RelayCommandWithRS(param => CloseView(false));

        public void CloseView(bool result)
        {
            Close?.Invoke(result);
        }
    }
}
