/*
 * Holds F# function objects that a scan routine drives one pass or one element index at a time.
 * WarpScanStep and CtaScanStep each keep a running value in a shared FSharpRef cell. On each
 * Invoke they replace it with the result of ShuffleUpOp, using an offset that grows with the pass
 * number, so calls on one instance build on one another in order. DevicePtrScanStep,
 * ThreadScanStep and ExclusiveScanStep compare the index with constants and a count, and combine
 * operands through a curried binary Operator. Each of them finishes by formatting a table string
 * into a message; the ThrowUnit, ThrowValue, ThrowArray and ThrowDevicePtr classes are the
 * PrintFormatToStringThen continuations that hand that message to FailWith.
 */
namespace GpuKernels
{
  /// <summary>
  /// Only a container for the nested closure types; it has no state of its own, so all step state
  /// lives in the fields of each step instance.
  /// </summary>
  internal static class ScanSteps
  {
    /// <summary>
    /// Function object from int to Unit whose Invoke(pass) advances the running value kept in
    /// warpScan by one step. Because the cell is shared with whoever built this object, that caller
    /// reads the updated value after each call, and a pass only sees the results of the passes
    /// invoked before it.
    /// </summary>
    [global::System.Serializable]
    internal class WarpScanStep<T> : global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.Unit>
    {
      /// <summary>
      /// Curried binary operator T -&gt; T -&gt; T. It is passed whole to ShuffleUpOp, so argument
      /// order for a non-commutative operator is left to that call.
      /// </summary>
      public global::Microsoft.FSharp.Core.FSharpFunc<T, global::Microsoft.FSharp.Core.FSharpFunc<T, T>> Operator;
      /// <summary>
      /// FSharpRef is a reference type, so this field points at the caller's cell rather than
      /// holding a copy, and writes to contents are seen by every holder of the same cell.
      /// </summary>
      public global::Microsoft.FSharp.Core.FSharpRef<T> warpScan;
      /// <summary>
      /// Keeps references to op and the cell; nothing is computed until Invoke runs.
      /// </summary>
      internal WarpScanStep(global::Microsoft.FSharp.Core.FSharpFunc<T, global::Microsoft.FSharp.Core.FSharpFunc<T, T>> op, global::Microsoft.FSharp.Core.FSharpRef<T> warpScan)
      {
        this.Operator = op;
        this.warpScan = warpScan;
      }
      /// <summary>
      /// Reads the current contents, hands them to ShuffleUpOp together with an offset, the
      /// operator and a fixed width argument, and writes the returned value back into the same
      /// cell.
      /// </summary>
      public override global::Microsoft.FSharp.Core.Unit Invoke(int pass)
      {
        // The offset is a base constant shifted left by pass masked with a second constant. C#
        // also uses only the low five bits of an int shift count. For example, if the mask keeps
        // pass intact, pass 3 gives the base times 8 and pass 4 the base times 16, so each pass
        // doubles the offset of the one before.
        this.warpScan.contents = global::Alea.LibParallel.Intrinsics.ShuffleUpOp<T>(this.warpScan.contents, IntConstants.ScanIntConstants(23474) << (pass & IntConstants.ScanIntConstants(23478)), this.Operator, IntConstants.ScanIntConstants(23482));
        // F# Unit is represented by null in compiled code, so null here is the unit result.
        return null;
      }

    }

    /// <summary>
    /// Continuation typed string -&gt; Unit for PrintFormatToStringThen. Invoke passes the
    /// formatted message to FailWith, which raises an exception carrying that text, so Invoke does
    /// not return normally; the Unit return type only makes it fit a Unit-typed slot.
    /// </summary>
    [global::System.Serializable]
    internal class ThrowUnit1 : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>
    {
      internal ThrowUnit1()
      {
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(string message)
      {
        return global::Microsoft.FSharp.Core.Operators.FailWith<global::Microsoft.FSharp.Core.Unit>(message);
      }

    }

