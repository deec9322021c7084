using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Diagnostics;
using Microsoft.FSharp.Core;
using static Microsoft.FSharp.Core.OptimizedClosures;
using Microsoft.FSharp.Collections;
using Mono.Cecil;
using Mono.Cecil.Cil;
using ICSharpCode.Decompiler.ILAst;
using Symbol = Alea.Instrumentation.Common.SymbolTable<ICSharpCode.Decompiler.ILAst.ILExpression>;

namespace Alea.Instrumentation
{
    internal static partial class BarrierUtil
    {
        /// <summary>
        /// Sends thisIndent followed by msg to output as one line. The "%s%s" format with an
        /// identity continuation only concatenates, so thisIndent "    " and msg "]" produce "
        /// ]".
        /// </summary>
        internal static void WriteIndentedLine(FSharpFunc<string, Unit> output, string thisIndent, string msg)
        {
            // PrintFormatToStringThen yields a curried function of two strings whose finished text
            // passes through StringIdentityFunc unchanged.
            FSharpFunc<string, FSharpFunc<string, string>> format = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, FSharpFunc<string, string>>>(new BarrierUtil.StringIdentityFunc(), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>("%s%s"));
            // InvokeFast applies the two-string wrapper to both strings at once; output is invoked
            // exactly once per call.
            output.Invoke(FSharpFunc<string, string>.InvokeFast<string>(new BarrierUtil.StringApplierFactory(format), thisIndent, msg));
        }

        /// <summary>
        /// Writes one barrier line: the text from barrier.ToString(getInstruction), prefixed first
        /// with oneIndent and then with thisIndent. A barrier therefore sits one indent level
        /// deeper than the "sequence" header written at thisIndent.
        /// </summary>
        internal static void WriteBarrier(FSharpFunc<int, Mono.Cecil.Cil.Instruction> getInstruction, FSharpFunc<string, Unit> output, string oneIndent, string thisIndent, Barrier barrier)
        {
            FSharpFunc<string, FSharpFunc<string, string>> format = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, FSharpFunc<string, string>>>(new BarrierUtil.EchoStringFunc(), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>("%s%s"));
            // Example: with oneIndent "    " and thisIndent "    ", the barrier text is preceded
            // by eight spaces.
            WriteIndentedLine(output, thisIndent, FSharpFunc<string, string>.InvokeFast<string>(new BarrierUtil.ComposedStringApplierFactory(format), oneIndent, barrier.ToString(getInstruction)));
        }

        /// <summary>
        /// Recursively prints a node at the given depth. A block prints "block (hint) [", then
        /// every child at depth + 1, then "]". A sequence prints "sequence (hint) [", then each
        /// barrier through WriteBarrier, then "]".
        /// </summary>
        internal static void WriteNode(FSharpFunc<int, Mono.Cecil.Cil.Instruction> getInstruction, FSharpFunc<string, Unit> output, string oneIndent, int depth, BarrierNode node)
        {
            // The prefix is oneIndent repeated depth times, so depth 0 gives an empty prefix and
            // depth 2 with four-space units gives eight spaces.
            string indent = StringModule.Replicate(depth, oneIndent);
            if (node is BarrierNode.BarrierBlock)
            {
                BarrierNode.BarrierBlock block = (BarrierNode.BarrierBlock)node;
                BarrierNode[] nodes = block._nodes;
                WriteIndentedLine(output, indent, PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, string>>(new BarrierUtil.IdentityStringFunc(), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>("block (%s) [")).Invoke(block._hint));
                // A null child array raises ArgumentNullException after the header line has
                // already been written.
                if (nodes == null)
                {
                    throw new ArgumentNullException("array");
                }
                for (int index = 0; index < nodes.Length; index++)
                {
                    // Children are printed in stored order, one level deeper than this block's
                    // header and closing bracket.
                    WriteNode(getInstruction, output, oneIndent, depth + 1, nodes[index]);
                }
                WriteIndentedLine(output, indent, "]");
                return;
            }
            // BarrierBlock and BarrierSequence are the only cases handled, and everything that
            // reaches this line is cast to the latter.
            BarrierNode.BarrierSequence sequence = (BarrierNode.BarrierSequence)node;
            Barrier[] barriers = sequence._barriers;
            WriteIndentedLine(output, indent, PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, string>>(new BarrierUtil.PassThroughStringFunc(), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>("sequence (%s) [")).Invoke(sequence._hint));
            if (barriers == null)
            {
                throw new ArgumentNullException("array");
            }
            for (int index = 0; index < barriers.Length; index++)
            {
                // Barriers are passed this sequence's own indent; WriteBarrier adds the extra
                // oneIndent.
                WriteBarrier(getInstruction, output, oneIndent, indent, barriers[index]);
            }
            WriteIndentedLine(output, indent, "]");
        }

        /// <summary>
        /// Transforms an optional expression slot. A non-null node goes through transform with the
        /// given hint, table and scope flag, and a null node yields an empty sequence under the
        /// same hint. Each slot therefore always contributes one node, so an ILBlock without an
        /// EntryGoto still gets a "block.entrygoto" sequence.
        /// </summary>
        internal static BarrierNode TransformExpressionOrEmpty(FSharpFunc<string, FSharpFunc<Symbol, FSharpFunc<bool, FSharpFunc<ILNode, BarrierNode>>>> transform, string hint, Symbol symbolTable, bool newScope, ILExpression node)
        {
            if (node != null)
            {
                // HintTransformApplier narrows the node parameter from ILNode to ILExpression;
                // InvokeFast then supplies hint, table, flag and node in one call.
                return FSharpFunc<string, Symbol>.InvokeFast<bool, ILExpression, BarrierNode>(new BarrierUtil.HintTransformApplier(transform), hint, symbolTable, newScope, node);
            }
            // The empty sequence carries the slot's hint, so dump still shows where the slot was.
            return BarrierNode.NewBarrierSequence(hint, new Barrier[0]);
        }

        /// <summary>
        /// Same as TransformExpressionOrEmpty but for ILBlock slots. A null block becomes an empty
        /// BarrierBlock rather than a sequence, so absent try, fault, finally, loop-body and branch
        /// blocks still hold their position.
        /// </summary>
        internal static BarrierNode TransformBlockOrEmpty(FSharpFunc<string, FSharpFunc<Symbol, FSharpFunc<bool, FSharpFunc<ILNode, BarrierNode>>>> transform, string hint, Symbol symbolTable, bool newScope, ILBlock node)
        {
            if (node != null)
            {
                return FSharpFunc<string, Symbol>.InvokeFast<bool, ILBlock, BarrierNode>(new BarrierUtil.HintToBlockTransform(transform), hint, symbolTable, newScope, node);
            }
            return BarrierNode.NewBarrierBlock(hint, new BarrierNode[0]);
        }

        /// <summary>
        /// Builds the per-node transform. The returned function converts one ILNode using the given
        /// hint, table and scope flag. It recurses into children through a BarrierNodeBuilder,
        /// which calls back into this method for each nested node.
        /// </summary>
        internal static FSharpFunc<ILNode, BarrierNode> CreateNodeTransform(FSharpFunc<MethodReference, Tuple<bool, bool>> getMethodAccess, string hint, Symbol symbolTable, bool newScope)
        {
            // The builder captures only getMethodAccess; hint, table and scope flag arrive as its
            // four arguments at each recursive call.
            FSharpFunc<string, FSharpFunc<Symbol, FSharpFunc<bool, FSharpFunc<ILNode, BarrierNode>>>> recursiveTransform = new BarrierUtil.BarrierNodeBuilder(getMethodAccess);
            return new BarrierUtil.NodeToBarrierNodeFunc(getMethodAccess, hint, symbolTable, newScope, recursiveTransform);
        }

        /// <summary>
        /// Entry point that converts a whole method body. The root is transformed with hint
        /// "method", a new Symbol and newScope true, so a scope is pushed for the body before its
        /// contents are walked. The result is always a BarrierBlock because the root is an ILBlock.
        /// </summary>
        [CompilationArgumentCounts(new int[] {1, 1})]
        internal static BarrierNode transform(FSharpFunc<MethodReference, Tuple<bool, bool>> getMethodAccess, ILBlock methodNode)
        {
            FSharpFunc<string, FSharpFunc<Symbol, FSharpFunc<bool, FSharpFunc<ILNode, BarrierNode>>>> nodeTransform = new BarrierUtil.NodeTransformFunc(getMethodAccess);
            // NodeTransformFunc behaves like BarrierNodeBuilder; HintBlockNodeFunc wraps it so the
            // ILBlock can be passed directly as the last argument.
            return FSharpFunc<string, Symbol>.InvokeFast<bool, ILBlock, BarrierNode>(new BarrierUtil.HintBlockNodeFunc(nodeTransform), "method", new Symbol(), true, methodNode);
        }

