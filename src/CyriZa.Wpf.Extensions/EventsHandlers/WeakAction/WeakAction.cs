using System;

namespace CyriZa.Wpf.Extensions.EventsHandlers.WeakAction
{
    /// <summary>
    /// An action that holds its target weakly; once the target is collected, Execute does nothing.
    /// </summary>
    public class WeakAction<T> : WeakDelegate
    {
        public WeakAction(Action<T> action) : base(action) { }

        public void Execute(T parameter) => TryInvoke(new object[] { parameter }, out _);
    }
}
