using System.Reflection;

namespace StarFS.Tests
{
    /// <summary>Reaches the forms' private controls and handlers, as the program's own events do.</summary>
    public static class Reflect
    {
        private const BindingFlags Flags = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

        public static T Get<T>(this object target, string name)
        {
            System.Type type = target.GetType();
            while (type.GetField(name, Flags) == null)
                type = type.BaseType;
            return (T)type.GetField(name, Flags).GetValue(target);
        }

        /// <summary>Calls a method of the object, or a static one of the type given as target.</summary>
        public static object Call(this object target, string name, params object[] args) =>
            target is System.Type type ? type.GetMethod(name, Flags).Invoke(null, args) : target.GetType().GetMethod(name, Flags).Invoke(target, args);

        /// <summary>Calls a menu or button handler as its Click event does.</summary>
        public static void Fire(this object target, string handler) =>
            target.Call(handler, null, System.EventArgs.Empty);
    }
}
