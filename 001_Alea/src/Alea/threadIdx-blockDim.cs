/*
 * Supplies attributes that steer how the IR builder treats .NET types and members, and two static
 * classes whose integer properties are read through those attributes. HostOnlyAttribute implements
 * nine builder and marshaler interfaces. Each one formats a message naming the type or member
 * involved, passes it to a closure, and returns that closure's result. SRegTripleAttribute sits on
 * threadIdx and blockDim, and during IR building it turns a read of their static properties into a
 * call to a declared device function. Run directly on the host, those same getters instead format
 * a message and return what their own closure yields.
 */
namespace Alea
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Reflection;
    using Microsoft.FSharp.Collections;
    using Microsoft.FSharp.Control;
    using Microsoft.FSharp.Core;
    using static Alea.Builders;
    using static Alea.Constructs;
    using Licensing;

    /// <summary>
    /// All nine hooks below share one pattern and ignore the context and every other argument. Each
    /// formats a StringPool format string with a single reflected or IR object and returns the
    /// result of the hook's own closure.
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public class HostOnlyAttribute : Attribute, ICustomTypeBuilder, ICustomNewObjectBuilder, ICustomToUnmanagedMarshaler, ICustomOfUnmanagedMarshaler, ICustomCallBuilder, ICustomPropertyGetBuilder, ICustomPropertySetBuilder, ICustomFieldGetBuilder, ICustomFieldSetBuilder
    {
        FSharpOption<IRType> ICustomTypeBuilder.Build(IRModuleBuildingContext context, IRTypeBuilderContext typeContext, Type type) { return PrintfModule.PrintFormatToStringThen<FSharpOption<IRType>, FSharpFunc<Type, FSharpOption<IRType>>>(new FunctionClosures2.HostOnlyTypeFailure(), new PrintfFormat<FSharpFunc<Type, FSharpOption<IRType>>, Unit, string, FSharpOption<IRType>, Type>(StringPool.ReadString(5877))).Invoke(type); }
        FSharpOption<IRValue> ICustomNewObjectBuilder.Build(IRModuleBuildingContext context, IRType irType, ConstructorInfo ctor, FSharpList<IRValue> args) { return PrintfModule.PrintFormatToStringThen<FSharpOption<IRValue>, FSharpFunc<ConstructorInfo, FSharpOption<IRValue>>>(new FunctionClosures2.HostOnlyNewObjectFailure(), new PrintfFormat<FSharpFunc<ConstructorInfo, FSharpOption<IRValue>>, Unit, string, FSharpOption<IRValue>, ConstructorInfo>(StringPool.ReadString(5932))).Invoke(ctor); }
        /// <summary>
        /// Both marshalers put the IR type into the message, not the managed value, the .NET type
        /// or the buffer pointer.
        /// </summary>
        FSharpOption<Unit> ICustomToUnmanagedMarshaler.Marshal(ToUnmanagedMarshalContext context, IRType irType, Object value, IntPtr buffer) { return PrintfModule.PrintFormatToStringThen<FSharpOption<Unit>, FSharpFunc<IRType, FSharpOption<Unit>>>(new FunctionClosures2.HostOnlyToUnmanagedFailure(), new PrintfFormat<FSharpFunc<IRType, FSharpOption<Unit>>, Unit, string, FSharpOption<Unit>, IRType>(StringPool.ReadString(6001))).Invoke(irType); }
        FSharpOption<OfUnmanagedMarshalResult> ICustomOfUnmanagedMarshaler.Marshal(OfUnmanagedMarshalContext context, IRType irType, Type type, IntPtr buffer) { return PrintfModule.PrintFormatToStringThen<FSharpOption<OfUnmanagedMarshalResult>, FSharpFunc<IRType, FSharpOption<OfUnmanagedMarshalResult>>>(new FunctionClosures2.HostOnlyOfUnmanagedFailure(), new PrintfFormat<FSharpFunc<IRType, FSharpOption<OfUnmanagedMarshalResult>>, Unit, string, FSharpOption<OfUnmanagedMarshalResult>, IRType>(StringPool.ReadString(6092))).Invoke(irType); }
        /// <summary>
        /// The method, property or field passed in is the only argument that reaches the message;
        /// the instance, args and value are unused.
        /// </summary>
        FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<IRValue> instance, MethodInfo method, FSharpList<IRValue> args) { return PrintfModule.PrintFormatToStringThen<FSharpOption<IRValue>, FSharpFunc<MethodInfo, FSharpOption<IRValue>>>(new FunctionClosures2.HostOnlyCallFailure(), new PrintfFormat<FSharpFunc<MethodInfo, FSharpOption<IRValue>>, Unit, string, FSharpOption<IRValue>, MethodInfo>(StringPool.ReadString(6183))).Invoke(method); }
        FSharpOption<IRValue> ICustomPropertyGetBuilder.Build(IRModuleBuildingContext context, FSharpOption<IRValue> instance, PropertyInfo property, FSharpList<IRValue> args) { return PrintfModule.PrintFormatToStringThen<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpOption<IRValue>>>(new FunctionClosures2.HostOnlyPropertyGetFailure(), new PrintfFormat<FSharpFunc<PropertyInfo, FSharpOption<IRValue>>, Unit, string, FSharpOption<IRValue>, PropertyInfo>(StringPool.ReadString(6252))).Invoke(property); }
        FSharpOption<IRValue> ICustomPropertySetBuilder.Build(IRModuleBuildingContext context, FSharpOption<IRValue> instance, PropertyInfo property, FSharpList<IRValue> args, IRValue value) { return PrintfModule.PrintFormatToStringThen<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpOption<IRValue>>>(new FunctionClosures2.HostOnlyPropertySetFailure(), new PrintfFormat<FSharpFunc<PropertyInfo, FSharpOption<IRValue>>, Unit, string, FSharpOption<IRValue>, PropertyInfo>(StringPool.ReadString(6323))).Invoke(property); }
        FSharpOption<IRValue> ICustomFieldGetBuilder.Build(IRModuleBuildingContext context, FSharpOption<IRValue> instance, FieldInfo field) { return PrintfModule.PrintFormatToStringThen<FSharpOption<IRValue>, FSharpFunc<FieldInfo, FSharpOption<IRValue>>>(new FunctionClosures2.HostOnlyFieldGetFailure(), new PrintfFormat<FSharpFunc<FieldInfo, FSharpOption<IRValue>>, Unit, string, FSharpOption<IRValue>, FieldInfo>(StringPool.ReadString(6394))).Invoke(field); }
        FSharpOption<IRValue> ICustomFieldSetBuilder.Build(IRModuleBuildingContext context, FSharpOption<IRValue> instance, FieldInfo field, IRValue value) { return PrintfModule.PrintFormatToStringThen<FSharpOption<IRValue>, FSharpFunc<FieldInfo, FSharpOption<IRValue>>>(new FunctionClosures2.HostOnlyFieldSetFailure(), new PrintfFormat<FSharpFunc<FieldInfo, FSharpOption<IRValue>>, Unit, string, FSharpOption<IRValue>, FieldInfo>(StringPool.ReadString(6459))).Invoke(field); }
    }

    [Serializable]
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    internal partial class SRegTripleAttribute : Attribute, ICustomPropertyGetBuilder
    {
        /// <summary>
        /// Prefix for the device function name. The constructor sets it once and Build reads it.
        /// </summary>
        internal string category;

        /// <summary>
        /// The category given in the attribute usage, such as "tid" or "ntid" in this file, becomes
        /// the first part of every function name this attribute declares.
        /// </summary>
        public SRegTripleAttribute(string category)
        {
            this.category = category;
        }

        /// <summary>
        /// Produces a call only for a static, non-indexed property read. Otherwise it returns null,
        /// which F# reads as None, so the property is left unhandled by this builder.
        /// </summary>
        FSharpOption<IRValue> ICustomPropertyGetBuilder.Build(IRModuleBuildingContext context, FSharpOption<IRValue> instance, PropertyInfo property, FSharpList<IRValue> args)
        {
            // A null instance means the property is static. A null TailOrNull means args is the
            // empty F# list, so there are no index arguments.
            if (instance == null && args.TailOrNull == null)
            {
                // The format takes two strings, and the closure curries it so both can be supplied
                // in one InvokeFast call below.
                var format = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, FSharpFunc<string, string>>>(new FunctionClosures2.SRegFunctionNameFormatIdentity(), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>(StringPool.ReadString(6524)));
                // For threadIdx.x the arguments are "tid" and "x". For blockDim.z they are "ntid"
                // and "z". Each property therefore gets its own function name.
                var s = FSharpFunc<string, string>.InvokeFast<string>(new FunctionClosures2.StringFunctionCurry(format), category, property.Name);
                // The register read is modelled as a unit -> int lambda. Its IR type is then
                // turned into a device function type, so the declared function takes no parameters
                // and returns int.
                var c = Builders.IRTypeBuilder.Instance.Build(context, typeof(FSharpFunc<Unit, int>));
                var t = Builders.IRTypeBuilder.Instance.BuildDeviceFunctionTypeFromLambdaType(context, c);
                // Only a declaration by name and type is made here. The body is not built by this
                // method.
                var f = Builders.IRFunctionBuilder.Instance.Declare(context, s, t);
                // The call gets an empty argument list, matching the unit parameter, and its int
                // result stands in for the property value in the generated IR.
                return FSharpOption<IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildCall(context, f, FSharpList<IRValue>.Empty));
            }
            return null;
        }
    }

    /// <summary>
    /// Holds x, y and z getters. The class-level SRegTriple("tid") is what routes their reads into
    /// the Build method above during IR building.
    /// </summary>
    [Serializable]
    [AbstractClass]
    [SRegTriple("tid")]
    [Sealed]
    public static class threadIdx
    {
        public static int x
        {
            // NoInlining stops the JIT from inlining this getter into its callers. On the host the
            // getter formats a shared format string with a per-axis name string and returns the
            // closure's int.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return PrintfModule.PrintFormatToStringThen<int, FSharpFunc<string, int>>(new FunctionClosures2.ThreadIdxXHostFailure(), new PrintfFormat<FSharpFunc<string, int>, Unit, string, int, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(6620)); }
        }
        
        public static int y
        {
            // Same as x, with the same format string and a different name string and closure.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return PrintfModule.PrintFormatToStringThen<int, FSharpFunc<string, int>>(new FunctionClosures2.ThreadIdxYHostFailure(), new PrintfFormat<FSharpFunc<string, int>, Unit, string, int, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(6643)); }
        }

        public static int z
        {
            // Same as x, with the same format string and a different name string and closure.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return PrintfModule.PrintFormatToStringThen<int, FSharpFunc<string, int>>(new FunctionClosures2.ThreadIdxZHostFailure(), new PrintfFormat<FSharpFunc<string, int>, Unit, string, int, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(6666)); }
        }

    }

    /// <summary>
    /// Same shape as threadIdx, but its category is "ntid", so the declared function names differ
    /// from threadIdx's.
    /// </summary>
    [AbstractClass]
    [Serializable]
    [Sealed]
    [SRegTriple("ntid")]
    public static class blockDim
    {
        public static int x
        {
            // NoInlining and the host-side behaviour match threadIdx.x. The format string is also
            // the same, but the name string and closure are specific to this getter.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return PrintfModule.PrintFormatToStringThen<int, FSharpFunc<string, int>>(new FunctionClosures2.BlockDimXHostFailure(), new PrintfFormat<FSharpFunc<string, int>, Unit, string, int, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(6689)); }
        }

        public static int y
        {
            // Same as x, with its own name string and closure.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return PrintfModule.PrintFormatToStringThen<int, FSharpFunc<string, int>>(new FunctionClosures2.BlockDimYHostFailure(), new PrintfFormat<FSharpFunc<string, int>, Unit, string, int, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(6710)); }
        }

        public static int z
        {
            // Same as x, with its own name string and closure.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return PrintfModule.PrintFormatToStringThen<int, FSharpFunc<string, int>>(new FunctionClosures2.BlockDimZHostFailure(), new PrintfFormat<FSharpFunc<string, int>, Unit, string, int, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(6731)); }
        }

    }

}
