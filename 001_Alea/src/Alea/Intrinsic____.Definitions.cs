/*
 * Supplies compile-time replacements for calls to marked intrinsic methods. Each nested attribute
 * class implements ICustomCallBuilder, whose Build receives the module-building context, the
 * optional instance value, the reflected method and the already-built argument IR values, and
 * returns IR for the call. Every builder first checks the call shape: it needs a static call (no
 * instance) and a fixed argument count, and returns None, which is null in C#, when the shape does
 * not match. Types come from IRTypeBuilder, built either from the method's first generic argument
 * or from its return type. Values are emitted through IRCommonInstructionBuilder.
 */
namespace Alea
{
    public static partial class Intrinsic____
    {
        /// <summary>
        /// Turns a parameterless generic call into an integer constant that holds the alignment of
        /// its type argument as the IR type builder lays it out.
        /// </summary>
        [System.Serializable]
        [System.AttributeUsage(System.AttributeTargets.Method, AllowMultiple = false)]
        internal class AlignOfFunctionAttribute : System.Attribute, Alea.Builders.ICustomCallBuilder
        {
            Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> Alea.Builders.ICustomCallBuilder.Build(Alea.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> thiz, System.Reflection.MethodInfo method, Microsoft.FSharp.Collections.FSharpList<Alea.Constructs.IRValue> args)
            {
                // An FSharpOption None is null and an empty FSharpList has a null tail, so this
                // matches only a static call with no arguments.
                if (thiz == null && args.TailOrNull == null)
                {
                    // Index 0 assumes the marked method is generic; a non-generic method would
                    // throw here rather than fall through to None.
                    var valueType = method.GetGenericArguments()[0];
                    var irValueType = Alea.Builders.IRTypeBuilder.Instance.Build(ctx, valueType);
                    // The constant is read from the IR type's SizeInfo, so a type whose IR layout
                    // reports alignment 8 yields the constant 8.
                    return Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>.Some(Alea.Builders.IRCommonInstructionBuilder.Instance.BuildConstant(ctx, irValueType.SizeInfo.alignment));
                }

                return null;
            }
        }

        /// <summary>
        /// Produces a null pointer, typed as a pointer to the method's generic argument, for a
        /// static call without arguments.
        /// </summary>
        [System.Serializable]
        [System.AttributeUsage(System.AttributeTargets.Method, AllowMultiple = false)]
        internal class NullFunctionAttribute : System.Attribute, Alea.Builders.ICustomCallBuilder
        {
            Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> Alea.Builders.ICustomCallBuilder.Build(Alea.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> thiz, System.Reflection.MethodInfo method, Microsoft.FSharp.Collections.FSharpList<Alea.Constructs.IRValue> args)
            {
                if (thiz == null && args.TailOrNull == null)
                {
                    var valueType = method.GetGenericArguments()[0];
                    var irValueType = Alea.Builders.IRTypeBuilder.Instance.Build(ctx, valueType);
                    // The pointer type uses the generic address space and the address size from
                    // the compile options, and passes false for both TypeQualifier flags.
                    var irPointerType = Alea.Constructs.IRPointerType.Create(ctx.IRContext, ctx.CompileOptions.AddressSize, irValueType, new TypeQualifier(false, false), Microsoft.FSharp.Core.FSharpOption<AddressSpace>.Some(AddressSpace.Generic), null);
                    // The zero literal matches the pointer width: a 64-bit long under 64-bit
                    // addressing, otherwise a 32-bit int. The inttoptr below then converts between
                    // an integer and a pointer of equal size.
                    var irValue = ctx.CompileOptions.AddressSize.IsAddress64 ? Alea.Builders.IRCommonInstructionBuilder.Instance.BuildConstant(ctx, 0L) : Alea.Builders.IRCommonInstructionBuilder.Instance.BuildConstant(ctx, 0);
                    var irResult = Alea.Builders.IRCommonInstructionBuilder.Instance.BuildIntToPtr(ctx, irValue, irPointerType);
                    
                    return Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>.Some(irResult);
                }

                return null;
            }
        }

