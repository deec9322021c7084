using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Reflection.PortableExecutable;
using Alea.IL.Assembler;
using Alea.IL.PDB;
using Xunit;

namespace Alea.IL.Tests
{
    /// <summary>
    /// One test for each job of Alea.IL, on methods of this assembly (Samples).
    /// </summary>
    public class JobTests
    {
        internal static MethodDisassembly Disassemble(string name)
        {
            return Disassembler.Disassemble(typeof(Samples).GetMethod(name));
        }

        [Fact]
        public void DisassemblesInstructionsLabelsLocalsBlocksAndPrints()
        {
            var method = Disassemble("Doubled");

            Assert.Equal(OpCodes.Ldc_I4_0, method.Instructions.First().OpCode);
            Assert.Equal(OpCodes.Ret, method.Instructions.Last().OpCode);
            Assert.Contains(method.Instructions, instruction => instruction.OpCode == OpCodes.Stelem_I4);
            Assert.Equal(new[] { typeof(int) }, method.Locals);
            Assert.Equal(new[] { "arg_0", "arg_1", "arg_2" }, method.Parameters.Select(parameter => parameter.ToString()));
            // The loop body and the loop test are the two branch targets.
            var loop = method.Instructions.Single(instruction => instruction.OpCode == OpCodes.Blt_S);
            var test = method.Instructions.Single(instruction => instruction.OpCode == OpCodes.Br_S);
            Assert.Equal(new[] { loop.ResolveJumpOffset(loop.UnboxOperandAs<int>()), test.ResolveJumpOffset(test.UnboxOperandAs<int>()) },
                method.Labels.Select(label => label.Position).OrderBy(position => position));
            // Entry, loop body, loop test, return: the test is reached from the entry and the body.
            var blocks = method.BasicBlocks;
            Assert.Equal(4, blocks.Count);
            Assert.Equal(new[] { blocks[0], blocks[1] }, blocks[2].Predecessors);
            var writer = new StringWriter();
            method.__PrettyPrint(writer);
            Assert.Contains(method.Labels[0].Name + ":", writer.ToString());
            Assert.Contains("stelem.i4", writer.ToString());
        }

        [Fact]
        public void AnalyzesStackValuesAndArrayAccesses()
        {
            var analysis = Disassemble("Squares").Analyze();

            // The array created by newarr is the one the loop writes, and the write is followed by
            // itself in the next round.
            var create = analysis.Accesses[0];
            var write = analysis.Accesses[1];
            Assert.Equal(2, analysis.Accesses.Count);
            Assert.Equal("ArrayCreateAccess", create.GetType().Name);
            Assert.Equal("ArrayWriteAccess", write.GetType().Name);
            Assert.Equal(OpCodes.Newarr, create.Instruction.OpCode);
            Assert.Equal(new[] { create.Array }, write.Array.Origins);
            Assert.Equal(new[] { write }, create.Successors);
            Assert.Equal(new[] { write }, write.Successors);

            var doubled = Disassemble("Doubled").Analyze().Accesses;
            Assert.Equal(new[] { "ArrayReadAccess arg_0", "ArrayWriteAccess arg_1" },
                doubled.Select(access => access.GetType().Name + " " + access.Array));
        }

        [Fact]
        public void ReassemblesIntoADelegateThatComputesTheSame()
        {
            var squares = Reassembler.Reassemble<Func<int, int[]>>(Disassemble("Squares"));

            Assert.Equal(Samples.Squares(5), squares(5));
        }

        [Fact]
        public void FindsTheSourceLineOfAnInstructionInThePdb()
        {
            var assembly = typeof(Samples).Assembly;
            Guid guid;
            using (var pe = new PEReader(File.OpenRead(assembly.Location)))
                guid = pe.ReadCodeViewDebugDirectoryData(pe.ReadDebugDirectory().First(entry => entry.Type == DebugDirectoryEntryType.CodeView)).Guid;
            var pdb = Path.ChangeExtension(assembly.Location, ".pdb");

            var method = Disassemble("Alternate");
            var source = PdbDecoder.GetModuleSourceInfo(pdb, guid).GetMethodSourceInfo(typeof(Samples).GetMethod("Alternate"));
            var first = method.Instructions[0];
            var location = source.GetInstructionLocation(first.Offset);

            Assert.Equal("Samples.cs", Path.GetFileName(location.FilePath));
            Assert.Equal("var current = first;", File.ReadAllLines(location.FilePath)[location.BeginLine - 1].Trim());
            // The first instruction opens the method's scope, which names the locals and which no
            // instruction closes.
            Assert.Equal(1, source.DIScopeAnalyze(method.Instructions.ToArray()));
            Assert.Equal(new[] { "current 0", "i 1" }, first.IncScopes.Single().Slots.Select(slot => slot.Name + " " + slot.Id));
            Assert.Null(PdbDecoder.GetModuleSourceInfo(pdb, Guid.NewGuid()));
        }
    }
}
