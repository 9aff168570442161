// Stand-in for ReactiveUI 4's ReactiveUI.Xaml.ReactiveCommand, written on System.Reactive; it replaces the
// ReactiveUI package, whose served versions dropped this API.
using System;
using System.Reactive.Subjects;
using System.Windows.Input;

namespace ReactiveUI.Xaml
{
    /// <summary>
    /// An ICommand whose CanExecute follows the given observable and which is itself an observable of
    /// the parameters it is executed with.
    /// </summary>
    public class ReactiveCommand : ICommand, IObservable<object>
    {
        readonly Subject<object> _executed = new Subject<object>();
        bool _canExecute = true;

        public event EventHandler CanExecuteChanged;

        public ReactiveCommand(IObservable<bool> canExecute = null)
        {
            canExecute?.Subscribe(x =>
            {
                if (x != _canExecute)
                {
                    _canExecute = x;
                    CanExecuteChanged?.Invoke(this, EventArgs.Empty);
                }
            });
        }

        public bool CanExecute(object parameter)
        {
            return _canExecute;
        }

        public void Execute(object parameter)
        {
            _executed.OnNext(parameter);
        }

        public IDisposable Subscribe(IObserver<object> observer)
        {
            return _executed.Subscribe(observer);
        }
    }
}
