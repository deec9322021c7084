using System;
using System.Diagnostics;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

namespace Alea.CUDA
{
    public static partial class Overrides
    {
        #region CustomCallBuilders

        public static partial class CustomCallBuilders
        {
            internal sealed partial class FloatingPointUnaryCallBuilder2 : Builders.ICustomCallBuilder {
            }
            internal sealed partial class FloatingPointUnaryCallBuilder1 : Builders.ICustomCallBuilder {
            }
            internal sealed partial class FloatingPointUnaryCallBuilder3 : Builders.ICustomCallBuilder {
            }
            /// <summary>
            /// Adapts the instruction builder to an F# function value, so it can be handed to code
            /// that takes a function of an expression.
            /// </summary>
            [Serializable]
            internal class InstructionBuildClosure : FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Constructs.IRValue> {
                internal InstructionBuildClosure(Contexts.IRModuleBuildingContext a) {
                    Context = a;
                }
                /// <summary>
                /// Hidden from the debugger view; the field still holds the module context used on
                /// every Invoke.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                public Contexts.IRModuleBuildingContext Context;
                public override Constructs.IRValue Invoke(Microsoft.FSharp.Quotations.FSharpExpr a) {
                    return Builders.IRInstructionBuilder.Instance.Build(Context, a);
                }
            }
            /// <summary>
            /// Wraps a call target and its arguments so that one overload at a time can be turned
            /// into a call value by Invoke.
            /// </summary>
            [Serializable]
            internal class AddOverloadMapper : FSharpFunc<System.Reflection.MethodInfo, Constructs.IRValue> {
                internal AddOverloadMapper(Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, Contexts.IRModuleBuildingContext a) {
                    IrParams = irParams;
                    IrObject = irObject;
                    Context = a;
                }
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                public Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> IrParams;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                public Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> IrObject;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                public Contexts.IRModuleBuildingContext Context;
                public override Constructs.IRValue Invoke(System.Reflection.MethodInfo a) {
                    // A fresh closure is built on every call, so the instruction builder always
                    // sees this mapper's current Context rather than one captured earlier.
                    Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Constructs.IRValue> b = new InstructionBuildClosure(Context);
                    // IrObject is None for a static method and Some for an instance target;
                    // IrParams are passed in the order they were stored.
                    return Builders.IRCallBuilder.Instance.Build(b, Context, IrObject, a, IrParams);
                }
            }
        }

        #endregion
    }
}