        /// <summary>
        /// Emits an undefined value of the marked method's return type for a static call with no
        /// arguments.
        /// </summary>
        [System.Serializable]
        [System.AttributeUsage(System.AttributeTargets.Method, AllowMultiple = false)]
        internal class UndefAttribute : System.Attribute, Alea.Builders.ICustomCallBuilder
        {
            Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> Alea.Builders.ICustomCallBuilder.Build(Alea.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> thiz, System.Reflection.MethodInfo method, Microsoft.FSharp.Collections.FSharpList<Alea.Constructs.IRValue> args)
            {
                if (thiz == null && args.TailOrNull == null)
                {
                    // Unlike the neighbouring builders, this one takes the type from
                    // method.ReturnType, so the marked method need not be generic.
                    var irTypeType = Alea.Builders.IRTypeBuilder.Instance.Build(ctx, method.ReturnType);
                                        return Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>.Some(Alea.Builders.IRCommonInstructionBuilder.Instance.BuildUndefValue(ctx, irTypeType));
                }

                return null;
            }
        }

        /// <summary>
        /// Emits the IR default value for the method's generic argument type, again only for a
        /// static call without arguments.
        /// </summary>
        [System.Serializable]
        [System.AttributeUsage(System.AttributeTargets.Method, AllowMultiple = false)]
        internal class __DefaultValueAttribute : System.Attribute, Alea.Builders.ICustomCallBuilder
        {
            Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> Alea.Builders.ICustomCallBuilder.Build(Alea.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> thiz, System.Reflection.MethodInfo method, Microsoft.FSharp.Collections.FSharpList<Alea.Constructs.IRValue> args)
            {
                if (thiz == null && args.TailOrNull == null)
                {
                    var valueType = method.GetGenericArguments()[0];
                    var irValueType = Alea.Builders.IRTypeBuilder.Instance.Build(ctx, valueType);
                    return Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>.Some(Alea.Builders.IRCommonInstructionBuilder.Instance.BuildDefaultValue(ctx, irValueType));
                }

                return null;
            }
        }