    /// <summary>
    /// Same behavior as ThrowUnit1: the message goes to FailWith and an exception is raised.
    /// </summary>
    [global::System.Serializable]
    internal class ThrowUnit2 : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>
    {
      internal ThrowUnit2()
      {
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(string message)
      {
        return global::Microsoft.FSharp.Core.Operators.FailWith<global::Microsoft.FSharp.Core.Unit>(message);
      }

    }

    /// <summary>
    /// Same behavior as ThrowUnit1; a separate type with the same single raising Invoke.
    /// </summary>
    [global::System.Serializable]
    internal class ThrowUnit3 : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>
    {
      internal ThrowUnit3()
      {
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(string message)
      {
        return global::Microsoft.FSharp.Core.Operators.FailWith<global::Microsoft.FSharp.Core.Unit>(message);
      }

    }

    /// <summary>
    /// Generic counterpart of the unit continuations: the result type is T, so the raising call
    /// type-checks wherever a T is expected. No T value is produced, so T needs no default or
    /// constraint.
    /// </summary>
    [global::System.Serializable]
    internal class ThrowValue1<T> : global::Microsoft.FSharp.Core.FSharpFunc<string, T>
    {
      internal ThrowValue1()
      {
      }
      public override T Invoke(string message)
      {
        return global::Microsoft.FSharp.Core.Operators.FailWith<T>(message);
      }

    }

    /// <summary>
    /// Same update rule as WarpScanStep, applied to its own cell ctaScan. The difference is that
    /// the last ShuffleUpOp argument is the numWarps captured at construction instead of a fixed
    /// constant.
    /// </summary>
    [global::System.Serializable]
    internal class CtaScanStep<T> : global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.Unit>
    {
      public global::Microsoft.FSharp.Core.FSharpFunc<T, global::Microsoft.FSharp.Core.FSharpFunc<T, T>> Operator;
      /// <summary>
      /// Fixed at construction; it becomes the last argument of every ShuffleUpOp call this
      /// instance makes.
      /// </summary>
      public int numWarps;
      public global::Microsoft.FSharp.Core.FSharpRef<T> ctaScan;
      internal CtaScanStep(global::Microsoft.FSharp.Core.FSharpFunc<T, global::Microsoft.FSharp.Core.FSharpFunc<T, T>> op, int numWarps, global::Microsoft.FSharp.Core.FSharpRef<T> ctaScan)
      {
        this.Operator = op;
        this.numWarps = numWarps;
        this.ctaScan = ctaScan;
      }
      /// <summary>
      /// As in WarpScanStep, each call reads ctaScan, combines it through ShuffleUpOp and stores
      /// the result back, so passes must be invoked in order on one instance.
      /// </summary>
      public override global::Microsoft.FSharp.Core.Unit Invoke(int pass)
      {
        // The offset is built the same way as in WarpScanStep, from a separate pair of constants:
        // the base shifted left by the masked pass, doubling with each pass while the mask keeps
        // pass intact.
        this.ctaScan.contents = global::Alea.LibParallel.Intrinsics.ShuffleUpOp<T>(this.ctaScan.contents, IntConstants.ScanIntConstants(23486) << (pass & IntConstants.ScanIntConstants(23490)), this.Operator, this.numWarps);
        return null;
      }

    }

    /// <summary>
    /// Raises through FailWith with the formatted message, like the other unit continuations.
    /// </summary>
    [global::System.Serializable]
    internal class ThrowUnit4 : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>
    {
      internal ThrowUnit4()
      {
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(string message)
      {
        return global::Microsoft.FSharp.Core.Operators.FailWith<global::Microsoft.FSharp.Core.Unit>(message);
      }

    }

    /// <summary>
    /// Raises through FailWith with the formatted message, like ThrowUnit1.
    /// </summary>
    [global::System.Serializable]
    internal class ThrowUnit5 : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>
    {
      internal ThrowUnit5()
      {
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(string message)
      {
        return global::Microsoft.FSharp.Core.Operators.FailWith<global::Microsoft.FSharp.Core.Unit>(message);
      }

    }

