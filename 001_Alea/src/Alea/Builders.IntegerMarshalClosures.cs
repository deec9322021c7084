/*
 * Adapts one untyped, curried writer, which takes a marshal context, an IR type, a value as object
 * and a native pointer, into curried writers typed for long, ulong, int, uint, short and ushort.
 * Each typed chain is a series of small FSharpFunc stages: a context stage, an IRType stage, a
 * value stage that boxes the typed value to object, and an application stage that passes the
 * pointer on. Every stage calls its captured function with its own argument right away and wraps
 * the result in the next stage, so the untyped writer is applied one argument at a time as the
 * caller supplies them. Each stage keeps only the function it was built with, and arguments must
 * arrive in the order context, IRType, value, pointer, because a stage exists only once the one
 * before it has been invoked.
 */
namespace Alea
{
  public static partial class Builders
  {
    internal partial class IRTypeLongClosure : Microsoft.FSharp.Core.FSharpFunc<Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<long, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>>
    {
      /// <summary>
      /// Captures the untyped writer that already has its marshal context applied. This is the only
      /// state the IRType stage of the long chain needs.
      /// </summary>
      internal IRTypeLongClosure(Microsoft.FSharp.Core.FSharpFunc<Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>> irTypeFunction)
        : base()
      {
        this.IRTypeFunction = irTypeFunction;
      }

      /// <summary>
      /// Applies the captured writer to irType, then wraps the result so the next call takes a
      /// long. For a type t, Invoke(t) returns a function that accepts a long such as 42 and then a
      /// pointer.
      /// </summary>
      public override Microsoft.FSharp.Core.FSharpFunc<long, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>> Invoke(Alea.Constructs.IRType irType)
      {
        // The writer returned here has both context and irType fixed and still expects an object
        // and then a pointer.
        Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>> writer = this.IRTypeFunction.Invoke(irType);
        // The returned wrapper receives the writer with context and irType already bound, so it
        // only has to take the long and the pointer.
        return new Alea.Builders.LongNativeWriter(writer);
      }
    }

    /// <summary>
    /// Outermost stage for long values. It turns the context-first untyped writer into a long-typed
    /// one by handing the context-applied writer to IRTypeLongClosure. Being Serializable lets a
    /// closure chain that holds it be serialized, as long as the functions it captures can be
    /// serialized too.
    /// </summary>
    [System.Serializable]
    internal class LongMarshaler : Microsoft.FSharp.Core.FSharpFunc<Alea.ToUnmanagedMarshalContext, Microsoft.FSharp.Core.FSharpFunc<Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<long, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>>>
    {
      /// <summary>
      /// This is the full untyped writer and is hidden from debugger views. Invoking it with a
      /// context is the first partial application in the long chain.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<Alea.ToUnmanagedMarshalContext, Microsoft.FSharp.Core.FSharpFunc<Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>>> MarshalContextFunction;

      internal LongMarshaler(Microsoft.FSharp.Core.FSharpFunc<Alea.ToUnmanagedMarshalContext, Microsoft.FSharp.Core.FSharpFunc<Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>>> marshalContextFunction)
        : base()
      {
        this.MarshalContextFunction = marshalContextFunction;
      }

      /// <summary>
      /// The context is passed to the untyped writer immediately rather than stored. Any work the
      /// writer does when it receives a context therefore runs once per call here, not once per
      /// value written.
      /// </summary>
      public override Microsoft.FSharp.Core.FSharpFunc<Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<long, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>> Invoke(Alea.ToUnmanagedMarshalContext context)
      {
        Microsoft.FSharp.Core.FSharpFunc<Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>> writer = this.MarshalContextFunction.Invoke(context);
        // A new IRType stage is built on each call, so two contexts never share a partially
        // applied writer.
        return new Alea.Builders.IRTypeLongClosure(writer);
      }
    }

    /// <summary>
    /// Last stage of the ulong chain. It takes the destination pointer and hands it to the writer
    /// that already holds context, IRType and the boxed value, returning that writer's Unit result
    /// unchanged.
    /// </summary>
    [System.Serializable]
    internal class UlongApplication : Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>
    {
      /// <summary>
      /// This writer already has context, IRType and value applied and only lacks the pointer.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit> NativeIntFunction;

      internal UlongApplication(Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit> nativeIntFunction)
        : base()
      {
        this.NativeIntFunction = nativeIntFunction;
      }

