using System;
using System.Collections.Generic;
using System.Diagnostics;
using Mono.Cecil;
using ICSharpCode.Decompiler.ILAst;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
namespace Alea.Instrumentation
{
    /// <summary>
    /// Useful utilities to work with the Cecil and ILAst libraries.
    /// </summary>
    static class ILAstUtil
    {
        /// <summary>
        /// Returns a new root ILBlock whose Body is the optimized ILAst of methodDefinition; the
        /// context is built from the method's own module so type references resolve against it.
        /// </summary>
        internal static ILBlock create(MethodDefinition methodDefinition)
        {
            var decompilerContext = new ICSharpCode.Decompiler.DecompilerContext(methodDefinition.Module);
            var instrAstBuilder = new ILAstBuilder();
            var instrAstOptimizer = new ILAstOptimizer();
            var instrAst = new ILBlock();
            // CurrentMethod is set before Build runs, so the builder and the optimizer both see
            // the method they are working on.
            decompilerContext.CurrentMethod = methodDefinition;
            // Build returns the node list that becomes the body of the fresh root block; the
            // optimizer below needs a block, not a bare list.
            instrAst.Body = instrAstBuilder.Build(methodDefinition, true, decompilerContext);
            // The optimizer rewrites instrAst in place, so the same instance returned next already
            // holds the optimized tree.
            instrAstOptimizer.Optimize(decompilerContext, instrAst, ILAstOptimizationStep.None);
            return instrAst;
        }

        /// <summary>
        /// Concatenates indent and msg and passes the result to output exactly once, without adding
        /// a newline, so output decides how lines are separated. Example: an indent of 8 spaces and
        /// msg "}" produce "        }".
        /// </summary>
        internal static void WriteIndented(FSharpFunc<string, Unit> output, string indent, string msg)
        {
            // The "%s%s" format yields a curried two-string function; the IdentityString
            // continuation makes printf return the formatted string itself rather than printing
            // it.
            FSharpFunc<string, FSharpFunc<string, string>> format = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, FSharpFunc<string, string>>>(new IdentityString(), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>("%s%s"));
            // CurriedStringApplication wraps the curried format so InvokeFast can apply indent and
            // msg together.
            output.Invoke(FSharpFunc<string, string>.InvokeFast<string>(new CurriedStringApplication(format), indent, msg));
        }

