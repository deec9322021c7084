/*
 * Supplies custom call builders that the IR module builder can attach to intrinsic methods,
 * together with small F# function objects used as failure handlers and IR type callbacks. Each
 * builder gets a call's optional target and its IR argument list, and checks the call shape first:
 * there must be no target and a fixed number of arguments. The reinterpret builder throws on a
 * mismatch, and every other builder returns None. The pointer builders convert between references
 * and pointers using the argument's IR value. The warp size and lane ID builders read the compile
 * options from the shared context and emit a constant, an expression rebuilt from a stored
 * quotation, or inline assembly. The curried IR type adapters apply a two-argument callback one
 * argument at a time, wrapping the partial result in a one-argument forwarder.
 */
namespace Alea
{
  public static partial class Intrinsic
  {
    /// <summary>
    /// Marks a method whose call is replaced by its only argument, so the reference passed in
    /// reaches the IR as the same value and no instruction is emitted. AllowMultiple is false, so a
    /// method carries at most one of these markers.
    /// </summary>
    [global::System.Serializable()]
    [global::System.AttributeUsageAttribute(global::System.AttributeTargets.Method, AllowMultiple = false)]
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
    internal class RefToPtrFunctionAttribute : global::System.Attribute, Builders.ICustomCallBuilder
    {
      global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> target, global::System.Reflection.MethodInfo method, global::Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> arguments)
      {
        // A null option is None, meaning the call has no receiver. An instance call skips every
        // check and falls through to None at the end.
        if (null == target)
        {
          // A non-empty F# list has a non-null TailOrNull, so this test rejects a call with no
          // arguments.
          if (null != arguments.TailOrNull)
          {
            global::Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> list = arguments;
            // The tail of a one-element list is the empty list, and the empty list's TailOrNull is
            // null. For [x] the test passes. For [x; y] the tail is [y], whose tail is [], which
            // is non-null, so the test fails.
            if (null == list.TailOrNull.TailOrNull)
            {
              Constructs.IRValue arg = list.HeadOrDefault;
              // The argument's IR value is returned unchanged, and the call site uses it directly
              // as the result.
              return global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(arg);
            }
          }
        }
        // Null is None here: the builder declines any other call shape instead of throwing.
        return null;
      }
    }

    /// <summary>
    /// A function from a message to a device pointer that never returns normally, because failwith
    /// raises an exception carrying the message. The declared return type only lets it stand where
    /// a deviceptr-producing function is expected.
    /// </summary>
    [global::System.Serializable()]
    internal class DevicePtrFailure<T> : global::Microsoft.FSharp.Core.FSharpFunc<string, deviceptr<T>>
    {
      internal DevicePtrFailure()
      {
      }

      public override deviceptr<T> Invoke(string message)
      {
        return global::Microsoft.FSharp.Core.Operators.FailWith<deviceptr<T>>(message);
      }
    }

    /// <summary>
    /// Raises the message through failwith. Its return type lets it fit where a function producing
    /// an F# ref cell is required.
    /// </summary>
    [global::System.Serializable()]
    internal class FSharpRefFailure<T> : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpRef<T>>
    {
      internal FSharpRefFailure()
      {
      }

      public override global::Microsoft.FSharp.Core.FSharpRef<T> Invoke(string message)
      {
        return global::Microsoft.FSharp.Core.Operators.FailWith<global::Microsoft.FSharp.Core.FSharpRef<T>>(message);
      }
    }
    