      public override Microsoft.FSharp.Core.Unit Invoke(nint pointer)
      {
        // The pointer is the fourth and last argument, so at this call the untyped writer finally
        // has everything it takes.
        return this.NativeIntFunction.Invoke(pointer);
      }
    }

    /// <summary>
    /// Value stage for ulong. It converts the typed argument into the object parameter the untyped
    /// writer expects.
    /// </summary>
    [System.Serializable]
    internal class UlongClosure : Microsoft.FSharp.Core.FSharpFunc<ulong, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>
    {
      /// <summary>
      /// This is the untyped writer with context and IRType already fixed. Its first parameter is
      /// object, which is why values are boxed before being passed in.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>> ObjectFunction;

      internal UlongClosure(Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>> objectFunction)
        : base()
      {
        this.ObjectFunction = objectFunction;
      }

      /// <summary>
      /// Passing a ulong where object is expected boxes it. The inner writer receives a boxed
      /// System.UInt64 with the same bits, for example 7UL arrives as an object holding UInt64 7,
      /// and one box is allocated per call.
      /// </summary>
      public override Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit> Invoke(ulong value)
      {
        Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit> writer = this.ObjectFunction.Invoke(value);
        // The pointer stage is wrapped separately, so the same value stage can be invoked with
        // several values, each producing its own pointer writer.
        return new Alea.Builders.UlongApplication(writer);
      }
    }

    /// <summary>
    /// IRType stage for ulong. It fixes the IR type on the untyped writer and produces the ulong
    /// value stage.
    /// </summary>
    [System.Serializable]
    internal class IRTypeUlongClosure : Microsoft.FSharp.Core.FSharpFunc<Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<ulong, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>> IRTypeFunction;

      internal IRTypeUlongClosure(Microsoft.FSharp.Core.FSharpFunc<Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>> irTypeFunction)
        : base()
      {
        this.IRTypeFunction = irTypeFunction;
      }

      public override Microsoft.FSharp.Core.FSharpFunc<ulong, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>> Invoke(Alea.Constructs.IRType irType)
      {
        // The IRType is applied before any value is known, so one result of this Invoke can be
        // reused for many ulong values of the same IR type.
        Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>> writer = this.IRTypeFunction.Invoke(irType);
        return new Alea.Builders.UlongClosure(writer);
      }
    }

    /// <summary>
    /// Outermost stage for ulong values. It follows the same pattern as LongMarshaler but hands off
    /// to IRTypeUlongClosure.
    /// </summary>
    [System.Serializable]
    internal class MarshalContextIRTypeUlongClosure : Microsoft.FSharp.Core.FSharpFunc<Alea.ToUnmanagedMarshalContext, Microsoft.FSharp.Core.FSharpFunc<Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<ulong, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>>>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<Alea.ToUnmanagedMarshalContext, Microsoft.FSharp.Core.FSharpFunc<Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>>> MarshalContextFunction;

      internal MarshalContextIRTypeUlongClosure(Microsoft.FSharp.Core.FSharpFunc<Alea.ToUnmanagedMarshalContext, Microsoft.FSharp.Core.FSharpFunc<Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>>> marshalContextFunction)
        : base()
      {
        this.MarshalContextFunction = marshalContextFunction;
      }

