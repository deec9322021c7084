using System;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using Alea.IL.Assembler;
using Xunit;

namespace Alea.IL.Tests
{
    /// <summary>
    /// The rules of the flow graph and the stack analysis that the jobs rest on.
    /// </summary>
    public class FaultTests
    {
        [Fact]
        public void ABlockEndingInReturnFlowsNowhere()
        {
            var blocks = JobTests.Disassemble("Abs").BasicBlocks;

            // if (x < 0) return -x; return x;  The second return is reached only by the branch.
            Assert.False(blocks[1].HasSuccessors);
            Assert.Equal(new[] { blocks[0] }, blocks[2].Predecessors);
        }

        [Fact]
        public void StackAnalysisPopsReceiversAndMergesLoopValues()
        {
            // target[0] = x.GetHashCode(): the call of an instance method takes &x off the stack.
            var write = JobTests.Disassemble("StoreHash").Analyze().Accesses.Single();
            Assert.Equal("arg_0", write.Array.ToString());

            // do { current[i] = i; current = second; ... }  The loop writes the first array, then the second.
            var loopWrite = JobTests.Disassemble("Alternate").Analyze().Accesses.Single();
            Assert.Equal(new[] { "arg_0", "arg_1" }, loopWrite.Array.Origins.Select(origin => origin.ToString()).OrderBy(name => name));
        }

        [Fact]
        public void StackAnalysisReadsShortLocalIndexesAbove127()
        {
            // stloc.s and ldloc.s carry local 200 as one unsigned byte.
            var type = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("WideLocals"), AssemblyBuilderAccess.Run)
                .DefineDynamicModule("WideLocals").DefineType("WideLocals", TypeAttributes.Public);
            var il = type.DefineMethod("Store", MethodAttributes.Public | MethodAttributes.Static, typeof(void), new[] { typeof(int[]) }).GetILGenerator();
            for (var i = 0; i <= 200; i++)
                il.DeclareLocal(typeof(int[]));
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Stloc_S, (byte) 200);
            il.Emit(OpCodes.Ldloc_S, (byte) 200);
            il.Emit(OpCodes.Ldc_I4_0);
            il.Emit(OpCodes.Ldc_I4_5);
            il.Emit(OpCodes.Stelem_I4);
            il.Emit(OpCodes.Ret);

            var write = Disassembler.Disassemble(type.CreateType().GetMethod("Store")).Analyze().Accesses.Single();
            Assert.Equal("arg_0", write.Array.ToString());
        }

        [Fact]
        public void ReassembledSwitchMayJumpBackToEarlierCode()
        {
            // Cases 0 and 1 jump back to the decrement before the switch.
            var countdown = Reassembler.Reassemble<Func<int, int>>(JobTests.Disassemble("Countdown"));

            Assert.Equal(new[] { 1, 2, 3, 9 }.Select(Samples.Countdown), new[] { 1, 2, 3, 9 }.Select(countdown));
        }

        [Theory]
        [InlineData("Scale")] // values[0] = values[0] * factor + 1.0
        [InlineData("Mask")]  // values[0] = (values[0] & mask) + 1L: the and of two longs is a long.
        public void StackAnalysisTypesArithmeticOperands(string sample)
        {
            var accesses = JobTests.Disassemble(sample).Analyze().Accesses;

            Assert.Equal(new[] { "ArrayReadAccess arg_0", "ArrayWriteAccess arg_0" },
                accesses.Select(access => access.GetType().Name + " " + access.Array));
        }

        [Fact]
        public void StackAnalysisTypesInstanceFieldLoads()
        {
            // Array.Reverse(holder.Values): the loaded field is an int[] passed to the call.
            var access = JobTests.Disassemble("ReverseHeld").Analyze().Accesses.Single();

            Assert.Equal("ArrayArgumentAccess", access.GetType().Name);
            Assert.Contains("ldfld", access.Array.ToString());
        }

        [Fact]
        public void EmitsShortConstantsWithTheirSign()
        {
            var method = new DynamicMethod("MinusFive", typeof(int), Type.EmptyTypes);
            method.GetILGenerator().ldc_i4_s(-5).Emit(OpCodes.Ret);

            Assert.Equal(-5, ((Func<int>) method.CreateDelegate(typeof(Func<int>)))());
        }
    }
}
