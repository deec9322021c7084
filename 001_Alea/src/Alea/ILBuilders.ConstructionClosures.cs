/*
 * Holds the small function objects that the IL-to-IR builder uses around object construction and
 * around a curried callback that takes its arguments one at a time. ConstructorArgsHolder and
 * ObjectConstructionPhase are unit-taking phases that each yield an optional IR value. The first
 * handles only value-struct types, giving a default value for a parameterless constructor and
 * routing other constructors to a formatted message. The second always produces an object value
 * built from a constructor and its IR arguments, and PhaseRunner2 runs either kind by applying it
 * to unit. A chain of wrapper closures takes an int, an int, an OpCode, a Type, a FieldInfo, a
 * bool and an optional IR value in turn, each forwarding its argument to a stored continuation and
 * wrapping the result in the next wrapper; the remaining closures index a function array, pass
 * strings through, or raise an exception with a message.
 */
using System;
using System.Reflection;
using System.IO;

using static Alea.Constructs;
using static Alea.Builders;

namespace Alea
{
  public static partial class ILBuilders
  {
    internal sealed partial class ConstructorArgsHolder : global::Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>
    {
      /// <summary>
      /// Only captures its arguments; nothing is computed until Invoke runs, so ctx and the
      /// reflection objects must still describe the current function when the phase is finally
      /// invoked.
      /// </summary>
      internal ConstructorArgsHolder(ILBuilders.CIRFunctionBuildingContext ctx, System.Reflection.ConstructorInfo ctorInfo, Microsoft.FSharp.Collections.FSharpList<System.Reflection.ParameterInfo> parameters, System.Type clrType, Constructs.IRType irType)
      {
        // Building context whose ModuleContext is used to build the default value on the
        // parameterless path.
        this.ctx = ctx;
        this.ctorInfo = ctorInfo;
        // Only the length of this list is consulted: zero selects the default-value path, anything
        // else selects the message path.
        this.parameters = parameters;
        // CLR type used only as the second argument of the message on the non-empty path.
        this.clrType = clrType;
        // IR type that decides whether this phase applies at all and, for a parameterless value
        // struct, whose default value is built.
        this.irType = irType;
      }

      /// <summary>
      /// Result depends on two checks. Example: a value struct whose constructor takes no
      /// parameters gives Some(default of irType); a value struct whose constructor takes two
      /// parameters gives whatever the message continuation returns; a non-struct type gives None
      /// whatever its parameters are.
      /// </summary>
      public override Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Invoke(Microsoft.FSharp.Core.Unit unitVar0)
      {
        // Only value-struct IR types are handled here; every other type goes straight to the None
        // branch.
        if (this.irType.IsValStruct)
        {
          if (this.parameters.Length == 0)
          {
            // A value struct with no constructor arguments needs no call: its value is the IR
            // default of irType, built in the function's module context and wrapped in Some.
            return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildDefaultValue(ctx.ModuleContext, this.irType));
          }
          else
          {
            // For a value-struct constructor that takes arguments, a two-hole format is prepared
            // whose finished string is handed to a ThrowingPhase continuation; the tuple type
            // argument fixes the order of the holes as the ConstructorInfo first and the Type
            // second.
            Microsoft.FSharp.Core.FSharpFunc<System.Reflection.ConstructorInfo, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>> formatError = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.ConstructorInfo, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>>>(new Alea.ILBuilders.ThrowingPhase(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.Reflection.ConstructorInfo, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>>, Microsoft.FSharp.Core.Unit, string, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, System.Tuple<System.Reflection.ConstructorInfo, System.Type>>(global::Licensing.StringPool.ReadString(53494)));
            // InvokeFast supplies both format arguments in one call through ConstructorCurry,
            // ctorInfo then clrType, matching the order the format expects; whatever the
            // continuation yields becomes this phase's result.
            return Microsoft.FSharp.Core.FSharpFunc<System.Reflection.ConstructorInfo,System.Type>.InvokeFast<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>(new Alea.ILBuilders.ConstructorCurry(formatError), this.ctorInfo, this.clrType);
          }
        }
        else
        {
          // F# represents None of FSharpOption as null, so callers read this as an empty option,
          // meaning the phase produced no value for a non-struct type.
          return null;
        }
      }
    }
    /// <summary>
    /// Phase that always answers: it returns Some object value describing a call to ctorInfo with
    /// the IR arguments already held in irParams, optionally tracing the constructor first.
    /// </summary>
    [global::System.Serializable]
    internal sealed class ObjectConstructionPhase : global::Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>
    {
      public ILBuilders.CIRFunctionBuildingContext ctx;
      public System.Reflection.ConstructorInfo ctorInfo;
      /// <summary>
      /// IR values for the constructor arguments in the order the caller built them; they are
      /// handed to DynamicObject together with ctorInfo.
      /// </summary>
      public Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams;

