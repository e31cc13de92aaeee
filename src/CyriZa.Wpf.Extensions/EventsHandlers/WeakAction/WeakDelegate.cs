using System;
using System.Reflection;

namespace CyriZa.Wpf.Extensions.EventsHandlers.WeakAction
{
    /// <summary>
    /// A delegate that holds its target weakly, so keeping the delegate does not keep the target alive.
    /// </summary>
    public abstract class WeakDelegate
    {
        private readonly WeakReference? _target;
        private readonly MethodInfo _method;

        protected WeakDelegate(Delegate method)
        {
            _target = method.Target == null ? null : new WeakReference(method.Target);
            _method = method.Method;
        }

        /// <summary>
        /// Calls the method unless its target has been collected; then result is null and false is returned.
        /// </summary>
        protected bool TryInvoke(object[]? arguments, out object? result)
        {
            var target = _target?.Target;
            result = _target != null && target == null ? null : _method.Invoke(target, arguments);
            return _target == null || target != null;
        }
    }
}