    /// <summary>
    /// T-typed raising continuation, identical in behavior to ThrowValue1.
    /// </summary>
    [global::System.Serializable]
    internal class ThrowValue2<T> : global::Microsoft.FSharp.Core.FSharpFunc<string, T>
    {
      internal ThrowValue2()
      {
      }
      public override T Invoke(string message)
      {
        return global::Microsoft.FSharp.Core.Operators.FailWith<T>(message);
      }

    }

    /// <summary>
    /// T-typed raising continuation; Invoke passes the message to FailWith.
    /// </summary>
    [global::System.Serializable]
    internal class ThrowValue3<T> : global::Microsoft.FSharp.Core.FSharpFunc<string, T>
    {
      internal ThrowValue3()
      {
      }
      public override T Invoke(string message)
      {
        return global::Microsoft.FSharp.Core.Operators.FailWith<T>(message);
      }

    }

    /// <summary>
    /// T-typed raising continuation; Invoke passes the message to FailWith.
    /// </summary>
    [global::System.Serializable]
    internal class ThrowValue4<T> : global::Microsoft.FSharp.Core.FSharpFunc<string, T>
    {
      internal ThrowValue4()
      {
      }
      public override T Invoke(string message)
      {
        return global::Microsoft.FSharp.Core.Operators.FailWith<T>(message);
      }

    }

    /// <summary>
    /// Unit-typed raising continuation, identical in behavior to ThrowUnit1.
    /// </summary>
    [global::System.Serializable]
    internal class ThrowUnit6 : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>
    {
      internal ThrowUnit6()
      {
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(string message)
      {
        return global::Microsoft.FSharp.Core.Operators.FailWith<global::Microsoft.FSharp.Core.Unit>(message);
      }

    }

    /// <summary>
    /// Used by DevicePtrScanStep.Invoke to produce the left operand; its Invoke raises through
    /// FailWith.
    /// </summary>
    [global::System.Serializable]
    internal class ThrowValue5<T> : global::Microsoft.FSharp.Core.FSharpFunc<string, T>
    {
      internal ThrowValue5()
      {
      }
      public override T Invoke(string message)
      {
        return global::Microsoft.FSharp.Core.Operators.FailWith<T>(message);
      }

    }

    /// <summary>
    /// Used by DevicePtrScanStep.Invoke to produce the right operand; its Invoke raises through
    /// FailWith.
    /// </summary>
    [global::System.Serializable]
    internal class ThrowValue6<T> : global::Microsoft.FSharp.Core.FSharpFunc<string, T>
    {
      internal ThrowValue6()
      {
      }
      public override T Invoke(string message)
      {
        return global::Microsoft.FSharp.Core.Operators.FailWith<T>(message);
      }

    }

    /// <summary>
    /// Used by DevicePtrScanStep.Invoke on the branch at or below the threshold; its Invoke raises
    /// through FailWith.
    /// </summary>
    [global::System.Serializable]
    internal class ThrowValue7<T> : global::Microsoft.FSharp.Core.FSharpFunc<string, T>
    {
      internal ThrowValue7()
      {
      }
      public override T Invoke(string message)
      {
        return global::Microsoft.FSharp.Core.Operators.FailWith<T>(message);
      }

    }

    /// <summary>
    /// Used as the final continuation of DevicePtrScanStep.Invoke; its Invoke raises through
    /// FailWith.
    /// </summary>
    [global::System.Serializable]
    internal class ThrowUnit7 : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>
    {
      internal ThrowUnit7()
      {
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(string message)
      {
        return global::Microsoft.FSharp.Core.Operators.FailWith<global::Microsoft.FSharp.Core.Unit>(message);
      }

    }

