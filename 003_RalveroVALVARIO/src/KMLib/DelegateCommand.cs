/*
 * Adapts a pair of delegates to WPF's ICommand. Execution defaults to doing nothing and
 * availability defaults to always enabled.
 */
using System;
using System.Windows.Input;
namespace Ralvero.VALVARIO.KMLib
{
    /// <summary>
    /// Command機能（ボタン操作のenable制御）を提供するクラス
    /// </summary>
    public class DelegateCommand : ICommand
    {
        /// <summary>
        /// Handlers are attached to CommandManager.RequerySuggested, so WPF re-queries CanExecute
        /// on its own, and this class never raises the event itself.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }
        /// <summary>
        /// Command機能（ボタン操作のenable制御）を提供するクラス
        /// </summary>
        public DelegateCommand() : this(() => { }, () => true) { }
        /// <summary>
        /// Command機能（ボタン操作のenable制御）を提供するクラス
        /// </summary>
        public DelegateCommand(Action execute) : this(execute, () => true) { }
        /// <summary>
        /// Command機能（ボタン操作のenable制御）を提供するクラス
        /// </summary>
        public DelegateCommand(Action execute, Func<bool> canExecute)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        private readonly Action _execute;
        private readonly Func<bool> _canExecute;
        /// <summary>
        /// Both CanExecute and Execute ignore the command parameter.
        /// </summary>
        public bool CanExecute(object parameter) => _canExecute();

        public void Execute(object parameter) => this._execute();
    }
}
