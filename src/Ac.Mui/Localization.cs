using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;

namespace Ac.Mui
{
    /// <summary>
    /// Captions by key, read from the string table "Captions" that an assembly ships (Captions.resx at the root
    /// of its project). A key that the table lacks gives the default passed, or the key itself where none is.
    /// </summary>
    public static class Localization
    {
        private static readonly ConcurrentDictionary<Assembly, ResourceManager?> Tables = new ConcurrentDictionary<Assembly, ResourceManager?>();

        /// <summary>
        /// The caption from the table of the assembly that calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string key) =>
            GetString(Assembly.GetCallingAssembly(), key, key);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string key, string defaultValue) =>
            GetString(Assembly.GetCallingAssembly(), key, defaultValue);

        public static string GetString(Assembly assembly, string code, string defaultValue) =>
            Find(assembly, code) ?? (string.IsNullOrEmpty(defaultValue) ? code : defaultValue);

        /// <summary>
        /// The caption with the arguments put in its {0}, {1}... places.
        /// </summary>
        public static string GetString(Assembly assembly, string name, object[] arguments) =>
            string.Format(GetString(assembly, name, name), arguments);

        /// <summary>
        /// Sets the text of the container and of every control in it whose name the table of the container's
        /// assembly holds as a key; other controls keep their text.
        /// </summary>
        public static void SetControlsText(System.Windows.Forms.Control container)
        {
            SetControlsText(container, container.GetType().Assembly);
        }

        private static void SetControlsText(System.Windows.Forms.Control control, Assembly assembly)
        {
            var caption = string.IsNullOrEmpty(control.Name) ? null : Find(assembly, control.Name);
            if (caption != null)
                control.Text = caption;

            foreach (System.Windows.Forms.Control child in control.Controls)
                SetControlsText(child, assembly);
        }

        private static string? Find(Assembly assembly, string code)
        {
            if (string.IsNullOrEmpty(code))
                return null;

            var table = Tables.GetOrAdd(assembly, a =>
            {
                var baseName = a.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith(".Captions.resources"));
                return baseName == null ? null : new ResourceManager(baseName.Substring(0, baseName.Length - ".resources".Length), a);
            });

            return table?.GetString(code);
        }
    }
}