    /// <summary>
    /// Builds a call with one object argument into the pointer of that argument's reference. Unlike
    /// RefToPtrFunctionAttribute, it declares no AttributeUsage.
    /// </summary>
    [global::System.Serializable()]
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
    internal class ObjToPtrFunctionAttribute : global::System.Attribute, Builders.ICustomCallBuilder
    {
      global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> target, global::System.Reflection.MethodInfo method, global::Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> arguments)
      {
        // This uses the same shape test as the other pointer builders: no receiver and exactly one
        // argument.
        if (null == target)
        {
          if (null != arguments.TailOrNull)
          {
            global::Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> list = arguments;
            if (null == list.TailOrNull.TailOrNull)
            {
              Constructs.IRValue arg = list.HeadOrDefault;
              // Reads Reference with no prior check, unlike the reinterpret builder, which tests
              // TryReference first.
              return global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(arg.Reference.Pointer);
            }
          }
        }
        return null;
      }
    }

    /// <summary>
    /// Failure closure typed to return a device pointer; Invoke raises through failwith with the
    /// given message.
    /// </summary>
    [global::System.Serializable()]
    internal class DevicePtrErrorHandler<T> : global::Microsoft.FSharp.Core.FSharpFunc<string, deviceptr<T>>
    {
      internal DevicePtrErrorHandler()
      {
      }

      public override deviceptr<T> Invoke(string message)
      {
        return global::Microsoft.FSharp.Core.Operators.FailWith<deviceptr<T>>(message);
      }
    }
    
    /// <summary>
    /// The reverse of the object-to-pointer builder: the single argument goes to the common
    /// instruction builder's BuildReference, which makes a reference value from it.
    /// </summary>
    [global::System.Serializable()]
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
    internal class PtrToObjFunctionAttribute : global::System.Attribute, Builders.ICustomCallBuilder
    {
      global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> target, global::System.Reflection.MethodInfo method, global::Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> arguments)
      {
        if (null == target)
        {
          if (null != arguments.TailOrNull)
          {
            global::Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> list = arguments;
            if (null == list.TailOrNull.TailOrNull)
            {
              Constructs.IRValue arg = list.HeadOrDefault;
              // The null third argument passes None for BuildReference's optional parameter.
              return global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildReference(context, arg, null));
            }
          }
        }
        return null;
      }
    }

    /// <summary>
    /// Generic over the result type, so one closure fits any expected return type. Invoking it
    /// raises through failwith with the given message.
    /// </summary>
    [global::System.Serializable()]
    internal class GenericFailure<T> : global::Microsoft.FSharp.Core.FSharpFunc<string, T>
    {
      internal GenericFailure()
      {
      }

      public override T Invoke(string message)
      {
        return global::Microsoft.FSharp.Core.Operators.FailWith<T>(message);
      }
    }

    /// <summary>
    /// Another failure closure producing a device pointer type; it never returns and raises the
    /// message it is given.
    /// </summary>
    [global::System.Serializable()]
    internal class DevicePtrMessageFailure<T> : global::Microsoft.FSharp.Core.FSharpFunc<string, deviceptr<T>>
    {
      internal DevicePtrMessageFailure()
      {
      }

      public override deviceptr<T> Invoke(string message)
      {
        return global::Microsoft.FSharp.Core.Operators.FailWith<deviceptr<T>>(message);
      }
    }

    /// <summary>
    /// Generic failure closure: whatever T is, Invoke raises through failwith and never produces a
    /// value.
    /// </summary>
    [global::System.Serializable()]
    internal class ValueFailure<T> : global::Microsoft.FSharp.Core.FSharpFunc<string, T>
    {
      internal ValueFailure()
      {
      }

      public override T Invoke(string message)
      {
        return global::Microsoft.FSharp.Core.Operators.FailWith<T>(message);
      }
    }

    /// <summary>
    /// Raises the given message through failwith, while its declared return type is
    /// deviceptr&lt;T&gt;.
    /// </summary>
    [global::System.Serializable()]
    internal class DevicePtrRaiser<T> : global::Microsoft.FSharp.Core.FSharpFunc<string, deviceptr<T>>
    {
      internal DevicePtrRaiser()
      {
      }

      public override deviceptr<T> Invoke(string message)
      {
        return global::Microsoft.FSharp.Core.Operators.FailWith<deviceptr<T>>(message);
      }
    }

    /// <summary>
    /// Failure closure typed to produce an F# ref cell of T; it always raises.
    /// </summary>
    [global::System.Serializable()]
    internal class RefRaiser<T> : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpRef<T>>
    {
      internal RefRaiser()
      {
      }

      public override global::Microsoft.FSharp.Core.FSharpRef<T> Invoke(string message)
      {
        return global::Microsoft.FSharp.Core.Operators.FailWith<global::Microsoft.FSharp.Core.FSharpRef<T>>(message);
      }
    }

    /// <summary>
    /// The volatile counterpart of the device pointer failure closures: it is typed to return
    /// volatile_deviceptr&lt;T&gt; and raises the message.
    /// </summary>
    [global::System.Serializable()]
    internal class VolatileDevicePtrFailure<T> : global::Microsoft.FSharp.Core.FSharpFunc<string, volatile_deviceptr<T>>
    {
      internal VolatileDevicePtrFailure()
      {
      }

      public override volatile_deviceptr<T> Invoke(string message)
      {
        return global::Microsoft.FSharp.Core.Operators.FailWith<volatile_deviceptr<T>>(message);
      }
    }
    
    /// <summary>
    /// Unlike the other pointer builders, this one throws instead of returning None when the call
    /// shape does not fit, so a bad call stops the build with one fixed message.
    /// </summary>
    [global::System.Serializable()]
    [global::System.AttributeUsageAttribute(global::System.AttributeTargets.Method, AllowMultiple = false)]
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
    internal class ObjReinterpretFunctionAttribute : global::System.Attribute, Builders.ICustomCallBuilder
    {
      global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> target, global::System.Reflection.MethodInfo method, global::Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> arguments)
      {
        if (null == target)
        {
          if (null != arguments.TailOrNull)
          {
            global::Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> list = arguments;
            if (null == list.TailOrNull.TailOrNull)
            {
              Constructs.IRValue arg = list.HeadOrDefault;
              // TryReference is an option; a non-null value means the argument carries a
              // reference, which the cast needs. An argument without one reaches the throw below.
              if (null != arg.TryReference)
              {
                arg = list.HeadOrDefault;
                // Passes the called method's MethodInfo and the argument to the shared cast helper
                // in Intrinsic, and that helper's result becomes the call's value.
                return global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(global::Alea.Intrinsic.CastReferenceToReturnType(method, context, arg));
              }
            }
          }
        }
        // Reached for an instance call, for zero or several arguments, and for an argument without
        // a reference; all these cases share this message.
        throw new global::System.Exception("failed to build ObsoleteReinterpret instruction");
      }
    }

    /// <summary>
    /// Unit-returning message handler that throws System.Exception directly rather than through
    /// failwith. Either way, the call ends with an exception that carries the message.
    /// </summary>
    [global::System.Serializable()]
    internal class ThrowingMessageHandler : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>
    {
      internal ThrowingMessageHandler()
      {
      }

      public override global::Microsoft.FSharp.Core.Unit Invoke(string message)
      {
        throw new global::System.Exception(message);
      }
    }

    /// <summary>
    /// Wraps a callback on IR types and forwards each call to it unchanged. The curried adapter
    /// below creates these after it has supplied the first argument.
    /// </summary>
    [global::System.Serializable()]
    internal class IRTypeActionAdapter : global::Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, global::Microsoft.FSharp.Core.Unit>
    {
      /// <summary>
      /// The wrapped callback: public, hidden from the debugger, and set only in the constructor.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, global::Microsoft.FSharp.Core.Unit> Inner;

      internal IRTypeActionAdapter(global::Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, global::Microsoft.FSharp.Core.Unit> inner)
      {
        Inner = inner;
      }

      public override global::Microsoft.FSharp.Core.Unit Invoke(Constructs.IRType irType)
      {
        return Inner.Invoke(irType);
      }
    }

    /// <summary>
    /// Turns a two-argument IR type callback into single calls: Invoke takes the first type and
    /// returns an adapter that waits for the second.
    /// </summary>
    [global::System.Serializable()]
    internal class IRTypeCurriedAdapter : global::Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, global::Microsoft.FSharp.Core.Unit>>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, global::Microsoft.FSharp.Core.Unit>> InnerCurried;

      internal IRTypeCurriedAdapter(global::Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, global::Microsoft.FSharp.Core.Unit>> innerCurried)
      {
        InnerCurried = innerCurried;
      }

      public override global::Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, global::Microsoft.FSharp.Core.Unit> Invoke(Constructs.IRType irType)
      {
        // Partial application: for a callback f and a first type t1, applied is f t1. The returned
        // adapter calls applied with the second type when it is invoked.
        global::Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, global::Microsoft.FSharp.Core.Unit> applied = InnerCurried.Invoke(irType);
        return new global::Alea.Intrinsic.IRTypeActionAdapter(applied);
      }
    }

    /// <summary>
    /// Unit-returning handler that throws System.Exception with the given message.
    /// </summary>
    [global::System.Serializable()]
    internal class MessageThrower2 : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>
    {
      internal MessageThrower2()
      {
      }

      public override global::Microsoft.FSharp.Core.Unit Invoke(string message)
      {
        throw new global::System.Exception(message);
      }
    }

    /// <summary>
    /// Forwards each IR type to the wrapped callback and returns its Unit result.
    /// </summary>
    [global::System.Serializable()]
    internal class IRTypeActionForwarder : global::Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, global::Microsoft.FSharp.Core.Unit>
    {
      /// <summary>
      /// The wrapped callback, assigned once by the constructor.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, global::Microsoft.FSharp.Core.Unit> Inner;

      internal IRTypeActionForwarder(global::Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, global::Microsoft.FSharp.Core.Unit> inner)
      {
        Inner = inner;
      }

      public override global::Microsoft.FSharp.Core.Unit Invoke(Constructs.IRType irType)
      {
        return Inner.Invoke(irType);
      }
    }

    /// <summary>
    /// Curried form paired with IRTypeActionForwarder: supplying one IR type yields a forwarder for
    /// the second.
    /// </summary>
    [global::System.Serializable()]
    internal class IRTypeCurriedForwarder : global::Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, global::Microsoft.FSharp.Core.Unit>>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, global::Microsoft.FSharp.Core.Unit>> InnerCurried;

      internal IRTypeCurriedForwarder(global::Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, global::Microsoft.FSharp.Core.Unit>> innerCurried)
      {
        InnerCurried = innerCurried;
      }

      public override global::Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, global::Microsoft.FSharp.Core.Unit> Invoke(Constructs.IRType irType)
      {
        // Applies the first type now and wraps the partial result, so the second type is passed
        // later through the forwarder.
        global::Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, global::Microsoft.FSharp.Core.Unit> applied = InnerCurried.Invoke(irType);
        return new global::Alea.Intrinsic.IRTypeActionForwarder(applied);
      }
    }

    /// <summary>
    /// Throws System.Exception with the given message and never returns Unit.
    /// </summary>
    [global::System.Serializable()]
    internal class MessageRaiser : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>
    {
      internal MessageRaiser()
      {
      }

      public override global::Microsoft.FSharp.Core.Unit Invoke(string message)
      {
        throw new global::System.Exception(message);
      }
    }

    /// <summary>
    /// One-argument IR type callback wrapper that calls Inner with the same type.
    /// </summary>
    [global::System.Serializable()]
    internal class IRTypeActionInvoker : global::Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, global::Microsoft.FSharp.Core.Unit>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, global::Microsoft.FSharp.Core.Unit> Inner;

      internal IRTypeActionInvoker(global::Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, global::Microsoft.FSharp.Core.Unit> inner)
      {
        Inner = inner;
      }

      public override global::Microsoft.FSharp.Core.Unit Invoke(Constructs.IRType irType)
      {
        return Inner.Invoke(irType);
      }
    }

    /// <summary>
    /// Curried wrapper whose Invoke applies the first IR type and returns an IRTypeActionInvoker
    /// for the second.
    /// </summary>
    [global::System.Serializable()]
    internal class IRTypeCurriedInvoker : global::Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, global::Microsoft.FSharp.Core.Unit>>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, global::Microsoft.FSharp.Core.Unit>> InnerCurried;

      internal IRTypeCurriedInvoker(global::Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, global::Microsoft.FSharp.Core.Unit>> innerCurried)
      {
        InnerCurried = innerCurried;
      }

      public override global::Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, global::Microsoft.FSharp.Core.Unit> Invoke(Constructs.IRType irType)
      {
        // The partial result is wrapped in an invoker, so the caller sees the same one-argument
        // function type as the other curried wrappers.
        global::Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, global::Microsoft.FSharp.Core.Unit> applied = InnerCurried.Invoke(irType);
        return new global::Alea.Intrinsic.IRTypeActionInvoker(applied);
      }
    }

    /// <summary>
    /// Failure closure generic over U; Invoke raises through failwith and never returns.
    /// </summary>
    [global::System.Serializable()]
    internal class ResultFailure<U> : global::Microsoft.FSharp.Core.FSharpFunc<string, U>
    {
      internal ResultFailure()
      {
      }

      public override U Invoke(string message)
      {
        return global::Microsoft.FSharp.Core.Operators.FailWith<U>(message);
      }
    }

    /// <summary>
    /// Device pointer failure closure; it raises the message through failwith.
    /// </summary>
    [global::System.Serializable()]
    internal class DevicePtrInvalidFailure<T> : global::Microsoft.FSharp.Core.FSharpFunc<string, deviceptr<T>>
    {
      internal DevicePtrInvalidFailure()
      {
      }

      public override deviceptr<T> Invoke(string message)
      {
        return global::Microsoft.FSharp.Core.Operators.FailWith<deviceptr<T>>(message);
      }
    }

    /// <summary>
    /// Failure closure typed to produce an F# ref cell of U; it always raises.
    /// </summary>
    [global::System.Serializable()]
    internal class RefResultFailure<U> : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpRef<U>>
    {
      internal RefResultFailure()
      {
      }

      public override global::Microsoft.FSharp.Core.FSharpRef<U> Invoke(string message)
      {
        return global::Microsoft.FSharp.Core.Operators.FailWith<global::Microsoft.FSharp.Core.FSharpRef<U>>(message);
      }
    }
    
    /// <summary>
    /// Replaces a call with no receiver and no arguments with an integer constant: the warp thread
    /// count of the minimal architecture in the compile options. The value is fixed at compile time
    /// rather than read on the device.
    /// </summary>
    [global::System.Serializable()]
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
    internal class WarpSizeAttribute : global::System.Attribute, Builders.ICustomCallBuilder
    {
      global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> target, global::System.Reflection.MethodInfo method, global::Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> arguments)
      {
        if (null == target)
        {
          // An empty F# list has a null TailOrNull, so this test passes only for zero arguments,
          // unlike the one-argument test in the pointer builders.
          if (null == arguments.TailOrNull)
          {
            // MinimalArchValue comes from the compile options in the shared context, so the code
            // is compiled with that architecture's warp size as a literal.
            int warpThreads = context.CompileOptions.MinimalArchValue.warpThreads;
            return global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildConstant(context, warpThreads));
          }
        }
        return null;
      }
    }

    /// <summary>
    /// Failure closure typed to return int; Invoke raises through failwith with the message.
    /// </summary>
    [global::System.Serializable()]
    internal class IntFailure : global::Microsoft.FSharp.Core.FSharpFunc<string, int>
    {
      internal IntFailure()
      {
      }

      public override int Invoke(string message)
      {
        return global::Microsoft.FSharp.Core.Operators.FailWith<int>(message);
      }
    }
    
    /// <summary>
    /// Replaces a static call with no arguments with the executing thread's lane index. The value
    /// is built one of two ways, chosen by comparing the diagnostic info option in the compile
    /// options.
    /// </summary>
    [global::System.Serializable()]
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
    internal class LaneIDAttribute : global::System.Attribute, Builders.ICustomCallBuilder
    {
      global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> target, global::System.Reflection.MethodInfo method, global::Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> arguments)
      {
        // Compares the tag of the diagnostic info option with an integer read from embedded data.
        // This runs on every call, before the call shape is checked.
        bool useQuotation = context.CompileOptions.DiagnosticInfoValue.Tag == global::Licensing.EmbeddedData.ReadInt32(111588);
        if (null == target)
        {
          // Accepts zero arguments only, as WarpSizeAttribute does.
          if (null == arguments.TailOrNull)
          {
            if (useQuotation)
            {
              // The buffer length and the packed block both come from embedded data at fixed
              // offsets. The copied bytes are the serialized quotation that Deserialize40 reads
              // below.
              byte[] data = new byte[global::Licensing.EmbeddedData.ReadInt32(111644)];
              global::Licensing.EmbeddedData.CopyPackedBlock(data, 111648);
              // Deserialize40 rebuilds the quotation from the bytes, the listed type table, a type
              // argument array sized from embedded data, and one splice: the current context as a
              // named value. Cast<int> fixes the expression's result type to int.
              global::Microsoft.FSharp.Quotations.FSharpExpr<int> quotation = global::Microsoft.FSharp.Quotations.FSharpExpr.Cast<int>(global::Microsoft.FSharp.Quotations.FSharpExpr.Deserialize40(typeof(global::Licensing.BuilderRegistry2), new global::System.Type[]{ typeof(global::Microsoft.FSharp.Core.Operators), typeof(int), typeof(global::Alea.Intrinsic), typeof(global::System.Tuple<,>), typeof(string), typeof(global::System.Tuple<,,,,>), typeof(DeviceArch), typeof(IRModuleBuildingContext), typeof(CompileOptions)}, new global::System.Type[global::Licensing.EmbeddedData.ReadInt32(111632)], new global::Microsoft.FSharp.Quotations.FSharpExpr[]{ global::Microsoft.FSharp.Quotations.FSharpExpr.ValueWithName<IRModuleBuildingContext>(context, "context")}, data));
              Builders.IRInstructionBuilder builder = Builders.IRInstructionBuilder.Instance;
              global::Microsoft.FSharp.Quotations.FSharpExpr expr = quotation;
              // In this branch the lane index comes from compiling the rebuilt quotation through
              // the general expression builder, not from inline assembly.
              return global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(builder.BuildExpr(context, expr));
            }
            else
            {
              // The inline assembly needs a device function type, which is derived from the IR
              // type of a unit -> int lambda: no inputs and one int result.
              Constructs.IRType lambdaType = Builders.IRTypeBuilder.Instance.Build(context, typeof(global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, int>));
              Constructs.IRType functionType = Builders.IRTypeBuilder.Instance.BuildDeviceFunctionTypeFromLambdaType(context, lambdaType);
              // Emits the PTX mov.u32 that copies the special register %laneid into output operand
              // $0. The operand list is empty, the boolean option comes from embedded data, and
              // the final null passes None.
              return global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildInlineAsm(context, functionType, "mov", "mov.u32 $0, %laneid;", global::Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue>.Empty, global::Microsoft.FSharp.Core.FSharpOption<bool>.Some(global::Licensing.EmbeddedData.ReadInt32(112903) != 0), null));
            }
          }
        }
        // Instance calls and calls with arguments return None.
        return null;
      }
    }

    /// <summary>
    /// Failure closure typed to return int; it raises the given message through failwith.
    /// </summary>
    [global::System.Serializable()]
    internal class IntErrorHandler : global::Microsoft.FSharp.Core.FSharpFunc<string, int>
    {
      internal IntErrorHandler()
      {
      }

      public override int Invoke(string message)
      {
        return global::Microsoft.FSharp.Core.Operators.FailWith<int>(message);
      }
    }
  }
}
