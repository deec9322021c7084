/*
 * Turns calls to tagged device methods into IR while a module is built. TryBuildAtomicOperation
 * reads an atomic call's argument list by position and picks BuildAtomicRMW,
 * BuildAtomicFunctionCall or BuildAtomicInlineAsm from the value's IR type. Attribute classes
 * implementing ICustomCallBuilder either emit a nop or declare a device function by name and emit
 * a call to it. The two declaring builders first compare a required architecture with
 * context.CompileOptions.MinimalArch.number and throw when it is higher. Small FSharpFunc
 * subclasses supply the throwing continuation, the curried argument adapters and the value-to-type
 * mapping for ListModule.Map.
 */
namespace Alea
{
  using Microsoft.FSharp.Core;
  using Microsoft.FSharp.Collections;
  using System;
  using System.Reflection;
  using System.Runtime.CompilerServices;

  
  using Alea;

  using static Alea.Constructs;
  using static Alea.Builders;

  public static partial class Intrinsic
  {
    /// <summary>
    /// Returns None (null) when the call shape doesn't fit, and Some with the built value
    /// otherwise; unsupported element types go to FailUnsupportedOperation instead. The argument
    /// count is read from F# list nodes: for [address; value], TailOrNull gives [value], a second
    /// TailOrNull gives the empty list, and a third gives null, so three null-free steps mean at
    /// least three arguments.
    /// </summary>
    internal static FSharpOption<IRValue> TryBuildAtomicOperation(AtomicOperationAttribute op, FSharpList<IRValue> args, 
        FSharpOption<IRValue> thisOption, IRModuleBuildingContext context, string funname, Unit unityness)
    {
        // Only the function name matching this pooled string may take the three-argument compare
        // form; every other name accepts exactly two arguments.
        if (string.Equals(funname, Licensing.StringPool.ReadString(66077)))
        {
            // A None `this` is null in F# option encoding, so only static calls with at least two
            // arguments are considered.
            if (thisOption == null && args.TailOrNull != null && args.TailOrNull.TailOrNull != null)
            {
                // Exactly two arguments: the first is the address and the second the value,
                // matching the (address, value) order of the __atomic_* stubs below.
                if (args.TailOrNull.TailOrNull.TailOrNull == null)
                {
                    var value = args.TailOrNull.HeadOrDefault;
                    var address = args.HeadOrDefault;
                    var dtype = value.Type;
                    // The value's IR type, not the address, decides the lowering: integers become
                    // an atomic read-modify-write and floating point becomes a function call.
                    if (dtype.TryInteger != null)
                    {
                        return FSharpOption<IRValue>.Some(BuildAtomicRMW(op, context, address, value));
                    }
                    else if (dtype.TryFloatingPoint != null)
                    {
                        return FSharpOption<IRValue>.Some(BuildAtomicFunctionCall(op, context, address, value));
                    }
                    else
                    {
                        return FailUnsupportedOperation<FSharpOption<IRValue>>(op, value);
                    }
                }
                else if (args.TailOrNull.TailOrNull.TailOrNull.TailOrNull == null)
                {
                    var value = args.TailOrNull.TailOrNull.HeadOrDefault;
                    var address = args.HeadOrDefault;
                    var compare = args.TailOrNull.HeadOrDefault;
                    var dtype = value.Type;
                    if (dtype.TryInteger != null)
                    {
                        // BuildAtomicInlineAsm already yields an option, so its result is returned
                        // without wrapping in Some.
                        return BuildAtomicInlineAsm(op, context, value, address, compare, dtype, null);
                    }
                    // Only integer values are handled in the three-argument form; a floating-point
                    // compare value fails here.
                    return FailUnsupportedOperation<FSharpOption<IRValue>>(op, value);
                }
            }
            return null;
        }
        else
        {
            // Same two-argument test as above, folded into one condition: at least two nodes and a
            // null third tail.
            if (thisOption == null && args.TailOrNull != null &&
                args.TailOrNull.TailOrNull != null && args.TailOrNull.TailOrNull.TailOrNull == null)
            {
                var value = args.TailOrNull.HeadOrDefault;
                var address = args.HeadOrDefault;
                var dtype = value.Type;
                if (dtype.TryInteger != null)
                {
                    return FSharpOption<IRValue>.Some(BuildAtomicRMW(op, context, address, value));
                }
                else if (dtype.TryFloatingPoint != null)
                {
                    return FSharpOption<IRValue>.Some(BuildAtomicFunctionCall(op, context, address, value));
                }
                return FailUnsupportedOperation<FSharpOption<IRValue>>(op, value);
            }
            else
            {
                // Wrong argument count or an instance call: None lets the caller treat this as not
                // an atomic intrinsic.
                return null;
            }
        }
    }

