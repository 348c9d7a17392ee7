/*
 * Adapts two assignable delegates to ICommand. CanExecute reports false while DoCanExecute is
 * unset, and Execute does nothing while DoExecute is unset.
 */
using System;
using System.Windows.Input;

namespace ClassManagement.Common
{
    public class CommandBase : ICommand
    {
        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return DoCanExecute is null ? false : DoCanExecute(parameter);
        }

        public void Execute(object parameter)
        {
            DoExecute?.Invoke(parameter);
        }

        public Action<object> DoExecute { get; set; }
        public Func<object, bool> DoCanExecute { get; set; }
    }
}
