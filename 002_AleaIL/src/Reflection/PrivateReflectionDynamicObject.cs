using System;
using System.Dynamic;
using System.Reflection;

namespace Alea.IL.Reflection
{
    /// <summary>
    /// A dynamic view of an object whose fields and properties of any visibility are read by name;
    /// the values read are wrapped again, and a cast gives back the object itself.
    /// </summary>
    internal class PrivateReflectionDynamicObject : DynamicObject
    {
        private const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        private readonly object _realObject;

        private PrivateReflectionDynamicObject(object realObject)
        {
            _realObject = realObject;
        }

        /// <summary>
        /// Null, strings and primitive values are returned as they are; any other object is wrapped.
        /// </summary>
        internal static object WrapObjectIfNeeded(object o)
        {
            if (o == null || o is string || o.GetType().IsPrimitive)
                return o;
            return new PrivateReflectionDynamicObject(o);
        }

        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            // Members of base classes are found by walking up the hierarchy, since private members
            // are not inherited in reflection.
            for (var type = _realObject.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(binder.Name, AnyInstance | BindingFlags.DeclaredOnly);
                if (field != null)
                {
                    result = WrapObjectIfNeeded(field.GetValue(_realObject));
                    return true;
                }
                var property = type.GetProperty(binder.Name, AnyInstance | BindingFlags.DeclaredOnly);
                if (property != null)
                {
                    result = WrapObjectIfNeeded(property.GetValue(_realObject, null));
                    return true;
                }
            }
            result = null;
            return false;
        }

        public override bool TryConvert(ConvertBinder binder, out object result)
        {
            result = _realObject;
            return binder.Type.IsInstanceOfType(_realObject);
        }
    }
}
