/*
 * Adds an extension that returns, as dynamic, PrivateReflectionDynamicObject.WrapObjectIfNeeded
 * applied to any object.
 */
using System.Reflection.Emit;

namespace Alea.IL.Reflection
{
    public static class PrivateReflectionDynamicObjectExtensions
    {
        public static dynamic __ExposeAll(this object This)
        {
            return PrivateReflectionDynamicObject.WrapObjectIfNeeded(This);
        }
    }
}
