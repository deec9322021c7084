/*
 * Performs warp-level reduction passes as F# closures over a shared FSharpRef accumulator. Each
 * pass computes a shuffle offset from values read out of the embedded constants, pulls a neighbour
 * lane's accumulator down by that offset, and folds it in with op. Each call reads and replaces
 * the same ref's contents, so the result builds up across calls. The guarded step skips the fold
 * when the source lane is at or past count. The remaining closures only raise an exception with
 * their message.
 */
using System;
using Microsoft.FSharp.Core;

namespace GpuKernels
{
  internal static class ReductionSteps
  {
    [Serializable]
    internal class ShuffleDownStep<T> : FSharpFunc<int, Unit>
    {
      public FSharpFunc<T, FSharpFunc<T, T>> op;

      /// <summary>
      /// This ref is shared with the caller, which reads the combined value from it after the
      /// passes.
      /// </summary>
      public FSharpRef<T> reduction;

      internal ShuffleDownStep(FSharpFunc<T, FSharpFunc<T, T>> op, FSharpRef<T> reduction)
      {
        this.op = op;
        this.reduction = reduction;
      }

      public override Unit Invoke(int pass)
      {
        // The offset is a base constant shifted left by the pass number masked by a second
        // constant; both come from the embedded resource.
        int offset = IntConstants.ScanIntConstants(23510) << (pass & IntConstants.ScanIntConstants(23514));
        reduction.contents = Alea.LibParallel.Intrinsics.ShuffleDownOp<T>(reduction.contents, offset, op, IntConstants.ScanIntConstants(23518));
        return null;
      }
    }

    [Serializable]
    internal class GuardedShuffleStep<T> : FSharpFunc<int, Unit>
    {
      public int lane;

      public int count;

      public FSharpFunc<T, FSharpFunc<T, T>> op;

      public FSharpRef<T> reduction;

      internal GuardedShuffleStep(int lane, int count, FSharpFunc<T, FSharpFunc<T, T>> op, FSharpRef<T> reduction)
      {
        this.lane = lane;
        this.count = count;
        this.op = op;
        this.reduction = reduction;
      }

      public override Unit Invoke(int pass)
      {
        int offset = IntConstants.ScanIntConstants(23522) << (pass & IntConstants.ScanIntConstants(23526));
        // The shuffle runs before the guard, so every lane takes part in the exchange, even one
        // that then discards the value.
        T shuffled = Alea.Intrinsic.__shfl_down<T>(reduction.contents, offset, IntConstants.ScanIntConstants(23530));
        // A source lane at or past count holds no valid entry, so this lane keeps its value
        // unchanged.
        if (lane + offset < count)
        {
          reduction.contents = FSharpFunc<T, T>.InvokeFast<T>(op, reduction.contents, shuffled);
          return null;
        }
        return null;
      }
    }

    /// <summary>
    /// Operators.FailWith raises with the message; the Unit return only satisfies the closure's
    /// signature.
    /// </summary>
    [Serializable]
    internal class FailWithUnitA : FSharpFunc<string, Unit>
    {
      internal FailWithUnitA()
      {
      }

      public override Unit Invoke(string message)
      {
        return Operators.FailWith<Unit>(message);
      }
    }

    [Serializable]
    internal class FailWithUnitB : FSharpFunc<string, Unit>
    {
      internal FailWithUnitB()
      {
      }

      public override Unit Invoke(string message)
      {
        return Operators.FailWith<Unit>(message);
      }
    }

    [Serializable]
    internal class FailWithValueA<T> : FSharpFunc<string, T>
    {
      internal FailWithValueA()
      {
      }

      public override T Invoke(string message)
      {
        return Operators.FailWith<T>(message);
      }
    }

    [Serializable]
    internal class FailWithUnitC : FSharpFunc<string, Unit>
    {
      internal FailWithUnitC()
      {
      }

      public override Unit Invoke(string message)
      {
        return Operators.FailWith<Unit>(message);
      }
    }
  }
}
