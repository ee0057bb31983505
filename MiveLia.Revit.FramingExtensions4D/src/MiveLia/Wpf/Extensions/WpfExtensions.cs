using System;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Windows.Input;

namespace MiveLia.Wpf.Extensions.ObservableCollections
{
    /// <summary>
    /// Observable collection of view-model items.
    /// </summary>
    public class ObservableCollectionEx<T> : ObservableCollection<T>
    {
    }
}

namespace MiveLia.Wpf.Extensions.EventsHandlers.WeakAction
{
    /// <summary>
    /// Holds a delegate's target weakly, so that holding the action does not keep its owner alive.
    /// </summary>
    public abstract class WeakDelegate
    {
        private readonly WeakReference _target;
        private readonly MethodInfo _method;
        private readonly Delegate _static;

        protected WeakDelegate(Delegate action)
        {
            if (action.Target == null)
            {
                _static = action;
            }
            else
            {
                _target = new WeakReference(action.Target);
                _method = action.Method;
            }
        }

        /// <summary>
        /// Runs the delegate while its target lives; gives null once the target is gone.
        /// </summary>
        protected object Invoke(params object[] arguments)
        {
            if (_static != null)
            {
                return _static.DynamicInvoke(arguments);
            }
            object target = _target.Target;
            return target == null ? null : _method.Invoke(target, arguments);
        }
    }

    public class WeakAction<T> : WeakDelegate
    {
        public WeakAction(Action<T> action) : base(action)
        {
        }

        public void Execute(T parameter)
        {
            Invoke(parameter);
        }
    }

    public class WeakFunc<T> : WeakDelegate
    {
        public WeakFunc(Func<T> func) : base(func)
        {
        }

        /// <summary>
        /// The function's result, or the type's default once its target is gone.
        /// </summary>
        public T Execute()
        {
            object result = Invoke();
            return result is T value ? value : default;
        }
    }
}

namespace MiveLia.Wpf.Extensions.Base
{
    /// <summary>
    /// Command that runs an action; WPF asks again whether it can run whenever the command manager
    /// suggests it.
    /// </summary>
    public class RelayCommandWithRS : ICommand
    {
        private readonly Action<object> _execute;

        public RelayCommandWithRS(Action<object> execute)
        {
            _execute = execute;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            _execute(parameter);
        }
    }
}
