/*
 * Holds a License wrapper over license data and two helpers that fill a type's static delegate
 * fields at run time from metadata tokens. Each binder resolves its tokens against the first
 * module of the executing assembly and builds a delegate for the resolved method or constructor.
 * It tries to store that delegate in every static field of the target type and skips fields whose
 * delegate type does not fit. Instance methods and constructors are reached through a
 * DynamicMethod whose IL pushes each argument, then calls or constructs.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;
using License = System.ComponentModel.License;
using System.Runtime.InteropServices;

namespace Licensing
{
    [ComVisible(false)]
    internal class LicenseWrapper : License
    {
        private AssemblyNameSerializer licenseData;
        public LicenseWrapper(AssemblyNameSerializer licenseData)
        {
            this.licenseData = licenseData;
        }

        /// <summary>
        /// Reads the token live from the wrapped data, so a later change to ActivationToken shows
        /// through an existing wrapper.
        /// </summary>
        public override string LicenseKey { get { return licenseData.ActivationToken; } }

        /// <summary>
        /// Disposing the license disposes the wrapped data through Dispose3.
        /// </summary>
        public override void Dispose()
        {
            licenseData.Dispose3();
        }

        public AssemblyNameSerializer Data { get { return licenseData;}}
    }
}
namespace Licensing
{
    /// <summary>
    /// Binds the given method to the static fields of its declaring type, so that they can be used as delegates.
    /// Presently ignores type matching and is indiscriminate; fields that cannot take the delegate are skipped.
    /// </summary>
    internal class MethodDelegateBinder
    {
        /// <summary>
        /// The tokens passed in are resolved only against this module, the first module of the
        /// executing assembly.
        /// </summary>
        private static readonly System.ModuleHandle moduleHandle;
        static MethodDelegateBinder()
        {
            if (typeof(System.MulticastDelegate) != null)
            {
                moduleHandle = Assembly.GetExecutingAssembly().GetModules()[0].ModuleHandle;
            }
        }

        public MethodDelegateBinder()
        {
        }

        /// <summary>
        /// typeToken names the type whose static fields are filled, methodToken the method to bind,
        /// and declaringTypeToken a type context for resolving that method.
        /// </summary>
        public static void BindMethodDelegates(int typeToken, int methodToken, int declaringTypeToken)
        {
            Type dc = default(Type);// declaring class
            MethodInfo method;
            // A token that fails to resolve throws to the caller, while failures for single fields
            // below are swallowed.
            try
            {
                dc = Type.GetTypeFromHandle(moduleHandle.ResolveTypeHandle(typeToken));
                if (declaringTypeToken == 0x00FFFFFF)
                {
                    // 0x00FFFFFF signals that no declaring type handle is given
                    method = (MethodInfo)MethodBase.GetMethodFromHandle(moduleHandle.ResolveMethodHandle(methodToken));
                }
                else
                {
                    method = (MethodInfo)MethodBase.GetMethodFromHandle(moduleHandle.ResolveMethodHandle(methodToken), moduleHandle.ResolveTypeHandle(declaringTypeToken));
                }
            }
            catch (Exception)
            {
                throw;
            }

            FieldInfo[] f = dc.GetFields( BindingFlags.Static| BindingFlags.NonPublic| BindingFlags.Public);
            for (int fieldIndex = 0; fieldIndex < f.Length; ++fieldIndex)
            {
                FieldInfo field = f[fieldIndex];
                try
                {
                    Delegate boundDelegate;
                    if (method.IsStatic)
                    {
                        // A static method binds directly. CreateDelegate throws for a field whose
                        // delegate signature does not match, and the catch moves on to the next
                        // field.
                        boundDelegate = Delegate.CreateDelegate(field.FieldType, method);
                    }
                    else
                    {
                        var parameters = method.GetParameters();
                        // The instance becomes an extra leading argument: a by-ref to the
                        // declaring type for value types, so the call works on the caller's value,
                        // or object for reference types. For example, an instance method (int,
                        // string) on a class gives (object, int, string) and argumentCount 3.
                        int argumentCount = parameters.Length + 1;
                        Type[] argumentTypes = new Type[argumentCount];
                        if (method.DeclaringType.IsValueType)
                        {
                            argumentTypes[0] = method.DeclaringType.MakeByRefType();
                        }
                        else
                        {
                            argumentTypes[0] = typeof(object);
                        }
                        for (int i = 1; i < argumentCount; i++)
                        {
                            argumentTypes[i] = parameters[i-1].ParameterType;
                        }
                        // With dc as owner and skipVisibility set to true, the emitted IL can call
                        // non-public members.
                        DynamicMethod dynamicMethod = new DynamicMethod(string.Empty, method.ReturnType, argumentTypes, dc, true);
                        ILGenerator il = dynamicMethod.GetILGenerator();
                        // Arguments 0 to 3 use the short ldarg forms and any further ones use
                        // ldarg.s with their index, so all argumentCount values reach the stack in
                        // order.
                        il.Emit(OpCodes.Ldarg_0);
                        if (argumentCount > 1)
                        {
                            il.Emit(OpCodes.Ldarg_1);
                        }
                        if (argumentCount > 2)
                        {
                            il.Emit(OpCodes.Ldarg_2);
                        }
                        if (argumentCount > 3)
                        {
                            il.Emit(OpCodes.Ldarg_3);
                        }
                        if (argumentCount > 4)
                        {
                            for (int i = 4; i < argumentCount; i++)
                            {
                                il.Emit(OpCodes.Ldarg_S, (byte)i);
                            }
                        }
                        // Emits callvirt when the field is protected internal, and a plain call
                        // otherwise.
                        il.Emit(field.IsFamilyOrAssembly ? OpCodes.Callvirt : OpCodes.Call, method);
                        il.Emit(OpCodes.Ret);
                        boundDelegate = dynamicMethod.CreateDelegate(field.FieldType);
                    }
                    // A null target is passed because the fields are static.
                    field.SetValue(null, boundDelegate);
                } catch ( Exception ) { } // assignment failue possible due to covariation, but can just continue
            }
        }
    }
}
namespace Licensing
{
    /// <summary>
    /// Works like MethodDelegateBinder but for constructors: each static delegate field of the
    /// target type gets a delegate that creates an object of the constructor's declaring type.
    /// </summary>
    internal class ConstructorDelegateBinder
    {
        private static readonly System.ModuleHandle moduleHandle;
        static ConstructorDelegateBinder()
        {
            if (typeof(System.MulticastDelegate) != null)
            {
                moduleHandle = Assembly.GetExecutingAssembly().GetModules()[0].ModuleHandle;
            }
        }

        public ConstructorDelegateBinder()
        {
        }

        public static void BindConstructorDelegates(int typeToken, int constructorToken, int declaringTypeToken)
        {
            Type dc = default(Type);// declaring class
            ConstructorInfo constructor;
            try
            {
                dc = Type.GetTypeFromHandle(moduleHandle.ResolveTypeHandle(typeToken));
                if (declaringTypeToken == 0x00FFFFFF)
                {
                    // 0x00FFFFFF signals that no declaring type handle is given
                    constructor = (ConstructorInfo)MethodBase.GetMethodFromHandle(moduleHandle.ResolveMethodHandle(constructorToken));
                }
                else
                {
                    constructor = (ConstructorInfo)MethodBase.GetMethodFromHandle(moduleHandle.ResolveMethodHandle(constructorToken), moduleHandle.ResolveTypeHandle(declaringTypeToken));
                }
            }
            catch (Exception)
            {
                throw;
            }

            FieldInfo[] f = dc.GetFields( BindingFlags.Static| BindingFlags.NonPublic| BindingFlags.Public);
            for (int fieldIndex = 0; fieldIndex < f.Length; ++fieldIndex)
            {
                FieldInfo field = f[fieldIndex];
                try
                {
                    var parameters = constructor.GetParameters();
                    // No instance argument is needed here, so the dynamic method's parameters
                    // match the constructor's exactly, and a parameterless constructor loads
                    // nothing before newobj.
                    int argumentCount = parameters.Length;
                    Type[] argumentTypes = new Type[argumentCount];
                    for (int i = 0; i < argumentCount; i++)
                    {
                        argumentTypes[i] = parameters[i].ParameterType;
                    }
                    // The dynamic method returns the constructor's declaring type. A field's
                    // delegate return type must be compatible with that type, or CreateDelegate
                    // throws and the field is skipped.
                    DynamicMethod dynamicMethod = new DynamicMethod(string.Empty, constructor.DeclaringType, argumentTypes, dc, true);
                    ILGenerator il = dynamicMethod.GetILGenerator();
                    if (argumentCount > 0)
                    {
                        il.Emit(OpCodes.Ldarg_0);
                    }
                    if (argumentCount > 1)
                    {
                        il.Emit(OpCodes.Ldarg_1);
                    }
                    if (argumentCount > 2)
                    {
                        il.Emit(OpCodes.Ldarg_2);
                    }
                    if (argumentCount > 3)
                    {
                        il.Emit(OpCodes.Ldarg_3);
                    }
                    if (argumentCount > 4)
                    {
                        for (int i = 4; i < argumentCount; i++)
                        {
                            il.Emit(OpCodes.Ldarg_S, (byte)i);
                        }
                    }
                    // newobj allocates the object, runs the constructor with the loaded arguments
                    // and leaves the new object on the stack for ret.
                    il.Emit(OpCodes.Newobj, constructor);
                    il.Emit(OpCodes.Ret);
                    Delegate boundDelegate = dynamicMethod.CreateDelegate(field.FieldType);
                    field.SetValue(null, boundDelegate);
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
