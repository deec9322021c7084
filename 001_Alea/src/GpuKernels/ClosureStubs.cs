using System;
using Microsoft.FSharp.Core;
using Licensing;

namespace GpuKernels
{
  internal static partial class ClosureStubs
  {
    [Serializable]
    internal class FailWithValueB<T> : FSharpFunc<string, T>
    {
      /// <summary>
      /// These stubs differ only in the type they claim to return, so a raise can stand where that
      /// type is expected.
      /// </summary>
      internal FailWithValueB()
      {
      }

      public override T Invoke(string message)
      {
        // Operators.FailWith raises an exception carrying the message, so no value of T is ever
        // produced.
        return Operators.FailWith<T>(message);
      }
    }

    [Serializable]
    internal class FailWithValueC<T> : FSharpFunc<string, T>
    {
      internal FailWithValueC()
      {
      }

      public override T Invoke(string message)
      {
        return Operators.FailWith<T>(message);
      }
    }

    [Serializable]
    internal class FailWithRefA<T> : FSharpFunc<string, FSharpRef<T>>
    {
      internal FailWithRefA()
      {
      }

      /// <summary>
      /// Returning FSharpRef&lt;T&gt; lets a failure stand where a ref cell is expected. The cell
      /// is never created.
      /// </summary>
      public override FSharpRef<T> Invoke(string message)
      {
        return Operators.FailWith<FSharpRef<T>>(message);
      }
    }

    [Serializable]
    internal class FailWithRefB<T> : FSharpFunc<string, FSharpRef<T>>
    {
      internal FailWithRefB()
      {
      }

      public override FSharpRef<T> Invoke(string message)
      {
        return Operators.FailWith<FSharpRef<T>>(message);
      }
    }

    [Serializable]
    internal partial class CompareStep<T> : FSharpFunc<int, Unit>
    {
      public int ValuesPerThread;

      public FSharpFunc<T, FSharpFunc<T, bool>> comp;

      public int flags;

      /// <summary>
      /// Stores valuesPerThread, comp and flags exactly as given, with no range check or null check on
      /// comp.
      /// </summary>
      public Alea.deviceptr<T> keys;

      internal CompareStep(int valuesPerThread, FSharpFunc<T, FSharpFunc<T, bool>> comp, int flags, Alea.deviceptr<T> keys)
      {
        ValuesPerThread = valuesPerThread;
        this.comp = comp;
        this.flags = flags;
        this.keys = keys;
      }

      /// <summary>
      /// Pass I of the odd-even transposition sort over ValuesPerThread slots: pairs (i, i + 1) from
      /// i = I mod 2 in steps of two are swapped when out of order, unless flags bit i + 1 marks
      /// the pair's boundary.
      /// </summary>
      public override Unit Invoke(int pass)
      {
        for (int i = 1 & pass; i < ValuesPerThread - 1; i += 2)
        {
          if ((2 << i & flags) == 0 && FSharpFunc<T, T>.InvokeFast(comp, keys[i + 1], keys[i]))
          {
            T key = keys[i];
            keys[i] = keys[i + 1];
            keys[i + 1] = key;
          }
        }
        return null;
      }
    }

    [Serializable]
    internal class FailWithValueD<T> : FSharpFunc<string, T>
    {
      internal FailWithValueD()
      {
      }

      /// <summary>
      /// Raises an exception carrying the message and never returns a T.
      /// </summary>
      public override T Invoke(string message)
      {
        return Operators.FailWith<T>(message);
      }
    }

    [Serializable]
    internal class FailWithValueE<T> : FSharpFunc<string, T>
    {
      internal FailWithValueE()
      {
      }

      public override T Invoke(string message)
      {
        return Operators.FailWith<T>(message);
      }
    }

    [Serializable]
    internal class FailWithRefC<T> : FSharpFunc<string, FSharpRef<T>>
    {
      internal FailWithRefC()
      {
      }

      public override FSharpRef<T> Invoke(string message)
      {
        return Operators.FailWith<FSharpRef<T>>(message);
      }
    }

    [Serializable]
    internal class FailWithRefD<T> : FSharpFunc<string, FSharpRef<T>>
    {
      internal FailWithRefD()
      {
      }

