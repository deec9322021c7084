using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace DelegateBinding
{
    internal class DelegateBinder
    {
        internal static System.Reflection.Module TargetModule;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BindDelegateFields(int typemdt)
        {
            // typemdt is offset by a fixed base to form a type token; it must resolve to a
            // delegate type.
            var delegateType = TargetModule.ResolveType(33554432 + typemdt);
            FieldInfo field;
            MethodInfo method;
            // Only public fields are bound; each must be static, since SetValue gets a null
            // target.
            var fields = delegateType.GetFields();
            for (var i = 0; i < fields.Length; i++)
            {
                field = fields[i];
                // The method token comes from the field's own token, so each field's target is
                // fixed by its metadata position.
                method = (MethodInfo)TargetModule.ResolveMethod(field.MetadataToken + 100663296);
                field.SetValue(null, (System.MulticastDelegate)System.Delegate.CreateDelegate(delegateType, method));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DelegateBinder()
        {
            RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static DelegateBinder()
        {
            RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            // Set here so BindDelegateFields always sees the module.
            TargetModule = typeof(DelegateBinder).Assembly.ManifestModule;
        }
    }
}
