/*
 * Records memory copies while it is alive: the constructor subscribes a handler bound to this
 * collector to Memory.MemoryCopied, and Dispose removes it. Copy records sit in infos.
 * CountByDirection condenses them into a HostToDevice, DeviceToHost, DeviceToDevice triple, which
 * Assert checks against expected counts and Brief prints to the console. Dump prints each record.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Licensing;

namespace Alea
{
  /// A helper class which is useful for collecting memory copies done using one of the generic memory copy operations
  [Serializable]
  [CompilationMapping(SourceConstructFlags.ObjectType)]
  public class MemoryCopyInfoCollector : DisposableObject
  {
    internal List<MemoryCopyInfo> infos;
    /// <summary>
    /// Unsubscribing needs this same delegate instance, so it is kept in a field rather than
    /// rebuilt in Dispose.
    /// </summary>
    internal MemoryCopiedEventHandler handler;

    public MemoryCopyInfoCollector()
    {
      this.infos = new List<MemoryCopyInfo>();
      this.handler = new MemoryCopiedEventHandler(new FunctionClosures.InfoCollectorAdder(this).AddInfo);
      // From here on the event holds the handler, and through it this collector, until Dispose
      // runs.
      Memory.MemoryCopied += this.handler;
    }

    public override void Dispose(bool disposing)
    {
      // Only unsubscribes; infos stays as it is, so counts and Dump still reflect the copies seen
      // before disposal.
      Memory.MemoryCopied -= handler;
    }

    public void Dump()
    {
      List<MemoryCopyInfo> a = this.infos;

      SeqModule.Iterate<MemoryCopyInfo>(new FunctionClosures.InfoPrinter(), a);
    }

    public void Assert(int expectedHostToDeviceCount, int expectedDeviceToHostCount, int expectedDeviceToDeviceCount)
    {
      MemoryCopyInfoCollector f = this;
      Tuple<int, int, int> a = f.CountByDirection();
      int b = a.Item1;
      int c = a.Item2;
      int d = a.Item3;
      FSharpFunc<int, FSharpFunc<int, Unit>> e;

      // The checks run in the order HostToDevice, DeviceToHost, DeviceToDevice, and each formats
      // expected and actual into its own message. Example: expected (2, 1, 0) against counts (2,
      // 3, 0) enters only the DeviceToHost branch, with expected 1 got 3.
      if (expectedHostToDeviceCount != b) {
        e = PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<int, FSharpFunc<int, Unit>>>(new FunctionClosures.ThrowingStringToUnit1(), new PrintfFormat<FSharpFunc<int, FSharpFunc<int, Unit>>, Unit, string, Unit, Tuple<int, int>>("memory copy assert failed! HostToDevice: expected %d got %d"));

        FSharpFunc<int, int>.InvokeFast<Unit>(new FunctionClosures.IntToUnitCurry1(e), expectedHostToDeviceCount, b);
      }

      if (expectedDeviceToHostCount != c) {
        e = PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<int, FSharpFunc<int, Unit>>>(new FunctionClosures.ThrowingStringToUnit2(), new PrintfFormat<FSharpFunc<int, FSharpFunc<int, Unit>>, Unit, string, Unit, Tuple<int, int>>("memory copy assert failed! DeviceToHost: expected %d got %d"));

        FSharpFunc<int, int>.InvokeFast<Unit>(new FunctionClosures.IntToUnitCurry2(e), expectedDeviceToHostCount, c);
      }

      if (expectedDeviceToDeviceCount != d) {
        e = PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<int, FSharpFunc<int, Unit>>>(new FunctionClosures.ThrowingStringToUnit3(), new PrintfFormat<FSharpFunc<int, FSharpFunc<int, Unit>>, Unit, string, Unit, Tuple<int, int>>("memory copy assert failed! DeviceToDevice: expected %d got %d"));

        FSharpFunc<int, int>.InvokeFast<Unit>(new FunctionClosures.IntToUnitCurry3(e), expectedDeviceToDeviceCount, d);
      }
    }

    public void Brief()
    {
      MemoryCopyInfoCollector g = this;
      Tuple<int, int, int> a = g.CountByDirection();
      int b = a.Item1;
      int c = a.Item2;
      int d = a.Item3;
      FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, Unit>>> e;
      PrintfFormat<FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, Unit>>>, TextWriter, Unit, Unit, Tuple<int, int, int>> f = new PrintfFormat<FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, Unit>>>, TextWriter, Unit, Unit, Tuple<int, int, int>>("memory copies: HostToDevice = %d DeviceToHost = %d DeviceToDevice = %d");

      e = PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, Unit>>>>(Console.Out, f);

      // Prints one line to Console.Out, for example memory copies: HostToDevice = 2 DeviceToHost =
      // 3 DeviceToDevice = 0.
      FSharpFunc<int, int>.InvokeFast<int, Unit>(new FunctionClosures.IntCurry3(e), b, c, d);
    }

    internal Tuple<int, int, int> CountByDirection()
    {
      // An empty list returns zeros directly, because Seq.reduce throws on an empty sequence.
      switch (this.infos.Count) {
        case 0:
          {
            return new Tuple<int, int, int>(0, 0, 0);
          }
        default:
          {
            var sum = new FunctionClosures.TupleOffsetCurry();

            List<MemoryCopyInfo> a = this.infos;

            // Each record is mapped to a triple, and the triples are combined pairwise by
            // TupleOffsetCurry. Callers read Item1 to Item3 as the HostToDevice, DeviceToHost and
            // DeviceToDevice counts.
            return SeqModule.Reduce<Tuple<int, int, int>>(
            sum,
            SeqModule.Map<MemoryCopyInfo, Tuple<int, int, int>>(new FunctionClosures.DirectionToOffsetTuple(), a));
          }
      }
    }
  }
}