        /// <summary>
        /// Gathers every barrier in a tree in depth-first order. A sequence gives its own barriers,
        /// and a block concatenates its children's flattened arrays left to right. Example: block
        /// [seq(a, b), block [seq(c)], seq()] gives [a, b, c], and an empty block gives an empty
        /// array.
        /// </summary>
        internal static Barrier[] FlattenBarriers(BarrierNode node)
        {
            if (node is BarrierNode.BarrierBlock)
            {
                BarrierNode[] nodes = ((BarrierNode.BarrierBlock)node)._nodes;
                if (nodes == null)
                {
                    throw new ArgumentNullException("array");
                }
                Barrier[][] parts = new Barrier[nodes.Length][];
                for (int index = 0; index < nodes.Length; index++)
                {
                    parts[index] = FlattenBarriers(nodes[index]);
                }
                return ArrayModule.Concat<Barrier>(parts);
            }
            // A sequence contributes its barriers in stored order, with no sorting or filtering.
            return ((BarrierNode.BarrierSequence)node)._barriers;
        }

        /// <summary>
        /// Flattens the tree and sorts the result by each barrier's Offset, giving one array in
        /// offset order however the tree nests. MergeRedundantBarriers uses it to summarize a child
        /// block.
        /// </summary>
        internal static Barrier[] collect(BarrierNode node)
        {
            return ArrayModule.SortBy<Barrier, int>(new BarrierUtil.BarrierOffsetComparer(), FlattenBarriers(node));
        }

        /// <summary>
        /// Sorts a sequence's barriers by Offset and rebuilds it with the same hint. A block is
        /// returned as it is, children included, so only a top-level sequence gets reordered.
        /// </summary>
        internal static BarrierNode SortSequenceBarriers(BarrierNode node)
        {
            if (node is BarrierNode.BarrierSequence)
            {
                BarrierNode.BarrierSequence sequence = (BarrierNode.BarrierSequence)node;
                return BarrierNode.NewBarrierSequence(sequence._hint, ArrayModule.SortBy<Barrier, int>(new BarrierUtil.SequenceBarrierOffsetSelector(), sequence._barriers));
            }
            return node;
        }

        /// <summary>
        /// Prunes empty parts of a tree and returns null (F# None) when nothing is left. A sequence
        /// survives only if it holds at least one barrier. A block keeps the children that survive
        /// recursively and survives only if at least one does. Example: block [seq(), block
        /// [seq()], seq(a)] becomes block [seq(a)], and block [seq(), block []] becomes None.
        /// </summary>
        internal static FSharpOption<BarrierNode> RemoveEmptyNode(BarrierNode node)
        {
            FSharpFunc<BarrierNode, FSharpOption<BarrierNode>> selector = new BarrierUtil.NonEmptyNodeSelector();
            if (node is BarrierNode.BarrierBlock)
            {
                BarrierNode.BarrierBlock block = (BarrierNode.BarrierBlock)node;
                // Choose calls RemoveEmptyNode on each child through NonEmptyNodeSelector and
                // keeps only the Some results, which is what makes the pruning recursive.
                BarrierNode[] nodes = ArrayModule.Choose<BarrierNode, BarrierNode>(selector, block._nodes);
                if (nodes.Length == 0)
                {
                    // A block whose children were all pruned counts as empty itself, even if it
                    // started with several children.
                    return null;
                }
                return FSharpOption<BarrierNode>.Some(BarrierNode.NewBarrierBlock(block._hint, nodes));
            }
            Barrier[] barriers = ((BarrierNode.BarrierSequence)node)._barriers;
            if (barriers.Length == 0)
            {
                return null;
            }
            // A non-empty sequence is returned as the same node, with its barriers in their
            // original order.
            return FSharpOption<BarrierNode>.Some(node);
        }

        /// <summary>
        /// Pruning pass that never returns nothing. When the whole tree is empty, it returns an
        /// empty node of the same kind with the original hint. Afterwards a top-level sequence has
        /// its barriers sorted by Offset.
        /// </summary>
        internal static BarrierNode optimizeRemoveEmptyNode(BarrierNode node)
        {
            FSharpOption<BarrierNode> result = RemoveEmptyNode(node);
            BarrierNode m;
            if (result == null)
            {
                // The empty root is rebuilt rather than reused, so a root block made only of empty
                // children comes back with zero children.
                if (node is BarrierNode.BarrierBlock)
                {
                    BarrierNode.BarrierBlock block = (BarrierNode.BarrierBlock)node;
                    m = BarrierNode.NewBarrierBlock(block._hint, new BarrierNode[0]);
                }
                else
                {
                    BarrierNode.BarrierSequence sequence = (BarrierNode.BarrierSequence)node;
                    m = BarrierNode.NewBarrierSequence(sequence._hint, new Barrier[0]);
                }
            }
            else
            {
                m = result.Value;
            }
            return SortSequenceBarriers(m);
        }

        /// <summary>
        /// Within each block, runs of adjacent sequence children are joined into one sequence with
        /// hint "merged". Block children stay blocks and are processed recursively. Example: block
        /// [seq(a, b), seq(c), block [seq(d), seq(e)], seq(f)] becomes block [merged(a, b, c),
        /// block [merged(d, e)], merged(f)]. Empty sequences add nothing, so a run of only empty
        /// sequences disappears, and a top-level sequence is returned unchanged.
        /// </summary>
        internal static BarrierNode MergeNestedBlocks(BarrierNode node)
        {
            if (node is BarrierNode.BarrierBlock)
            {
                BarrierNode.BarrierBlock block = (BarrierNode.BarrierBlock)node;
                BarrierNode[] nodes = block._nodes;
                string hint = block._hint;
                var merged = new List<BarrierNode>();
                var pending = new List<Barrier>();
                for (int index = 0; index < nodes.Length; index++)
                {
                    BarrierNode child = nodes[index];
                    if (child is BarrierNode.BarrierBlock)
                    {
                        BarrierNode.BarrierBlock childBlock = (BarrierNode.BarrierBlock)child;
                        BarrierNode[] childNodes = childBlock._nodes;
                        string childHint = childBlock._hint;
                        // The pending run must be flushed before the child block is added, so that
                        // the merged sequence stays in front of the block and the children keep
                        // their source order.
                        la(merged, pending, null);
                        if (childNodes == null)
                        {
                            throw new ArgumentNullException("array");
                        }
                        BarrierNode[] children = new BarrierNode[childNodes.Length];
                        for (int childIndex = 0; childIndex < childNodes.Length; childIndex++)
                        {
                            children[childIndex] = MergeNestedBlocks(childNodes[childIndex]);
                        }
                        // The child keeps its own hint. Its children pass through
                        // MergeNestedBlocks, which is where runs at deeper levels get joined.
                        merged.Add(BarrierNode.NewBarrierBlock(childHint, children));
                    }
                    else
                    {
                        // Barriers keep their order within and across the joined sequences, but
                        // the hints of those sequences are dropped.
                        Barrier[] barriers = ((BarrierNode.BarrierSequence)child)._barriers;
                        for (int barrierIndex = 0; barrierIndex < barriers.Length; barrierIndex++)
                        {
                            pending.Add(barriers[barrierIndex]);
                        }
                    }
                }
                // Flushes a run that ends the block, such as seq(f) in the example above.
                la(merged, pending, null);
                return BarrierNode.NewBarrierBlock(hint, merged.ToArray());
            }
            return node;
        }

        /// <summary>
        /// Folds the access pairs of the HostBarrierAll barriers that come after the last
        /// DeviceBarrierAll, combining them with Common.accessOr. HostBarrierOne and any other kind
        /// neither add to the result nor reset it. Returns null (None) when no HostBarrierAll
        /// follows the last DeviceBarrierAll. Example: [HostAll(true, false), DeviceAll] gives
        /// None, while [DeviceAll, HostAll(true, false)] gives Some(true, false).
        /// </summary>
        internal static FSharpOption<Tuple<bool, bool>> CombineHostAccess(Barrier[] barriers)
        {
            FSharpOption<Tuple<bool, bool>> access = null;
            for (int index = 0; index < barriers.Length; index++)
            {
                Barrier barrier = barriers[index];
                if (barrier is Barrier.HostBarrierAll)
                {
                    Tuple<bool, bool> barrierAccess = ((Barrier.HostBarrierAll)barrier)._access;
                    if (access != null)
                    {
                        Tuple<bool, bool> previous = access.Value;
                        access = FSharpOption<Tuple<bool, bool>>.Some(Common.accessOr(previous.Item1, previous.Item2, barrierAccess.Item1, barrierAccess.Item2));
                    }
                    else
                    {
                        access = FSharpOption<Tuple<bool, bool>>.Some(barrierAccess);
                    }
                }
                else if (barrier is Barrier.DeviceBarrierAll)
                {
                    // A device barrier discards everything gathered so far, so only host barriers
                    // after it count.
                    access = null;
                }
            }
            return access;
        }