    /// <summary>
    /// Host-side bodies of the atomic stubs produce no atomic result: each formats a pooled message
    /// and returns whatever its FailWithStringFunc continuation yields. The attribute's string
    /// names the operation.
    /// </summary>
    [AtomicOperation("add")]
    public static T __atomic_add<T>(deviceptr<T> address, T value)
    {
      // PrintFormatToStringThen formats the pooled format string, applied here to a second pooled
      // string, then hands the finished text to the continuation.
      return 
        PrintfModule.PrintFormatToStringThen<T, FSharpFunc<string, T>>(new FailWithStringFuncEight<T>(), 
        new PrintfFormat<FSharpFunc<string, T>, Unit, string, T, string>(Licensing.StringPool.ReadString(6583)))
        .Invoke(Licensing.StringPool.ReadString(10828));
    }

    [AtomicOperation("sub")]
    public static T __atomic_sub<T>(deviceptr<T> address, T value)
    {
      return  
        PrintfModule.PrintFormatToStringThen<T, FSharpFunc<string, T>>(new FailWithStringFuncNine<T>(),
        new PrintfFormat<FSharpFunc<string, T>, Unit, string, T, string>(Licensing.StringPool.ReadString(6583)))
        .Invoke(Licensing.StringPool.ReadString(10853));
    }

    [AtomicOperation("xchg")]
    public static T __atomic_exch<T>(deviceptr<T> address, T value)
    {
      return 
        PrintfModule.PrintFormatToStringThen<T, FSharpFunc<string, T>>(new FailWithStringFuncTen<T>(),
        new PrintfFormat<FSharpFunc<string, T>, Unit, string, T, string>(Licensing.StringPool.ReadString(6583)))
        .Invoke(Licensing.StringPool.ReadString(10878));
    }

    [AtomicOperation("min")]
    public static T __atomic_min<T>(deviceptr<T> address, T value)
    {
      return PrintfModule.PrintFormatToStringThen<T, FSharpFunc<string, T>>(new FailWithStringFuncEleven<T>(),
        new PrintfFormat<FSharpFunc<string, T>, Unit, string, T, string>(Licensing.StringPool.ReadString(6583)))
        .Invoke(Licensing.StringPool.ReadString(10905));
    }

    [AtomicOperation("max")]
    public static T __atomic_max<T>(deviceptr<T> address, T value)
    {
      return PrintfModule.PrintFormatToStringThen<T, FSharpFunc<string, T>>(new FailWithStringFuncTwelve<T>(),
          new PrintfFormat<FSharpFunc<string, T>, Unit, string, T, string>(Licensing.StringPool.ReadString(6583)))
          .Invoke(Licensing.StringPool.ReadString(10930));
    }

    [AtomicOperation("inc")]
    public static T __atomic_inc<T>(deviceptr<T> address, T value)
    {
      return PrintfModule.PrintFormatToStringThen<T, FSharpFunc<string, T>>(new FailWithStringFuncThirteen<T>(),
        new PrintfFormat<FSharpFunc<string, T>, Unit, string, T, string>(Licensing.StringPool.ReadString(6583)))
        .Invoke(Licensing.StringPool.ReadString(10955));
    }

