namespace Alea
{
  public static partial class Intrinsic____
  {
    /// <summary>
    /// Custom call builder for a static method that takes exactly one argument. AllowMultiple is
    /// false, so a method carries at most one of these.
    /// </summary>
    [global::System.Serializable]
    [global::System.AttributeUsage(global::System.AttributeTargets.Method, AllowMultiple = false)]
    internal class PtrToObjFunctionAttribute : global::System.Attribute, global::Alea.Builders.ICustomCallBuilder
    {
      /// <summary>
      /// Lowers a call to a method marked with this attribute. instance and the return value are F#
      /// options, where None is null. Returning None means this builder produced no IR for the
      /// call.
      /// </summary>
      Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> global::Alea.Builders.ICustomCallBuilder.Build(global::Alea.IRModuleBuildingContext context, Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> instance, global::System.Reflection.MethodInfo method, Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue> arguments) {
        // A null instance means None, so only static calls pass. An F# list's empty node has a
        // null TailOrNull, so the second test requires at least one argument.
        if (instance == null && arguments.TailOrNull != null) {
          Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue> list = arguments;
          // With exactly one element, the tail is the empty list, whose own TailOrNull is null.
          // Example: [a] passes and [a; b] fails.
          if (list.TailOrNull.TailOrNull == null) {
            global::Alea.Constructs.IRValue argument = list.HeadOrDefault;
            // Once the call shape matches, the result is always Some. No further check is made on
            // the argument here.
            return Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>.Some(global::Alea.Builders.IRCommonInstructionBuilder.Instance.BuildReference(context, argument, null));
          }
        }

        // Instance calls and calls with zero, two or more arguments yield None.
        return null;
      }
    }

    /// <summary>
    /// Failure continuation typed to return T so it fits where a T is expected. FailWith raises an
    /// exception carrying message, so Invoke never returns normally.
    /// </summary>
    [global::System.Serializable]
    internal class cdf<T> : Microsoft.FSharp.Core.FSharpFunc<string, T>
    {
      internal cdf()
      {
      }

      public override T Invoke(string message)
      {
        return Microsoft.FSharp.Core.Operators.FailWith<T>(message);
      }
    }

    /// <summary>
    /// Same as cdf, but typed to stand in for a deviceptr&lt;T&gt;.
    /// </summary>
    [global::System.Serializable]
    internal class cdg<T> : Microsoft.FSharp.Core.FSharpFunc<string, deviceptr<T>>
    {
      internal cdg()
      {
      }

      public override deviceptr<T> Invoke(string message)
      {
        return Microsoft.FSharp.Core.Operators.FailWith<deviceptr<T>>(message);
      }
    }

    /// <summary>
    /// Same as cdf: the return type T is nominal because FailWith always throws.
    /// </summary>
    [global::System.Serializable]
    internal class cdh<T> : Microsoft.FSharp.Core.FSharpFunc<string, T>
    {
      internal cdh()
      {
      }

      public override T Invoke(string message)
      {
        return Microsoft.FSharp.Core.Operators.FailWith<T>(message);
      }
    }

    /// <summary>
    /// Same as cdg. It throws with message instead of producing a deviceptr&lt;T&gt;.
    /// </summary>
    [global::System.Serializable]
    internal class cdi<T> : Microsoft.FSharp.Core.FSharpFunc<string, deviceptr<T>>
    {
      internal cdi()
      {
      }

      public override deviceptr<T> Invoke(string message)
      {
        return Microsoft.FSharp.Core.Operators.FailWith<deviceptr<T>>(message);
      }
    }

    /// <summary>
    /// Failure continuation typed for an FSharpRef&lt;T&gt;. It always throws through FailWith.
    /// </summary>
    [global::System.Serializable]
    internal class cdj<T> : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpRef<T>>
    {
      internal cdj()
      {
      }

      public override Microsoft.FSharp.Core.FSharpRef<T> Invoke(string message)
      {
        return Microsoft.FSharp.Core.Operators.FailWith<Microsoft.FSharp.Core.FSharpRef<T>>(message);
      }
    }

    /// <summary>
    /// Failure continuation typed for a volatile_deviceptr&lt;T&gt;. It always throws through
    /// FailWith.
    /// </summary>
    [global::System.Serializable]
    internal class cdk<T> : Microsoft.FSharp.Core.FSharpFunc<string, volatile_deviceptr<T>>
    {
      internal cdk()
      {
      }

      public override volatile_deviceptr<T> Invoke(string message)
      {
        return Microsoft.FSharp.Core.Operators.FailWith<volatile_deviceptr<T>>(message);
      }
    }