        /// <summary>
        /// Summarizes a barrier list as the pair (any first flag set, any second flag set) over its
        /// HostBarrierAll and HostBarrierOne entries. Returns None if the list holds any other
        /// kind. Example: [HostOne(true, false), HostAll(false, false)] gives Some(true, false),
        /// and an empty list gives Some(false, false).
        /// </summary>
        internal static FSharpOption<Tuple<bool, bool>> SummarizeAccess(Barrier[] barriers)
        {
            bool hasOther = false;
            bool first = false;
            bool second = false;
            for (int index = 0; index < barriers.Length; index++)
            {
                Barrier barrier = barriers[index];
                Tuple<bool, bool> access;
                if (barrier is Barrier.HostBarrierAll)
                {
                    access = ((Barrier.HostBarrierAll)barrier)._access;
                }
                else if (barrier is Barrier.HostBarrierOne)
                {
                    access = ((Barrier.HostBarrierOne)barrier)._access;
                }
                else
                {
                    // The loop goes on after a barrier of another kind, but the final result is
                    // already None.
                    hasOther = true;
                    continue;
                }
                if (access.Item1)
                {
                    first = true;
                }
                if (access.Item2)
                {
                    second = true;
                }
            }
            if (hasOther)
            {
                return null;
            }
            return FSharpOption<Tuple<bool, bool>>.Some(new Tuple<bool, bool>(first, second));
        }

        /// <summary>
        /// Drops a child block when the sequence before it already has host access covering
        /// everything the block needs. Children are walked left to right. Each sequence is kept,
        /// and its CombineHostAccess becomes the reference. Each block child is first processed
        /// recursively, then summarized, and removed if every flag it sets is also set in the
        /// reference. Example: seq(HostAll(true, true)) followed by block [seq(HostOne(true,
        /// false))] loses the block. A top-level sequence is returned unchanged.
        /// </summary>
        internal static BarrierNode MergeRedundantBarriers(BarrierNode node)
        {
            if (node is BarrierNode.BarrierBlock)
            {
                BarrierNode.BarrierBlock block = (BarrierNode.BarrierBlock)node;
                BarrierNode[] nodes = block._nodes;
                string hint = block._hint;
                FSharpOption<Tuple<bool, bool>> previous = null;
                var result = new List<BarrierNode>();
                for (int index = 0; index < nodes.Length; index++)
                {
                    BarrierNode child = nodes[index];
                    if (child is BarrierNode.BarrierBlock)
                    {
                        BarrierNode.BarrierBlock childBlock = (BarrierNode.BarrierBlock)child;
                        BarrierNode[] childNodes = childBlock._nodes;
                        if (childNodes == null)
                        {
                            throw new ArgumentNullException("array");
                        }
                        BarrierNode[] children = new BarrierNode[childNodes.Length];
                        for (int childIndex = 0; childIndex < childNodes.Length; childIndex++)
                        {
                            children[childIndex] = MergeRedundantBarriers(childNodes[childIndex]);
                        }
                        BarrierNode merged = BarrierNode.NewBarrierBlock(childBlock._hint, children);
                        // The summary is taken after the recursive pass, so blocks already removed
                        // deeper down no longer count toward it.
                        FSharpOption<Tuple<bool, bool>> summary = SummarizeAccess(collect(merged));
                        // A block that contains any non-host barrier has no summary and is never
                        // covered. A block with no barriers summarizes to (false, false) and is
                        // covered by any reference.
                        bool covered = previous != null && summary != null
                            && (!summary.Value.Item1 || previous.Value.Item1)
                            && (!summary.Value.Item2 || previous.Value.Item2);
                        if (!covered)
                        {
                            result.Add(merged);
                            // A kept block clears the reference, so a later block is compared only
                            // against a sequence placed after this one. A dropped block leaves the
                            // reference in place, so several blocks in a row can be dropped
                            // against one sequence.
                            previous = null;
                        }
                    }
                    else
                    {
                        // This pass never removes sequences. Each one replaces the reference, even
                        // when its access is None, which then protects the next block.
                        previous = CombineHostAccess(((BarrierNode.BarrierSequence)child)._barriers);
                        result.Add(child);
                    }
                }
                return BarrierNode.NewBarrierBlock(hint, result.ToArray());
            }
            return node;
        }

        /// <summary>
        /// Removes host barriers within one sequence that an earlier HostBarrierAll already covers.
        /// current holds the access gathered from HostBarrierAll barriers since the start or since
        /// the last barrier of any other kind. The node must be a sequence, and MergeNodeBarriers
        /// only calls this for nodes that are not blocks.
        /// </summary>
        internal static BarrierNode MergeSequenceBarriers(BarrierNode node, Unit unitVar)
        {
            BarrierNode.BarrierSequence sequence = (BarrierNode.BarrierSequence)node;
            string hint = sequence._hint;
            Barrier[] barriers = sequence._barriers;
            var result = new List<Barrier>();
            FSharpOption<Tuple<bool, bool>> current = null;
            for (int index = 0; index < barriers.Length; index++)
            {
                Barrier barrier = barriers[index];
                if (barrier is Barrier.HostBarrierAll)
                {
                    Tuple<bool, bool> access = ((Barrier.HostBarrierAll)barrier)._access;
                    // The first HostBarrierAll after a reset is always kept and starts the
                    // gathered access.
                    if (current == null)
                    {
                        current = FSharpOption<Tuple<bool, bool>>.Some(access);
                        result.Add(barrier);
                    }
                    else
                    {
                        Tuple<bool, bool> previous = current.Value;
                        // Covered means every flag this barrier sets is also set in the gathered
                        // access. For example, (true, false) is covered by (true, true) but not by
                        // (false, true).
                        bool covered = (!access.Item1 || previous.Item1) && (!access.Item2 || previous.Item2);
                        if (!covered)
                        {
                            result.Add(barrier);
                            // An uncovered HostBarrierAll is kept, and its access is merged in
                            // with Common.accessOr, so later barriers are checked against the
                            // combined value.
                            current = FSharpOption<Tuple<bool, bool>>.Some(Common.accessOr(previous.Item1, previous.Item2, access.Item1, access.Item2));
                        }
                    }
                }
                else if (barrier is Barrier.HostBarrierOne)
                {
                    // A covered HostBarrierOne is dropped, but a HostBarrierOne never changes the
                    // gathered access, so it cannot cause later barriers to be dropped.
                    Tuple<bool, bool> access = ((Barrier.HostBarrierOne)barrier)._access;
                    if (current == null)
                    {
                        result.Add(barrier);
                    }
                    else
                    {
                        Tuple<bool, bool> previous = current.Value;
                        bool covered = (!access.Item1 || previous.Item1) && (!access.Item2 || previous.Item2);
                        if (!covered)
                        {
                            result.Add(barrier);
                        }
                    }
                }
                else
                {
                    // Any other kind, such as DeviceBarrierAll, is always kept and clears the
                    // gathered access. Example: [HostAll(true, true), HostOne(true, false),
                    // DeviceAll, HostOne(true, false)] keeps the first barrier, drops the second
                    // and keeps the last two.
                    current = null;
                    result.Add(barrier);
                }
            }
            return BarrierNode.NewBarrierSequence(hint, result.ToArray());
        }

        /// <summary>
        /// Applies MergeSequenceBarriers to every sequence in the tree while keeping block
        /// structure and hints. No node is added or removed; only barriers inside sequences can go.
        /// </summary>
        internal static BarrierNode MergeNodeBarriers(BarrierNode node)
        {
            if (node is BarrierNode.BarrierBlock)
            {
                BarrierNode.BarrierBlock block = (BarrierNode.BarrierBlock)node;
                BarrierNode[] nodes = block._nodes;
                string hint = block._hint;
                if (nodes == null)
                {
                    throw new ArgumentNullException("array");
                }
                BarrierNode[] children = new BarrierNode[nodes.Length];
                for (int index = 0; index < nodes.Length; index++)
                {
                    children[index] = MergeNodeBarriers(nodes[index]);
                }
                return BarrierNode.NewBarrierBlock(hint, children);
            }
            return MergeSequenceBarriers(node, null);
        }

