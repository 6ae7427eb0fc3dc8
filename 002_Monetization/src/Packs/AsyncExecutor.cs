using System;
using System.Windows;
using Common.Tools;

namespace Monetization.Packs
{
    public class AsyncExecutor : IExecutor
    {
        /// <summary>
        /// Returns at once. A pool thread then blocks while the WPF dispatcher runs the action on
        /// the UI thread. Application.Current must not be null.
        /// </summary>
        public void Execute(Action action)
            => new Action(() => Application.Current.Dispatcher.Invoke(new Action(() => action())))
            .BeginInvoke(null, null);

        public void Execute(Action<object> action, object parameter)
            => new Action<object>(p => Application.Current.Dispatcher.Invoke(new Action(() => action(p))))
            .BeginInvoke(parameter, null, null);
    }
}