      public override Microsoft.FSharp.Core.FSharpFunc<Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<ulong, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>> Invoke(Alea.ToUnmanagedMarshalContext context)
      {
        // The context is consumed here, so the IRType stage below never sees it directly.
        Microsoft.FSharp.Core.FSharpFunc<Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>> writer = this.MarshalContextFunction.Invoke(context);
        return new Alea.Builders.IRTypeUlongClosure(writer);
      }
    }

    /// <summary>
    /// Last stage of the int chain. It passes the pointer to the fully applied writer and returns
    /// its Unit result.
    /// </summary>
    [System.Serializable]
    internal class IntApplication : Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit> NativeIntFunction;

      internal IntApplication(Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit> nativeIntFunction)
        : base()
      {
        this.NativeIntFunction = nativeIntFunction;
      }

      public override Microsoft.FSharp.Core.Unit Invoke(nint pointer)
      {
        // Nothing is changed on the way through: the pointer reaches the untyped writer exactly as
        // given.
        return this.NativeIntFunction.Invoke(pointer);
      }
    }

    /// <summary>
    /// Value stage for int. It boxes each int before handing it to the untyped writer.
    /// </summary>
    [System.Serializable]
    internal class IntClosure : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>> ObjectFunction;

      internal IntClosure(Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>> objectFunction)
        : base()
      {
        this.ObjectFunction = objectFunction;
      }

      /// <summary>
      /// The boxed value keeps its sign and width. For example, -3 arrives as an object holding
      /// System.Int32 -3, and no conversion to the width the IR type describes happens here.
      /// </summary>
      public override Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit> Invoke(int value)
      {
        // Any type test the untyped writer makes on this object sees Int32, whatever IRType was
        // supplied earlier.
        Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit> writer = this.ObjectFunction.Invoke(value);
        return new Alea.Builders.IntApplication(writer);
      }
    }

    /// <summary>
    /// IRType stage for int. It applies the IR type and produces the int value stage.
    /// </summary>
    [System.Serializable]
    internal class IRTypeIntClosure : Microsoft.FSharp.Core.FSharpFunc<Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>> IRTypeFunction;

      internal IRTypeIntClosure(Microsoft.FSharp.Core.FSharpFunc<Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>> irTypeFunction)
        : base()
      {
        this.IRTypeFunction = irTypeFunction;
      }

      public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>> Invoke(Alea.Constructs.IRType irType)
      {
        // The writer returned here still takes object, so IntClosure is what narrows the parameter
        // to int.
        Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>> writer = this.IRTypeFunction.Invoke(irType);
        return new Alea.Builders.IntClosure(writer);
      }
    }

    /// <summary>
    /// Outermost stage for int values. It applies the context and hands off to IRTypeIntClosure.
    /// </summary>
    [System.Serializable]
    internal class IntMarshaler : Microsoft.FSharp.Core.FSharpFunc<Alea.ToUnmanagedMarshalContext, Microsoft.FSharp.Core.FSharpFunc<Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>>>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<Alea.ToUnmanagedMarshalContext, Microsoft.FSharp.Core.FSharpFunc<Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>>> MarshalContextFunction;

      internal IntMarshaler(Microsoft.FSharp.Core.FSharpFunc<Alea.ToUnmanagedMarshalContext, Microsoft.FSharp.Core.FSharpFunc<Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>>> marshalContextFunction)
        : base()
      {
        this.MarshalContextFunction = marshalContextFunction;
      }

      public override Microsoft.FSharp.Core.FSharpFunc<Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>> Invoke(Alea.ToUnmanagedMarshalContext context)
      {
        // The whole untyped writer is stored, but only the context-applied result travels further
        // down the chain.
        Microsoft.FSharp.Core.FSharpFunc<Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>> writer = this.MarshalContextFunction.Invoke(context);
        return new Alea.Builders.IRTypeIntClosure(writer);
      }
    }

    /// <summary>
    /// Last stage of the uint chain. It forwards the pointer to the writer holding context, IRType
    /// and the boxed uint.
    /// </summary>
    [System.Serializable]
    internal class UintApplication : Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit> NativeIntFunction;

      internal UintApplication(Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit> nativeIntFunction)
        : base()
      {
        this.NativeIntFunction = nativeIntFunction;
      }

      public override Microsoft.FSharp.Core.Unit Invoke(nint pointer)
      {
        // The Unit comes straight from the untyped writer, so any exception it throws propagates
        // through every stage to the caller.
        return this.NativeIntFunction.Invoke(pointer);
      }
    }

    /// <summary>
    /// Value stage for uint. It boxes each uint before passing it to the untyped writer.
    /// </summary>
    [System.Serializable]
    internal class UintClosure : Microsoft.FSharp.Core.FSharpFunc<uint, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>> ObjectFunction;

      internal UintClosure(Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>> objectFunction)
        : base()
      {
        this.ObjectFunction = objectFunction;
      }

      /// <summary>
      /// Boxing keeps uint values above int.MaxValue intact. For example, 4000000000 arrives as a
      /// boxed System.UInt32 4000000000, not as a negative int.
      /// </summary>
      public override Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit> Invoke(uint value)
      {
        Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit> writer = this.ObjectFunction.Invoke(value);
        return new Alea.Builders.UintApplication(writer);
      }
    }

    /// <summary>
    /// IRType stage for uint. It applies the IR type and produces the uint value stage.
    /// </summary>
    [System.Serializable]
    internal class IRTypeUintClosure : Microsoft.FSharp.Core.FSharpFunc<Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<uint, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>> IRTypeFunction;

      internal IRTypeUintClosure(Microsoft.FSharp.Core.FSharpFunc<Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>> irTypeFunction)
        : base()
      {
        this.IRTypeFunction = irTypeFunction;
      }

      public override Microsoft.FSharp.Core.FSharpFunc<uint, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>> Invoke(Alea.Constructs.IRType irType)
      {
        // Fixing irType first means the value stage it returns is tied to that one IR type.
        Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>> writer = this.IRTypeFunction.Invoke(irType);
        return new Alea.Builders.UintClosure(writer);
      }
    }

    /// <summary>
    /// Outermost stage for uint values. It applies the context and hands off to IRTypeUintClosure.
    /// </summary>
    [System.Serializable]
    internal class MarshalContextIRTypeUintClosure : Microsoft.FSharp.Core.FSharpFunc<Alea.ToUnmanagedMarshalContext, Microsoft.FSharp.Core.FSharpFunc<Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<uint, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>>>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<Alea.ToUnmanagedMarshalContext, Microsoft.FSharp.Core.FSharpFunc<Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>>> MarshalContextFunction;

      internal MarshalContextIRTypeUintClosure(Microsoft.FSharp.Core.FSharpFunc<Alea.ToUnmanagedMarshalContext, Microsoft.FSharp.Core.FSharpFunc<Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>>> marshalContextFunction)
        : base()
      {
        this.MarshalContextFunction = marshalContextFunction;
      }

      public override Microsoft.FSharp.Core.FSharpFunc<Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<uint, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>> Invoke(Alea.ToUnmanagedMarshalContext context)
      {
        // Each call to this Invoke applies the context anew, so each context gets its own chain of
        // stages.
        Microsoft.FSharp.Core.FSharpFunc<Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>> writer = this.MarshalContextFunction.Invoke(context);
        return new Alea.Builders.IRTypeUintClosure(writer);
      }
    }

    /// <summary>
    /// Last stage of the short chain. It forwards the pointer to the writer holding context, IRType
    /// and the boxed short.
    /// </summary>
    [System.Serializable]
    internal class ShortApplication : Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit> NativeIntFunction;

      internal ShortApplication(Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit> nativeIntFunction)
        : base()
      {
        this.NativeIntFunction = nativeIntFunction;
      }

      public override Microsoft.FSharp.Core.Unit Invoke(nint pointer)
      {
        // This is the only place in the short chain where the untyped writer receives its final
        // argument.
        return this.NativeIntFunction.Invoke(pointer);
      }
    }

    /// <summary>
    /// Value stage for short. It boxes each short before passing it to the untyped writer.
    /// </summary>
    [System.Serializable]
    internal class ShortClosure : Microsoft.FSharp.Core.FSharpFunc<short, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>> ObjectFunction;

      internal ShortClosure(Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>> objectFunction)
        : base()
      {
        this.ObjectFunction = objectFunction;
      }

      /// <summary>
      /// A short is boxed as System.Int16 and is not widened. For example, -1 arrives as a boxed
      /// Int16 -1, so the untyped writer must handle Int16 itself.
      /// </summary>
      public override Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit> Invoke(short value)
      {
        Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit> writer = this.ObjectFunction.Invoke(value);
        return new Alea.Builders.ShortApplication(writer);
      }
    }

    /// <summary>
    /// IRType stage for short. It applies the IR type and produces the short value stage.
    /// </summary>
    [System.Serializable]
    internal class IRTypeShortClosure : Microsoft.FSharp.Core.FSharpFunc<Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<short, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>> IRTypeFunction;

      internal IRTypeShortClosure(Microsoft.FSharp.Core.FSharpFunc<Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>> irTypeFunction)
        : base()
      {
        this.IRTypeFunction = irTypeFunction;
      }

      public override Microsoft.FSharp.Core.FSharpFunc<short, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>> Invoke(Alea.Constructs.IRType irType)
      {
        // As in the other IRType stages, the untyped writer is applied to irType before any value
        // exists.
        Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>> writer = this.IRTypeFunction.Invoke(irType);
        return new Alea.Builders.ShortClosure(writer);
      }
    }

    /// <summary>
    /// Outermost stage for short values. It applies the context and hands off to
    /// IRTypeShortClosure.
    /// </summary>
    [System.Serializable]
    internal class MarshalContextIRTypeShortClosure : Microsoft.FSharp.Core.FSharpFunc<Alea.ToUnmanagedMarshalContext, Microsoft.FSharp.Core.FSharpFunc<Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<short, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>>>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<Alea.ToUnmanagedMarshalContext, Microsoft.FSharp.Core.FSharpFunc<Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>>> MarshalContextFunction;

      internal MarshalContextIRTypeShortClosure(Microsoft.FSharp.Core.FSharpFunc<Alea.ToUnmanagedMarshalContext, Microsoft.FSharp.Core.FSharpFunc<Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>>> marshalContextFunction)
        : base()
      {
        this.MarshalContextFunction = marshalContextFunction;
      }

      public override Microsoft.FSharp.Core.FSharpFunc<Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<short, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>> Invoke(Alea.ToUnmanagedMarshalContext context)
      {
        // The context-applied writer is the only thing passed on to the next stage.
        Microsoft.FSharp.Core.FSharpFunc<Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>> writer = this.MarshalContextFunction.Invoke(context);
        return new Alea.Builders.IRTypeShortClosure(writer);
      }
    }

    /// <summary>
    /// Last stage of the ushort chain. It forwards the pointer to the writer holding context,
    /// IRType and the boxed ushort.
    /// </summary>
    [System.Serializable]
    internal class UshortApplication : Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit> NativeIntFunction;

      internal UshortApplication(Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit> nativeIntFunction)
        : base()
      {
        this.NativeIntFunction = nativeIntFunction;
      }

      public override Microsoft.FSharp.Core.Unit Invoke(nint pointer)
      {
        // The pointer is passed through unchanged as the untyped writer's final argument.
        return this.NativeIntFunction.Invoke(pointer);
      }
    }

    /// <summary>
    /// Value stage for ushort. It boxes each ushort before passing it to the untyped writer.
    /// </summary>
    [System.Serializable]
    internal class UshortClosure : Microsoft.FSharp.Core.FSharpFunc<ushort, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>> ObjectFunction;

      internal UshortClosure(Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>> objectFunction)
        : base()
      {
        this.ObjectFunction = objectFunction;
      }

      /// <summary>
      /// A ushort is boxed as System.UInt16. For example, 65535 arrives as UInt16 65535, not as -1
      /// or as an int.
      /// </summary>
      public override Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit> Invoke(ushort value)
      {
        Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit> writer = this.ObjectFunction.Invoke(value);
        return new Alea.Builders.UshortApplication(writer);
      }
    }

    /// <summary>
    /// IRType stage for ushort. It applies the IR type and produces the ushort value stage.
    /// </summary>
    [System.Serializable]
    internal class IRTypeUshortClosure : Microsoft.FSharp.Core.FSharpFunc<Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<ushort, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>> IRTypeFunction;

      internal IRTypeUshortClosure(Microsoft.FSharp.Core.FSharpFunc<Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>> irTypeFunction)
        : base()
      {
        this.IRTypeFunction = irTypeFunction;
      }

      public override Microsoft.FSharp.Core.FSharpFunc<ushort, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>> Invoke(Alea.Constructs.IRType irType)
      {
        // The returned UshortClosure holds a writer that has context and irType applied and still
        // expects an object and then a pointer.
        Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>> writer = this.IRTypeFunction.Invoke(irType);
        return new Alea.Builders.UshortClosure(writer);
      }
    }

    [System.Serializable]
    internal partial class ContextObjectAdapter : global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.ToUnmanagedMarshalContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<ushort, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit>>>>
    {
      /// <summary>
      /// The base type of this class spells System.IntPtr where the other classes write nint, but
      /// both name the same type. Its signature therefore has the same shape as the other
      /// context-first stages, with the value typed as ushort, and this field is the untyped writer
      /// it wraps.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<Alea.ToUnmanagedMarshalContext, Microsoft.FSharp.Core.FSharpFunc<Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>>> InnerFunction;

      /// <summary>
      /// Takes the untyped writer in the same shape that every other context stage in this file
      /// captures.
      /// </summary>
      internal ContextObjectAdapter(Microsoft.FSharp.Core.FSharpFunc<Alea.ToUnmanagedMarshalContext, Microsoft.FSharp.Core.FSharpFunc<Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>>> innerFunction)
        : base()
      {
        // The stored writer is the only state this stage keeps.
        this.InnerFunction = innerFunction;
      }
    }
  }
}