        /// <summary>
        /// Iterator that yields a block's children in order: first the EntryGoto node (an empty
        /// sequence if there is none), then one node per body element. Because the method is lazy,
        /// the scope push and the final _DecreaseScope happen only while a caller enumerates it.
        /// The ToArray in NodeToBarrierNodeFunc runs it to the end.
        /// </summary>
        internal static IEnumerable<BarrierNode> BlockNodeSequence(FSharpFunc<MethodReference, Tuple<bool, bool>> getMethodAccess, Symbol symbolTable, FSharpFunc<string, FSharpFunc<Symbol, FSharpFunc<bool, FSharpFunc<ILNode, BarrierNode>>>> transform, ILBlock block)
        {
            // The EntryGoto is transformed with newScope true, so it gets a scope of its own
            // before the body's shared scope exists.
            yield return TransformExpressionOrEmpty(transform, "block.entrygoto", symbolTable, true, block.EntryGoto);
            // A fresh scope dictionary is pushed onto the shared table only after the entry node
            // is done, so the entry node never sees it.
            symbolTable.scopeStack = FSharpList<Dictionary<string, ILExpression>>.Cons(new Dictionary<string, ILExpression>(), symbolTable.scopeStack);
            // SeqModule.Map is lazy, so each body element is transformed only when this loop pulls
            // it, inside the scope just pushed. Body elements use newScope false, so they all
            // share this one scope, including array-variable entries recorded by earlier
            // statements.
            foreach (BarrierNode bodyNode in SeqModule.Map<ILNode, BarrierNode>(CreateNodeTransform(getMethodAccess, "block.body", symbolTable, false), block.Body))
            {
                yield return bodyNode;
            }
            // Called once, after the last body node, to pair with the push above.
            symbolTable._DecreaseScope();
        }

        /// <summary>
        /// Iterator that yields nodes for the try block, each catch block, the fault block and the
        /// finally block, in that order. An absent try, fault or finally block becomes an empty
        /// block, so the count is always three plus the number of catch blocks.
        /// </summary>
        internal static IEnumerable<BarrierNode> TryCatchSequence(Symbol symbolTable, FSharpFunc<string, FSharpFunc<Symbol, FSharpFunc<bool, FSharpFunc<ILNode, BarrierNode>>>> transform, ILTryCatchBlock block)
        {
            yield return TransformBlockOrEmpty(transform, "trycatch.try", symbolTable, true, block.TryBlock);
            symbolTable.scopeStack = FSharpList<Dictionary<string, ILExpression>>.Cons(new Dictionary<string, ILExpression>(), symbolTable.scopeStack);
            // The catch transform is built once with hint "trycatch.catch" and newScope false, so
            // every catch block is walked inside the single scope pushed just above.
            FSharpFunc<ILTryCatchBlock.CatchBlock, BarrierNode> catchTransform = FSharpFunc<string, Symbol>.InvokeFast<bool, FSharpFunc<ILTryCatchBlock.CatchBlock, BarrierNode>>(new BarrierUtil.HintCatchBlockFunc(transform), "trycatch.catch", symbolTable, false);
            foreach (BarrierNode catchNode in SeqModule.Map<ILTryCatchBlock.CatchBlock, BarrierNode>(catchTransform, block.CatchBlocks))
            {
                yield return catchNode;
            }
            // Fault and finally are transformed only after this call, each with a scope of its
            // own.
            symbolTable._DecreaseScope();
            yield return TransformBlockOrEmpty(transform, "trycatch.fault", symbolTable, true, block.FaultBlock);
            yield return TransformBlockOrEmpty(transform, "trycatch.finally", symbolTable, true, block.FinallyBlock);
        }

        /// <summary>
        /// Yields exactly two nodes: the loop condition (an empty sequence if absent) and the body
        /// (an empty block if absent), each walked with its own scope.
        /// </summary>
        internal static IEnumerable<BarrierNode> WhileLoopSequence(Symbol symbolTable, FSharpFunc<string, FSharpFunc<Symbol, FSharpFunc<bool, FSharpFunc<ILNode, BarrierNode>>>> transform, ILWhileLoop loop)
        {
            yield return TransformExpressionOrEmpty(transform, "loop.condition", symbolTable, true, loop.Condition);
            yield return TransformBlockOrEmpty(transform, "loop.body", symbolTable, true, loop.BodyBlock);
        }

        /// <summary>
        /// Yields exactly three nodes: the condition, the true branch and the false branch, where
        /// an absent branch becomes an empty block.
        /// </summary>
        internal static IEnumerable<BarrierNode> ConditionSequence(Symbol symbolTable, FSharpFunc<string, FSharpFunc<Symbol, FSharpFunc<bool, FSharpFunc<ILNode, BarrierNode>>>> transform, ILCondition condition)
        {
            yield return TransformExpressionOrEmpty(transform, "condition.condition", symbolTable, true, condition.Condition);
            yield return TransformBlockOrEmpty(transform, "condition.true", symbolTable, true, condition.TrueBlock);
            yield return TransformBlockOrEmpty(transform, "condition.false", symbolTable, true, condition.FalseBlock);
        }

        /// <summary>
        /// Writes a tree through output using four-space indent units, starting at depth 0.
        /// Example: block "method" holding one sequence "block.body" with one barrier prints "block
        /// (method) [", "    sequence (block.body) [", eight spaces plus the barrier text, "    ]"
        /// and "]".
        /// </summary>
        internal static void dump(FSharpFunc<int, Mono.Cecil.Cil.Instruction> getInstruction, FSharpFunc<string, Unit> output, BarrierNode node)
        {
            WriteNode(getInstruction, output, "    ", 0, node);
        }

        /// <summary>
        /// Moves the barriers gathered so far into one new sequence of merged, if there are any.
        /// </summary>
        internal static void la(List<BarrierNode> merged, List<Barrier> pending, Unit unitVar)
        {
            // Nothing is added when no barriers are pending, so adjacent child blocks are not
            // separated by empty sequences. ToArray takes the run out before Clear empties the
            // list, which then collects the next run.
            if (pending.Count > 0)
            {
                merged.Add(BarrierNode.NewBarrierSequence("merged", pending.ToArray()));
                pending.Clear();
            }
        }

        /// <summary>
        /// Named pass with the same result as MergeNestedBlocks.
        /// </summary>
        internal static BarrierNode optimizeMergeSequences(BarrierNode node)
        {
            return MergeNestedBlocks(node);
        }

        /// <summary>
        /// Named pass that drops child blocks covered by the host access of the sequence before
        /// them, via MergeRedundantBarriers.
        /// </summary>
        internal static BarrierNode optimizeDeleteBlocksByHostAccess(BarrierNode node)
        {
            return MergeRedundantBarriers(node);
        }

        /// <summary>
        /// Named pass that drops covered host barriers inside each sequence, via MergeNodeBarriers.
        /// </summary>
        internal static BarrierNode optimizeDeleteBarriersByHostAccess(BarrierNode node)
        {
            return MergeNodeBarriers(node);
        }

        /// <summary>
        /// Printf continuation for WriteIndentedLine; it returns the formatted line unchanged.
        /// </summary>
        [Serializable]
        internal class StringIdentityFunc : FSharpFunc<string, string>
        {

            internal StringIdentityFunc()
            {
            }

            public override string Invoke(string x)
            {
                return x;
            }

        }

        /// <summary>
        /// Second stage of the two-string wrapper. It holds the formatter already applied to the
        /// first string and applies it to the second.
        /// </summary>
        [Serializable]
        internal class StringApplier : FSharpFunc<string, string>
        {

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunc;

            internal StringApplier(FSharpFunc<string, string> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override string Invoke(string second)
            {
                return this.InnerFunc.Invoke(second);
            }
        }

        /// <summary>
        /// Adapts the curried "%s%s" formatter for InvokeFast. Applying the first string returns a
        /// StringApplier over the partly applied formatter.
        /// </summary>
        [Serializable]
        internal class StringApplierFactory : FSharpFunc<string, FSharpFunc<string, string>>
        {

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> InnerFunc;

            internal StringApplierFactory(FSharpFunc<string, FSharpFunc<string, string>> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override FSharpFunc<string, string> Invoke(string first)
            {
                return new BarrierUtil.StringApplier(this.InnerFunc.Invoke(first));
            }
        }

        /// <summary>
        /// Printf continuation for the "block (%s) [" header in WriteNode; Identity returns the
        /// text unchanged.
        /// </summary>
        [Serializable]
        internal class IdentityStringFunc : FSharpFunc<string, string>
        {

            internal IdentityStringFunc()
            {
            }

            public override string Invoke(string x)
            {
                return Operators.Identity<string>(x);
            }
        }

        /// <summary>
        /// Printf continuation for the "sequence (%s) [" header in WriteNode.
        /// </summary>
        [Serializable]
        internal class PassThroughStringFunc : FSharpFunc<string, string>
        {

            internal PassThroughStringFunc()
            {
            }

            public override string Invoke(string x)
            {
                return Operators.Identity<string>(x);
            }
        }

        /// <summary>
        /// Printf continuation for the barrier line built in WriteBarrier.
        /// </summary>
        [Serializable]
        internal class EchoStringFunc : FSharpFunc<string, string>
        {

            internal EchoStringFunc()
            {
            }

            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Second stage of the wrapper WriteBarrier uses to join oneIndent with the barrier text.
        /// </summary>
        [Serializable]
        internal class ComposedStringApplier : FSharpFunc<string, string>
        {

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunc;