      public override FSharpRef<T> Invoke(string message)
      {
        return Operators.FailWith<FSharpRef<T>>(message);
      }
    }

    [Serializable]
    internal class FailWithRefE<U> : FSharpFunc<string, FSharpRef<U>>
    {
      internal FailWithRefE()
      {
      }

      /// <summary>
      /// U only fixes the type of the ref cell this stub claims to return. The call always raises
      /// instead.
      /// </summary>
      public override FSharpRef<U> Invoke(string message)
      {
        return Operators.FailWith<FSharpRef<U>>(message);
      }
    }

    [Serializable]
    internal class FailWithRefF<U> : FSharpFunc<string, FSharpRef<U>>
    {
      internal FailWithRefF()
      {
      }

      public override FSharpRef<U> Invoke(string message)
      {
        return Operators.FailWith<FSharpRef<U>>(message);
      }
    }

    [Serializable]
    internal partial class CompareStepPair<T, U> : FSharpFunc<int, Unit>
    {
      public int ValuesPerThread;

      public FSharpFunc<T, FSharpFunc<T, bool>> comp;

      public int flags;

      /// <summary>
      /// Only T appears in comp, so U plays no part in the comparison.
      /// </summary>
      public Alea.deviceptr<T> keys;

      public Alea.deviceptr<U> values;

      internal CompareStepPair(int valuesPerThread, FSharpFunc<T, FSharpFunc<T, bool>> comp, int flags, Alea.deviceptr<T> keys, Alea.deviceptr<U> values)
      {
        ValuesPerThread = valuesPerThread;
        this.comp = comp;
        this.flags = flags;
        this.keys = keys;
        this.values = values;
      }

      /// <summary>
      /// The same pass as CompareStep; each value moves with its key.
      /// </summary>
      public override Unit Invoke(int pass)
      {
        for (int i = 1 & pass; i < ValuesPerThread - 1; i += 2)
        {
          if ((2 << i & flags) == 0 && FSharpFunc<T, T>.InvokeFast(comp, keys[i + 1], keys[i]))
          {
            T key = keys[i];
            keys[i] = keys[i + 1];
            keys[i + 1] = key;
            U value = values[i];
            values[i] = values[i + 1];
            values[i + 1] = value;
          }
        }
        return null;
      }
    }
  }

  /// <summary>
  /// Hidden-value readers: the numbers and strings of the kernels are kept in the
  /// embedded resource that Licensing.StringPool and Licensing.EmbeddedData read, and are read
  /// from there by offset. The resource is absent, so a read fails when it is made.
  /// </summary>
  internal static class IntConstants
  {
    internal static int ScanIntConstants(int offset)
    {
      return EmbeddedData.ReadInt32(offset);
    }
  }

  internal static class StringTable
  {
    internal static string GetString(int offset)
    {
      return StringPool.ReadString(offset);
    }

    internal static string Get(int offset)
    {
      return StringPool.ReadString(offset);
    }
  }

  /// <summary>
  /// The launch functions the F# session extensions hand out.
  /// </summary>
  internal static class KernelThunks
  {
    /// <summary>
    /// Looks the kernel's entry up on the session's GPU when the launch parameters are given.
    /// </summary>
    [Serializable]
    internal class SessionKernelLaunch<T> : FSharpFunc<Alea.LaunchParam, T>
    {
      public Alea.Session session;

      public Alea.FSharp.KernelDef<T> kernel;

      internal SessionKernelLaunch(Alea.Session session, Alea.FSharp.KernelDef<T> kernel)
      {
        this.session = session;
        this.kernel = kernel;
      }

      public override T Invoke(Alea.LaunchParam lp)
      {
        return this.session.Gpu.EntryOf<FSharpFunc<Alea.LaunchParam, T>>(this.kernel.template).Invoke(lp);
      }
    }

    /// <summary>
    /// Holds a unit kernel so that it can be launched as an Action.
    /// </summary>
    [Serializable]
    internal class UnitKernelCaller
    {
      public FSharpFunc<Unit, Unit> kernel;

      internal UnitKernelCaller(FSharpFunc<Unit, Unit> kernel)
      {
        this.kernel = kernel;
      }

      internal void InvokeKernel()
      {
        this.kernel.Invoke(null);
      }
    }
  }
}
