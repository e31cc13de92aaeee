using System;

namespace CyriZa.Wpf.Extensions.EventsHandlers.WeakAction
{
    /// <summary>
    /// A function that holds its target weakly; once the target is collected, Execute gives the default value.
    /// </summary>
    public class WeakFunc<T> : WeakDelegate
    {
        public WeakFunc(Func<T> func) : base(func) { }

        public T Execute() => TryInvoke(null, out var result) ? (T)result! : default!;
    }
}