            internal ComposedStringApplier(FSharpFunc<string, string> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override string Invoke(string second)
            {
                return this.InnerFunc.Invoke(second);
            }
        }

        /// <summary>
        /// First stage of that wrapper. Applying oneIndent returns a ComposedStringApplier waiting
        /// for the barrier text.
        /// </summary>
        [Serializable]
        internal class ComposedStringApplierFactory : FSharpFunc<string, FSharpFunc<string, string>>
        {

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> InnerFunc;

            internal ComposedStringApplierFactory(FSharpFunc<string, FSharpFunc<string, string>> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override FSharpFunc<string, string> Invoke(string first)
            {
                return new BarrierUtil.ComposedStringApplier(this.InnerFunc.Invoke(first));
            }
        }

        /// <summary>
        /// Recursive transform given to every NodeToBarrierNodeFunc. It is a four-argument
        /// optimized closure, so InvokeFast hands it hint, table, scope flag and node together.
        /// Each call builds a fresh node transform, so every nested node gets its own hint and
        /// scope flag while all of them share getMethodAccess.
        /// </summary>
        [Serializable]
        internal class BarrierNodeBuilder : FSharpFunc<string, Symbol, bool, ILNode, BarrierNode>
        {

            /// <summary>
            /// Forwarded unchanged to every nested transform and finally to RangeToHostBarrierAll.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<MethodReference, Tuple<bool, bool>> getMethodAccess;

            internal BarrierNodeBuilder(FSharpFunc<MethodReference, Tuple<bool, bool>> getMethodAccess)
            {
                this.getMethodAccess = getMethodAccess;
            }

            public override BarrierNode Invoke(string hint, Symbol symbolTable, bool newScope, ILNode node)
            {
                return BarrierUtil.CreateNodeTransform(this.getMethodAccess, hint, symbolTable, newScope).Invoke(node);
            }
        }

        /// <summary>
        /// Last stage of the chain built by HintTransformApplier; it takes an ILExpression and
        /// passes it on as an ILNode.
        /// </summary>
        [Serializable]
        internal class ExpressionNodeWrapper : FSharpFunc<ILExpression, BarrierNode>
        {

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<ILNode, BarrierNode> InnerFunc;

            internal ExpressionNodeWrapper(FSharpFunc<ILNode, BarrierNode> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override BarrierNode Invoke(ILExpression node)
            {
                return this.InnerFunc.Invoke(node);
            }
        }

        /// <summary>
        /// Middle stage of that chain: applies the scope flag, then wraps the result so it accepts
        /// an ILExpression.
        /// </summary>
        [Serializable]
        internal class BoolToExpressionBarrierFunc : FSharpFunc<bool, FSharpFunc<ILExpression, BarrierNode>>
        {

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<bool, FSharpFunc<ILNode, BarrierNode>> InnerFunc;

            internal BoolToExpressionBarrierFunc(FSharpFunc<bool, FSharpFunc<ILNode, BarrierNode>> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override FSharpFunc<ILExpression, BarrierNode> Invoke(bool newScope)
            {
                return new BarrierUtil.ExpressionNodeWrapper(this.InnerFunc.Invoke(newScope));
            }
        }

        /// <summary>
        /// Applies the symbol table, then wraps the result for the scope-flag stage.
        /// </summary>
        [Serializable]
        internal class ScopeToBoolExpressionFunc : FSharpFunc<Symbol, FSharpFunc<bool, FSharpFunc<ILExpression, BarrierNode>>>
        {

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Symbol, FSharpFunc<bool, FSharpFunc<ILNode, BarrierNode>>> InnerFunc;

            internal ScopeToBoolExpressionFunc(FSharpFunc<Symbol, FSharpFunc<bool, FSharpFunc<ILNode, BarrierNode>>> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override FSharpFunc<bool, FSharpFunc<ILExpression, BarrierNode>> Invoke(Symbol symbolTable)
            {
                return new BarrierUtil.BoolToExpressionBarrierFunc(this.InnerFunc.Invoke(symbolTable));
            }
        }

        /// <summary>
        /// Turns a transform over ILNode into one over ILExpression by wrapping each stage of the
        /// curried call: hint, then table, then scope flag, then node. The wrappers change only the
        /// parameter type, so the result equals calling transform with the expression as an ILNode.
        /// </summary>
        [Serializable]
        internal class HintTransformApplier : FSharpFunc<string, FSharpFunc<Symbol, FSharpFunc<bool, FSharpFunc<ILExpression, BarrierNode>>>>
        {

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<Symbol, FSharpFunc<bool, FSharpFunc<ILNode, BarrierNode>>>> transform;

            internal HintTransformApplier(FSharpFunc<string, FSharpFunc<Symbol, FSharpFunc<bool, FSharpFunc<ILNode, BarrierNode>>>> transform)
            {
                this.transform = transform;
            }

            public override FSharpFunc<Symbol, FSharpFunc<bool, FSharpFunc<ILExpression, BarrierNode>>> Invoke(string hint)
            {
                return new BarrierUtil.ScopeToBoolExpressionFunc(this.transform.Invoke(hint));
            }
        }

        /// <summary>
        /// Last stage of the ILBlock chain used by TransformBlockOrEmpty; it passes the block on as
        /// an ILNode.
        /// </summary>
        [Serializable]
        internal class BlockNodeWrapper : FSharpFunc<ILBlock, BarrierNode>
        {

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<ILNode, BarrierNode> InnerFunc;

            internal BlockNodeWrapper(FSharpFunc<ILNode, BarrierNode> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override BarrierNode Invoke(ILBlock node)
            {
                return this.InnerFunc.Invoke(node);
            }
        }

        /// <summary>
        /// Applies the scope flag for the ILBlock chain.
        /// </summary>
        [Serializable]
        internal class BoolToBlockBarrierFunc : FSharpFunc<bool, FSharpFunc<ILBlock, BarrierNode>>
        {

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<bool, FSharpFunc<ILNode, BarrierNode>> InnerFunc;

            internal BoolToBlockBarrierFunc(FSharpFunc<bool, FSharpFunc<ILNode, BarrierNode>> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override FSharpFunc<ILBlock, BarrierNode> Invoke(bool newScope)
            {
                return new BarrierUtil.BlockNodeWrapper(this.InnerFunc.Invoke(newScope));
            }
        }

        /// <summary>
        /// Applies the symbol table for the ILBlock chain.
        /// </summary>
        [Serializable]
        internal class ScopeToBoolBlockFunc : FSharpFunc<Symbol, FSharpFunc<bool, FSharpFunc<ILBlock, BarrierNode>>>
        {

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Symbol, FSharpFunc<bool, FSharpFunc<ILNode, BarrierNode>>> InnerFunc;

            internal ScopeToBoolBlockFunc(FSharpFunc<Symbol, FSharpFunc<bool, FSharpFunc<ILNode, BarrierNode>>> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override FSharpFunc<bool, FSharpFunc<ILBlock, BarrierNode>> Invoke(Symbol symbolTable)
            {
                return new BarrierUtil.BoolToBlockBarrierFunc(this.InnerFunc.Invoke(symbolTable));
            }
        }

        /// <summary>
        /// Head of the ILBlock chain, so TransformBlockOrEmpty can pass its ILBlock directly to a
        /// transform over ILNode.
        /// </summary>
        [Serializable]
        internal class HintToBlockTransform : FSharpFunc<string, FSharpFunc<Symbol, FSharpFunc<bool, FSharpFunc<ILBlock, BarrierNode>>>>
        {

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<Symbol, FSharpFunc<bool, FSharpFunc<ILNode, BarrierNode>>>> transform;

            internal HintToBlockTransform(FSharpFunc<string, FSharpFunc<Symbol, FSharpFunc<bool, FSharpFunc<ILNode, BarrierNode>>>> transform)
            {
                this.transform = transform;
            }

            public override FSharpFunc<Symbol, FSharpFunc<bool, FSharpFunc<ILBlock, BarrierNode>>> Invoke(string hint)
            {
                return new BarrierUtil.ScopeToBoolBlockFunc(this.transform.Invoke(hint));
            }
        }

        /// <summary>
        /// Maps one IL range of an expression matched by ILAstUtil.lv to a HostBarrierOne built
        /// from the range's start, with access (true, false). It gets its own Symbol constructed
        /// from the table when the range is mapped.
        /// </summary>
        [Serializable]
        internal class RangeToHostBarrierOne : FSharpFunc<ILRange, Barrier>
        {

            /// <summary>
            /// The walk's table at construction; Invoke builds each barrier's Symbol from it.
            /// </summary>
            public Symbol symbolTable;

            /// <summary>
            /// Expression every barrier made by this mapper refers to.
            /// </summary>
            public ILExpression expr;

