/*
 * Gives DynamicMethod a generic CreateDelegate that throws ArgumentException for a non-delegate T
 * and otherwise calls the non-generic overload.
 */
using System;
using System.Reflection.Emit;

namespace Alea.IL.Reflection
{
    public static class DynamicMethodExtensions
    {
        public static T CreateDelegate<T>(this DynamicMethod This)
        {
            var type = typeof(T);
            if (!type.IsSubclassOf(typeof(Delegate)))
            {
                throw new ArgumentException(string.Format("Cannot reassemble function for non-delegate type {0}.", type.Name));
            }

            // The cast goes through object because T is unconstrained.
            return (T)(object)This.CreateDelegate(typeof (T));
        }
    }
}
