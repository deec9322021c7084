/*
 * Compiles element reads from a surface-annotated GPU global into LLVM IR. Define declares an
 * auto-named 64-bit global, initialised to zero, and in an attached context tags it in the
 * module's nvvm.annotations metadata and records it in IRResources under its name. Build handles a
 * single-index Get call: BuildTextureLoad calls BuildTextureFetch to get a handle from that
 * global, then calls a read function chosen by vector type. Build then narrows or reassembles the
 * loaded four-lane vector into the declared element type. Helper function declarations are added
 * to the module once and cached in IRResources by name, so later calls reuse them.
 */
using System;
using System.Collections.Generic;
using static Alea.Constructs;
using static Alea.Builders;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

namespace Alea
{
    [Serializable]
    [ConstantAttribute]
    public class TextureRefSymbol : GlobalSymbol, ICustomCallBuilder
    {
        /// <summary>
        /// Key into ctx.IRResources for the global that Define created; BuildTextureFetch looks it
        /// up, so it must match a name Define returned in an attached context.
        /// </summary>
        internal string name;
        /// <summary>
        /// Declared element type; Build branches on it to pick the load width and how to rebuild
        /// the result.
        /// </summary>
        internal Type elementType;
        internal int packed;
        internal CUDAInterop.CUarray_format_enum fmt;

        public Type ElementType { get { return elementType; } }
        public CUDAInterop.CUarray_format_enum Format { get { return fmt; } }
        public int Packed { get { return packed; } }

        /// <summary>
        /// Returns the generated global name, which callers need in order to find the resource
        /// later. The resource context and source location pushed here are popped in reverse order
        /// before returning, so the context's stacks end as they started.
        /// </summary>
        public static string Define(IRModuleBuildingContext ctx, Type elementType)
        {
            var name = ctx.IRGlobalVariableNameBuilder.Build(NameSchema.Auto);

            var sourceLocation = "TextureRefSymbol.Define(" + name + ", " + elementType.ToString() + ")";

            var resourceBuildingContext = new IRResourceBuildingContext(ctx, name);
            ctx.PushIRResourceBuildingContext(resourceBuildingContext);
            ctx.PushSourceLocation(sourceLocation);

            // The global is stored as a 64-bit unsigned integer whatever the element type; its
            // zero initializer is only the module-level value.
            var irtype = IRTypeBuilder.Instance.Build(ctx, typeof(UInt64));
            var lvar = IRGlobalVariableBuilder.Instance.Declare(ctx, name, irtype, new TypeQualifier(true, true), AddressSpace.Global);
            var initializer = IRCommonInstructionBuilder.Instance.BuildConstant(ctx, 0UL);
            IRGlobalVariableBuilder.Instance.Define(ctx, lvar, initializer);

            // Metadata and the IRResources entry are only produced when the context is attached;
            // without them BuildTextureFetch cannot find the global by name.
            if (ctx.Attached)
            {                
                var metadata = new List<IntPtr>();
                metadata.Add(lvar.LLVM);
                // The annotation node is the triple {global, "surface", 1}; 7 is the byte length
                // of "surface".
                metadata.Add(LLVMInterop.MDStringInContext.Value(ctx.IRContext.LLVM, "surface", 7u));
                metadata.Add(IRCommonInstructionBuilder.Instance.BuildConstant(ctx, 1).LLVM);
                var nodem = metadata.ToArray();
                var node = LLVMInterop.LLVMMDNodeInContextEx(ctx.IRContext.LLVM, nodem);
                var module = ctx.IRModule.LLVM;
                LLVMInterop.AddNamedMetadataOperand.Value(module, "nvvm.annotations", node);                

                // The node is also stored on the variable itself so BuildTextureFetch can pass it
                // to the fetch call without searching the module metadata.
                lvar.SetBagItem("nvvm.annotations", node);
                ctx.IRResources[name] = lvar;
            }

            var poppedSourceLocation = ctx.PopSourceLocation();
            var poppedResourceBuildingContext = ctx.PopIRResourceBuildingContext();

            return name;
        }

        // ICustomCallBuilder

        FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<IRValue> thisArg, System.Reflection.MethodInfo method, FSharpList<IRValue> argValues)
        {
            var sym = this;
            var methodName = method.Name;

            // An F# list has exactly one element when its tail is non-null but the tail's tail is
            // null, so only Get calls with a single argument, the index, are handled here.
            if (String.Equals(methodName, "Get") && argValues.TailOrNull != null && argValues.TailOrNull.TailOrNull == null)
            {
                var args = argValues;
                var idx = args.HeadOrDefault;
                var ty = idx.Type;
                // A non-integer index falls through to the null result below, the same as any
                // other unhandled call.
                if (ty.TryInteger != null)
                {
                    idx = args.HeadOrDefault;
                    var packedT = elementType;
                    IRValue xy0;
                    // Scalar 32-bit types load a full four-lane vector of the matching kind and
                    // keep only lane v0.
                    if (packedT == typeof(Int32))
                    {
                        xy0 = sym.BuildTextureLoad(ctx, idx, typeof(int4));
                        return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildStructFieldGet(ctx, xy0, "v0"));
                    }
                    else if (packedT == typeof(UInt32))
                    {
                        xy0 = sym.BuildTextureLoad(ctx, idx, typeof(uint4));
                        return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildStructFieldGet(ctx, xy0, "v0"));
                    }
                    else if (packedT == typeof(Single))
                    {
                        xy0 = sym.BuildTextureLoad(ctx, idx, typeof(float4));
                        return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildStructFieldGet(ctx, xy0, "v0"));
                    }
                    else if (packedT == typeof(Double))
                    {
                        xy0 = sym.BuildTextureLoad(ctx, idx, typeof(uint4));
                        var x0 = IRCommonInstructionBuilder.Instance.BuildStructFieldGet(ctx, xy0, "v0");
                        var x1 = IRCommonInstructionBuilder.Instance.BuildStructFieldGet(ctx, xy0, "v1");

                        var type = IRTypeBuilder.Instance.BuildDeviceFunctionType(ctx, IRTypeBuilder.Instance.Build(ctx, typeof(Double)), FSharpList<IRType>.Cons(x0.Type, FSharpList<IRType>.Cons(x1.Type, FSharpList<IRType>.Empty)));
                        var result = IRCommonInstructionBuilder.Instance.BuildInlineAsm(ctx, type, "mov.b64 $0, {$1, $2};", "=d,r,r", FSharpList<IRValue>.Cons(x0, FSharpList<IRValue>.Cons(x1, FSharpList<IRValue>.Empty)), null, null);

                        return FSharpOption<IRValue>.Some(result);
                    }
                    else if (packedT == typeof(int2))
                    {
                        var xy0_ = sym.BuildTextureLoad(ctx, idx, typeof(int4));
                        var x = IRCommonInstructionBuilder.Instance.BuildStructFieldGet(ctx, xy0_, "v0");
                        var y = IRCommonInstructionBuilder.Instance.BuildStructFieldGet(ctx, xy0_, "v1");
                        var irtype_int2 = IRTypeBuilder.Instance.Build(ctx, typeof(int2));
                        return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildStructNew(ctx, irtype_int2, FSharpList<IRValue>.Cons(x, FSharpList<IRValue>.Cons(y, FSharpList<IRValue>.Empty))));
                    }
                    else if (packedT == typeof(uint2))
                    {
                        var xy0_ = sym.BuildTextureLoad(ctx, idx, typeof(uint4));
                        var x = IRCommonInstructionBuilder.Instance.BuildStructFieldGet(ctx, xy0_, "v0");
                        var y = IRCommonInstructionBuilder.Instance.BuildStructFieldGet(ctx, xy0_, "v1");
                        var irtype_uint2 = IRTypeBuilder.Instance.Build(ctx, typeof(uint2));
                        return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildStructNew(ctx, irtype_uint2, FSharpList<IRValue>.Cons(x, FSharpList<IRValue>.Cons(y, FSharpList<IRValue>.Empty))));
                    }
                    else if (packedT == typeof(float2))
                    {
                        var xy0_ = sym.BuildTextureLoad(ctx, idx, typeof(float4));
                        var x = IRCommonInstructionBuilder.Instance.BuildStructFieldGet(ctx, xy0_, "v0");
                        var y = IRCommonInstructionBuilder.Instance.BuildStructFieldGet(ctx, xy0_, "v1");
                        var irtype_float2 = IRTypeBuilder.Instance.Build(ctx, typeof(float2));
                        return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildStructNew(ctx, irtype_float2, FSharpList<IRValue>.Cons(x, FSharpList<IRValue>.Cons(y, FSharpList<IRValue>.Empty))));
                    }
                    else if (packedT == typeof(double2))
                    {
                        var xy0_ = sym.BuildTextureLoad(ctx, idx, typeof(uint4));
                        var x = IRCommonInstructionBuilder.Instance.BuildStructFieldGet(ctx, xy0_, "v0");
                        var y = IRCommonInstructionBuilder.Instance.BuildStructFieldGet(ctx, xy0_, "v1");
                        var z = IRCommonInstructionBuilder.Instance.BuildStructFieldGet(ctx, xy0_, "v2");
                        var w = IRCommonInstructionBuilder.Instance.BuildStructFieldGet(ctx, xy0_, "v3");

                        var type = IRTypeBuilder.Instance.BuildDeviceFunctionType(ctx, IRTypeBuilder.Instance.Build(ctx, typeof(Double)), FSharpList<IRType>.Cons(x.Type, FSharpList<IRType>.Cons(y.Type, FSharpList<IRType>.Empty)));
                        var u = IRCommonInstructionBuilder.Instance.BuildInlineAsm(ctx, type, "mov.b64 $0, {$1, $2};", "=d,r,r", FSharpList<IRValue>.Cons(x, FSharpList<IRValue>.Cons(y, FSharpList<IRValue>.Empty)), null, null);
                        var v = IRCommonInstructionBuilder.Instance.BuildInlineAsm(ctx, type, "mov.b64 $0, {$1, $2};", "=d,r,r", FSharpList<IRValue>.Cons(z, FSharpList<IRValue>.Cons(w, FSharpList<IRValue>.Empty)), null, null);

                        var irtype_double2 = IRTypeBuilder.Instance.Build(ctx, typeof(double2));
                        return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildStructNew(ctx, irtype_double2, FSharpList<IRValue>.Cons(u, FSharpList<IRValue>.Cons(v, FSharpList<IRValue>.Empty))));
                    }
                    else if (packedT == typeof(int4))
                    {
                        return FSharpOption<IRValue>.Some(sym.BuildTextureLoad(ctx, idx, typeof(int4)));
                    }
                    else if (packedT == typeof(uint4))
                    {
                        return FSharpOption<IRValue>.Some(sym.BuildTextureLoad(ctx, idx, typeof(uint4)));
                    }
                    else if (packedT == typeof(float4))
                    {
                        return FSharpOption<IRValue>.Some(sym.BuildTextureLoad(ctx, idx, typeof(float4)));
                    }
                    else
                    {
                        throw new NotSupportedException(String.Format("elementType {0} not supported", packedT));
                    }
                }
            }

            // null is the F# None value, meaning this builder did not produce IR for the call.
            return null;
        }

        /// <summary>
        /// Emits a call to "surf2Dread$v1" that takes the annotation node and the global, and
        /// returns a 64-bit value. Requires Define to have run in an attached context, because it
        /// reads both ctx.IRResources[name] and the "nvvm.annotations" bag item.
        /// </summary>
        internal IRValue BuildTextureFetch(IRModuleBuildingContext ctx)
        {
            var irvalue = ctx.IRResources[name];
            var vl = (IntPtr)irvalue.GetBagItem("nvvm.annotations");

            var key = "surf2Dread$v1";
            IRValue funcUnit0;
            // The function is declared once per module context and then reused through
            // IRResources. A second AddFunction call with the same name would create a separately
            // named declaration instead.
            if(ctx.IRResources.ContainsKey(key))            
                funcUnit0 = ctx.IRResources[key];
            else{
                var extType = IRTypeBuilder.Instance.Build(ctx, typeof(UInt64)).LLVM;
                // The first parameter type is taken from the metadata node itself, so the
                // signature matches the value passed below.
                var arglist = new IntPtr[] { LLVMInterop.TypeOf.Value(vl), irvalue.Type.LLVM };
                var funcType = LLVMInterop.LLVMFunctionTypeEx(extType, arglist, 0);
                var module = ctx.IRModule.LLVM;
                var func = LLVMInterop.AddFunction.Value(module, "surf2Dread$v1", funcType);
                var utype = IRTypeBuilder.Instance.Build(ctx, typeof(Microsoft.FSharp.Core.Unit));
                // The cached value is typed as a code-space pointer to Unit rather than to the
                // real function type. Only its LLVM handle is used when building the call.
                var utypePtr = Constructs.IRPointerType.Create(ctx.IRContext, ctx.CompileOptions.PreferredCodePtrAddressSpace, utype, new TypeQualifier(true, true), Microsoft.FSharp.Core.FSharpOption<AddressSpace>.Some(AddressSpace.Code), null);             
                var funcT = new IRValue(func, utypePtr);
                ctx.IRResources.Add(key, funcT);
                funcUnit0 = funcT;
            }

            var argList = new [] { vl, irvalue.LLVM };
            var call = LLVMInterop.LLVMBuildCallEx(ctx.IRBuilder.LLVM, funcUnit0.LLVM, argList, "");
            return new IRValue(call, IRTypeBuilder.Instance.Build(ctx, typeof(UInt64)));
        }

        /// <summary>
        /// Loads one vector of type ret_t at the given index, using the handle from
        /// BuildTextureFetch. Only int4, uint4 and float4 are accepted, and these match the load
        /// types Build requests.
        /// </summary>
        internal IRValue BuildTextureLoad(IRModuleBuildingContext ctx, IRValue index, Type ret_t)
        {
            var rv = this.BuildTextureFetch(ctx);

            string sfunc_t;
            // Integer vectors are read through "surf1Dread", and float4 through "surf2Dread".
            if (ret_t == typeof(int4) || ret_t == typeof(uint4))
                sfunc_t = "surf1Dread$v1";
            else if (ret_t == typeof(float4))
                sfunc_t = "surf2Dread$v1";
            else
                throw new NotSupportedException(String.Format("return type {0} not supported", ret_t));

            var retv = IRTypeBuilder.Instance.Build(ctx, ret_t);
            var indexType = index.Type;
            // The index type is part of the function name, so each index width gets its own
            // declaration. For example, a float4 load with a 32-bit index calls "surf2Dread$i32",
            // while other index types use the IR type's string form as the suffix.
            var indexSuffix = (indexType.TryInteger != null && indexType.Integer.Bits == 32) ? "i32" : String.Format("{0}", indexType);
            var funcName = String.Format("{0}${1}", sfunc_t, indexSuffix);
            var key = funcName;
            IRValue funcUnit0;
            if (ctx.IRResources.ContainsKey(key))            
                funcUnit0 = ctx.IRResources[key];
            else{
                // The declared return type is the IR struct for ret_t, so the call result can be
                // used directly as that vector type.
                var extType = retv.LLVM;
                var arglist = new [] { rv.Type.LLVM, index.Type.LLVM };
                var funcType = LLVMInterop.LLVMFunctionTypeEx(extType, arglist, 0);
                var module = ctx.IRModule.LLVM;
                var func = LLVMInterop.AddFunction.Value(module, funcName, funcType);
                var utype = IRTypeBuilder.Instance.Build(ctx, typeof(Microsoft.FSharp.Core.Unit));
                var utypePtr = Constructs.IRPointerType.Create(ctx.IRContext, ctx.CompileOptions.PreferredCodePtrAddressSpace, utype, new TypeQualifier(true, true), Microsoft.FSharp.Core.FSharpOption<AddressSpace>.Some(AddressSpace.Code), null);             
                var funcT = new IRValue(func, utypePtr);
                ctx.IRResources.Add(key, funcT);
                funcUnit0 = funcT;
            }

            // The arguments are the 64-bit handle from the fetch and the caller's index, in that
            // order, matching the parameter list declared above.
            var argList = new [] { rv.LLVM, index.LLVM };
            var read = LLVMInterop.LLVMBuildCallEx(ctx.IRBuilder.LLVM, funcUnit0.LLVM, argList, "");
            return new IRValue(read, retv);
        }
    }

}