            internal RangeToHostBarrierOne(Symbol symbolTable, ILExpression expr)
            {
                this.symbolTable = symbolTable;
                this.expr = expr;
            }

            public override Barrier Invoke(ILRange range)
            {
                return Barrier.NewHostBarrierOne(range.From, this.expr, new Symbol(this.symbolTable), new Tuple<bool, bool>(true, false));
            }
        }

        /// <summary>
        /// Like RangeToHostBarrierOne but for expressions matched by ILAstUtil.lx, with access
        /// (true, true); the barrier is still a HostBarrierOne.
        /// </summary>
        [Serializable]
        internal class RangeToHostBarrierBoth : FSharpFunc<ILRange, Barrier>
        {

            public Symbol symbolTable;

            public ILExpression expr;

            internal RangeToHostBarrierBoth(Symbol symbolTable, ILExpression expr)
            {
                this.symbolTable = symbolTable;
                this.expr = expr;
            }

            public override Barrier Invoke(ILRange range)
            {
                return Barrier.NewHostBarrierOne(range.From, this.expr, new Symbol(this.symbolTable), new Tuple<bool, bool>(true, true));
            }
        }

        /// <summary>
        /// Maps one IL range of an expression matched by ILAstUtil.ls to a HostBarrierAll. Its
        /// access pair comes from getMethodAccess for the referenced method, and getMethodAccess is
        /// invoked once per range.
        /// </summary>
        [Serializable]
        internal class RangeToHostBarrierAll : FSharpFunc<ILRange, Barrier>
        {

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<MethodReference, Tuple<bool, bool>> getMethodAccess;

            public Symbol symbolTable;

            public ILExpression expr;

            /// <summary>
            /// First item of the ILAstUtil.ls result, passed to getMethodAccess.
            /// </summary>
            public MethodReference methodReference;

            internal RangeToHostBarrierAll(FSharpFunc<MethodReference, Tuple<bool, bool>> getMethodAccess, Symbol symbolTable, ILExpression expr, MethodReference methodReference)
            {
                this.getMethodAccess = getMethodAccess;
                this.symbolTable = symbolTable;
                this.expr = expr;
                this.methodReference = methodReference;
            }

            public override Barrier Invoke(ILRange range)
            {
                return Barrier.NewHostBarrierAll(range.From, this.expr, new Symbol(this.symbolTable), this.getMethodAccess.Invoke(this.methodReference));
            }
        }

        /// <summary>
        /// Maps one IL range of an expression matched by ILAstUtil.lt to a DeviceBarrierAll, which
        /// carries no access pair.
        /// </summary>
        [Serializable]
        internal class RangeToDeviceBarrierAll : FSharpFunc<ILRange, Barrier>
        {

            public Symbol symbolTable;

            public ILExpression expr;

            internal RangeToDeviceBarrierAll(Symbol symbolTable, ILExpression expr)
            {
                this.symbolTable = symbolTable;
                this.expr = expr;
            }

            public override Barrier Invoke(ILRange range)
            {
                return Barrier.NewDeviceBarrierAll(range.From, this.expr, new Symbol(this.symbolTable));
            }
        }

        /// <summary>
        /// Printf continuation that raises through Operators.FailWith with the formatted message,
        /// so Invoke never returns normally.
        /// </summary>
        [Serializable]
        internal class FailWithBarriers : FSharpFunc<string, Barrier[]>
        {

            internal FailWithBarriers() { }

            public override Barrier[] Invoke(string message)
            {
                return Operators.FailWith<Barrier[]>(message);
            }
        }

        /// <summary>
        /// Extracts the barriers from an argument's node. Arguments are ILExpressions and take the
        /// expression branch of NodeToBarrierNodeFunc, so they yield sequences. Any other node
        /// raises an exception with "BUG: " followed by the %A rendering of the node.
        /// </summary>
        [Serializable]
        internal class BarrierNodeToBarriers : FSharpFunc<BarrierNode, Barrier[]>
        {

            internal BarrierNodeToBarriers() { }

            public override Barrier[] Invoke(BarrierNode bnode)
            {
                if (bnode is BarrierNode.BarrierSequence)
                {
                    return ((BarrierNode.BarrierSequence)bnode)._barriers;
                }
                return PrintfModule.PrintFormatToStringThen<Barrier[], FSharpFunc<BarrierNode, Barrier[]>>(new BarrierUtil.FailWithBarriers(), new PrintfFormat<FSharpFunc<BarrierNode, Barrier[]>, Unit, string, Barrier[], BarrierNode>("BUG: %A")).Invoke(bnode);
            }
        }

        /// <summary>
        /// Last stage of the argument chain; it passes each argument expression on as an ILNode.
        /// </summary>
        [Serializable]
        internal class ExpressionBarrierWrapper : FSharpFunc<ILExpression, BarrierNode>
        {

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<ILNode, BarrierNode> InnerFunc;

            internal ExpressionBarrierWrapper(FSharpFunc<ILNode, BarrierNode> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override BarrierNode Invoke(ILExpression node)
            {
                return this.InnerFunc.Invoke(node);
            }
        }

        /// <summary>
        /// Applies the scope flag for the argument chain.
        /// </summary>
        [Serializable]
        internal class BoolToExpressionNodeFunc : FSharpFunc<bool, FSharpFunc<ILExpression, BarrierNode>>
        {

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<bool, FSharpFunc<ILNode, BarrierNode>> InnerFunc;

            internal BoolToExpressionNodeFunc(FSharpFunc<bool, FSharpFunc<ILNode, BarrierNode>> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override FSharpFunc<ILExpression, BarrierNode> Invoke(bool newScope)
            {
                return new BarrierUtil.ExpressionBarrierWrapper(this.InnerFunc.Invoke(newScope));
            }
        }

        /// <summary>
        /// Applies the symbol table for the argument chain.
        /// </summary>
        [Serializable]
        internal class ScopeToExpressionNodeFunc : FSharpFunc<Symbol, FSharpFunc<bool, FSharpFunc<ILExpression, BarrierNode>>>
        {

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Symbol, FSharpFunc<bool, FSharpFunc<ILNode, BarrierNode>>> InnerFunc;

            internal ScopeToExpressionNodeFunc(FSharpFunc<Symbol, FSharpFunc<bool, FSharpFunc<ILNode, BarrierNode>>> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override FSharpFunc<bool, FSharpFunc<ILExpression, BarrierNode>> Invoke(Symbol symbolTable)
            {
                return new BarrierUtil.BoolToExpressionNodeFunc(this.InnerFunc.Invoke(symbolTable));
            }
        }

        /// <summary>
        /// Head of the argument chain used in NodeToBarrierNodeFunc with the
        /// "&lt;hint&gt;.argument" hint.
        /// </summary>
        [Serializable]
        internal class HintToScopeExpressionFunc : FSharpFunc<string, FSharpFunc<Symbol, FSharpFunc<bool, FSharpFunc<ILExpression, BarrierNode>>>>
        {

            public FSharpFunc<string, FSharpFunc<Symbol, FSharpFunc<bool, FSharpFunc<ILNode, BarrierNode>>>> transform;

            internal HintToScopeExpressionFunc(FSharpFunc<string, FSharpFunc<Symbol, FSharpFunc<bool, FSharpFunc<ILNode, BarrierNode>>>> transform)
            {
                this.transform = transform;
            }

            public override FSharpFunc<Symbol, FSharpFunc<bool, FSharpFunc<ILExpression, BarrierNode>>> Invoke(string hint)
            {
                return new BarrierUtil.ScopeToExpressionNodeFunc(this.transform.Invoke(hint));
            }
        }

        /// <summary>
        /// Continuation for the "%s.argument" format. For example, hint "block.body" becomes
        /// "block.body.argument".
        /// </summary>
        [Serializable]
        internal class HintIdentityFunc : FSharpFunc<string, string>
        {

            internal HintIdentityFunc()
            {
            }

            public override string Invoke(string x)
            {
                return Operators.Identity<string>(x);
            }
        }

        /// <summary>
        /// Sort key for the combined barriers of one expression in NodeToBarrierNodeFunc.
        /// </summary>
        [Serializable]
        internal class BarrierOffsetSelector : FSharpFunc<Barrier, int>
        {

            internal BarrierOffsetSelector() { }

            public override int Invoke(Barrier barrier)
            {
                return barrier.Offset;
            }
        }

        /// <summary>
        /// Filter predicate: a host barrier is kept only if at least one of its two access flags is
        /// set, and every other kind is kept. Example: HostOne with (false, false) is dropped, a
        /// HostAll whose getMethodAccess gave (false, false) is dropped, and any DeviceBarrierAll
        /// is kept.
        /// </summary>
        [Serializable]
        internal class BarrierNeedsCheck : FSharpFunc<Barrier, bool>
        {

            internal BarrierNeedsCheck() { }