    /// <summary>
    /// Custom call builder for a static one-argument method. It is identical to
    /// ObjVolatileFunctionAttribute except for the keys passed to the flag lookups in the result.
    /// </summary>
    [global::System.Serializable]
    [global::System.AttributeUsage(global::System.AttributeTargets.Method, AllowMultiple = false)]
    internal class ArrayVolatileFunctionAttribute : global::System.Attribute, global::Alea.Builders.ICustomCallBuilder
    {
      Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> global::Alea.Builders.ICustomCallBuilder.Build(global::Alea.IRModuleBuildingContext context, Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> instance, global::System.Reflection.MethodInfo method, Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue> arguments) {
        if (instance == null && arguments.TailOrNull != null) {
          Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue> list = arguments;
          if (list.TailOrNull.TailOrNull == null) {
            global::Alea.Constructs.IRValue argument = list.HeadOrDefault;
            // The single argument is accepted only when this check yields non-null. Otherwise
            // control falls through to the final return of null, so even a static one-argument
            // call can produce None.
            if (argument.TryReference != null) {
              argument = list.HeadOrDefault;
              global::Alea.Constructs.IRValue element = argument.Reference.Pointer;
              // The result combines values derived from element with two boolean flags, evaluated
              // each time Build runs. The flags differ from ObjVolatileFunctionAttribute only in
              // the lookup keys, so edits to this expression should be mirrored there.
              global::Alea.Constructs.IRValue result = new global::Alea.Constructs.IRValue(element.LLVM, element.Type.Pointer.NewWith(new global::Alea.TypeQualifier(global::Licensing.EmbeddedData.ReadInt32(81361) != 0, global::Licensing.EmbeddedData.ReadInt32(81365) != 0)));
              // Wrapped with the same context call as PtrToObjFunctionAttribute. The method
              // parameter is not used by this builder.
              return Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>.Some(global::Alea.Builders.IRCommonInstructionBuilder.Instance.BuildReference(context, result, null));
            }
          }
        }

        return null;
      }
    }

    /// <summary>
    /// Failure continuation typed for a T[]. It always throws through FailWith.
    /// </summary>
    [global::System.Serializable]
    internal class cdl<T> : Microsoft.FSharp.Core.FSharpFunc<string, T[]>
    {
      internal cdl()
      {
      }

      public override T[] Invoke(string message)
      {
        return Microsoft.FSharp.Core.Operators.FailWith<T[]>(message);
      }
    }