        internal static void WriteNode(FSharpFunc<string, Unit> output, int depth, ILNode node)
        {
            // Four spaces per level: depth 2 gives an 8-space indent.
            string indent = StringModule.Replicate(depth * 4, " ");
            // Bound to this depth, NodeWriter writes each child of a block at depth + 1.
            FSharpFunc<ILNode, Unit> iterateNode = new NodeWriter(output, depth);

            if (node != null) {
                ILExpression localNode = node as ILExpression;
                if (localNode != null) {
                    ILExpression expr = localNode;
                    // The opcode is rendered with "%O", that is, through its ToString.
                    string code = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<ILCode, string>>(new CodeFormatter(), new PrintfFormat<FSharpFunc<ILCode, string>, Unit, string, string, ILCode>("%O")).Invoke(expr.Code);
                    object operand = expr.Operand;
                    // Each IL range is formatted with "%O" and the results are joined with commas
                    // below.
                    IEnumerable<string> list = SeqModule.Map<ILRange, string>(new RangeFormatter(), expr.ILRanges);
                    string str1 = string.Join(",", SeqModule.ToArray<string>(list));
                    // An expression with no IL ranges shows "N/A" in the range slot instead of an
                    // empty field.
                    string ilRangesString = string.Equals(str1, "") ? "N/A" : str1;
                    // Only the short Name of the expected type is printed; a null ExpectedType
                    // gives "N/A".
                    string expectedTypeString = !Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<TypeReference>(expr.ExpectedType, null) ? PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, string>>(new TypeNameFormatter(), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>("%s")).Invoke(expr.ExpectedType.Name) : "N/A";
                    // Same rule for the inferred type: its Name, or "N/A" when null.
                    string inferredTypeString = !Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<TypeReference>(expr.InferredType, null) ? PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, string>>(new InferredTypeFormatter(), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>("%s")).Invoke(expr.InferredType.Name) : "N/A";
                    // The line shape is code, operand, four spaces, then the bracketed ranges and
                    // both types. Example: code "stloc", an operand that prints as "x", no ranges,
                    // no expected type and inferred type Int32 give "stloc x    [N/A,N/A,Int32]".
                    FSharpFunc<string, FSharpFunc<object, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>> lineFormat = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, FSharpFunc<object, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>>>(new LineFormatter(), new PrintfFormat<FSharpFunc<string, FSharpFunc<object, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>>, Unit, string, string, Tuple<string, object, string, string, string>>("%s %O    [%s,%s,%s]"));
                    // ObjectLineFormatter splits the five-argument curried format into a chain of
                    // one-argument steps, so InvokeFast can apply code, operand, ranges and both
                    // type strings in a single call.
                    WriteIndented(output, indent, FSharpFunc<string, object>.InvokeFast<string, string, string, string>(new ObjectLineFormatter(lineFormat), code, operand, ilRangesString, expectedTypeString, inferredTypeString));
                    // Arguments are written after the expression's own line, each at depth + 1, so
                    // nesting in the output shows argument structure.
                    SeqModule.Iterate<ILExpression>(new ExpressionWriter(output, depth), expr.Arguments);
                } else {
                    ILLabel localILNode = node as ILLabel;
                    if (localILNode != null) {
                        // A label prints as its name in square brackets, for example "[IL_0010]".
                        ILAstUtil.WriteIndented(output, indent, PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, string>>(new LabelFormatter(), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>("[%s]")).Invoke(localILNode.Name));
                    } else {
                        ILWhileLoop localILNode2 = node as ILWhileLoop;
                        if (localILNode2 != null) {
                            ILWhileLoop whileLoop = localILNode2;
                            // The condition and then the body are written one level deeper between
                            // "loop (" and ")"; a null condition shows up as "*NULL*".
                            ILAstUtil.WriteIndented(output, indent, "loop (");
                            ILAstUtil.WriteNode(output, depth + 1, whileLoop.Condition);
                            ILAstUtil.WriteNode(output, depth + 1, whileLoop.BodyBlock);
                            ILAstUtil.WriteIndented(output, indent, ")");
                        } else {
                            ILBlock localILNode3 = node as ILBlock;
                            if (localILNode3 != null) {
                                ILBlock ilBlock = localILNode3;
                                ILAstUtil.WriteIndented(output, indent, "block {");
                                // The entry goto section is printed only when the block has one;
                                // otherwise the body follows "block {" directly.
                                if (!Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<ILExpression>(ilBlock.EntryGoto, null)) {
                                    ILAstUtil.WriteIndented(output, indent, "entrygoto (");
                                    ILAstUtil.WriteNode(output, depth + 1, ilBlock.EntryGoto);
                                    ILAstUtil.WriteIndented(output, indent, ")");
                                }
                                // Body nodes go through NodeWriter, which writes each at depth +
                                // 1.
                                SeqModule.Iterate<ILNode>(iterateNode, ilBlock.Body);
                                ILAstUtil.WriteIndented(output, indent, "}");
                            } else {
                                ILCondition localILNode4 = node as ILCondition;
                                if (localILNode4 != null) {
                                    ILCondition ilCondition = localILNode4;
                                    // Both branches are always written, so a null FalseBlock
                                    // appears as "*NULL*" under "} else {".
                                    ILAstUtil.WriteIndented(output, indent, "if (");
                                    ILAstUtil.WriteNode(output, depth + 1, ilCondition.Condition);
                                    ILAstUtil.WriteIndented(output, indent, ") then {");
                                    ILAstUtil.WriteNode(output, depth + 1, ilCondition.TrueBlock);
                                    ILAstUtil.WriteIndented(output, indent, "} else {");
                                    ILAstUtil.WriteNode(output, depth + 1, ilCondition.FalseBlock);
                                    ILAstUtil.WriteIndented(output, indent, "}");
                                } else {
                                    ILTryCatchBlock localILNode5 = node as ILTryCatchBlock;
                                    if (localILNode5 != null) {
                                        ILTryCatchBlock tryCatch = localILNode5;
                                        ILAstUtil.WriteIndented(output, indent, "try {");
                                        ILAstUtil.WriteNode(output, depth + 1, tryCatch.TryBlock);
                                        // Each catch block opens with its own "} catch (Type) {"
                                        // line, which also closes the section before it, so try,
                                        // catches, fault and finally read as one chain.
                                        SeqModule.Iterate<ILTryCatchBlock.CatchBlock>(new CatchBlockWriter(output, depth, indent), tryCatch.CatchBlocks);
                                        // The fault section is printed only when a fault block
                                        // exists.
                                        if (!Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<ILBlock>(tryCatch.FaultBlock, null)) {
                                            ILAstUtil.WriteIndented(output, indent, "} fault {");
                                            ILAstUtil.WriteNode(output, depth + 1, tryCatch.FaultBlock);
                                        }
                                        // Likewise, the finally section appears only when
                                        // FinallyBlock is not null.
                                        if (!Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<ILBlock>(tryCatch.FinallyBlock, null)) {
                                            ILAstUtil.WriteIndented(output, indent, "} finally {");
                                            ILAstUtil.WriteNode(output, depth + 1, tryCatch.FinallyBlock);
                                        }
                                        // One closing brace ends the whole try construct,
                                        // whichever sections were printed.
                                        ILAstUtil.WriteIndented(output, indent, "}");
                                    } else
                                        ILAstUtil.WriteIndented(output, indent, PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, string>>(new UnknownNodeFormatter(), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>("TODO: %s")).Invoke(node.GetType().FullName));
                                }
                            }
                        }
                    }
                }
            } else
                ILAstUtil.WriteIndented(output, indent, "*NULL*");
        }

