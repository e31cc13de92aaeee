using System;
using System.Reflection;

namespace CyriZa.Wpf.Extensions.EventsHandlers.WeakAction
{
    /// <summary>
    /// A function that holds its target weakly; once the target is collected, Execute gives the default value.
    /// </summary>
    public class WeakFunc<T>
    {
        private readonly WeakReference? _target;
        private readonly MethodInfo _method;

        public WeakFunc(Func<T> func)
        {
            _target = func.Target == null ? null : new WeakReference(func.Target);
            _method = func.Method;
        }

        public T Execute()
        {
            var target = _target?.Target;
            if (_target != null && target == null)
                return default;
            return (T)_method.Invoke(target, null);
        }
    }
}