      internal ObjectConstructionPhase(ILBuilders.CIRFunctionBuildingContext ctx, System.Reflection.ConstructorInfo ctorInfo, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams)
      {
        this.ctx = ctx;
        this.ctorInfo = ctorInfo;
        this.irParams = irParams;
      }

      /// <summary>
      /// Tracing changes only what is written to standard output; the returned value is the same
      /// whether or not Diagnostics.Trace is set.
      /// </summary>
      public override Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Invoke(Microsoft.FSharp.Core.Unit unitVar0)
      {
        // Three lines are written, each from its own one-hole format: the constructor itself, then
        // its ReflectedType, then its DeclaringType, so both type views appear in the trace.
        if (Alea.Settings.Instance.Diagnostics.Trace)
        {
          Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.Reflection.ConstructorInfo, Microsoft.FSharp.Core.Unit>, global::System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> ctorFormat = new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.Reflection.ConstructorInfo, Microsoft.FSharp.Core.Unit>, global::System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, System.Reflection.ConstructorInfo>(global::Licensing.StringPool.ReadString(53628));
          // PrintFormatLineToTextWriter returns a function that still expects the format's single
          // argument; Invoke supplies the constructor and the line is written with a trailing
          // newline.
          Microsoft.FSharp.Core.PrintfModule.PrintFormatLineToTextWriter<Microsoft.FSharp.Core.FSharpFunc<System.Reflection.ConstructorInfo, Microsoft.FSharp.Core.Unit>>(global::System.Console.Out, ctorFormat).Invoke(this.ctorInfo);
          Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.Unit>, global::System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> reflectedFormat = new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.Unit>, global::System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, System.Type>(global::Licensing.StringPool.ReadString(53645));
          Microsoft.FSharp.Core.PrintfModule.PrintFormatLineToTextWriter<Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.Unit>>(global::System.Console.Out, reflectedFormat).Invoke(this.ctorInfo.ReflectedType);
          Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.Unit>, global::System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> declaringFormat = new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.Unit>, global::System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, System.Type>(global::Licensing.StringPool.ReadString(53680));
          Microsoft.FSharp.Core.PrintfModule.PrintFormatLineToTextWriter<Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.Unit>>(global::System.Console.Out, declaringFormat).Invoke(this.ctorInfo.DeclaringType);
        }
        // The shared building context turns the DynamicObject into an IR value; wrapping it in
        // Some tells the caller this phase produced a result.
        return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(this.ctx.CreateObjectValue(new Alea.ILBuilders.DynamicObject(this.ctorInfo, this.irParams)));
      }
    }
    /// <summary>
    /// Adapts a unit-taking phase into a function of the phase itself, so code holding a phase
    /// value can run it simply by applying this object to it.
    /// </summary>
    [global::System.Serializable]
    internal sealed class PhaseRunner2 : global::Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>
    {
      internal PhaseRunner2()
      {
      }

      public override Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Invoke(Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>> phase)
      {
        // Unit is represented by null, so passing null is how the phase runs; its option result is
        // returned unchanged, including None.
        return phase.Invoke(null);
      }
    }
    /// <summary>
    /// Turns a message into a failure; the option-of-unit return type only lets it fit where a
    /// continuation of that shape is expected, because no value is ever returned.
    /// </summary>
    [global::System.Serializable]
    internal sealed class FailWithMessage : global::Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>>
    {
      internal FailWithMessage()
      {
      }

      public override Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit> Invoke(string message)
      {
        // Operators.FailWith raises an Exception carrying the given text, so the generic return
        // type is satisfied without a value being produced.
        return Microsoft.FSharp.Core.Operators.FailWith<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>>(message);
      }
    }
    /// <summary>
    /// Two-argument closure that returns the function stored at index n of arr; deriving from the
    /// optimized closure base lets a caller pass both arguments in one call rather than through a
    /// partial application.
    /// </summary>
    [global::System.Serializable]
    internal sealed class ArrayItemSelector : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, Constructs.IRValue>[], int, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, Constructs.IRValue>>
    {
      internal ArrayItemSelector()
      {
      }