    /// <summary>
    /// Function object whose Invoke(i) chooses operands by comparing i with a constant threshold
    /// and combines them through Operator.
    /// </summary>
    [global::System.Serializable]
    internal class DevicePtrScanStep<T> : global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.Unit>
    {
      public global::Microsoft.FSharp.Core.FSharpFunc<T, global::Microsoft.FSharp.Core.FSharpFunc<T, T>> Operator;
      public global::Microsoft.FSharp.Core.FSharpRef<global::Alea.deviceptr<T>> Buffer;
      internal DevicePtrScanStep(global::Microsoft.FSharp.Core.FSharpFunc<T, global::Microsoft.FSharp.Core.FSharpFunc<T, T>> op, global::Microsoft.FSharp.Core.FSharpRef<global::Alea.deviceptr<T>> buffer)
      {
        this.Operator = op;
        this.Buffer = buffer;
      }
      /// <summary>
      /// Above the threshold, two operands are combined through Operator; at or below it, one
      /// operand is taken alone. Both paths then reach the final formatting call.
      /// </summary>
      public override global::Microsoft.FSharp.Core.Unit Invoke(int i)
      {
        T value, result;
        if (i > IntConstants.ScanIntConstants(23494))
        {
          global::Microsoft.FSharp.Core.FSharpFunc<T, global::Microsoft.FSharp.Core.FSharpFunc<T, T>> op = this.Operator;
          // The operand comes from formatting a shared table format string, which takes one string
          // argument per its PrintfFormat type, with a second table string. The text is passed to
          // ThrowValue5, whose FailWith raises, so an exception leaves here before Operator is
          // applied.
          T left = global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<T, global::Microsoft.FSharp.Core.FSharpFunc<string, T>>(new ScanSteps.ThrowValue5<T>(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, T>, global::Microsoft.FSharp.Core.Unit, string, T, string>(StringTable.GetString(7269))).Invoke(StringTable.GetString(7720));
          // InvokeFast applies the curried operator to both arguments in one call, without
          // building a partially applied function first; left is the first argument and the second
          // raising expression is the other.
          result = global::Microsoft.FSharp.Core.FSharpFunc<T, T>.InvokeFast<T>(op, left, global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<T, global::Microsoft.FSharp.Core.FSharpFunc<string, T>>(new ScanSteps.ThrowValue6<T>(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, T>, global::Microsoft.FSharp.Core.Unit, string, T, string>(StringTable.GetString(7269))).Invoke(StringTable.GetString(7720)));
        }
        else
        {
          // At or below the threshold, the result comes from the same kind of formatting call,
          // continued by ThrowValue7.
          result = global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<T, global::Microsoft.FSharp.Core.FSharpFunc<string, T>>(new ScanSteps.ThrowValue7<T>(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, T>, global::Microsoft.FSharp.Core.Unit, string, T, string>(StringTable.GetString(7269))).Invoke(StringTable.GetString(7720));
        }

        value = result;
        // Both branches reach this statement. It formats a different table string and passes it to
        // ThrowUnit7, so Invoke ends by raising through FailWith rather than returning unit.
        return global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>>(new ScanSteps.ThrowUnit7(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>, global::Microsoft.FSharp.Core.Unit, string, global::Microsoft.FSharp.Core.Unit, string>(StringTable.GetString(7269))).Invoke(StringTable.GetString(7753));
      }

    }

    /// <summary>
    /// Left-operand continuation for ThreadScanStep.Invoke; raises through FailWith.
    /// </summary>
    [global::System.Serializable]
    internal class ThrowValue8<T> : global::Microsoft.FSharp.Core.FSharpFunc<string, T>
    {
      internal ThrowValue8()
      {
      }
      public override T Invoke(string message)
      {
        return global::Microsoft.FSharp.Core.Operators.FailWith<T>(message);
      }

    }

    /// <summary>
    /// Right-operand continuation for ThreadScanStep.Invoke; raises through FailWith.
    /// </summary>
    [global::System.Serializable]
    internal class ThrowValue9<T> : global::Microsoft.FSharp.Core.FSharpFunc<string, T>
    {
      internal ThrowValue9()
      {
      }
      public override T Invoke(string message)
      {
        return global::Microsoft.FSharp.Core.Operators.FailWith<T>(message);
      }

    }

    /// <summary>
    /// Continuation for the in-bounds-check-failed branch above the threshold in
    /// ThreadScanStep.Invoke; raises through FailWith.
    /// </summary>
    [global::System.Serializable]
    internal class ThrowValue10<T> : global::Microsoft.FSharp.Core.FSharpFunc<string, T>
    {
      internal ThrowValue10()
      {
      }
      public override T Invoke(string message)
      {
        return global::Microsoft.FSharp.Core.Operators.FailWith<T>(message);
      }

    }

    /// <summary>
    /// Continuation for the in-range branch at or below the threshold in ThreadScanStep.Invoke;
    /// raises through FailWith.
    /// </summary>
    [global::System.Serializable]
    internal class ThrowValue11<T> : global::Microsoft.FSharp.Core.FSharpFunc<string, T>
    {
      internal ThrowValue11()
      {
      }
      public override T Invoke(string message)
      {
        return global::Microsoft.FSharp.Core.Operators.FailWith<T>(message);
      }

    }

    /// <summary>
    /// Final continuation of ThreadScanStep.Invoke; raises through FailWith.
    /// </summary>
    [global::System.Serializable]
    internal class ThrowUnit8 : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>
    {
      internal ThrowUnit8()
      {
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(string message)
      {
        return global::Microsoft.FSharp.Core.Operators.FailWith<global::Microsoft.FSharp.Core.Unit>(message);
      }

    }

    /// <summary>
    /// Function object for one thread's slice of elements. Invoke(i) maps the local position i to a
    /// global index, then picks a result from the threshold test on i and the bounds test against
    /// count.
    /// </summary>
    [global::System.Serializable]
    internal class ThreadScanStep<T> : global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.Unit>
    {
      /// <summary>
      /// Number of elements each thread covers; together with ThreadId it fixes where this thread's
      /// slice starts.
      /// </summary>
      public int ValuesPerThread;
      public int ThreadId;
      /// <summary>
      /// Count of valid elements; an index at or past it is treated as out of range.
      /// </summary>
      public int count;
      public global::Microsoft.FSharp.Core.FSharpFunc<T, global::Microsoft.FSharp.Core.FSharpFunc<T, T>> Operator;
      /// <summary>
      /// Taken as the result only on the path where i is at or below the threshold and index is at
      /// or past count.
      /// </summary>
      public T identity;
      public global::Microsoft.FSharp.Core.FSharpRef<global::Alea.deviceptr<T>> Buffer;
      /// <summary>
      /// Stores all values and references as given; no validation of count or valuesPerThread
      /// happens here.
      /// </summary>
      internal ThreadScanStep(int valuesPerThread, int threadId, int count, global::Microsoft.FSharp.Core.FSharpFunc<T, global::Microsoft.FSharp.Core.FSharpFunc<T, T>> op, T identity, global::Microsoft.FSharp.Core.FSharpRef<global::Alea.deviceptr<T>> buffer)
      {
        this.ValuesPerThread = valuesPerThread;
        this.ThreadId = threadId;
        this.count = count;
        this.Operator = op;
        this.identity = identity;
        this.Buffer = buffer;
      }
      /// <summary>
      /// There are four cases, from (i above the threshold or not) times (index below count or
      /// not). Only the lower, out-of-range case takes a field value; the others build their value
      /// through a raising formatting call.
      /// </summary>
      public override global::Microsoft.FSharp.Core.Unit Invoke(int i)
      {
        // Global position of local slot i. For example, ValuesPerThread 4, ThreadId 3 and i 2 give
        // 4 * 3 + 2 = 14. In the default unchecked context the product wraps on overflow instead
        // of throwing.
        int index = this.ValuesPerThread * this.ThreadId + i;
        T value, result;
        if (i > IntConstants.ScanIntConstants(23498))
        {
          // With count 14, index 14 fails this test and takes the else branch, while index 13
          // passes.
          if (index < this.count)
          {
            global::Microsoft.FSharp.Core.FSharpFunc<T, global::Microsoft.FSharp.Core.FSharpFunc<T, T>> op = this.Operator;
            T left = global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<T, global::Microsoft.FSharp.Core.FSharpFunc<string, T>>(new ScanSteps.ThrowValue8<T>(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, T>, global::Microsoft.FSharp.Core.Unit, string, T, string>(StringTable.GetString(7269))).Invoke(StringTable.GetString(7720));
            result = global::Microsoft.FSharp.Core.FSharpFunc<T, T>.InvokeFast<T>(op, left, global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<T, global::Microsoft.FSharp.Core.FSharpFunc<string, T>>(new ScanSteps.ThrowValue9<T>(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, T>, global::Microsoft.FSharp.Core.Unit, string, T, string>(StringTable.GetString(7269))).Invoke(StringTable.GetString(7720)));
          }
          else
          {
            // Above the threshold but out of range, the result comes from the ThrowValue10 path
            // instead of being combined.
            result = global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<T, global::Microsoft.FSharp.Core.FSharpFunc<string, T>>(new ScanSteps.ThrowValue10<T>(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, T>, global::Microsoft.FSharp.Core.Unit, string, T, string>(StringTable.GetString(7269))).Invoke(StringTable.GetString(7720));
          }
        }
        else
        {
          // At or below the threshold, the same bounds test decides between the ThrowValue11 path
          // and identity.
          if (index < this.count)
          {
            result = global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<T, global::Microsoft.FSharp.Core.FSharpFunc<string, T>>(new ScanSteps.ThrowValue11<T>(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, T>, global::Microsoft.FSharp.Core.Unit, string, T, string>(StringTable.GetString(7269))).Invoke(StringTable.GetString(7720));
          }
          else
          {
            // This is the one case whose result is a plain field value, with no formatting call
            // before the final statement.
            result = this.identity;
          }

        }

        value = result;
        // Every case reaches this statement, which formats a message and passes it to ThrowUnit8,
        // so Invoke ends by raising through FailWith.
        return global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>>(new ScanSteps.ThrowUnit8(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>, global::Microsoft.FSharp.Core.Unit, string, global::Microsoft.FSharp.Core.Unit, string>(StringTable.GetString(7269))).Invoke(StringTable.GetString(7753));
      }

    }

    /// <summary>
    /// T-typed raising continuation; Invoke passes the message to FailWith.
    /// </summary>
    [global::System.Serializable]
    internal class ThrowValue12<T> : global::Microsoft.FSharp.Core.FSharpFunc<string, T>
    {
      internal ThrowValue12()
      {
      }
      public override T Invoke(string message)
      {
        return global::Microsoft.FSharp.Core.Operators.FailWith<T>(message);
      }

    }

    /// <summary>
    /// Raising continuation typed to T[], so the call can stand where an array is expected; no
    /// array is created.
    /// </summary>
    [global::System.Serializable]
    internal class ThrowArray<T> : global::Microsoft.FSharp.Core.FSharpFunc<string, T[]>
    {
      internal ThrowArray()
      {
      }
      public override T[] Invoke(string message)
      {
        return global::Microsoft.FSharp.Core.Operators.FailWith<T[]>(message);
      }

    }

    /// <summary>
    /// Raising continuation typed to deviceptr&lt;T&gt;, so the call can stand where a device
    /// pointer is expected; no pointer is produced.
    /// </summary>
    [global::System.Serializable]
    internal class ThrowDevicePtr<T> : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Alea.deviceptr<T>>
    {
      internal ThrowDevicePtr()
      {
      }
      public override global::Alea.deviceptr<T> Invoke(string message)
      {
        return global::Microsoft.FSharp.Core.Operators.FailWith<global::Alea.deviceptr<T>>(message);
      }

    }

    /// <summary>
    /// Continuation for the above-threshold choice of current in ExclusiveScanStep.Invoke; raises
    /// through FailWith.
    /// </summary>
    [global::System.Serializable]
    internal class ThrowValue13<T> : global::Microsoft.FSharp.Core.FSharpFunc<string, T>
    {
      internal ThrowValue13()
      {
      }
      public override T Invoke(string message)
      {
        return global::Microsoft.FSharp.Core.Operators.FailWith<T>(message);
      }

    }

    /// <summary>
    /// Continuation that ends the choice of current in exclusive mode; raises through FailWith.
    /// </summary>
    [global::System.Serializable]
    internal class ThrowUnit9 : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>
    {
      internal ThrowUnit9()
      {
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(string message)
      {
        return global::Microsoft.FSharp.Core.Operators.FailWith<global::Microsoft.FSharp.Core.Unit>(message);
      }

    }

    /// <summary>
    /// Continuation for the element operand combined with the prefix in exclusive mode; raises
    /// through FailWith.
    /// </summary>
    [global::System.Serializable]
    internal class ThrowValue14<T> : global::Microsoft.FSharp.Core.FSharpFunc<string, T>
    {
      internal ThrowValue14()
      {
      }
      public override T Invoke(string message)
      {
        return global::Microsoft.FSharp.Core.Operators.FailWith<T>(message);
      }

    }

    /// <summary>
    /// Continuation ending the exclusive branch after the combine; raises through FailWith.
    /// </summary>
    [global::System.Serializable]
    internal class ThrowUnit10 : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>
    {
      internal ThrowUnit10()
      {
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(string message)
      {
        return global::Microsoft.FSharp.Core.Operators.FailWith<global::Microsoft.FSharp.Core.Unit>(message);
      }

    }

    /// <summary>
    /// Continuation for the element operand in inclusive mode; raises through FailWith.
    /// </summary>
    [global::System.Serializable]
    internal class ThrowValue15<T> : global::Microsoft.FSharp.Core.FSharpFunc<string, T>
    {
      internal ThrowValue15()
      {
      }
      public override T Invoke(string message)
      {
        return global::Microsoft.FSharp.Core.Operators.FailWith<T>(message);
      }

    }

    /// <summary>
    /// Continuation ending inclusive mode; raises through FailWith.
    /// </summary>
    [global::System.Serializable]
    internal class ThrowUnit11 : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>
    {
      internal ThrowUnit11()
      {
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(string message)
      {
        return global::Microsoft.FSharp.Core.Operators.FailWith<global::Microsoft.FSharp.Core.Unit>(message);
      }

    }

    /// <summary>
    /// Function object whose Invoke(i) works in one of two modes chosen by IsExclusive. Both modes
    /// read the running prefix from scan and apply Operator with the prefix as the left argument.
    /// </summary>
    [global::System.Serializable]
    internal class ExclusiveScanStep<T> : global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.Unit>
    {
      /// <summary>
      /// True selects the exclusive path; false goes straight to the inclusive combine near the end
      /// of Invoke.
      /// </summary>
      public bool IsExclusive;
      public global::Microsoft.FSharp.Core.FSharpFunc<T, global::Microsoft.FSharp.Core.FSharpFunc<T, T>> Operator;
      public global::Microsoft.FSharp.Core.FSharpRef<global::Alea.deviceptr<T>> Input;
      /// <summary>
      /// Running prefix cell shared with the caller. Invoke reads its contents and does not write
      /// to it.
      /// </summary>
      public global::Microsoft.FSharp.Core.FSharpRef<T> scan;
      public global::Microsoft.FSharp.Core.FSharpRef<global::Alea.deviceptr<T>> Output;
      internal ExclusiveScanStep(bool isExclusive, global::Microsoft.FSharp.Core.FSharpFunc<T, global::Microsoft.FSharp.Core.FSharpFunc<T, T>> op, global::Microsoft.FSharp.Core.FSharpRef<global::Alea.deviceptr<T>> input, global::Microsoft.FSharp.Core.FSharpRef<T> scan, global::Microsoft.FSharp.Core.FSharpRef<global::Alea.deviceptr<T>> output)
      {
        this.IsExclusive = isExclusive;
        this.Operator = op;
        this.Input = input;
        this.scan = scan;
        this.Output = output;
      }
      /// <summary>
      /// In exclusive mode, current is picked first and then the prefix is combined with the
      /// element when i passes a second threshold. Inclusive mode combines the prefix with the
      /// element directly.
      /// </summary>
      public override global::Microsoft.FSharp.Core.Unit Invoke(int i)
      {
        T value;
        if (this.IsExclusive)
        {
          T current;
          // The first threshold decides whether current comes from a formatting call or from the
          // prefix itself.
          if (i > IntConstants.ScanIntConstants(23502))
          {
            current = global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<T, global::Microsoft.FSharp.Core.FSharpFunc<string, T>>(new ScanSteps.ThrowValue13<T>(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, T>, global::Microsoft.FSharp.Core.Unit, string, T, string>(StringTable.GetString(7269))).Invoke(StringTable.GetString(7720));
          }
          else
          {
            // At or below the threshold, current is the running prefix unchanged.
            current = this.scan.contents;
          }

          value = current;
          // This runs on every exclusive path once current is chosen, formatting a message for
          // ThrowUnit9, which raises through FailWith.
          global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>>(new ScanSteps.ThrowUnit9(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>, global::Microsoft.FSharp.Core.Unit, string, global::Microsoft.FSharp.Core.Unit, string>(StringTable.GetString(7269))).Invoke(StringTable.GetString(7753));
          // A separate constant from the one above, so the two thresholds can differ.
          if (i > IntConstants.ScanIntConstants(23506))
          {
            global::Microsoft.FSharp.Core.FSharpFunc<T, global::Microsoft.FSharp.Core.FSharpFunc<T, T>> scanOp = this.Operator;
            T prefix = this.scan.contents;
            // prefix is read from the shared cell and passed first, so the combine is
            // Operator(prefix, element).
            value = global::Microsoft.FSharp.Core.FSharpFunc<T, T>.InvokeFast<T>(scanOp, prefix, global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<T, global::Microsoft.FSharp.Core.FSharpFunc<string, T>>(new ScanSteps.ThrowValue14<T>(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, T>, global::Microsoft.FSharp.Core.Unit, string, T, string>(StringTable.GetString(7269))).Invoke(StringTable.GetString(7720)));
            return global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>>(new ScanSteps.ThrowUnit10(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>, global::Microsoft.FSharp.Core.Unit, string, global::Microsoft.FSharp.Core.Unit, string>(StringTable.GetString(7269))).Invoke(StringTable.GetString(7753));
          }

          return null;
        }

        // Reached only when IsExclusive is false.
        global::Microsoft.FSharp.Core.FSharpFunc<T, global::Microsoft.FSharp.Core.FSharpFunc<T, T>> op = this.Operator;
        // Inclusive mode puts the carried prefix on the left and the element on the right of
        // Operator. For a non-commutative operator this order matters, and it matches the
        // exclusive fold, which puts prefix first.
        value = global::Microsoft.FSharp.Core.FSharpFunc<T, T>.InvokeFast<T>(op, this.scan.contents, global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<T, global::Microsoft.FSharp.Core.FSharpFunc<string, T>>(new ScanSteps.ThrowValue15<T>(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, T>, global::Microsoft.FSharp.Core.Unit, string, T, string>(StringTable.GetString(7269))).Invoke(StringTable.GetString(7720)));
        // The inclusive path ends here, passing a formatted message to ThrowUnit11, which raises
        // through FailWith.
        return global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>>(new ScanSteps.ThrowUnit11(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>, global::Microsoft.FSharp.Core.Unit, string, global::Microsoft.FSharp.Core.Unit, string>(StringTable.GetString(7269))).Invoke(StringTable.GetString(7753));
      }

    }

  }

}
