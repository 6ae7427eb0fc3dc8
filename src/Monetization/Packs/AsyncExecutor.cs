using System;
using System.Runtime.Remoting.Messaging;
using System.Windows;
using Common.Tools;

namespace Monetization.Packs
{
    public class AsyncExecutor : IExecutor
    {
        /// <summary>
        /// Returns at once. A pool thread then blocks while the WPF dispatcher runs the action on
        /// the UI thread. Application.Current must not be null. The pool thread's call is ended, so
        /// an exception from the action is rethrown there, to the program's unhandled-exception
        /// handler, and not lost.
        /// </summary>
        public void Execute(Action action)
            => new Action(() => Application.Current.Dispatcher.Invoke(action))
            .BeginInvoke(result => ((Action)((AsyncResult)result).AsyncDelegate).EndInvoke(result), null);

        public void Execute(Action<object> action, object parameter)
            => new Action<object>(p => Application.Current.Dispatcher.Invoke(() => action(p)))
            .BeginInvoke(parameter, result => ((Action<object>)((AsyncResult)result).AsyncDelegate).EndInvoke(result), null);
    }
}
