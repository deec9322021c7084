/*
 * Turns certain static intrinsic calls into IR while a module is being built, and holds the small
 * F# function objects that the intrinsic code uses as callbacks. Each attribute class implements
 * ICustomCallBuilder.Build. It accepts a call only when there is no instance and exactly one
 * argument. It then either wraps the argument as a reference, retypes the pointer under a
 * reference with a new type qualifier, or hands the argument to a shared helper. The remaining
 * classes are closures: failure continuations typed to whatever result the caller expects, message
 * throwers, and curried callbacks over pairs of IRType values.
 */
namespace Alea
{
  public static partial class Intrinsic____
  {
    /// <summary>
    /// Marks a method whose calls compile to a reference built directly over the single argument
    /// value, with no check on what kind of value that argument is.
    /// </summary>
    [global::System.Serializable]
    [global::System.AttributeUsage(global::System.AttributeTargets.Method, AllowMultiple = false)]
    internal class PtrToObjFunctionAttribute : global::System.Attribute, global::Alea.Builders.ICustomCallBuilder
    {
      /// <summary>
      /// Returns Some with the new reference when the call shape matches, and None otherwise. In
      /// the F# runtime a null FSharpOption is None.
      /// </summary>
      Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> global::Alea.Builders.ICustomCallBuilder.Build(global::Alea.IRModuleBuildingContext context, Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> instance, global::System.Reflection.MethodInfo method, Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue> arguments) {
        // An F# list's empty node has a null TailOrNull, so a non-null TailOrNull means at least
        // one argument. A null instance means a static call.
        if (instance == null && arguments.TailOrNull != null) {
          Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue> list = arguments;
          // This passes only for exactly one argument. For [a], the tail is the empty node, whose
          // TailOrNull is null, so it passes. For [a; b], the tail is the node holding b, whose
          // TailOrNull is the empty node, which is not null, so the call is declined.
          if (list.TailOrNull.TailOrNull == null) {
            global::Alea.Constructs.IRValue argument = list.HeadOrDefault;
            // The argument is passed as is to the shared IRCommonInstructionBuilder instance.
            // Unlike the other builders here, this one does not first require the argument to be a
            // reference.
            return Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>.Some(global::Alea.Builders.IRCommonInstructionBuilder.Instance.BuildReference(context, argument, null));
          }
        }

        // The call has an instance, or zero or several arguments, so None is returned and no IR is
        // built for it.
        return null;
      }
    }

    /// <summary>
    /// Failure continuation of type string -&gt; T. The T result is never produced, because
    /// FailWith raises an exception carrying the message.
    /// </summary>
    [global::System.Serializable]
    internal class FailWithValue1<T> : Microsoft.FSharp.Core.FSharpFunc<string, T>
    {
      internal FailWithValue1()
      {
      }

      public override T Invoke(string message)
      {
        // FailWith throws before returning, so any T satisfies the type checker.
        return Microsoft.FSharp.Core.Operators.FailWith<T>(message);
      }
    }

    /// <summary>
    /// Same as FailWithValue1, but typed to stand in for a deviceptr&lt;T&gt;.
    /// </summary>
    [global::System.Serializable]
    internal class FailWithDevicePtr1<T> : Microsoft.FSharp.Core.FSharpFunc<string, deviceptr<T>>
    {
      internal FailWithDevicePtr1()
      {
      }

      /// <summary>
      /// Typed for deviceptr&lt;T&gt; so it can be passed wherever a string -&gt;
      /// deviceptr&lt;T&gt; function is expected.
      /// </summary>
      public override deviceptr<T> Invoke(string message)
      {
        return Microsoft.FSharp.Core.Operators.FailWith<deviceptr<T>>(message);
      }
    }

    /// <summary>
    /// Same as FailWithValue1: the return type T is nominal because FailWith always throws.
    /// </summary>
    [global::System.Serializable]
    internal class FailWithValue2<T> : Microsoft.FSharp.Core.FSharpFunc<string, T>
    {
      internal FailWithValue2()
      {
      }

      public override T Invoke(string message)
      {
        // Behaves the same as FailWithValue1.Invoke.
        return Microsoft.FSharp.Core.Operators.FailWith<T>(message);
      }
    }

