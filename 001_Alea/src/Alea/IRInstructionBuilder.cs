using System;
using System.Threading;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;
using Microsoft.FSharp.Collections;
using static Alea.Constructs;
using static Microsoft.FSharp.Core.LanguagePrimitives;

namespace Alea
{
    public static partial class Builders
    {
        [CompilationMapping(SourceConstructFlags.ObjectType), Serializable, Sealed]
        public sealed partial class IRInstructionBuilder
        {
            internal static Lazy<IRInstructionBuilder> InstanceLazy;
            internal static int StaticInitState;

            public static IRInstructionBuilder Instance { get { if ((Volatile.Read(ref StaticInitState) < BuildFlags.Constants.ReadInt32(116827))) IntrinsicFunctions.FailStaticInit(); return InstanceLazy.Value; } }

            public IRValue Build(IRModuleBuildingContext ctx, FSharpExpr expr)
            {
                IRInstructionBuilder b = this;
                return b.BuildExpr(ctx, expr);
            }

            /// <summary>
            /// Opens a debug-info block and a variable scope around body and closes them in the
            /// reverse order. If body throws, neither is closed, so the context is left one level
            /// deeper.
            /// </summary>
            [CompilationArgumentCounts(new int[] { 1, 1 })]
            internal T InScopedBlock<T>(IRModuleBuildingContext ctx, FSharpFunc<Unit, T> body)
            {
                ctx.CurrentIRFunctionBuildingContext.IncreaseDIBlock();
                ctx.CurrentIRFunctionBuildingContext.IncreaseVariableScope();
                T a = body.Invoke(null);
                ctx.CurrentIRFunctionBuildingContext.DecreaseVariableScope();
                ctx.CurrentIRFunctionBuildingContext.DecreaseDIBlock();
                return a;
            }

            /// <summary>
            /// Returns None when the compile options disable the lookup, when the backend returns a
            /// zero handle, when the second query reports zero, or when any call throws. Only a
            /// fully successful chain yields Some.
            /// </summary>
            [CompilationArgumentCounts(new int[] { 1, 1 })]
            internal FSharpOption<IntPtr> TryGetNativeHandle(IRModuleBuildingContext ctx, IntPtr source)
            {
                int i;
                // Each union case of the option selects its own enable flag; any nonzero flag
                // turns the native query on.
                switch (ctx.CompileOptions.gok.Tag) {
                case 0:
                    i = BuildFlags.Constants.ReadInt32(116835);
                    break;
                case 1:
                    i = BuildFlags.Constants.ReadInt32(116839);
                    break;
                default:
                    i = BuildFlags.Constants.ReadInt32(116831);
                    break;
                }
                if (i != 0) {
                    FSharpOption<IntPtr> elem;
                    try {
                        IntPtr intPtr = LLVMInterop.GetLastInstruction.Value.Invoke(source);
                        if (intPtr != IntPtr.Zero) {
                            int num = LLVMInterop.HasMetadata.Value.Invoke(intPtr);
                            if (num != 0) {
                                elem = FSharpOption<IntPtr>.Some(LLVMInterop.GetMetadata.Value.Invoke(intPtr, (uint)BuildFlags.Constants.ReadInt32(116843)));
                            } else {
                                elem = null;
                            }
                        } else {
                            elem = null;
                        }
                    } catch (Exception) {
                        elem = null;
                    }
                    return elem;
                } else {
                    return null;
                }
            }

            /// <summary>
            /// Builds an if/else with condition and both branches inside one shared scope, so names
            /// bound there do not leak past the expression.
            /// </summary>
            [CompilationArgumentCounts(new int[] { 1, 1, 1, 1, 1 })]
            internal IRValue BuildTernaryInScope(FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpExpr, IRValue>> build, IRModuleBuildingContext ctx, FSharpExpr condition, FSharpExpr thenExpr, FSharpExpr elseExpr)
            {
                IRInstructionBuilder a = this;
                return a.InScopedBlock<IRValue>(ctx, new IfElseBuildThunk(this, build, ctx, condition, thenExpr, elseExpr));
            }

            /// <summary>
            /// Builds a while loop with its condition and body in a single scope, closed again
            /// after the loop is emitted.
            /// </summary>
            [CompilationArgumentCounts(new int[] { 1, 1, 1, 1 })]
            internal IRValue BuildBinaryInScope(FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpExpr, IRValue>> build, IRModuleBuildingContext ctx, FSharpExpr condition, FSharpExpr body)
            {
                IRInstructionBuilder a = this;
                return a.InScopedBlock<IRValue>(ctx, new WhileLoopBuildThunk(this, build, ctx, condition, body));
            }
        }
    }
}