        /// <summary>
        /// These six properties forward to c.g.Instrumentation.ILAstUtil without copying. The
        /// HashSet forms drive the Contains tests in TryGetMethodCall, lv, lx, ls and lt.
        /// </summary>
        internal static HashSet<ILCode> ilCodesStelem
        {
            get { return c.g.Instrumentation.ILAstUtil.StelemCodeSet; }
        }

        internal static FSharpList<ILCode> StelemCodeList
        {
            get { return c.g.Instrumentation.ILAstUtil.StelemCodeList; }
        }

        internal static HashSet<ILCode> ilCodesLdelem
        {
            get { return c.g.Instrumentation.ILAstUtil.LdelemCodeSet; }
        }

        internal static FSharpList<ILCode> LdelemCodeList
        {
            get { return c.g.Instrumentation.ILAstUtil.LdelemCodeList; }
        }

        internal static HashSet<ILCode> ilCodesCall
        {
            get { return c.g.Instrumentation.ILAstUtil.CallCodeSet; }
        }

        internal static FSharpList<ILCode> CallCodeList
        {
            get { return c.g.Instrumentation.ILAstUtil.CallCodeList; }
        }

        /// <summary>
        /// Matches a store into an ILVariable that is both marked IsGenerated and of array type, on
        /// an expression that carries no IL ranges and has exactly one argument. Returns the
        /// variable's name and that single argument, which is the value being stored (the local is
        /// named index). Any failed test gives null, meaning None.
        /// </summary>
        internal static FSharpOption<Tuple<string, ILExpression>> TryGetArrayVariable(ILExpression expr)
        {
            // Expressions that map back to IL ranges are rejected first; only range-less stores
            // can match.
            if (expr.ILRanges.Count == 0) {
                if (expr.Code == ILCode.Stloc) {
                    if (expr.Arguments.Count == 1) {
                        object operand = expr.Operand;
                        if (operand != null) {
                            ILVariable localVariable = operand as ILVariable;
                            if (localVariable != null) {
                                // Both conditions must hold: a generated variable of non-array
                                // type, or a named array variable, does not match.
                                bool isGeneratedArray = localVariable.IsGenerated ? localVariable.Type.IsArray : false;
                                if (isGeneratedArray) {
                                    ILExpression index = expr.Arguments[0];
                                    string name = localVariable.Name;
                                    return FSharpOption<Tuple<string, ILExpression>>.Some(new Tuple<string, ILExpression>(name, index));
                                }
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the callee and the argument list for any expression whose code is in the call
        /// set. A null expression or a non-call code gives None. A call whose operand is not a
        /// MethodReference raises an Exception that names the operand's runtime type.
        /// </summary>
        internal static FSharpOption<Tuple<MethodReference, List<ILExpression>>> TryGetMethodCall(ILExpression expr)
        {
            bool hasExpression = expr != null;
            if (hasExpression) {
                // The Contains test uses the set from ilCodesCall, so what counts as a call
                // depends only on that set.
                bool isCall = ILAstUtil.ilCodesCall.Contains(expr.Code);
                if (isCall) {
                    MethodReference localMethodReference = expr.Operand as MethodReference;
                    if (localMethodReference != null) {
                        // The tuple holds expr.Arguments itself, not a copy, so later changes to
                        // the list show through the result.
                        return FSharpOption<Tuple<MethodReference, List<ILExpression>>>.Some(new Tuple<MethodReference, List<ILExpression>>(localMethodReference, expr.Arguments));
                    }

                    // ThrowingOptionFactory receives the formatted message and throws it as an
                    // Exception, so this line never returns a value.
                    return PrintfModule.PrintFormatToStringThen<FSharpOption<Tuple<MethodReference, List<ILExpression>>>, FSharpFunc<Type, FSharpOption<Tuple<MethodReference, List<ILExpression>>>>>(new ThrowingOptionFactory(), new PrintfFormat<FSharpFunc<Type, FSharpOption<Tuple<MethodReference, List<ILExpression>>>>, Unit, string, FSharpOption<Tuple<MethodReference, List<ILExpression>>>, Type>("Unknown method call operand type %O.")).Invoke(expr.Operand.GetType());
                }
            }
            return null;
        }

        /// <summary>
        /// Recognizes a multi-dimensional element read written as a call to an array type's "Get"
        /// method. Argument 0 is the array and the rest are indices, so rank is the argument count
        /// minus one. Example: arguments (arr, i, j) give rank 2, array arr and indices [i, j]. Any
        /// other method name, a non-array declaring type, or one argument or fewer gives None;
        /// unitVar is not read.
        /// </summary>
        internal static FSharpOption<Tuple<int, ILExpression, ILExpression[]>> TryGetArrayGet(ILExpression expr, Unit unitVar)
        {
            MethodReference localMethodReference = expr.Operand as MethodReference;
            if (localMethodReference != null) {
                MethodReference mRef = localMethodReference;
                bool isGet = string.Equals(mRef.Name, "Get");
                if (isGet) {
                    // More than one argument is required, so at least one index is present and
                    // rank is never zero.
                    bool isArrayAccess = mRef.DeclaringType.IsArray ? expr.Arguments.Count > 1 : false;
                    if (isArrayAccess) {
                        int rank = expr.Arguments.Count - 1;
                        ILExpression arr = expr.Arguments[0];
                        // The indices are copied into a new array of length rank, taking arguments
                        // 1 through rank.
                        ILExpression[] indices = new ILExpression[rank];
                        for (int i = 0; i < rank; i++)
                            indices[i] = expr.Arguments[i + 1];
                        return FSharpOption<Tuple<int, ILExpression, ILExpression[]>>.Some(new Tuple<int, ILExpression, ILExpression[]>(rank, arr, indices));
                    }
                }
                // A MethodReference operand that fails the name or array test yields None rather
                // than an exception.
                return null;
            }
            // A non-MethodReference operand is not treated as a non-match: ThrowingArrayGetFactory
            // throws an Exception naming the operand's type.
            return PrintfModule.PrintFormatToStringThen<FSharpOption<Tuple<int, ILExpression, ILExpression[]>>, FSharpFunc<Type, FSharpOption<Tuple<int, ILExpression, ILExpression[]>>>>(new ThrowingArrayGetFactory(), new PrintfFormat<FSharpFunc<Type, FSharpOption<Tuple<int, ILExpression, ILExpression[]>>>, Unit, string, FSharpOption<Tuple<int, ILExpression, ILExpression[]>>, Type>("Unknown method call operand type %O.")).Invoke(expr.Operand.GetType());
        }

        /// <summary>
        /// Recognizes a multi-dimensional element write: a call to an array type's "Set" with the
        /// array first, then the indices, then the stored value. Rank is the argument count minus
        /// two. Example: (arr, i, j, v) gives rank 2, array arr, indices [i, j] and right-hand side
        /// v. Three or more arguments are required; anything else gives None, and unitVar is not
        /// read.
        /// </summary>
        internal static FSharpOption<Tuple<int, ILExpression, ILExpression[], ILExpression>> TryGetArraySet(ILExpression expr, Unit unitVar)
        {
            MethodReference localMethodReference = expr.Operand as MethodReference;
            if (localMethodReference != null) {
                MethodReference mRef = localMethodReference;
                bool isSet = string.Equals(mRef.Name, "Set");
                if (isSet) {
                    bool isArrayAccess = mRef.DeclaringType.IsArray ? expr.Arguments.Count > 2 : false;
                    if (isArrayAccess) {
                        // Two arguments, the array and the stored value, are excluded from the
                        // rank.
                        int rank = expr.Arguments.Count - 2;
                        ILExpression arr = expr.Arguments[0];
                        ILExpression[] indices = new ILExpression[rank];
                        // Indices are taken from argument positions 1 through rank, so the
                        // trailing value is left out.
                        for (int i = 0; i < rank; i++)
                            indices[i] = expr.Arguments[i + 1];
                        // The value being stored is always the final argument.
                        ILExpression rhs = SeqModule.Last<ILExpression>(expr.Arguments);
                        return FSharpOption<Tuple<int, ILExpression, ILExpression[], ILExpression>>.Some(new Tuple<int, ILExpression, ILExpression[], ILExpression>(rank, arr, indices, rhs));
                    }
                }
                return null;
            }
            // As with Get, an operand that is not a MethodReference throws through
            // ThrowingArraySetFactory instead of returning None.
            return PrintfModule.PrintFormatToStringThen<FSharpOption<Tuple<int, ILExpression, ILExpression[], ILExpression>>, FSharpFunc<Type, FSharpOption<Tuple<int, ILExpression, ILExpression[], ILExpression>>>>(new ThrowingArraySetFactory(), new PrintfFormat<FSharpFunc<Type, FSharpOption<Tuple<int, ILExpression, ILExpression[], ILExpression>>>, Unit, string, FSharpOption<Tuple<int, ILExpression, ILExpression[], ILExpression>>, Type>("Unknown method call operand type %O.")).Invoke(expr.Operand.GetType());
        }

        /// <summary>
        /// Prints the whole tree starting at depth 0, so the root "block {" has no indent.
        /// </summary>
        internal static void dump(FSharpFunc<string, Unit> output, ILBlock block)
        {
            WriteNode(output, 0, block);
        }

        /// <summary>
        /// An element read: an Ldelem code (array, index) or an array type's "Get". Gives the rank,
        /// the array and the indices.
        /// </summary>
        internal static FSharpOption<Tuple<int, ILExpression, ILExpression[]>> lv(ILExpression expr)
        {
            // An Ldelem-coded expression is treated as a rank-1 read; argument 0 is taken as the
            // array and argument 1 as the single index.
            if (ilCodesLdelem.Contains(expr.Code))
                return FSharpOption<Tuple<int, ILExpression, ILExpression[]>>.Some(new Tuple<int, ILExpression, ILExpression[]>(1, expr.Arguments[0], new[] { expr.Arguments[1] }));
            // A call-coded expression is passed to TryGetArrayGet, which may throw on a
            // non-MethodReference operand; any other code gives None.
            return ilCodesCall.Contains(expr.Code) ? TryGetArrayGet(expr, null) : null;
        }

        /// <summary>
        /// An element write: a Stelem code (array, index, value) or an array type's "Set". Gives
        /// the rank, the array, the indices and the stored value.
        /// </summary>
        internal static FSharpOption<Tuple<int, ILExpression, ILExpression[], ILExpression>> lx(ILExpression expr)
        {
            // A Stelem-coded expression is treated as a rank-1 write, with arguments 0, 1 and 2
            // taken as the array, the index and the stored value.
            if (ilCodesStelem.Contains(expr.Code))
                return FSharpOption<Tuple<int, ILExpression, ILExpression[], ILExpression>>.Some(new Tuple<int, ILExpression, ILExpression[], ILExpression>(1, expr.Arguments[0], new[] { expr.Arguments[1] }, expr.Arguments[2]));
            // A call-coded expression is passed to TryGetArraySet; any other code gives None.
            return ilCodesCall.Contains(expr.Code) ? TryGetArraySet(expr, null) : null;
        }

        /// <summary>
        /// A call into host code: a call whose callee is not GPU-managed (an unresolved callee
        /// counts as host code).
        /// </summary>
        internal static FSharpOption<Tuple<MethodReference, List<ILExpression>>> ls(ILExpression expr)
        {
            FSharpOption<Tuple<MethodReference, List<ILExpression>>> call = TryGetMethodCall(expr);
            // ls and lt run the same match and lookup and differ only in the sign of the
            // IsGpuManaged test; ls keeps the call when the flag is false.
            return call != null && !Common.MethodParam.Get(Common.resolveMethod(call.Value.Item1)).IsGpuManaged ? call : null;
        }

        /// <summary>
        /// A call to a GPU-managed method, where device code may run.
        /// </summary>
        internal static FSharpOption<Tuple<MethodReference, List<ILExpression>>> lt(ILExpression expr)
        {
            FSharpOption<Tuple<MethodReference, List<ILExpression>>> call = TryGetMethodCall(expr);
            // The mirror of ls: the call is kept only when the resolved method's IsGpuManaged flag
            // is true.
            return call != null && Common.MethodParam.Get(Common.resolveMethod(call.Value.Item1)).IsGpuManaged ? call : null;
        }

        // Nested Types
        [Serializable]
        internal class IdentityString : FSharpFunc<string, string>
        {
            internal IdentityString()
            {
            }

            /// <summary>
            /// Identity continuation for printf: it returns the formatted string unchanged, which
            /// makes WriteIndented's format produce a string.
            /// </summary>
            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Holds the result of applying the curried two-string format to its first argument and
        /// passes the second argument straight through.
        /// </summary>
        [Serializable]
        internal class PartialStringApplication : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;

            internal PartialStringApplication(FSharpFunc<string, string> inner)
            {
                this.Inner = inner;
            }

            public override string Invoke(string arg20)
            {
                return this.Inner.Invoke(arg20);
            }
        }

        [Serializable]
        internal class CurriedStringApplication : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> Inner;

            internal CurriedStringApplication(FSharpFunc<string, FSharpFunc<string, string>> inner)
            {
                this.Inner = inner;
            }

            /// <summary>
            /// Applying the first string returns a PartialStringApplication that waits for the
            /// second one.
            /// </summary>
            public override FSharpFunc<string, string> Invoke(string arg10)
            {
                return new ILAstUtil.PartialStringApplication(this.Inner.Invoke(arg10));
            }
        }

        /// <summary>
        /// Per-child writer for block bodies, capturing output and the parent's depth.
        /// </summary>
        [Serializable]
        internal class NodeWriter : FSharpFunc<ILNode, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, Unit> output;
            public int depth;

            internal NodeWriter(FSharpFunc<string, Unit> output, int depth)
            {
                this.output = output;
                this.depth = depth;
            }

            public override Unit Invoke(ILNode node)
            {
                // Each child is written one level deeper than the block that holds it; returning
                // null stands for F# unit.
                ILAstUtil.WriteNode(this.output, this.depth + 1, node);
                return null;
            }
        }

        [Serializable]
        internal class CodeFormatter : FSharpFunc<string, string>
        {
            internal CodeFormatter()
            {
            }

            /// <summary>
            /// Identity continuation that makes the "%O" opcode format return a string.
            /// </summary>
            public override string Invoke(string x)
            {
                return x;
            }
        }

        [Serializable]
        internal class OperandIdentity : FSharpFunc<string, string>
        {
            internal OperandIdentity()
            {
            }

            /// <summary>
            /// Identity continuation used by RangeFormatter's "%O" format.
            /// </summary>
            public override string Invoke(string x)
            {
                return Operators.Identity<string>(x);
            }
        }

        [Serializable]
        internal class RangeFormatter : FSharpFunc<ILRange, string>
        {
            internal RangeFormatter()
            {
            }

            /// <summary>
            /// Renders one IL range through "%O", that is, through its ToString.
            /// </summary>
            public override string Invoke(ILRange range)
            {
                return PrintfModule.PrintFormatToStringThen<string, FSharpFunc<ILRange, string>>(new OperandIdentity(), new PrintfFormat<FSharpFunc<ILRange, string>, Unit, string, string, ILRange>("%O")).Invoke(range);
            }
        }

        [Serializable]
        internal class TypeNameFormatter : FSharpFunc<string, string>
        {
            internal TypeNameFormatter()
            {
            }

            /// <summary>
            /// Identity continuation for the expected-type "%s" format.
            /// </summary>
            public override string Invoke(string x)
            {
                return x;
            }
        }

        [Serializable]
        internal class InferredTypeFormatter : FSharpFunc<string, string>
        {
            internal InferredTypeFormatter()
            {
            }

            /// <summary>
            /// Identity continuation for the inferred-type "%s" format.
            /// </summary>
            public override string Invoke(string x)
            {
                return x;
            }
        }

        [Serializable]
        internal class LineFormatter : FSharpFunc<string, string>
        {
            internal LineFormatter()
            {
            }

            /// <summary>
            /// Identity continuation that makes the five-argument line format return the finished
            /// line.
            /// </summary>
            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Final link in the chain that ObjectLineFormatter starts: it takes the fifth argument,
        /// the inferred type string, and yields the line.
        /// </summary>
        [Serializable]
        internal class PartialStringThenFormatter : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;

            internal PartialStringThenFormatter(FSharpFunc<string, string> inner)
            {
                this.Inner = inner;
            }

            public override string Invoke(string arg50)
            {
                return this.Inner.Invoke(arg50);
            }
        }

        [Serializable]
        internal class CurriedStringThenFormatter : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> Inner;

            internal CurriedStringThenFormatter(FSharpFunc<string, FSharpFunc<string, string>> inner)
            {
                this.Inner = inner;
            }

            /// <summary>
            /// Takes the fourth argument, the expected type string, and returns the last step.
            /// </summary>
            public override FSharpFunc<string, string> Invoke(string arg40)
            {
                return new ILAstUtil.PartialStringThenFormatter(this.Inner.Invoke(arg40));
            }
        }

        [Serializable]
        internal class CurriedStringTripleFormatter : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Inner;

            internal CurriedStringTripleFormatter(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> inner)
            {
                this.Inner = inner;
            }

            /// <summary>
            /// Takes the third argument, the IL range string.
            /// </summary>
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string arg30)
            {
                return new ILAstUtil.CurriedStringThenFormatter(this.Inner.Invoke(arg30));
            }
        }

        [Serializable]
        internal class ObjectFormatter : FSharpFunc<object, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> Inner;

            internal ObjectFormatter(
              FSharpFunc<object, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> inner)
            {
                this.Inner = inner;
            }

            /// <summary>
            /// Takes the second argument, the operand object, which is formatted with "%O".
            /// </summary>
            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(
              object arg20)
            {
                return new ILAstUtil.CurriedStringTripleFormatter(this.Inner.Invoke(arg20));
            }
        }