    /// <summary>
    /// Same as FailWithDevicePtr1. It throws with message instead of producing a deviceptr&lt;T&gt;.
    /// </summary>
    [global::System.Serializable]
    internal class FailWithDevicePtr2<T> : Microsoft.FSharp.Core.FSharpFunc<string, deviceptr<T>>
    {
      internal FailWithDevicePtr2()
      {
      }

      public override deviceptr<T> Invoke(string message)
      {
        // The message passes unchanged into the raised exception.
        return Microsoft.FSharp.Core.Operators.FailWith<deviceptr<T>>(message);
      }
    }

    /// <summary>
    /// Failure continuation for paths that expect an F# ref cell of T. It raises instead of
    /// allocating one.
    /// </summary>
    [global::System.Serializable]
    internal class FailWithFSharpRef<T> : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpRef<T>>
    {
      internal FailWithFSharpRef()
      {
      }

      public override Microsoft.FSharp.Core.FSharpRef<T> Invoke(string message)
      {
        return Microsoft.FSharp.Core.Operators.FailWith<Microsoft.FSharp.Core.FSharpRef<T>>(message);
      }
    }

    /// <summary>
    /// Failure continuation typed for volatile_deviceptr&lt;T&gt;. It throws with the given
    /// message.
    /// </summary>
    [global::System.Serializable]
    internal class FailWithVolatileDevicePtr<T> : Microsoft.FSharp.Core.FSharpFunc<string, volatile_deviceptr<T>>
    {
      internal FailWithVolatileDevicePtr()
      {
      }

      public override volatile_deviceptr<T> Invoke(string message)
      {
        return Microsoft.FSharp.Core.Operators.FailWith<volatile_deviceptr<T>>(message);
      }
    }

    /// <summary>
    /// Marks a method whose single reference argument is re-exposed as a reference whose pointer
    /// type carries a new TypeQualifier. The qualifier's two flags are read from embedded data.
    /// </summary>
    [global::System.Serializable]
    [global::System.AttributeUsage(global::System.AttributeTargets.Method, AllowMultiple = false)]
    internal class ArrayVolatileFunctionAttribute : global::System.Attribute, global::Alea.Builders.ICustomCallBuilder
    {
      /// <summary>
      /// The same gate as PtrToObjFunctionAttribute applies, with one more rule: the lone argument
      /// must be a reference value.
      /// </summary>
      Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> global::Alea.Builders.ICustomCallBuilder.Build(global::Alea.IRModuleBuildingContext context, Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> instance, global::System.Reflection.MethodInfo method, Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue> arguments) {
        if (instance == null && arguments.TailOrNull != null) {
          Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue> list = arguments;
          if (list.TailOrNull.TailOrNull == null) {
            global::Alea.Constructs.IRValue argument = list.HeadOrDefault;
            // TryReference is an option, and null means None, so an argument that is not a
            // reference falls through to return None.
            if (argument.TryReference != null) {
              argument = list.HeadOrDefault;
              // Reading Reference is safe only after the TryReference check. Pointer is the IR
              // value under the reference.
              global::Alea.Constructs.IRValue element = argument.Reference.Pointer;
              // The new IRValue reuses the same LLVM handle, so no instruction is emitted. Only
              // the IR type changes, to the pointer type rebuilt with a qualifier. Each of its two
              // flags is true when the embedded integer at the given offset is non-zero.
              global::Alea.Constructs.IRValue result = new global::Alea.Constructs.IRValue(element.LLVM, element.Type.Pointer.NewWith(new global::Alea.TypeQualifier(global::Licensing.EmbeddedData.ReadInt32(81361) != 0, global::Licensing.EmbeddedData.ReadInt32(81365) != 0)));
              // The retyped pointer is wrapped back into a reference, so callers get the same kind
              // of value they passed in.
              return Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>.Some(global::Alea.Builders.IRCommonInstructionBuilder.Instance.BuildReference(context, result, null));
            }
          }
        }

        // Reached for an instance call, the wrong argument count, or a non-reference argument.
        return null;
      }
    }

    /// <summary>
    /// Failure continuation for callers expecting a T array. It throws and never allocates the
    /// array.
    /// </summary>
    [global::System.Serializable]
    internal class FailWithArray1<T> : Microsoft.FSharp.Core.FSharpFunc<string, T[]>
    {
      internal FailWithArray1()
      {
      }