    /// <summary>
    /// Custom call builder for a static one-argument method whose argument passes the same check as
    /// the volatile builders. The lowering itself is delegated to a helper.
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
              // The helper's option is returned unchanged, so for a matching call it alone decides
              // between Some and None. Unlike the volatile builders, this one passes method
              // through.
              return global::Alea.Intrinsic____.__expandSizeOf(method, context, argument, null);
            }
          }
        }

        // Shape mismatches yield None here, unlike ObjReinterpretFunctionAttribute, which throws.
        return null;
      }
    }

    /// <summary>
    /// Throws System.Exception directly. The Unit return type is never produced.
    /// </summary>
    [global::System.Serializable]
    internal class cdm : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>
    {
      internal cdm()
      {
      }

      public override Microsoft.FSharp.Core.Unit Invoke(string message)
      {
        throw new global::System.Exception(message);
      }
    }

    /// <summary>
    /// Forwards each IR type to clo2 unchanged and adds no behaviour of its own.
    /// </summary>
    [global::System.Serializable]
    internal class cdn : Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit> clo2;
      internal cdn(Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit> func)
      {
        this.clo2 = func;
      }

      public override Microsoft.FSharp.Core.Unit Invoke(global::Alea.Constructs.IRType arg20)
      {
        return this.clo2.Invoke(arg20);
      }
    }

    /// <summary>
    /// Two-stage function over IR types. clo1 is applied to the first type, and the resulting
    /// one-argument function is passed to a helper whose result handles the second type.
    /// </summary>
    [global::System.Serializable]
    internal class cdo : Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit>>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit>> clo1;
      internal cdo(Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit>> func)
      {
        this.clo1 = func;
      }

      public override Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit> Invoke(global::Alea.Constructs.IRType arg10)
      {
        Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit> inner = this.clo1.Invoke(arg10);
        return new cdn(inner);
      }
    }

    /// <summary>
    /// Same as cdm: it always throws System.Exception with message.
    /// </summary>
    [global::System.Serializable]
    internal class cdp : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>
    {
      internal cdp()
      {
      }

      public override Microsoft.FSharp.Core.Unit Invoke(string message)
      {
        throw new global::System.Exception(message);
      }
    }

    /// <summary>
    /// Same as cdn: a pass-through to clo2.
    /// </summary>
    [global::System.Serializable]
    internal class cdq : Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit> clo2;
      internal cdq(Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit> func)
      {
        this.clo2 = func;
      }

      public override Microsoft.FSharp.Core.Unit Invoke(global::Alea.Constructs.IRType arg20)
      {
        return this.clo2.Invoke(arg20);
      }
    }

    /// <summary>
    /// Same shape as cdo, but the inner function is handed to a different helper.
    /// </summary>
    [global::System.Serializable]
    internal class cdr : Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit>>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit>> clo1;
      internal cdr(Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit>> func)
      {
        this.clo1 = func;
      }

      public override Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit> Invoke(global::Alea.Constructs.IRType arg10)
      {
        Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit> inner = this.clo1.Invoke(arg10);
        return new cdq(inner);
      }
    }

    /// <summary>
    /// Always throws System.Exception with message. It never returns Unit.
    /// </summary>
    [global::System.Serializable]
    internal class cds : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>
    {
      internal cds()
      {
      }

      public override Microsoft.FSharp.Core.Unit Invoke(string message)
      {
        throw new global::System.Exception(message);
      }
    }

    /// <summary>
    /// Pass-through to clo2, as in cdn.
    /// </summary>
    [global::System.Serializable]
    internal class cdt : Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit> clo2;
      internal cdt(Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit> func)
      {
        this.clo2 = func;
      }

      public override Microsoft.FSharp.Core.Unit Invoke(global::Alea.Constructs.IRType arg20)
      {
        return this.clo2.Invoke(arg20);
      }
    }

    /// <summary>
    /// Same shape as cdo, but the inner function is handed to a different helper.
    /// </summary>
    [global::System.Serializable]
    internal class cdu : Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit>>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit>> clo1;
      internal cdu(Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit>> func)
      {
        this.clo1 = func;
      }

      public override Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit> Invoke(global::Alea.Constructs.IRType arg10)
      {
        Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit> inner = this.clo1.Invoke(arg10);
        return new cdt(inner);
      }
    }

    /// <summary>
    /// Failure continuation typed for a U[]. It always throws through FailWith.
    /// </summary>
    [global::System.Serializable]
    internal class cdv<U> : Microsoft.FSharp.Core.FSharpFunc<string, U[]>
    {
      internal cdv()
      {
      }

      public override U[] Invoke(string message)
      {
        return Microsoft.FSharp.Core.Operators.FailWith<U[]>(message);
      }
    }

    /// <summary>
    /// Custom call builder for a static one-argument method. It is identical to
    /// ArrayVolatileFunctionAttribute except for the keys passed to the flag lookups.
    /// </summary>
    [global::System.Serializable]
    [global::System.AttributeUsage(global::System.AttributeTargets.Method, AllowMultiple = false)]
    internal class ObjVolatileFunctionAttribute : global::System.Attribute, global::Alea.Builders.ICustomCallBuilder
    {
      Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> global::Alea.Builders.ICustomCallBuilder.Build(global::Alea.IRModuleBuildingContext context, Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> instance, global::System.Reflection.MethodInfo method, Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue> arguments) {
        if (instance == null && arguments.TailOrNull != null) {
          Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue> list = arguments;
          if (list.TailOrNull.TailOrNull == null) {
            global::Alea.Constructs.IRValue argument = list.HeadOrDefault;
            // Same argument check as the array builders. When it yields null, Build returns None.
            if (argument.TryReference != null) {
              argument = list.HeadOrDefault;
              global::Alea.Constructs.IRValue element = argument.Reference.Pointer;
              // Keep this expression in step with ArrayVolatileFunctionAttribute; only the flag
              // lookup keys differ.
              global::Alea.Constructs.IRValue result = new global::Alea.Constructs.IRValue(element.LLVM, element.Type.Pointer.NewWith(new global::Alea.TypeQualifier(global::Licensing.EmbeddedData.ReadInt32(81369) != 0, global::Licensing.EmbeddedData.ReadInt32(81373) != 0)));
              return Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>.Some(global::Alea.Builders.IRCommonInstructionBuilder.Instance.BuildReference(context, result, null));
            }
          }
        }

        return null;
      }
    }

    [global::System.Serializable]
    internal class cdw<T> : Microsoft.FSharp.Core.FSharpFunc<string, T>
    {
      internal cdw()
      {
      }

      public override T Invoke(string message)
      {
        return Microsoft.FSharp.Core.Operators.FailWith<T>(message);
      }
    }

    /// <summary>
    /// Custom call builder for a static one-argument method. Unlike the other builders here, it
    /// never returns None.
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
            if (argument.TryReference != null) {
              argument = list.HeadOrDefault;
              // The helper returns a bare IR value, so it is wrapped in Some here.
              // ArrayReinterpretFunctionAttribute's helper already returns an option.
              return Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>.Some(global::Alea.Intrinsic.CastReferenceToReturnType(method, context, argument));
            }
          }
        }

        // A call that does not fit the expected shape, or whose argument fails the check, throws
        // instead of returning None, so the mismatch stops the build at this call. The message
        // text comes from an indexed lookup.
        throw new global::System.Exception(global::MessageTable.c174a196669edb499e5800b33cb491505(60965));
      }
    }

    /// <summary>
    /// Always throws System.Exception with message.
    /// </summary>
    [global::System.Serializable]
    internal class cdx : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>
    {
      internal cdx()
      {
      }

      public override Microsoft.FSharp.Core.Unit Invoke(string message)
      {
        throw new global::System.Exception(message);
      }
    }

    /// <summary>
    /// Pass-through to clo2, as in cdn.
    /// </summary>
    [global::System.Serializable]
    internal class cdy : Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit> clo2;
      internal cdy(Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit> func)
      {
        this.clo2 = func;
      }

      public override Microsoft.FSharp.Core.Unit Invoke(global::Alea.Constructs.IRType arg20)
      {
        return this.clo2.Invoke(arg20);
      }
    }

    /// <summary>
    /// Same shape as cdo, but the inner function is handed to a different helper.
    /// </summary>
    [global::System.Serializable]
    internal class cdz : Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit>>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit>> clo1;
      internal cdz(Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit>> func)
      {
        this.clo1 = func;
      }

      public override Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit> Invoke(global::Alea.Constructs.IRType arg10)
      {
        Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit> inner = this.clo1.Invoke(arg10);
        return new cdy(inner);
      }
    }

    /// <summary>
    /// Always throws System.Exception with message.
    /// </summary>
    [global::System.Serializable]
    internal class cea : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>
    {
      internal cea()
      {
      }

      public override Microsoft.FSharp.Core.Unit Invoke(string message)
      {
        throw new global::System.Exception(message);
      }
    }

    /// <summary>
    /// Pass-through to clo2, as in cdn.
    /// </summary>
    [global::System.Serializable]
    internal class ceb : Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit> clo2;
      internal ceb(Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit> func)
      {
        this.clo2 = func;
      }

      public override Microsoft.FSharp.Core.Unit Invoke(global::Alea.Constructs.IRType arg20)
      {
        return this.clo2.Invoke(arg20);
      }
    }

    /// <summary>
    /// Same shape as cdo, but the inner function is handed to a different helper.
    /// </summary>
    [global::System.Serializable]
    internal class cec : Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit>>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit>> clo1;
      internal cec(Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit>> func)
      {
        this.clo1 = func;
      }

      public override Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit> Invoke(global::Alea.Constructs.IRType arg10)
      {
        Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit> inner = this.clo1.Invoke(arg10);
        return new ceb(inner);
      }
    }

    /// <summary>
    /// Always throws System.Exception with message.
    /// </summary>
    [global::System.Serializable]
    internal class ced : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>
    {
      internal ced()
      {
      }

      public override Microsoft.FSharp.Core.Unit Invoke(string message)
      {
        throw new global::System.Exception(message);
      }
    }

    /// <summary>
    /// Pass-through to clo2, as in cdn.
    /// </summary>
    [global::System.Serializable]
    internal class cee : Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit> clo2;
      internal cee(Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit> func)
      {
        this.clo2 = func;
      }

      public override Microsoft.FSharp.Core.Unit Invoke(global::Alea.Constructs.IRType arg20)
      {
        return this.clo2.Invoke(arg20);
      }
    }

    /// <summary>
    /// Same shape as cdo, but the inner function is handed to a different helper.
    /// </summary>
    [global::System.Serializable]
    internal class cef : Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit>>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit>> clo1;
      internal cef(Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit>> func)
      {
        this.clo1 = func;
      }

      public override Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit> Invoke(global::Alea.Constructs.IRType arg10)
      {
        Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, Microsoft.FSharp.Core.Unit> inner = this.clo1.Invoke(arg10);
        return new cee(inner);
      }
    }

    /// <summary>
    /// Failure continuation typed for a U. It always throws through FailWith.
    /// </summary>
    [global::System.Serializable]
    internal class ceg<U> : Microsoft.FSharp.Core.FSharpFunc<string, U>
    {
      internal ceg()
      {
      }

      public override U Invoke(string message)
      {
        return Microsoft.FSharp.Core.Operators.FailWith<U>(message);
      }
    }

    /// <summary>
    /// Failure continuation typed for a deviceptr&lt;T&gt;, the same as cdg. It always throws
    /// through FailWith.
    /// </summary>
    [global::System.Serializable]
    internal class ceh<T> : Microsoft.FSharp.Core.FSharpFunc<string, deviceptr<T>>
    {
      internal ceh()
      {
      }

      public override deviceptr<T> Invoke(string message)
      {
        return Microsoft.FSharp.Core.Operators.FailWith<deviceptr<T>>(message);
      }
    }
  }
}