      public override Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, Constructs.IRValue> Invoke(Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, Constructs.IRValue>[] arr, int n)
      {
        // No bounds check here: an index outside 0 to arr.Length - 1 raises
        // IndexOutOfRangeException and a null array raises NullReferenceException. Example: with
        // arr of length 3, n = 2 returns the last function and n = 3 throws.
        return arr[n];
      }
    }
    /// <summary>
    /// Returns its argument unchanged, null included, for places that require a string-to-string
    /// function but no change to the text.
    /// </summary>
    [global::System.Serializable]
    internal sealed class StringIdentity : global::Microsoft.FSharp.Core.FSharpFunc<string, string>
    {
      internal StringIdentity()
      {
      }

      public override string Invoke(string x)
      {
        return Microsoft.FSharp.Core.Operators.Identity<string>(x);
      }
    }
    /// <summary>
    /// Same role as FailWithMessage but constructs a plain System.Exception directly; no path
    /// through Invoke returns a value.
    /// </summary>
    [global::System.Serializable]
    internal sealed class ThrowMessage : global::Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>>
    {
      internal ThrowMessage()
      {
      }

      public override Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit> Invoke(string message)
      {
        throw new global::System.Exception(message);
      }
    }
    /// <summary>
    /// Last link of the curried chain: receives the optional IR value and passes it to the
    /// continuation that already holds every earlier argument, returning that continuation's
    /// option-of-unit result.
    /// </summary>
    [global::System.Serializable]
    internal sealed class OptionUnitWrapper : global::Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>>
    {
      /// <summary>
      /// Function with every earlier argument of the chain applied; only the optional IR value
      /// remains to be supplied.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>> Continuation;

      internal OptionUnitWrapper(Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>> continuation)
      {
        this.Continuation = continuation;
      }

      public override Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit> Invoke(Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> result)
      {
        // Pure forwarding; a None (null) argument or result passes through as is.
        return Continuation.Invoke(result);
      }
    }
    /// <summary>
    /// Supplies the bool argument to the stored continuation and wraps the returned one-argument
    /// function in OptionUnitWrapper, so the final step keeps the same wrapping as the earlier
    /// steps.
    /// </summary>
    [global::System.Serializable]
    internal sealed class BoolArgumentClosure : global::Microsoft.FSharp.Core.FSharpFunc<bool, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>>>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<bool, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>>> Continuation;

      internal BoolArgumentClosure(Microsoft.FSharp.Core.FSharpFunc<bool, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>>> continuation)
      {
        this.Continuation = continuation;
      }

      public override Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>> Invoke(bool flag)
      {
        // The continuation is applied immediately, so any work it does with the flag happens now
        // rather than when the optional IR value finally arrives.
        Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>> next = this.Continuation.Invoke(flag);
        return new Alea.ILBuilders.OptionUnitWrapper(next);
      }
    }
    /// <summary>
    /// Takes the FieldInfo argument; the next argument the chain expects is the bool.
    /// </summary>
    [global::System.Serializable]
    internal sealed class FieldInfoArgumentClosure : global::Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpFunc<bool, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>>>>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpFunc<bool, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>>>> Continuation;

      internal FieldInfoArgumentClosure(Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpFunc<bool, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>>>> continuation)
      {
        this.Continuation = continuation;
      }