      public override T[] Invoke(string message)
      {
        return Microsoft.FSharp.Core.Operators.FailWith<T[]>(message);
      }
    }

    /// <summary>
    /// Marks a method whose single reference argument is passed to __expandSizeOf together with the
    /// called method.
    /// </summary>
    [global::System.Serializable]
    [global::System.AttributeUsage(global::System.AttributeTargets.Method, AllowMultiple = false)]
    internal class ArrayReinterpretFunctionAttribute : global::System.Attribute, global::Alea.Builders.ICustomCallBuilder
    {
      Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> global::Alea.Builders.ICustomCallBuilder.Build(global::Alea.IRModuleBuildingContext context, Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> instance, global::System.Reflection.MethodInfo method, Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue> arguments) {
        if (instance == null && arguments.TailOrNull != null) {
          Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue> list = arguments;
          if (list.TailOrNull.TailOrNull == null) {
            global::Alea.Constructs.IRValue argument = list.HeadOrDefault;
            if (argument.TryReference != null) {
              argument = list.HeadOrDefault;
              // The helper already returns an FSharpOption, so its result is returned as is,
              // without wrapping it in Some. The MethodInfo goes with the argument, so the helper
              // can consult the called method.
              return global::Alea.Intrinsic____.__expandSizeOf(method, context, argument, null);
            }
          }
        }

        // Mismatched calls give None here. ObjReinterpretFunctionAttribute handles the same case
        // by throwing.
        return null;
      }
    }

    /// <summary>
    /// Callback of type string -&gt; unit that raises directly, without going through FailWith.
    /// </summary>
    [global::System.Serializable]
    internal class ThrowMessage1 : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>
    {
      internal ThrowMessage1()
      {
      }

      public override Microsoft.FSharp.Core.Unit Invoke(string message)
      {
        // A plain System.Exception with the caller's text. The Unit return type is never reached.
        throw new global::System.Exception(message);
      }
    }

    /// <summary>
    /// Wraps a one-argument IRType callback so it can be returned as a distinct closure object.
    /// </summary>
    [global::System.Serializable]
    internal class ForwardIRType1 : Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit>
    {
      /// <summary>
      /// The wrapped callback. It is public but hidden from debugger variable views.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit> clo2;
      internal ForwardIRType1(Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit> func)
      {
        this.clo2 = func;
      }

      public override Microsoft.FSharp.Core.Unit Invoke(global::Alea.Constructs.IRType arg20)
      {
        // Forwards the IRType and returns whatever the wrapped callback returns.
        return this.clo2.Invoke(arg20);
      }
    }

    /// <summary>
    /// Curried two-argument IRType callback. Applying the first IRType returns a one-argument
    /// function for the second.
    /// </summary>
    [global::System.Serializable]
    internal class CurryIRTypes1 : Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit>>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit>> clo1;
      internal CurryIRTypes1(Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit>> func)
      {
        this.clo1 = func;
      }

      public override Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit> Invoke(global::Alea.Constructs.IRType arg10)
      {
        // Partial application: clo1 takes the first type and yields a function still waiting for
        // the second.
        Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit> inner = this.clo1.Invoke(arg10);
        // The result is wrapped in ForwardIRType1, so calling it later forwards the second type to
        // the partially applied function.
        return new ForwardIRType1(inner);
      }
    }

    /// <summary>
    /// Same as ThrowMessage1: it always throws System.Exception with message.
    /// </summary>
    [global::System.Serializable]
    internal class ThrowMessage2 : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>
    {
      internal ThrowMessage2()
      {
      }

      public override Microsoft.FSharp.Core.Unit Invoke(string message)
      {
        // Same behaviour as ThrowMessage1.
        throw new global::System.Exception(message);
      }
    }

    /// <summary>
    /// Same as ForwardIRType1: a pass-through to clo2.
    /// </summary>
    [global::System.Serializable]
    internal class ForwardIRType2 : Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit> clo2;
      internal ForwardIRType2(Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit> func)
      {
        this.clo2 = func;
      }