            public override bool Invoke(Barrier barrier)
            {
                if (barrier is Barrier.HostBarrierOne)
                {
                    Barrier.HostBarrierOne one = (Barrier.HostBarrierOne)barrier;
                    return one._access.Item1 || one._access.Item2;
                }
                if (barrier is Barrier.HostBarrierAll)
                {
                    Barrier.HostBarrierAll all = (Barrier.HostBarrierAll)barrier;
                    return all._access.Item1 || all._access.Item2;
                }
                return true;
            }
        }

        /// <summary>
        /// Last stage of the catch-block chain; it passes the CatchBlock on as an ILNode.
        /// </summary>
        [Serializable]
        internal class CatchBlockNodeWrapper : FSharpFunc<ILTryCatchBlock.CatchBlock, BarrierNode>
        {

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<ILNode, BarrierNode> InnerFunc;

            internal CatchBlockNodeWrapper(FSharpFunc<ILNode, BarrierNode> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override BarrierNode Invoke(ILTryCatchBlock.CatchBlock node)
            {
                return this.InnerFunc.Invoke(node);
            }
        }

        /// <summary>
        /// Applies the scope flag for the catch-block chain.
        /// </summary>
        [Serializable]
        internal class BoolCatchBlockFunc : FSharpFunc<bool, FSharpFunc<ILTryCatchBlock.CatchBlock, BarrierNode>>
        {

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<bool, FSharpFunc<ILNode, BarrierNode>> InnerFunc;

            internal BoolCatchBlockFunc(FSharpFunc<bool, FSharpFunc<ILNode, BarrierNode>> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override FSharpFunc<ILTryCatchBlock.CatchBlock, BarrierNode> Invoke(bool newScope)
            {
                return new BarrierUtil.CatchBlockNodeWrapper(this.InnerFunc.Invoke(newScope));
            }
        }

        /// <summary>
        /// Applies the symbol table for the catch-block chain.
        /// </summary>
        [Serializable]
        internal class ScopeCatchBlockFunc : FSharpFunc<Symbol, FSharpFunc<bool, FSharpFunc<ILTryCatchBlock.CatchBlock, BarrierNode>>>
        {

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Symbol, FSharpFunc<bool, FSharpFunc<ILNode, BarrierNode>>> Inner;

            internal ScopeCatchBlockFunc(FSharpFunc<Symbol, FSharpFunc<bool, FSharpFunc<ILNode, BarrierNode>>> inner)
            {
                this.Inner = inner;
            }

            public override FSharpFunc<bool, FSharpFunc<ILTryCatchBlock.CatchBlock, BarrierNode>> Invoke(Symbol symbolTable)
            {
                return new BarrierUtil.BoolCatchBlockFunc(this.Inner.Invoke(symbolTable));
            }
        }

        /// <summary>
        /// Head of the catch-block chain; TryCatchSequence fixes hint, table and flag once, then
        /// maps it over all catch blocks.
        /// </summary>
        [Serializable]
        internal class HintCatchBlockFunc : FSharpFunc<string, FSharpFunc<Symbol, FSharpFunc<bool, FSharpFunc<ILTryCatchBlock.CatchBlock, BarrierNode>>>>
        {

            public FSharpFunc<string, FSharpFunc<Symbol, FSharpFunc<bool, FSharpFunc<ILNode, BarrierNode>>>> transform;

            internal HintCatchBlockFunc(FSharpFunc<string, FSharpFunc<Symbol, FSharpFunc<bool, FSharpFunc<ILNode, BarrierNode>>>> transform)
            {
                this.transform = transform;
            }

            public override FSharpFunc<Symbol, FSharpFunc<bool, FSharpFunc<ILTryCatchBlock.CatchBlock, BarrierNode>>> Invoke(string hint)
            {
                return new BarrierUtil.ScopeCatchBlockFunc(this.transform.Invoke(hint));
            }
        }

        /// <summary>
        /// Printf continuation that throws an Exception carrying the formatted message, so Invoke
        /// never returns a node.
        /// </summary>
        [Serializable]
        internal class ThrowMessageFunc : FSharpFunc<string, BarrierNode>
        {

            internal ThrowMessageFunc()
            {
            }

            public override BarrierNode Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Converts one ILNode into a BarrierNode: expressions become sequences, and blocks,
        /// try/catch, while loops and conditions become blocks of their parts. hint and newScope
        /// apply only to this node. symbolTable is shared with the whole walk and changes as scopes
        /// are pushed and array variables are recorded.
        /// </summary>
        [Serializable]
        internal class NodeToBarrierNodeFunc : FSharpFunc<ILNode, BarrierNode>
        {

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<MethodReference, Tuple<bool, bool>> getMethodAccess;

            /// <summary>
            /// Label stored on the node built here and used as the prefix of its arguments' hint.
            /// </summary>
            public string hint;

            public Symbol symbolTable;

            /// <summary>
            /// When true, Invoke pushes a scope before converting the node and calls _DecreaseScope
            /// once afterwards.
            /// </summary>
            public bool newScope;

            /// <summary>
            /// Recursive four-argument transform used for arguments and for every nested part of
            /// structured nodes.
            /// </summary>
            public FSharpFunc<string, FSharpFunc<Symbol, FSharpFunc<bool, FSharpFunc<ILNode, BarrierNode>>>> transform;

            internal NodeToBarrierNodeFunc(FSharpFunc<MethodReference, Tuple<bool, bool>> getMethodAccess, string hint, Symbol symbolTable, bool newScope, FSharpFunc<string, FSharpFunc<Symbol, FSharpFunc<bool, FSharpFunc<ILNode, BarrierNode>>>> transform)
            {
                this.getMethodAccess = getMethodAccess;
                this.hint = hint;
                this.symbolTable = symbolTable;
                this.newScope = newScope;
                this.transform = transform;
            }