        [Serializable]
        internal class ObjectLineFormatter : FSharpFunc<string, FSharpFunc<object, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<object, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>> Inner;

            internal ObjectLineFormatter(
              FSharpFunc<string, FSharpFunc<object, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>> inner)
            {
                this.Inner = inner;
            }

            /// <summary>
            /// Takes the first argument, the opcode string, and starts the chain that applies one
            /// argument per step.
            /// </summary>
            public override FSharpFunc<object, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> Invoke(
              string arg10)
            {
                return new ILAstUtil.ObjectFormatter(this.Inner.Invoke(arg10));
            }
        }

        /// <summary>
        /// Per-argument writer for expressions, capturing output and the parent expression's depth.
        /// </summary>
        [Serializable]
        internal class ExpressionWriter : FSharpFunc<ILExpression, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, Unit> output;
            public int depth;

            internal ExpressionWriter(FSharpFunc<string, Unit> output, int depth)
            {
                this.output = output;
                this.depth = depth;
            }

            public override Unit Invoke(ILExpression arg00)
            {
                // Each argument is written one level deeper than its parent expression.
                ILAstUtil.WriteNode(this.output, this.depth + 1, arg00);
                return null;
            }
        }

        [Serializable]
        internal class LabelFormatter : FSharpFunc<string, string>
        {
            internal LabelFormatter()
            {
            }

            /// <summary>
            /// Identity continuation for the "[%s]" label format.
            /// </summary>
            public override string Invoke(string x)
            {
                return Operators.Identity<string>(x);
            }
        }

        [Serializable]
        internal class CatchHeaderFormatter : FSharpFunc<string, string>
        {
            internal CatchHeaderFormatter()
            {
            }

            /// <summary>
            /// Identity continuation for the "} catch (%s) {" header format.
            /// </summary>
            public override string Invoke(string x)
            {
                return Operators.Identity<string>(x);
            }
        }

        /// <summary>
        /// Writes one catch clause of a try block. It keeps the try's depth and indent so the
        /// header lines up with "try {".
        /// </summary>
        [Serializable]
        internal class CatchBlockWriter : FSharpFunc<ILTryCatchBlock.CatchBlock, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, Unit> output;
            public int depth;
            public string indent;

            internal CatchBlockWriter(FSharpFunc<string, Unit> output, int depth, string indent)
            {
                this.output = output;
                this.depth = depth;
                this.indent = indent;
            }

            public override Unit Invoke(ILTryCatchBlock.CatchBlock ilCatchBlock)
            {
                // The header uses the exception type's full name, not its short name.
                string excStr = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, string>>(new CatchHeaderFormatter(), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>("} catch (%s) {")).Invoke(ilCatchBlock.ExceptionType.FullName);
                ILAstUtil.WriteIndented(this.output, this.indent, excStr);
                // The catch block is passed as a node, so its body appears one level below the
                // header.
                ILAstUtil.WriteNode(this.output, this.depth + 1, ilCatchBlock);
                return null;
            }
        }

        [Serializable]
        internal class UnknownNodeFormatter : FSharpFunc<string, string>
        {
            internal UnknownNodeFormatter()
            {
            }

            public override string Invoke(string x)
            {
                return Operators.Identity<string>(x);
            }
        }

        [Serializable]
        internal class ThrowingOptionFactory : FSharpFunc<string, FSharpOption<Tuple<MethodReference, List<ILExpression>>>>
        {
            internal ThrowingOptionFactory()
            {
            }

            /// <summary>
            /// Continuation for TryGetMethodCall's error format: it throws an Exception carrying
            /// the formatted message instead of returning.
            /// </summary>
            public override FSharpOption<Tuple<MethodReference, List<ILExpression>>> Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        [Serializable]
        internal class ThrowingArrayGetFactory : FSharpFunc<string, FSharpOption<Tuple<int, ILExpression, ILExpression[]>>>
        {
            internal ThrowingArrayGetFactory()
            {
            }

            /// <summary>
            /// Throwing continuation for TryGetArrayGet's error message.
            /// </summary>
            public override FSharpOption<Tuple<int, ILExpression, ILExpression[]>> Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        [Serializable]
        internal class ThrowingArraySetFactory : FSharpFunc<string, FSharpOption<Tuple<int, ILExpression, ILExpression[], ILExpression>>>
        {
            internal ThrowingArraySetFactory()
            {
            }

            /// <summary>
            /// Throwing continuation for TryGetArraySet's error message.
            /// </summary>
            public override FSharpOption<Tuple<int, ILExpression, ILExpression[], ILExpression>> Invoke(
              string message)
            {
                throw new Exception(message);
            }
        }
    }
}
