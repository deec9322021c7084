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
            return Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>.Some(A.cd72e165489a811d3d883a752a44728a9.c19891eb7025ab5a35d29efa4f1cf754f(A.cafd55632476f840a827e27f166d11d91.cb7f686060b01cb1bdc8f1b3ceac472ad(), context, argument, null));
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
            if (A.c9c86e6ae5b86f05462d51390891dbbf9.c19891eb7025ab5a35d29efa4f1cf754f(argument) != null) {
              argument = list.HeadOrDefault;
              global::Alea.Constructs.IRValue element = A.cf384023d14d4709f908db874b85371f1.c19891eb7025ab5a35d29efa4f1cf754f(A.c64dd5e205fc5709f08b91eb35bd9e914.c19891eb7025ab5a35d29efa4f1cf754f(argument));
              // The result combines values derived from element with two boolean flags, evaluated
              // each time Build runs. The flags differ from ObjVolatileFunctionAttribute only in
              // the lookup keys, so edits to this expression should be mirrored there.
              global::Alea.Constructs.IRValue result = A.c2c5933603e4cdeb21ac83f3a3171a825.cb7f686060b01cb1bdc8f1b3ceac472ad(A.c2b1e1d0ff336422f20a98012b6b455a7.c19891eb7025ab5a35d29efa4f1cf754f(element), A.cfc358332d85b9b912d4d6f9a9870554c.c19891eb7025ab5a35d29efa4f1cf754f(A.c357930f64831598701f77cf47632db29.c19891eb7025ab5a35d29efa4f1cf754f(A.cded7df13590ef2be780a494ab69caa91.c19891eb7025ab5a35d29efa4f1cf754f(element)), A.c2b740406abf79ecd4433030529b2829e.cb7f686060b01cb1bdc8f1b3ceac472ad(A.cea986332cb970d6f69e4d7d31d3ea497.cc4a92925e5e837d176c86c550df36387(81361) != 0, A.cea986332cb970d6f69e4d7d31d3ea497.cc4a92925e5e837d176c86c550df36387(81365) != 0)));
              // Wrapped with the same context call as PtrToObjFunctionAttribute. The method
              // parameter is not used by this builder.
              return Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>.Some(A.cd72e165489a811d3d883a752a44728a9.c19891eb7025ab5a35d29efa4f1cf754f(A.cafd55632476f840a827e27f166d11d91.cb7f686060b01cb1bdc8f1b3ceac472ad(), context, result, null));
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
            if (A.c9c86e6ae5b86f05462d51390891dbbf9.c19891eb7025ab5a35d29efa4f1cf754f(argument) != null) {
              argument = list.HeadOrDefault;
              // The helper's option is returned unchanged, so for a matching call it alone decides
              // between Some and None. Unlike the volatile builders, this one passes method
              // through.
              return global::Alea.Intrinsic____.c8d3c4023f2b8e8d1038a8a89b7f30202(method, context, argument, null);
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
        return A.c56c0a4c9c199d7976d716fa6825efec0.cb7f686060b01cb1bdc8f1b3ceac472ad(inner);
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
        return A.cdc89c2b7915f49e9bb75c15498b9cdf5.cb7f686060b01cb1bdc8f1b3ceac472ad(inner);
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
        return A.cc376dca66af70c0ea05cd01a28f980eb.cb7f686060b01cb1bdc8f1b3ceac472ad(inner);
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
            if (A.c9c86e6ae5b86f05462d51390891dbbf9.c19891eb7025ab5a35d29efa4f1cf754f(argument) != null) {
              argument = list.HeadOrDefault;
              global::Alea.Constructs.IRValue element = A.cf384023d14d4709f908db874b85371f1.c19891eb7025ab5a35d29efa4f1cf754f(A.c64dd5e205fc5709f08b91eb35bd9e914.c19891eb7025ab5a35d29efa4f1cf754f(argument));
              // Keep this expression in step with ArrayVolatileFunctionAttribute; only the flag
              // lookup keys differ.
              global::Alea.Constructs.IRValue result = A.c2c5933603e4cdeb21ac83f3a3171a825.cb7f686060b01cb1bdc8f1b3ceac472ad(A.c2b1e1d0ff336422f20a98012b6b455a7.c19891eb7025ab5a35d29efa4f1cf754f(element), A.cfc358332d85b9b912d4d6f9a9870554c.c19891eb7025ab5a35d29efa4f1cf754f(A.c357930f64831598701f77cf47632db29.c19891eb7025ab5a35d29efa4f1cf754f(A.cded7df13590ef2be780a494ab69caa91.c19891eb7025ab5a35d29efa4f1cf754f(element)), A.c2b740406abf79ecd4433030529b2829e.cb7f686060b01cb1bdc8f1b3ceac472ad(A.cea986332cb970d6f69e4d7d31d3ea497.cc4a92925e5e837d176c86c550df36387(81369) != 0, A.cea986332cb970d6f69e4d7d31d3ea497.cc4a92925e5e837d176c86c550df36387(81373) != 0)));
              return Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>.Some(A.cd72e165489a811d3d883a752a44728a9.c19891eb7025ab5a35d29efa4f1cf754f(A.cafd55632476f840a827e27f166d11d91.cb7f686060b01cb1bdc8f1b3ceac472ad(), context, result, null));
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
            if (A.c9c86e6ae5b86f05462d51390891dbbf9.c19891eb7025ab5a35d29efa4f1cf754f(argument) != null) {
              argument = list.HeadOrDefault;
              // The helper returns a bare IR value, so it is wrapped in Some here.
              // ArrayReinterpretFunctionAttribute's helper already returns an option.
              return Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>.Some(global::Alea.Intrinsic____.c4aff874d839f57872c3ed7d7f5e01dc0(method, context, argument));
            }
          }
        }

        // A call that does not fit the expected shape, or whose argument fails the check, throws
        // instead of returning None, so the mismatch stops the build at this call. The message
        // text comes from an indexed lookup.
        throw new global::System.Exception(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(60965));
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
        return A.ce482541356ab6647c6cbb9363bc46a5b.cb7f686060b01cb1bdc8f1b3ceac472ad(inner);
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
        return A.c0a41122f3f4a004fb02dc7617f057d15.cb7f686060b01cb1bdc8f1b3ceac472ad(inner);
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
        return A.cad0042e76836d4634f08d8abe07bd4e5.cb7f686060b01cb1bdc8f1b3ceac472ad(inner);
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