            public override BarrierNode Invoke(ILNode node)
            {
                // Pushes a fresh dictionary so entries recorded while converting this node are
                // kept apart from the enclosing scope.
                if (this.newScope)
                {
                    this.symbolTable.scopeStack = FSharpList<Dictionary<string, ILExpression>>.Cons(new Dictionary<string, ILExpression>(), this.symbolTable.scopeStack);
                }
                BarrierNode result;
                ILExpression expression = node as ILExpression;
                if (expression != null)
                {
                    IEnumerable<Barrier> ownSequence;
                    // The matches are tried in a fixed order and the first one wins, so an
                    // expression produces barriers of one kind at most. Each branch maps every IL
                    // range of the expression to one barrier.
                    if (ILAstUtil.lv(expression) != null)
                    {
                        ownSequence = SeqModule.Map<ILRange, Barrier>(new BarrierUtil.RangeToHostBarrierOne(this.symbolTable, expression), expression.ILRanges);
                    }
                    else if (ILAstUtil.lx(expression) != null)
                    {
                        ownSequence = SeqModule.Map<ILRange, Barrier>(new BarrierUtil.RangeToHostBarrierBoth(this.symbolTable, expression), expression.ILRanges);
                    }
                    else
                    {
                        FSharpOption<Tuple<MethodReference, List<ILExpression>>> hostCall = ILAstUtil.ls(expression);
                        if (hostCall != null)
                        {
                            ownSequence = SeqModule.Map<ILRange, Barrier>(new BarrierUtil.RangeToHostBarrierAll(this.getMethodAccess, this.symbolTable, expression, hostCall.Value.Item1), expression.ILRanges);
                        }
                        else if (ILAstUtil.lt(expression) != null)
                        {
                            ownSequence = SeqModule.Map<ILRange, Barrier>(new BarrierUtil.RangeToDeviceBarrierAll(this.symbolTable, expression), expression.ILRanges);
                        }
                        else
                        {
                            // An expression with none of the four matches adds no barriers of its
                            // own; if it yields an array-variable pair, that pair is stored in the
                            // shared table.
                            FSharpOption<Tuple<string, ILExpression>> arrayVariable = ILAstUtil.TryGetArrayVariable(expression);
                            if (arrayVariable != null)
                            {
                                // The entry is visible to every later node that shares the current
                                // scope, such as following statements in the same block body.
                                this.symbolTable[arrayVariable.Value.Item1] = arrayVariable.Value.Item2;
                            }
                            ownSequence = SeqModule.Empty<Barrier>();
                        }
                    }
                    // The mapping is lazy, so ToArray here builds this expression's barriers, and
                    // their Symbols, before the arguments below are walked and can add entries.
                    Barrier[] ownBarriers = SeqModule.ToArray<Barrier>(ownSequence);
                    // Example: hint "block.body" gives argument hint "block.body.argument".
                    string argumentHint = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, string>>(new BarrierUtil.HintIdentityFunc(), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>("%s.argument")).Invoke(this.hint);
                    // Arguments use newScope false, so they share this node's scope and their
                    // recorded entries stay visible after them.
                    FSharpFunc<ILExpression, BarrierNode> argumentTransform = FSharpFunc<string, Symbol>.InvokeFast<bool, FSharpFunc<ILExpression, BarrierNode>>(new BarrierUtil.HintToScopeExpressionFunc(this.transform), argumentHint, this.symbolTable, false);
                    // Each argument is transformed recursively, and the barriers of its sequence
                    // are concatenated in argument order.
                    Barrier[] argumentBarriers = SeqModule.ToArray<Barrier>(SeqModule.Concat<Barrier[], Barrier>(SeqModule.Map<BarrierNode, Barrier[]>(new BarrierUtil.BarrierNodeToBarriers(), SeqModule.Map<ILExpression, BarrierNode>(argumentTransform, expression.Arguments))));
                    Barrier[][] allBarriers = new Barrier[][] { argumentBarriers, ownBarriers };
                    // Argument barriers come before the expression's own barriers. Host barriers
                    // with no access flags set are removed, and the rest are sorted by Offset, so
                    // the sequence is in offset order however deep the arguments nest.
                    result = BarrierNode.NewBarrierSequence(this.hint, ArrayModule.SortBy<Barrier, int>(new BarrierUtil.BarrierOffsetSelector(), ArrayModule.Filter<Barrier>(new BarrierUtil.BarrierNeedsCheck(), ArrayModule.Concat<Barrier>(allBarriers))));
                }
                else
                {
                    ILBlock block = node as ILBlock;
                    if (block != null)
                    {
                        // A block becomes a BarrierBlock of its entry node followed by one node
                        // per body element.
                        result = BarrierNode.NewBarrierBlock(this.hint, SeqModule.ToArray<BarrierNode>(BarrierUtil.BlockNodeSequence(this.getMethodAccess, this.symbolTable, this.transform, block)));
                    }
                    else
                    {
                        ILTryCatchBlock tryCatch = node as ILTryCatchBlock;
                        if (tryCatch != null)
                        {
                            // A try/catch becomes a BarrierBlock of try, catch, fault and finally
                            // nodes.
                            result = BarrierNode.NewBarrierBlock(this.hint, SeqModule.ToArray<BarrierNode>(BarrierUtil.TryCatchSequence(this.symbolTable, this.transform, tryCatch)));
                        }
                        else
                        {
                            ILWhileLoop loop = node as ILWhileLoop;
                            if (loop != null)
                            {
                                // A while loop becomes a BarrierBlock of exactly two nodes:
                                // condition and body.
                                result = BarrierNode.NewBarrierBlock(this.hint, SeqModule.ToArray<BarrierNode>(BarrierUtil.WhileLoopSequence(this.symbolTable, this.transform, loop)));
                            }
                            else
                            {
                                ILCondition condition = node as ILCondition;
                                if (condition != null)
                                {
                                    // A condition becomes a BarrierBlock of exactly three nodes:
                                    // condition, true branch and false branch.
                                    result = BarrierNode.NewBarrierBlock(this.hint, SeqModule.ToArray<BarrierNode>(BarrierUtil.ConditionSequence(this.symbolTable, this.transform, condition)));
                                }
                                else
                                {
                                    // Any other node type throws an Exception whose message
                                    // includes the node's type name.
                                    result = PrintfModule.PrintFormatToStringThen<BarrierNode, FSharpFunc<string, BarrierNode>>(new BarrierUtil.ThrowMessageFunc(), new PrintfFormat<FSharpFunc<string, BarrierNode>, Unit, string, BarrierNode, string>("TODO Transform: %s")).Invoke(node.GetType().Name);
                                }
                            }
                        }
                    }
                }
                // Paired with the push above, so every scope opened for this node is handed to
                // _DecreaseScope before returning.
                if (this.newScope)
                {
                    this.symbolTable._DecreaseScope();
                }
                return result;
            }
        }

        /// <summary>
        /// Root transform used by transform. It takes hint, table, scope flag and node together and
        /// builds a fresh NodeToBarrierNodeFunc for the call, just as BarrierNodeBuilder does.
        /// </summary>
        [Serializable]
        internal class NodeTransformFunc : FSharpFunc<string, Symbol, bool, ILNode, BarrierNode>
        {

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<MethodReference, Tuple<bool, bool>> getMethodAccess;

            internal NodeTransformFunc(FSharpFunc<MethodReference, Tuple<bool, bool>> getMethodAccess)
            {
                this.getMethodAccess = getMethodAccess;
            }

            public override BarrierNode Invoke(string hint, Symbol symbolTable, bool newScope, ILNode node)
            {
                return BarrierUtil.CreateNodeTransform(this.getMethodAccess, hint, symbolTable, newScope).Invoke(node);
            }
        }

        /// <summary>
        /// Last stage of the root ILBlock chain; it passes the method body on as an ILNode.
        /// </summary>
        [Serializable]
        internal class BlockNodeWrapper2 : FSharpFunc<ILBlock, BarrierNode>
        {

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<ILNode, BarrierNode> InnerFunc;

            internal BlockNodeWrapper2(FSharpFunc<ILNode, BarrierNode> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override BarrierNode Invoke(ILBlock node)
            {
                return this.InnerFunc.Invoke(node);
            }
        }

        /// <summary>
        /// Applies the scope flag for the root chain.
        /// </summary>
        [Serializable]
        internal class BoolBlockNodeFunc : FSharpFunc<bool, FSharpFunc<ILBlock, BarrierNode>>
        {

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<bool, FSharpFunc<ILNode, BarrierNode>> InnerFunc;

            internal BoolBlockNodeFunc(FSharpFunc<bool, FSharpFunc<ILNode, BarrierNode>> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override FSharpFunc<ILBlock, BarrierNode> Invoke(bool newScope)
            {
                return new BarrierUtil.BlockNodeWrapper2(this.InnerFunc.Invoke(newScope));
            }
        }

        /// <summary>
        /// Applies the symbol table for the root chain.
        /// </summary>
        [Serializable]
        internal class ScopeBlockNodeFunc : FSharpFunc<Symbol, FSharpFunc<bool, FSharpFunc<ILBlock, BarrierNode>>>
        {

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Symbol, FSharpFunc<bool, FSharpFunc<ILNode, BarrierNode>>> InnerFunc;

            internal ScopeBlockNodeFunc(FSharpFunc<Symbol, FSharpFunc<bool, FSharpFunc<ILNode, BarrierNode>>> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override FSharpFunc<bool, FSharpFunc<ILBlock, BarrierNode>> Invoke(Symbol symbolTable)
            {
                return new BarrierUtil.BoolBlockNodeFunc(this.InnerFunc.Invoke(symbolTable));
            }
        }

        /// <summary>
        /// Head of the root chain, so transform can pass the method's ILBlock straight to the
        /// ILNode transform.
        /// </summary>
        [Serializable]
        internal class HintBlockNodeFunc : FSharpFunc<string, FSharpFunc<Symbol, FSharpFunc<bool, FSharpFunc<ILBlock, BarrierNode>>>>
        {

            public FSharpFunc<string, FSharpFunc<Symbol, FSharpFunc<bool, FSharpFunc<ILNode, BarrierNode>>>> transform;

            internal HintBlockNodeFunc(FSharpFunc<string, FSharpFunc<Symbol, FSharpFunc<bool, FSharpFunc<ILNode, BarrierNode>>>> transform)
            {
                this.transform = transform;
            }

            public override FSharpFunc<Symbol, FSharpFunc<bool, FSharpFunc<ILBlock, BarrierNode>>> Invoke(string hint)
            {
                return new BarrierUtil.ScopeBlockNodeFunc(this.transform.Invoke(hint));
            }
        }

        /// <summary>
        /// Sort key used by collect to order the flattened barriers.
        /// </summary>
        [Serializable]
        internal class BarrierOffsetComparer : FSharpFunc<Barrier, int>
        {

            internal BarrierOffsetComparer() { }

            public override int Invoke(Barrier barrier)
            {
                return barrier.Offset;
            }
        }

        /// <summary>
        /// Sort key used by SortSequenceBarriers.
        /// </summary>
        [Serializable]
        internal class SequenceBarrierOffsetSelector : FSharpFunc<Barrier, int>
        {

            internal SequenceBarrierOffsetSelector() { }

            public override int Invoke(Barrier barrier)
            {
                return barrier.Offset;
            }
        }

        /// <summary>
        /// Choose selector for RemoveEmptyNode; calling RemoveEmptyNode again on each child is what
        /// makes the pruning recursive.
        /// </summary>
        [Serializable]
        internal class NonEmptyNodeSelector : FSharpFunc<BarrierNode, FSharpOption<BarrierNode>>
        {

            internal NonEmptyNodeSelector() { }

            public override FSharpOption<BarrierNode> Invoke(BarrierNode node)
            {
                return BarrierUtil.RemoveEmptyNode(node);
            }
        }
    }
}