        /// <summary>
        /// Compiles an F# quotation, passed as the only argument, in place of the call.
        /// </summary>
        [System.Serializable]
        [System.AttributeUsage(System.AttributeTargets.Method, AllowMultiple = false)]
        internal class EvalAttribute : System.Attribute, Alea.Builders.ICustomCallBuilder
        {
            Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> Alea.Builders.ICustomCallBuilder.Build(Alea.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> thiz, System.Reflection.MethodInfo method, Microsoft.FSharp.Collections.FSharpList<Alea.Constructs.IRValue> args)
            {
                // A non-null tail means at least one argument; the nested test below narrows this
                // to exactly one.
                if (thiz == null && args.TailOrNull != null)
                {
                    var args0 = args;
                    if (args0.TailOrNull.TailOrNull == null) 
                    {
                        var exprValue = args0.HeadOrDefault;
                        // The argument's IR value must carry the quotation object in
                        // Properties.Object. UnboxGeneric throws an invalid cast if that object is
                        // not an FSharpExpr.
                        var expr = Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Microsoft.FSharp.Quotations.FSharpExpr>(exprValue.Properties.Object);
                        // The quotation is handed to the general IRInstructionBuilder, so the
                        // result is whatever IR that expression builds to in the current context.
                        return Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>.Some(Alea.Builders.IRInstructionBuilder.Instance.Build(ctx, expr));
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Checks a condition while the call is being built and emits no work for run time.
        /// </summary>
        [System.Serializable]
        [System.AttributeUsage(System.AttributeTargets.Method, AllowMultiple = false)]
        internal class StaticAssertAttribute : System.Attribute, Alea.Builders.ICustomCallBuilder
        {
            Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> Alea.Builders.ICustomCallBuilder.Build(Alea.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> thiz, System.Reflection.MethodInfo method, Microsoft.FSharp.Collections.FSharpList<Alea.Constructs.IRValue> args)
            {
                if (thiz == null && args.TailOrNull != null)
                {
                    var args0 = args;
                    if (args0.TailOrNull.TailOrNull == null) 
                    {
                        var value = args0.HeadOrDefault;
                        // The condition holds only when the argument is an LLVM constant whose
                        // zero-extended integer value is exactly 1. A runtime value fails the
                        // check even if it would be true when run. The && short-circuits, so a
                        // non-constant is never passed to ConstIntGetZExtValue.
                        var valueIsTrue = (value.IsConstantLLVM) && (long)LLVMInterop.ConstIntGetZExtValue.Value.Invoke(value.LLVM) == 1L;
                        if (!valueIsTrue)
                        {
                            // The exception is thrown during Build, so a failed check surfaces
                            // when the call is compiled rather than at run time.
                            throw new System.Exception("Intrinsic_NVVM_GPU.trap: ");
                        }

                        // A nop stands in for the call, so the caller still receives a value.
                        return Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>.Some(Alea.Builders.IRCommonInstructionBuilder.Instance.BuildNop(ctx));
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Answers at compile time whether the single argument is a constant, as a bool constant.
        /// </summary>
        [System.Serializable]
        [System.AttributeUsage(System.AttributeTargets.Method, AllowMultiple = false)]
        internal class IsStaticConstantAttribute : System.Attribute, Alea.Builders.ICustomCallBuilder
        {
            Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> Alea.Builders.ICustomCallBuilder.Build(Alea.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> thiz, System.Reflection.MethodInfo method, Microsoft.FSharp.Collections.FSharpList<Alea.Constructs.IRValue> args)
            {
                // A non-constant argument still yields a constant, false; only a wrong call shape
                // returns None.
                if (thiz == null && args.TailOrNull != null && args.TailOrNull.TailOrNull == null)
                    return Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>.Some(Alea.Builders.IRCommonInstructionBuilder.Instance.BuildConstant(ctx, args.HeadOrDefault.IsConstantLLVM));
                return null;
            }
        }

        /// <summary>
        /// Boxes the single argument's IR value through BuildBox. The reflected method is not
        /// consulted, so the result depends only on the argument's IR value.
        /// </summary>
        [System.Serializable]
        [System.AttributeUsage(System.AttributeTargets.Method, AllowMultiple = false)]
        internal class BoxFunctionAttribute : System.Attribute, Alea.Builders.ICustomCallBuilder
        {
            Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> Alea.Builders.ICustomCallBuilder.Build(Alea.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> thiz, System.Reflection.MethodInfo method, Microsoft.FSharp.Collections.FSharpList<Alea.Constructs.IRValue> args)
            {
                if (thiz == null && args.TailOrNull != null)
                {
                    var args0 = args;
                    if (args0.TailOrNull.TailOrNull == null) 
                    {
                        var value = args0.HeadOrDefault;
                        return Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>.Some(Alea.Builders.IRCommonInstructionBuilder.Instance.BuildBox(ctx, value));
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Unboxes the single argument's IR value through BuildUnbox. As with boxing, only the
        /// argument's IR value drives the result.
        /// </summary>
        [System.Serializable]
        [System.AttributeUsage(System.AttributeTargets.Method, AllowMultiple = false)]
        internal class UnboxFunctionAttribute : System.Attribute, Alea.Builders.ICustomCallBuilder
        {
            Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> Alea.Builders.ICustomCallBuilder.Build(Alea.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> thiz, System.Reflection.MethodInfo method, Microsoft.FSharp.Collections.FSharpList<Alea.Constructs.IRValue> args)
            {
                if (thiz == null && args.TailOrNull != null)
                {
                    var args0 = args;
                    if (args0.TailOrNull.TailOrNull == null) 
                    {
                        var value = args0.HeadOrDefault;
                        return Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>.Some(Alea.Builders.IRCommonInstructionBuilder.Instance.BuildUnbox(ctx, value));
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Gives the address of the first element of an array argument, or passes a pointer
        /// argument on, typed after the method's return type. Any other argument type yields None.
        /// </summary>
        [System.Serializable]
        [System.AttributeUsage(System.AttributeTargets.Method, AllowMultiple = false)]
        internal class AddressOfArrayAttribute : System.Attribute, Alea.Builders.ICustomCallBuilder
        {
            Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> Alea.Builders.ICustomCallBuilder.Build(Alea.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> thiz, System.Reflection.MethodInfo method, Microsoft.FSharp.Collections.FSharpList<Alea.Constructs.IRValue> args)
            {
                if (thiz == null && args.TailOrNull != null)
                {
                    var args0 = args;
                    if (args0.TailOrNull.TailOrNull == null)
                    {
                        var arr = args0.HeadOrDefault;
                        var irType = arr.Type;
                        if (irType.TryArray != null)
                        {
                            // The array's IR value is not indexed directly; the GEP starts from
                            // the pointer held by its Reference.
                            var arrValue = arr.Reference.Pointer;
                            var zero = Alea.Builders.IRCommonInstructionBuilder.Instance.BuildConstant(ctx, 0L);
                            // Two zero indices form the usual GEP pattern. The first steps over
                            // the pointer itself and the second selects element 0, so the result
                            // addresses the first element rather than the array as a whole.
                            var irArrValue = Alea.Builders.IRCommonInstructionBuilder.Instance.BuildGEP(ctx, arrValue, Microsoft.FSharp.Collections.FSharpList<Alea.Constructs.IRValue>.Cons(zero, Microsoft.FSharp.Collections.FSharpList<Alea.Constructs.IRValue>.Cons(zero, Microsoft.FSharp.Collections.FSharpList<Alea.Constructs.IRValue>.Empty)));
                            var irMethodType = Alea.Builders.IRTypeBuilder.Instance.Build(ctx, method.ReturnType);
                            // The element address is bitcast to the pointee of the return type's
                            // pointer, so its element type follows the marked method's signature
                            // instead of the array's.
                            return Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>.Some(Alea.Builders.IRCommonInstructionBuilder.Instance.BuildPointerBitCast(ctx, irArrValue, irMethodType.Pointer.PointeeType));
                        }
                    
                    }
                }
            
                // This block is reached only when the single argument was not array-typed; the
                // shape test is repeated before the pointer case is tried.
                if (thiz == null && args.TailOrNull != null)
                {
                    var args1 = args;
                    if (args1.TailOrNull.TailOrNull == null)
                    {
                        var arr = args1.HeadOrDefault;
                        var irType = arr.Type;
                        if (irType.TryPointer != null)
                        {
                            var exprValue = args1.HeadOrDefault;
                            // A pointer argument is passed, together with the return type, to
                            // DetectPointerValue, which produces the result. An argument that is
                            // neither an array nor a pointer falls through to None.
                            return Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>.Some(Alea.Builders.IRCommonInstructionBuilder.Instance.DetectPointerValue(ctx, exprValue, method.ReturnType));
                        }
                    }
                }
            
                return null;
            }
        }

        /// <summary>
        /// Passes the single argument's IR value through unchanged. No instruction is emitted and
        /// the result keeps the argument's IR type.
        /// </summary>
        [System.Serializable]
        [System.AttributeUsage(System.AttributeTargets.Method, AllowMultiple = false)]
        internal class RefToPtrFunctionAttribute : System.Attribute, Alea.Builders.ICustomCallBuilder
        {
            Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> Alea.Builders.ICustomCallBuilder.Build(Alea.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> thiz, System.Reflection.MethodInfo method, Microsoft.FSharp.Collections.FSharpList<Alea.Constructs.IRValue> args)
            {
                if (thiz == null && args.TailOrNull != null)
                {
                    var args0 = args;
                    if (args0.TailOrNull.TailOrNull == null)
                    {
                        var r = args0.HeadOrDefault;
                        return Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>.Some(r);
                    }
                }
            
                return null;
            }
        }

        /// <summary>
        /// Returns the pointer held by the single argument's Reference rather than the argument
        /// value itself. No new instruction is built for this.
        /// </summary>
        [System.Serializable]
        [System.AttributeUsage(System.AttributeTargets.Method, AllowMultiple = false)]
        internal class ObjToPtrFunctionAttribute : System.Attribute, Alea.Builders.ICustomCallBuilder
        {
            Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> Alea.Builders.ICustomCallBuilder.Build(Alea.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> thiz, System.Reflection.MethodInfo method, Microsoft.FSharp.Collections.FSharpList<Alea.Constructs.IRValue> args)
            {
                if (thiz == null && args.TailOrNull != null)
                {
                    var args0 = args;
                    if (args0.TailOrNull.TailOrNull == null)
                    {
                        var o = args0.HeadOrDefault;
                        return Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>.Some(o.Reference.Pointer);
                    }
                }
            
                return null;
            }
        }
    }
}