      public override Microsoft.FSharp.Core.FSharpFunc<bool, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>>> Invoke(System.Reflection.FieldInfo field)
      {
        // A null field is passed straight to the continuation; no check is made at this level.
        Microsoft.FSharp.Core.FSharpFunc<bool, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>>> next = this.Continuation.Invoke(field);
        return new Alea.ILBuilders.BoolArgumentClosure(next);
      }
    }
    /// <summary>
    /// Takes the Type argument and returns a FieldInfoArgumentClosure for the field that follows.
    /// </summary>
    [global::System.Serializable]
    internal sealed class TypeArgumentClosure : global::Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpFunc<bool, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>>>>>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpFunc<bool, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>>>>> Continuation;

      internal TypeArgumentClosure(Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpFunc<bool, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>>>>> continuation)
      {
        this.Continuation = continuation;
      }

      public override Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpFunc<bool, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>>>> Invoke(System.Type type)
      {
        // Each step of the chain applies its argument before wrapping, so the number of
        // continuation calls equals the number of arguments supplied so far.
        Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpFunc<bool, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>>>> next = this.Continuation.Invoke(type);
        return new Alea.ILBuilders.FieldInfoArgumentClosure(next);
      }
    }
    /// <summary>
    /// Takes the emit OpCode, a struct passed by value, and returns a TypeArgumentClosure for the
    /// type that follows.
    /// </summary>
    [global::System.Serializable]
    internal sealed class OpCodeArgumentClosure : global::Microsoft.FSharp.Core.FSharpFunc<System.Reflection.Emit.OpCode, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpFunc<bool, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>>>>>>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<System.Reflection.Emit.OpCode, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpFunc<bool, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>>>>>> Continuation;

      internal OpCodeArgumentClosure(Microsoft.FSharp.Core.FSharpFunc<System.Reflection.Emit.OpCode, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpFunc<bool, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>>>>>> continuation)
      {
        this.Continuation = continuation;
      }

      public override Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpFunc<bool, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>>>>> Invoke(System.Reflection.Emit.OpCode opCode)
      {
        Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpFunc<bool, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>>>>> next = this.Continuation.Invoke(opCode);
        return new Alea.ILBuilders.TypeArgumentClosure(next);
      }
    }
    /// <summary>
    /// Takes the second of the two ints and moves the chain on to the OpCode step.
    /// </summary>
    [global::System.Serializable]
    internal sealed class IntArgumentClosure : global::Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.Emit.OpCode, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpFunc<bool, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>>>>>>>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.Emit.OpCode, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpFunc<bool, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>>>>>>> Continuation;

      internal IntArgumentClosure(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.Emit.OpCode, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpFunc<bool, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>>>>>>> continuation)
      {
        this.Continuation = continuation;
      }

      public override Microsoft.FSharp.Core.FSharpFunc<System.Reflection.Emit.OpCode, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpFunc<bool, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>>>>>> Invoke(int value)
      {
        Microsoft.FSharp.Core.FSharpFunc<System.Reflection.Emit.OpCode, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpFunc<bool, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>>>>>> next = this.Continuation.Invoke(value);
        return new Alea.ILBuilders.OpCodeArgumentClosure(next);
      }
    }
    /// <summary>
    /// Takes the first of two consecutive ints; both have the same type, so which int is which is
    /// fixed only by position in the chain.
    /// </summary>
    [global::System.Serializable]
    internal sealed class IntPairArgumentClosure : global::Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.Emit.OpCode, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpFunc<bool, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>>>>>>>>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.Emit.OpCode, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpFunc<bool, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>>>>>>>> Continuation;

      internal IntPairArgumentClosure(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.Emit.OpCode, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpFunc<bool, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>>>>>>>> continuation)
      {
        this.Continuation = continuation;
      }

      public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.Emit.OpCode, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpFunc<bool, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>>>>>>> Invoke(int value)
      {
        Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.Emit.OpCode, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpFunc<bool, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>>>>>>> next = this.Continuation.Invoke(value);
        // Example trace: applying 5 here gives an IntArgumentClosure; then 7 gives an
        // OpCodeArgumentClosure, an OpCode gives a TypeArgumentClosure, a Type gives a
        // FieldInfoArgumentClosure, a FieldInfo gives a BoolArgumentClosure, true gives an
        // OptionUnitWrapper, and the optional IR value finally yields the option-of-unit result.
        return new Alea.ILBuilders.IntArgumentClosure(next);
      }
    }
    [global::System.Serializable]
    internal sealed partial class InstructionEmitter : global::Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.Emit.OpCode, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpFunc<bool, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>>>>>>>>>
    {
      /// <summary>
      /// Full curried function expecting, in order, a string, two ints, an OpCode, a Type, a
      /// FieldInfo, a bool and an optional IR value; after the string, its shape matches what
      /// IntPairArgumentClosure wraps.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.Emit.OpCode, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpFunc<bool, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>>>>>>>>> Continuation;

      /// <summary>
      /// Only stores the continuation; no argument is applied when the object is created.
      /// </summary>
      internal InstructionEmitter(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.Emit.OpCode, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpFunc<bool, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>>>>>>>>> continuation)
      {
        this.Continuation = continuation;
      }
    }
  }
}