    [AtomicOperation("dec")]
    public static T __atomic_dec<T>(deviceptr<T> address, T value)
    {
      return PrintfModule.PrintFormatToStringThen<T, FSharpFunc<string, T>>(new FailWithStringFuncFourteen<T>(),
        new PrintfFormat<FSharpFunc<string, T>, Unit, string, T, string>(Licensing.StringPool.ReadString(6583)))
        .Invoke(Licensing.StringPool.ReadString(10980));
    }

    /// <summary>
    /// The only stub with three parameters; its order address, compare, value is the order the
    /// three-argument branch of TryBuildAtomicOperation reads.
    /// </summary>
    [AtomicOperation("cas")]
    public static T __atomic_cas<T>(deviceptr<T> address, T compare, T value)
    {
      return PrintfModule.PrintFormatToStringThen<T, FSharpFunc<string, T>>(new FailWithStringFuncFifteen<T>(),
        new PrintfFormat<FSharpFunc<string, T>, Unit, string, T, string>(Licensing.StringPool.ReadString(6583)))
        .Invoke(Licensing.StringPool.ReadString(11005));
    }

    /// An attribute for a device function which does no operation in CIL device function.
    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public class DoNothingAttribute : Attribute, ICustomCallBuilder
    {
        /// <summary>
        /// Ignores this, the method and every argument, and always produces Some(nop), so the call
        /// leaves no operation in the built IR.
        /// </summary>
        FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<IRValue> thisOption, 
            MethodInfo minfo, FSharpList<IRValue> args)
        {
            return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildNop(context));
        }
    }

    /// an intrinsic function attribute to support C intrinsic function in target host C code.
    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    internal class IntrinsicFunctionAttribute : Attribute, ICustomCallBuilder
    {
        /// <summary>
        /// Name under which the device function is declared and called.
        /// </summary>
        internal string functionName;
        /// <summary>
        /// Zero means unset; Build replaces it on first use, and because the field is written back,
        /// later Build calls on the same attribute instance keep that value.
        /// </summary>
        [DefaultValue]
        internal int MinimalArch;

        public IntrinsicFunctionAttribute(string functionName)
        {
            this.functionName = functionName;
        }

        FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<IRValue> thisOption, 
            MethodInfo minfo, FSharpList<IRValue> args)
        {
            if (MinimalArch == 0) MinimalArch = Licensing.EmbeddedData.ReadInt32(111464);
            // Requiring a newer architecture than the compile options allow throws before anything
            // is declared, so no partial call is emitted.
            if (MinimalArch > context.CompileOptions.MinimalArch.number)
            {
                // The format takes a string then an int; MessageThrower receives the finished
                // message and throws it as an Exception, so the Unit result is never produced.
                var fail = PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<string, FSharpFunc<int, Unit>>>(
                    new MessageThrower(),
                    new PrintfFormat<FSharpFunc<string, FSharpFunc<int, Unit>>, Unit, string, Unit, Tuple<string, int>>(
                        Licensing.StringPool.ReadString(66084)));
                // InvokeFast supplies both curried arguments, functionName and then MinimalArch,
                // to the wrapped formatter.
                FSharpFunc<string, int>.InvokeFast<Unit>(new StringToIntFuncCurry(fail), functionName, MinimalArch);
            }
            if (thisOption == null)
            {
                // Argument types are taken from the argument values in list order, so the declared
                // signature follows the call site rather than the method's declared parameters.
                var argtypes = Microsoft.FSharp.Collections.ListModule.Map(new IRValueTypeSelector(), args);
                var functiontype = IRTypeBuilder.Instance.Build(context, minfo.ReturnType);
                var deviceFunctionType = IRTypeBuilder.Instance.BuildDeviceFunctionType(context, functiontype, argtypes);
                // Declares an external device function by name with the built type; BuildCall then
                // calls it with the original argument values.
                var deviceFunction = IRFunctionBuilder.Instance.Declare(context, functionName, deviceFunctionType);
                return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildCall(context, deviceFunction, args));
            }

            // Instance calls are not handled and yield None.
            return null;
        }
    }

    [Serializable]
    internal class MessageThrower : FSharpFunc<string, Unit>
    {
        internal MessageThrower()
        {
        }

        public override Unit Invoke(string message)
        {
            throw new Exception(message);
        }
    }

    [Serializable]
    internal class IntUnitForwarder : FSharpFunc<int, Unit>
    {
        public FSharpFunc<int, Unit> InnerFunction;

        internal IntUnitForwarder(FSharpFunc<int, Unit> innerFunction)
        {
            InnerFunction = innerFunction;
        }

        public override Unit Invoke(int value)
        {
            return InnerFunction.Invoke(value);
        }
    }

    [Serializable]
    internal class StringToIntFuncCurry : FSharpFunc<string, FSharpFunc<int, Unit>>
    {
        public FSharpFunc<string, FSharpFunc<int, Unit>> InnerCurriedFunction;

        internal StringToIntFuncCurry(FSharpFunc<string, FSharpFunc<int, Unit>> innerCurriedFunction)
        {
            InnerCurriedFunction = innerCurriedFunction;
        }

        public override FSharpFunc<int, Unit> Invoke(string name)
        {
            var inner = InnerCurriedFunction.Invoke(name);
            return new IntUnitForwarder(inner);
        }
    }

    [Serializable]
    internal class IRValueTypeSelector : FSharpFunc<IRValue, IRType>
    {
        internal IRValueTypeSelector()
        {
        }

        public override IRType Invoke(IRValue value)
        {
            return value.Type;
        }
    }

    [Serializable]
    internal class GenericMessageThrower<T> : FSharpFunc<string, T>
    {
        internal GenericMessageThrower()
        {
        }

        public override T Invoke(string message)
        {
            throw new Exception(message);
        }
    }

    /// a lib device function attribute to help calling cuda libdevice functions.
    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    internal class LibDeviceFunctionAttribute : Attribute, ICustomCallBuilder
    {
        internal int minimalArch;
        internal string functionName;

        internal LibDeviceFunctionAttribute()
        {
        }

        /// <summary>
        /// A device runtime entry point, by name, from the given architecture on.
        /// </summary>
        internal LibDeviceFunctionAttribute(string functionName, int minimalArch)
        {
            this.functionName = functionName;
            this.minimalArch = minimalArch;
        }

        /// <summary>
        /// Values below one embedded threshold are replaced by another embedded value; values at or
        /// above the threshold pass through unchanged. Unlike IntrinsicFunctionAttribute, nothing
        /// is written back.
        /// </summary>
        internal int MinimalArch { get { return (minimalArch < Licensing.EmbeddedData.ReadInt32(111468)) ?
            Licensing.EmbeddedData.ReadInt32(111472) : minimalArch; } }

        internal string FunctionName { get { return functionName; } }

        internal static IRValue CreateCall(IRModuleBuildingContext context, string funName, Type returnType, FSharpList<IRValue> args)
        {
            // Uses an embedded architecture number instead of one from the caller; the second
            // overload takes it explicitly.
            return EmitLibDeviceCall(context,
                Licensing.EmbeddedData.ReadInt32(111476), funName, IRTypeBuilder.Instance.Build(context, returnType), args);
        }

        internal static IRValue CreateCall(IRModuleBuildingContext context, int minimalArch, string funName,
            Type returnType, FSharpList<IRValue> args)
        {
            return EmitLibDeviceCall(context,
                minimalArch, funName, IRTypeBuilder.Instance.Build(context, returnType), args);
        }

        internal static IRValue EmitLibDeviceCall(IRModuleBuildingContext context, int minimalArch, string funName,
            IRType returnType, FSharpList<IRValue> args)
        {
            // The context is flagged before the architecture check, so it stays flagged even when
            // the check below throws.
            context.SetLibDeviceFlag();
            if (minimalArch > context.CompileOptions.MinimalArch.number)
            {
                // Same message path as in IntrinsicFunctionAttribute.Build, built from the same
                // pooled format with a funName string and a minimalArch int, but using this
                // class's own helper types.
                var fail = PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<string, FSharpFunc<int, Unit>>>(
                    new UnitMessageThrower(),
                    new PrintfFormat<FSharpFunc<string, FSharpFunc<int, Unit>>, Unit, string, Unit, Tuple<string, int>>(
                        Licensing.StringPool.ReadString(66084)));
                FSharpFunc<string, int>.InvokeFast<Unit>(new StringToIntFuncWrapper(fail), funName, minimalArch);
            }
            // Builds the declared signature from the actual argument types in order, then declares
            // funName and emits a call to it.
            var argtypes = Microsoft.FSharp.Collections.ListModule.Map(new IRValueTypeGetter(), args);
            var deviceFunctionType = IRTypeBuilder.Instance.BuildDeviceFunctionType(context, returnType, argtypes);
            var deviceFunction = IRFunctionBuilder.Instance.Declare(context, funName, deviceFunctionType);
            return IRCommonInstructionBuilder.Instance.BuildCall(context, deviceFunction, args);
        }

        FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<IRValue> thisOption, MethodInfo minfo, FSharpList<IRValue> args)
        {
            if (thisOption == null)
            { 
                // The return type comes from the tagged method's ReturnType; the clamped
                // MinimalArch property is used, not the raw field.
                return FSharpOption<IRValue>.Some(EmitLibDeviceCall(
                    context, MinimalArch, FunctionName, IRTypeBuilder.Instance.Build(context, minfo.ReturnType), args));
            }

            // Instance calls are not handled and yield None.
            return null;
        }
    }

    [Serializable]
    internal class UnitMessageThrower : FSharpFunc<string, Unit>
    {
        internal UnitMessageThrower()
        {
        }

        public override Unit Invoke(string message)
        {
            throw new Exception(message);
        }
    }

    [Serializable]
    internal class IntUnitWrapper : FSharpFunc<int, Unit>
    {
        public FSharpFunc<int, Unit> InnerFunction;

        internal IntUnitWrapper(FSharpFunc<int, Unit> innerFunction)
        {
            InnerFunction = innerFunction;
        }

        public override Unit Invoke(int value)
        {
            return InnerFunction.Invoke(value);
        }
    }

    [Serializable]
    internal class StringToIntFuncWrapper : FSharpFunc<string, FSharpFunc<int, Unit>>
    {
        public FSharpFunc<string, FSharpFunc<int, Unit>> InnerCurriedFunction;

        internal StringToIntFuncWrapper(FSharpFunc<string, FSharpFunc<int, Unit>> innerCurriedFunction)
        {
            InnerCurriedFunction = innerCurriedFunction;
        }

        public override FSharpFunc<int, Unit> Invoke(string name)
        {
            var inner = InnerCurriedFunction.Invoke(name);
            return new IntUnitWrapper(inner);
        }
    }

    [Serializable]
    internal class IRValueTypeGetter : FSharpFunc<IRValue, IRType>
    {
        internal IRValueTypeGetter()
        {
        }

        public override IRType Invoke(IRValue value)
        {
            return value.Type;
        }
    }

    /// a device only attribute.
    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public class DeviceOnlyAttribute : Attribute, ICustomCallBuilder
    {
        /// <summary>
        /// Same as DoNothingAttribute: always returns Some(nop) whatever the call's this or
        /// arguments are.
        /// </summary>
        FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<IRValue> thisOption, MethodInfo minfo, FSharpList<IRValue> args)
        {
            return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildNop(context));
        }
    }
  }
}
