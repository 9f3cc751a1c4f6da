/*
 * Gives one lazily created instance of T per closed generic type. Instance reads a field of a
 * nested holder whose static constructor runs once, on first access, under the runtime's
 * type-initialization lock. A failure there surfaces as TypeInitializationException on every
 * access.
 */
using System;
using System.Reflection;
using System.Text;

namespace Conference.Models
{
    public abstract class Singleton<T> where T : class
    {
        protected Singleton()
        {
        }
        public static T Instance
        {
            get
            {
                return InstanceHolder.Instance;
            }
        }
        private sealed class InstanceHolder
        {
            internal static readonly T Instance;
            static InstanceHolder()
            {
                Type type = typeof (T);
                ConstructorInfo[] constructors = type.GetConstructors();
                if (!((constructors.Length > ConstantTable.GetInt32(169) ? 1 : 0) == ConstantTable.GetInt32(173)))
                {
                    throw new InvalidOperationException(string.Format(StringTable.GetString(393), type.Name));
                }
                // The bool argument is Activator's nonPublic flag. When it is true, a non-public
                // parameterless constructor may be used.
                Instance = (T)Activator.CreateInstance(type, ConstantTable.GetInt32(177) != 0);
            }
        }
    }
}
