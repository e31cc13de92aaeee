using System;
using System.Reflection;

namespace CyriZa.Wpf.Extensions.EventsHandlers.WeakAction
{
    /// <summary>
    /// An action that holds its target weakly, so keeping the action does not keep the target alive. Once the
    /// target is collected, Execute does nothing.
    /// </summary>
    public class WeakAction<T>
    {
        private readonly WeakReference? _target;
        private readonly MethodInfo _method;

        public WeakAction(Action<T> action)
        {
            _target = action.Target == null ? null : new WeakReference(action.Target);
            _method = action.Method;
        }

        public bool IsAlive => _target == null || _target.IsAlive;

        public void Execute(T parameter)
        {
            var target = _target?.Target;
            if (_target == null || target != null)
                _method.Invoke(target, new object[] { parameter });
        }
    }
}
