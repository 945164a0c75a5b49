/*
 * ICommand implementations that run a delegate on the calling thread. Before each call they write
 * a trace log line naming the target method. The generic form casts the command parameter to T,
 * and the non-generic form ignores it.
 */
using System;
using System.Windows.Input;

namespace ProjectSally.ViewModel
{
    public class SyncCommand<T> : ICommand
    {
        public event EventHandler CanExecuteChanged;

        readonly Action<T> _execute = null;
        readonly Func<T, bool> _canExecute = null;

        public SyncCommand(Action<T> execute)
            : this(execute, null)
        {
        }
        public SyncCommand(Action<T> execute, Func<T, bool> canExecute)
        {
            // A null execute delegate throws here, so _execute is always set afterwards.
            _execute = execute ?? throw new ArgumentNullException("param: execute");
            _canExecute = canExecute;
        }

        /// <summary>
        /// A null parameter counts as executable without consulting the predicate. Otherwise the
        /// predicate decides, and with no predicate the result is true.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            if (parameter == null) return true;
            return _canExecute?.Invoke((T)parameter) ?? true;
        }

        public void Execute(object parameter)
        {
            if (parameter != null)
            {
                // Logs the delegate's declaring type and method name, plus the parameter when one
                // is given.
                Melvovex.Logger.Trace($"command: {_execute.Method.ReflectedType.Name}::{_execute.Method.Name}({parameter})");
            }
            else
            {
                Melvovex.Logger.Trace($"command: {_execute.Method.ReflectedType.Name}::{_execute.Method.Name}()");
            }
            _execute((T)parameter);
        }

        /// <summary>
        /// Raise this after the predicate's inputs change so that bound controls ask CanExecute
        /// again.
        /// </summary>
        public void RaiseCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// 同期コマンド(引数無し)
    /// </summary>
    public class SyncCommand : ICommand
    {
        private readonly Action _execute;
        private readonly Func<bool> _canExecute;

        public event EventHandler CanExecuteChanged;

        public SyncCommand(Action execute) : this(execute, null)
        {
        }

        public SyncCommand(Action execute, Func<bool> canExecute)
        {
            _execute = execute ?? throw new ArgumentNullException("param: execute");
            _canExecute = canExecute;
        }

        public bool CanExecute(object parameter)
        {
            // The parameter is ignored. With no predicate, the command is always executable.
            return _canExecute?.Invoke() ?? true;
        }

        public void Execute(object parameter)
        {
            Melvovex.Logger.Trace("command: " + _execute.Method.ReflectedType.Name + "::" + _execute.Method.Name + "()");

            _execute();
        }

        public void RaiseCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