      public override Microsoft.FSharp.Core.Unit Invoke(global::Alea.Constructs.IRType arg20)
      {
        // Forwards to the function it was built with.
        return this.clo2.Invoke(arg20);
      }
    }

    /// <summary>
    /// Same shape as CurryIRTypes1, but the inner function is handed to a different helper.
    /// </summary>
    [global::System.Serializable]
    internal class CurryIRTypes2 : Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit>>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit>> clo1;
      internal CurryIRTypes2(Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit>> func)
      {
        this.clo1 = func;
      }

      public override Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit> Invoke(global::Alea.Constructs.IRType arg10)
      {
        Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit> inner = this.clo1.Invoke(arg10);
        // This curried variant wraps its partial result in ForwardIRType2, not ForwardIRType1. Its
        // behaviour is otherwise the same.
        return new ForwardIRType2(inner);
      }
    }

    /// <summary>
    /// Another string -&gt; unit thrower of the same form as ThrowMessage1.
    /// </summary>
    [global::System.Serializable]
    internal class ThrowMessage3 : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>
    {
      internal ThrowMessage3()
      {
      }

      public override Microsoft.FSharp.Core.Unit Invoke(string message)
      {
        // Raises System.Exception with the message unchanged.
        throw new global::System.Exception(message);
      }
    }

    /// <summary>
    /// Pass-through to clo2, as in ForwardIRType1.
    /// </summary>
    [global::System.Serializable]
    internal class ForwardIRType3 : Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit> clo2;
      internal ForwardIRType3(Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit> func)
      {
        this.clo2 = func;
      }

      public override Microsoft.FSharp.Core.Unit Invoke(global::Alea.Constructs.IRType arg20)
      {
        // Returns the result of the wrapped callback for the given type.
        return this.clo2.Invoke(arg20);
      }
    }

    /// <summary>
    /// Same shape as CurryIRTypes1, but the inner function is handed to a different helper.
    /// </summary>
    [global::System.Serializable]
    internal class CurryIRTypes3 : Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit>>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit>> clo1;
      internal CurryIRTypes3(Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit>> func)
      {
        this.clo1 = func;
      }

      public override Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit> Invoke(global::Alea.Constructs.IRType arg10)
      {
        Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit> inner = this.clo1.Invoke(arg10);
        // The partial result goes into ForwardIRType3. The second IRType is not touched until that
        // wrapper is invoked.
        return new ForwardIRType3(inner);
      }
    }

    /// <summary>
    /// Failure continuation for an array of a second generic parameter, U. Its behaviour is the
    /// same as FailWithArray1.
    /// </summary>
    [global::System.Serializable]
    internal class FailWithArray2<U> : Microsoft.FSharp.Core.FSharpFunc<string, U[]>
    {
      internal FailWithArray2()
      {
      }

      public override U[] Invoke(string message)
      {
        return Microsoft.FSharp.Core.Operators.FailWith<U[]>(message);
      }
    }

    /// <summary>
    /// Same pattern as ArrayVolatileFunctionAttribute, but the qualifier flags are read from
    /// different embedded offsets, so the two attributes may produce different qualifiers.
    /// </summary>
    [global::System.Serializable]
    [global::System.AttributeUsage(global::System.AttributeTargets.Method, AllowMultiple = false)]
    internal class ObjVolatileFunctionAttribute : global::System.Attribute, global::Alea.Builders.ICustomCallBuilder
    {
      Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> global::Alea.Builders.ICustomCallBuilder.Build(global::Alea.IRModuleBuildingContext context, Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> instance, global::System.Reflection.MethodInfo method, Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue> arguments) {
        if (instance == null && arguments.TailOrNull != null) {
          Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue> list = arguments;
          // Exactly one argument is required, traced as in PtrToObjFunctionAttribute.
          if (list.TailOrNull.TailOrNull == null) {
            global::Alea.Constructs.IRValue argument = list.HeadOrDefault;
            // Only reference arguments are retyped. Anything else gets None.
            if (argument.TryReference != null) {
              argument = list.HeadOrDefault;
              global::Alea.Constructs.IRValue element = argument.Reference.Pointer;
              // No new LLVM value is created. The pointer's type gets a qualifier whose two flags
              // come from the embedded integers at the offsets shown, each true when non-zero.
              global::Alea.Constructs.IRValue result = new global::Alea.Constructs.IRValue(element.LLVM, element.Type.Pointer.NewWith(new global::Alea.TypeQualifier(global::Licensing.EmbeddedData.ReadInt32(81369) != 0, global::Licensing.EmbeddedData.ReadInt32(81373) != 0)));
              // The retyped pointer is rewrapped as a reference through the shared instruction
              // builder.
              return Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>.Some(global::Alea.Builders.IRCommonInstructionBuilder.Instance.BuildReference(context, result, null));
            }
          }
        }

        return null;
      }
    }

    /// <summary>
    /// Failure continuation of type string -&gt; T, behaving as FailWithValue1.
    /// </summary>
    [global::System.Serializable]
    internal class FailWithValue3<T> : Microsoft.FSharp.Core.FSharpFunc<string, T>
    {
      internal FailWithValue3()
      {
      }

      public override T Invoke(string message)
      {
        // Raises with the message. The T result is nominal.
        return Microsoft.FSharp.Core.Operators.FailWith<T>(message);
      }
    }

    /// <summary>
    /// Marks a method whose single reference argument is cast to the called method's return type.
    /// </summary>
    [global::System.Serializable]
    [global::System.AttributeUsage(global::System.AttributeTargets.Method, AllowMultiple = false)]
    internal class ObjReinterpretFunctionAttribute : global::System.Attribute, global::Alea.Builders.ICustomCallBuilder
    {
      Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> global::Alea.Builders.ICustomCallBuilder.Build(global::Alea.IRModuleBuildingContext context, Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> instance, global::System.Reflection.MethodInfo method, Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue> arguments) {
        if (instance == null && arguments.TailOrNull != null) {
          Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue> list = arguments;
          if (list.TailOrNull.TailOrNull == null) {
            global::Alea.Constructs.IRValue argument = list.HeadOrDefault;
            // The argument must be a reference, because the cast helper works from a reference
            // value.
            if (argument.TryReference != null) {
              argument = list.HeadOrDefault;
              // CastReferenceToReturnType receives the MethodInfo and builds the cast IR. Its
              // result is wrapped in Some.
              return Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>.Some(global::Alea.Intrinsic.CastReferenceToReturnType(method, context, argument));
            }
          }
        }

        // Unlike the other builders, a mismatched call here is an error, not None: compilation
        // stops with an exception whose text comes from the message table.
        throw new global::System.Exception(global::MessageTable.c174a196669edb499e5800b33cb491505(60965));
      }
    }

    /// <summary>
    /// String -&gt; unit thrower, the same as ThrowMessage1.
    /// </summary>
    [global::System.Serializable]
    internal class ThrowMessage4 : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>
    {
      internal ThrowMessage4()
      {
      }

      public override Microsoft.FSharp.Core.Unit Invoke(string message)
      {
        // The message becomes the text of a plain System.Exception.
        throw new global::System.Exception(message);
      }
    }

    /// <summary>
    /// Pass-through to clo2, as in ForwardIRType1.
    /// </summary>
    [global::System.Serializable]
    internal class ForwardIRType4 : Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit>
    {
      /// <summary>
      /// The one-argument callback that this wrapper forwards to.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit> clo2;
      internal ForwardIRType4(Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit> func)
      {
        this.clo2 = func;
      }

      public override Microsoft.FSharp.Core.Unit Invoke(global::Alea.Constructs.IRType arg20)
      {
        // Pure delegation. Any exception from clo2 propagates unchanged.
        return this.clo2.Invoke(arg20);
      }
    }

    /// <summary>
    /// Same shape as CurryIRTypes1, but the inner function is handed to a different helper.
    /// </summary>
    [global::System.Serializable]
    internal class CurryIRTypes4 : Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit>>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit>> clo1;
      internal CurryIRTypes4(Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit>> func)
      {
        this.clo1 = func;
      }

      /// <summary>
      /// Applies clo1 to the first IRType and wraps the resulting function in ForwardIRType4.
      /// </summary>
      public override Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit> Invoke(global::Alea.Constructs.IRType arg10)
      {
        Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit> inner = this.clo1.Invoke(arg10);
        return new ForwardIRType4(inner);
      }
    }

    /// <summary>
    /// Another message thrower of the same shape.
    /// </summary>
    [global::System.Serializable]
    internal class ThrowMessage5 : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>
    {
      internal ThrowMessage5()
      {
      }

      public override Microsoft.FSharp.Core.Unit Invoke(string message)
      {
        // Throws immediately, so callers never receive a Unit value from it.
        throw new global::System.Exception(message);
      }
    }

    /// <summary>
    /// Pass-through to clo2, as in ForwardIRType1.
    /// </summary>
    [global::System.Serializable]
    internal class ForwardIRType5 : Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit> clo2;
      internal ForwardIRType5(Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit> func)
      {
        this.clo2 = func;
      }

      public override Microsoft.FSharp.Core.Unit Invoke(global::Alea.Constructs.IRType arg20)
      {
        // Passes the IRType straight to clo2.
        return this.clo2.Invoke(arg20);
      }
    }

    /// <summary>
    /// Same shape as CurryIRTypes1, but the inner function is handed to a different helper.
    /// </summary>
    [global::System.Serializable]
    internal class CurryIRTypes5 : Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit>>
    {
      /// <summary>
      /// The curried two-IRType callback whose partial applications are wrapped in ForwardIRType5.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit>> clo1;
      internal CurryIRTypes5(Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit>> func)
      {
        this.clo1 = func;
      }

      public override Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit> Invoke(global::Alea.Constructs.IRType arg10)
      {
        Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit> inner = this.clo1.Invoke(arg10);
        // One wrapper object is created per call, holding the closure returned by clo1.
        return new ForwardIRType5(inner);
      }
    }

    /// <summary>
    /// String -&gt; unit thrower, the same as ThrowMessage1.
    /// </summary>
    [global::System.Serializable]
    internal class ThrowMessage6 : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>
    {
      internal ThrowMessage6()
      {
      }

      public override Microsoft.FSharp.Core.Unit Invoke(string message)
      {
        // Raises System.Exception carrying the message.
        throw new global::System.Exception(message);
      }
    }

    /// <summary>
    /// Pass-through to clo2, as in ForwardIRType1.
    /// </summary>
    [global::System.Serializable]
    internal class ForwardIRType6 : Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit> clo2;
      internal ForwardIRType6(Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit> func)
      {
        this.clo2 = func;
      }

      public override Microsoft.FSharp.Core.Unit Invoke(global::Alea.Constructs.IRType arg20)
      {
        // Returns clo2's result for the second IRType.
        return this.clo2.Invoke(arg20);
      }
    }

    /// <summary>
    /// Same shape as CurryIRTypes1, but the inner function is handed to a different helper.
    /// </summary>
    [global::System.Serializable]
    internal class CurryIRTypes6 : Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit>>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit>> clo1;
      internal CurryIRTypes6(Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit>> func)
      {
        this.clo1 = func;
      }

      public override Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit> Invoke(global::Alea.Constructs.IRType arg10)
      {
        Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit> inner = this.clo1.Invoke(arg10);
        // Wraps clo1's partial result in ForwardIRType6 so the second IRType is forwarded later.
        return new ForwardIRType6(inner);
      }
    }

    /// <summary>
    /// Failure continuation for a generic U result. It never produces U, because FailWith throws
    /// with the message.
    /// </summary>
    [global::System.Serializable]
    internal class FailWithValue4<U> : Microsoft.FSharp.Core.FSharpFunc<string, U>
    {
      internal FailWithValue4()
      {
      }

      public override U Invoke(string message)
      {
        // The U return type only satisfies the F# function signature.
        return Microsoft.FSharp.Core.Operators.FailWith<U>(message);
      }
    }

    /// <summary>
    /// Failure continuation typed for a deviceptr&lt;T&gt;, the same as FailWithDevicePtr1. It always throws
    /// through FailWith.
    /// </summary>
    [global::System.Serializable]
    internal class FailWithDevicePtr3<T> : Microsoft.FSharp.Core.FSharpFunc<string, deviceptr<T>>
    {
      internal FailWithDevicePtr3()
      {
      }

      /// <summary>
      /// Same behaviour as FailWithDevicePtr1.Invoke.
      /// </summary>
      public override deviceptr<T> Invoke(string message)
      {
        // Raises with the message instead of returning a deviceptr<T>.
        return Microsoft.FSharp.Core.Operators.FailWith<deviceptr<T>>(message);
      }
    }
  }
}
