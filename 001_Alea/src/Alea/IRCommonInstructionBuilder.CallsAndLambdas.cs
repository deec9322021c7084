/*
 * Emits LLVM instructions on the module context's shared IR builder for array lengths, undefined
 * and zero values, direct calls, inline-assembly calls and lambdas. BuildCall checks and converts
 * each argument against its parameter slot. For a by-reference return it passes newly allocated
 * storage as a hidden first argument. BuildLambda defers code generation by wrapping a call
 * builder in a lambda value, whose Apply runs only when BuildApplication supplies the argument
 * groups. TryBuildReflectedCall looks for a quotation of the called method, first on the method
 * itself and then on a same-named method of the runtime object, and passes it to
 * TryBuildLambdaInlineCall.
 */
using System;
using System.Linq;
using System.Reflection;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Quotations;
using Microsoft.FSharp.Reflection;
using CUDAType = Alea.Constructs.IRType;
using CUDAValue = Alea.Constructs.IRValue;

namespace Alea
{
    public static partial class Builders
    {
		public sealed partial class IRCommonInstructionBuilder
		{
			/// <summary>
			/// Yields the element count as an int value. For a struct, its "vector" field is an
			/// array of dimension lengths that are multiplied together at run time: with elements
			/// 2, 3 and 4 the loop emits 2*3 and then 6*4, giving 24. For a plain IR array the
			/// length is known statically and is returned as a constant. Any other type goes to the
			/// error branch.
			/// </summary>
			public CUDAValue BuildArrayGetTotalLength(IRModuleBuildingContext ctx, CUDAValue irArray)
			{
				Builders.IRCommonInstructionBuilder _this = this;
				CUDAType irArrayType = irArray.Type;
				bool isStruct = irArrayType.TryStruct != null;
				if (isStruct == true)
				{
					CUDAValue irVector = _this.BuildStructFieldGet(ctx, irArray, "vector");
					int length = irVector.Type.Array.Length;
					// The first element seeds the product, so the loop starts at index 1. A
					// one-element vector skips the loop and returns that element.
					IntPtr value = _this.BuildArrayElementGet(ctx, irVector, 0).LLVM;
					int index = 1;
					int lastIndex = length - 1;
					if (index <= lastIndex)
					{
						do
						{
							IntPtr value2 = _this.BuildArrayElementGet(ctx, irVector, index).LLVM;
							IntPtr value3 = ctx.IRBuilder.LLVM;
							IntPtr value4 = value;
							// Each multiply is emitted at the builder's current insertion point,
							// and its result feeds the next step, so the code forms a chain of
							// instructions.
							value = LLVMInterop.BuildMul.Value.Invoke(value3, value4, value2, "");
							index = index + 1;
						} while (!(index == lastIndex + 1));
					}
					CUDAType irValueType2 = Builders.IRTypeBuilder.Instance.Build(ctx, typeof(int));
					IntPtr value5 = ctx.IRBuilder.LLVM;
					IntPtr value6 = value;
					IntPtr value7 = irValueType2.LLVM;
					// The product keeps the vector's element type. Truncating or bitcasting
					// converts it to the int type: a bitcast when the widths already match, a
					// truncation when the elements are wider.
					return new CUDAValue(LLVMInterop.BuildTruncOrBitCast.Value.Invoke(value5, value6, value7, ""), irValueType2);
				}
				bool isArray = irArrayType.TryArray != null;
				if (isArray == true)
				{
					Alea.Constructs.IRArrayType irArrayType2 = irArray.Type.Array;
					int arrayLength = irArrayType2.Length;
					// The length is part of the array type, so only a constant is produced and no
					// instruction is emitted.
					return _this.BuildConstant(ctx, arrayLength);
				}
				// Reached for types that are neither struct nor array. The type is formatted with
				// %A into the message, which is handed to ThrowingFunc, and its result is
				// returned.
				return PrintfModule.PrintFormatToStringThen<CUDAValue, FSharpFunc<CUDAType, CUDAValue>>(new Licensing.SourceComparers.ThrowingFunc<CUDAValue>(), new PrintfFormat<FSharpFunc<CUDAType, CUDAValue>, Unit, string, CUDAValue, CUDAType>("Invalid array type: %A")).Invoke(irArrayType);
			}

			/// <summary>
			/// Uses the type's plain LLVM form, whereas BuildDefaultValue uses the storage form.
			/// </summary>
			public CUDAValue BuildUndefValue(IRModuleBuildingContext ctx, CUDAType irType)
			{
				IntPtr value;
				IntPtr value2 = irType.LLVM;
				value = LLVMInterop.GetUndef.Value.Invoke(value2);
				return new CUDAValue(value, irType);
			}

			/// <summary>
			/// Builds an all-zero constant from the storage form of the type (StorageLLVM), while
			/// the returned value keeps the IR type.
			/// </summary>
			public CUDAValue BuildDefaultValue(IRModuleBuildingContext ctx, CUDAType irType)
			{
				IntPtr value;
				IntPtr value2 = irType.StorageLLVM;
				value = LLVMInterop.ConstNull.Value.Invoke(value2);
				return new CUDAValue(value, irType);
			}

			/// <summary>
			/// The callee's function type is read through the pointer's pointee, so
			/// irFunctionPointer must have a pointer-to-function type.
			/// </summary>
			public CUDAValue BuildCall(IRModuleBuildingContext ctx, CUDAValue irFunctionPointer, FSharpList<CUDAValue> irParams)
			{
				Builders.IRCommonInstructionBuilder _this = this;
				Alea.Constructs.IRFunctionType irFuncPointerType = irFunctionPointer.Type.Pointer.PointeeType.Function;
				Alea.Constructs.IRFunctionParamSlot irReturnSlot = irFuncPointerType.ReturnSlot;
				FSharpList<Alea.Constructs.IRFunctionParamSlot> irParamSlots = irFuncPointerType.ParamSlots;
				// Each argument is first paired with its parameter slot by ReferenceParamChecker
				// and then converted by ParamPointerConverter. List.map2 raises an
				// ArgumentException when the argument and slot counts differ.
				FSharpList<CUDAValue> irParamValues1 = ListModule.Map<System.Tuple<CUDAValue, Alea.Constructs.IRFunctionParamSlot>, CUDAValue>(new ParamPointerConverter(this, ctx), ListModule.Map2<CUDAValue, Alea.Constructs.IRFunctionParamSlot, System.Tuple<CUDAValue, Alea.Constructs.IRFunctionParamSlot>>(new ReferenceParamChecker(this, ctx), irParams, irParamSlots));
				FSharpFunc<CUDAValue, IntPtr> toLLVMValue = new LlvmOrConstantResolver(ctx);
				bool isByRef = irReturnSlot.IsByRef;
				if (isByRef == true)
				{
					Alea.Constructs.IRFunctionParamSlot.ByRef byRefSlot = (Alea.Constructs.IRFunctionParamSlot.ByRef) irReturnSlot;
					TypeQualifier irRetTypeQualifier = byRefSlot.Item2;
					CUDAType irRetType = byRefSlot.Item1;
					AddressSpace irRetAddrSpace = byRefSlot.Item3;
					// A by-reference result is not returned by LLVM. Stack storage of the return
					// type is allocated, converted to the slot's address space and prepended as
					// the first argument, so a call f(a, b) becomes f(ret, a, b).
					CUDAValue irRetStore = _this.BuildAlloca(ctx, irRetType, FSharpOption<TypeQualifier>.Some(irRetTypeQualifier), null);
					CUDAValue irRetStoreAddrSpace = _this.BuildPointerConvert(ctx, irRetStore, irRetAddrSpace);
					FSharpList<CUDAValue> irParams1 = FSharpList<CUDAValue>.Cons(irRetStoreAddrSpace, irParamValues1);
					IntPtr[] irLLVMParams = ArrayModule.OfList(ListModule.Map<CUDAValue, IntPtr>(toLLVMValue, irParams1));
					LLVMInterop.LLVMBuildCallEx(ctx.IRBuilder.LLVM, irFunctionPointer.LLVM, irLLVMParams, "");
					// The LLVM call's own result is discarded, and the caller receives a reference
					// to the storage the call filled.
					return _this.BuildReference(ctx, irRetStoreAddrSpace, null);
				}
				else
				{
					Alea.Constructs.IRFunctionParamSlot.ByVal byValSlot = (Alea.Constructs.IRFunctionParamSlot.ByVal) irReturnSlot;
					CUDAType retType = byValSlot.Item;
					IntPtr[] irLLVMParams = ArrayModule.OfList(ListModule.Map<CUDAValue, IntPtr>(toLLVMValue, irParamValues1));
					// For a by-value slot, the call instruction itself is the result, typed with
					// the slot's type.
					IntPtr save = LLVMInterop.LLVMBuildCallEx(ctx.IRBuilder.LLVM, irFunctionPointer.LLVM, irLLVMParams, "");
					return new CUDAValue(save, retType);
				}
			}

			public CUDAValue BuildInlineAsm(IRModuleBuildingContext ctx, CUDAType irFunctionType, string asm, string constraints, Microsoft.FSharp.Collections.FSharpList<CUDAValue> irParams, [Microsoft.FSharp.Core.OptionalArgument()] Microsoft.FSharp.Core.FSharpOption<bool> hasSideEffects, [Microsoft.FSharp.Core.OptionalArgument()] Microsoft.FSharp.Core.FSharpOption<bool> isAlignStack)
			{
				// An absent option counts as false, so calling with neither flag passes 0 and 0.
				int value;
				Microsoft.FSharp.Core.FSharpOption<bool> option;
				if (hasSideEffects != null)
				{
					option = hasSideEffects;
					if (option.Value == true)
					{
						value = 1;
					}
					else
					{
						value = 0;
					}
				}
				else
				{
					value = 0;
				}
				int hasSideEffectsFlag = value;
				int value2;
				if (isAlignStack != null)
				{
					option = isAlignStack;
					if (option.Value == true)
					{
						value2 = 1;
					}
					else
					{
						value2 = 0;
					}
				}
				else
				{
					value2 = 0;
				}
				int isAlignStackFlag = value2;
				// The assembly becomes a constant callee of irFunctionType, and then an ordinary
				// call is emitted on it.
				IntPtr llvmValue = LLVMInterop.ConstInlineAsm.Value.Invoke(irFunctionType.LLVM, asm, constraints, hasSideEffectsFlag, isAlignStackFlag);
				// Unlike BuildCall, the parameters go straight through LlvmHandleSelector with no
				// slot check or pointer conversion. The result takes the return slot's type with
				// no by-reference handling.
				IntPtr[] irLLVMParams = Microsoft.FSharp.Collections.ArrayModule.OfList(Microsoft.FSharp.Collections.ListModule.Map<CUDAValue, IntPtr>(new LlvmHandleSelector(), irParams));
				IntPtr value3 = LLVMInterop.LLVMBuildCallEx(ctx.IRBuilder.LLVM, llvmValue, irLLVMParams, "");
				return new CUDAValue(value3, irFunctionType.Function.ReturnSlot.Type);
			}

			/// <summary>
			/// No body code is generated here. The call builder, which starts with no collected
			/// argument groups, builds the body each time the returned lambda value is applied.
			/// </summary>
			public CUDAValue BuildLambda(IRModuleBuildingContext ctx, Microsoft.FSharp.Quotations.FSharpExpr lambdaExpr, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpVar>> vars, Microsoft.FSharp.Quotations.FSharpExpr bodyExpr, FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, CUDAValue> build)
			{
				CUDAType irLambdaType = Alea.Constructs.IRLambdaType.Create(ctx.IRContext);
				// A new symbol table is constructed from the current function's variable table and
				// handed to the call builder along with the lambda's variables.
				SymbolTable<CUDAValue> variableTable = new SymbolTable<CUDAValue>(ctx.CurrentIRFunctionBuildingContext.VariableTable);
				FSharpFunc<FSharpList<FSharpList<CUDAValue>>, CUDAValue> build1 = Builders.CreateCallBuilder(this, ctx, lambdaExpr, bodyExpr, build, irLambdaType, variableTable, vars, FSharpList<FSharpList<CUDAValue>>.Empty);
				return new Alea.Constructs.IRLambdaValue(irLambdaType, build1);
			}

			public CUDAValue BuildApplication(IRModuleBuildingContext ctx, CUDAValue irLambda, FSharpList<FSharpList<CUDAValue>> irValues)
			{
				// Lambda values made by BuildLambda carry their own Apply, which receives all the
				// argument groups at once.
				if ((irLambda.TryLambda != null) == true)
				{
					return irLambda.Lambda.Apply.Invoke(irValues);
				}
				else
				{
					// Anything else is treated as a function pointer. For a function with zero
					// parameters the argument groups are replaced by an empty list.
					Alea.Constructs.IRFunctionType irFunctionType = irLambda.Type.Pointer.PointeeType.Function;
					return Builders.CreateFunctionCallBuilder(this, ctx, irLambda, irFunctionType, FSharpList<FSharpList<CUDAValue>>.Empty).Invoke((irFunctionType.NumParams == 0) ? (FSharpList<FSharpList<CUDAValue>>.Empty) : irValues);
				}
			}

			public Microsoft.FSharp.Core.FSharpOption<CUDAValue> TryBuildReflectedCall(IRModuleBuildingContext ctx, FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, CUDAValue> build, Microsoft.FSharp.Core.FSharpOption<CUDAValue> irObject, System.Reflection.MethodBase info, Microsoft.FSharp.Collections.FSharpList<CUDAValue> irParams, [Microsoft.FSharp.Core.OptionalArgument()] Microsoft.FSharp.Core.FSharpOption<bool> useDeviceFunction)
			{
				// Without a reflected type there is nothing to look up, so the result is None.
				if ((info.ReflectedType == null) == true)
				{
					return null;
				}
				// A method that carries its own reflected definition is built from that quotation
				// first.
				Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr> _tryGetReflected = Microsoft.FSharp.Quotations.FSharpExpr.TryGetReflectedDefinition(info);
				Microsoft.FSharp.Quotations.FSharpExpr reflected;
				if (_tryGetReflected != null)
				{
					reflected = _tryGetReflected.Value;
					return Builders.TryBuildLambdaInlineCall(this, ctx, build, irObject, info, irParams, useDeviceFunction, reflected);
				}
				else
				{
					// Otherwise the lookup falls back to the CLR object held by irObject, when
					// irObject holds one.
					if (irObject != null)
					{
						Microsoft.FSharp.Core.FSharpOption<CUDAValue> _option_instance = irObject;
						if (_option_instance.Value.HasObject == true)
						{
							CUDAValue irObjectValue = _option_instance.Value;
							object dev_ = irObjectValue.Properties3.Object;
							System.Type type_ = dev_.GetType();
							FSharpFunc<string, FSharpFunc<string, string>> nameFormatter = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, FSharpFunc<string, string>>>(new IdentityFunc(), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>("%s_%s"));
							// The lookup name joins the reflected type's full name, with "+" and
							// "`" turned into dots, and the method name with an underscore. For
							// example, type A.B+C`1 and method Foo give A.B.C.1_Foo.
							string name_ = FSharpFunc<string, string>.InvokeFast<string>(new CurriedStringFunc(nameFormatter), info.ReflectedType.FullName.Replace("+", ".").Replace("`", "."), info.Name);
							System.Reflection.ParameterInfo[] parameters = info.GetParameters();
							if (parameters == null)
							{
								throw new ArgumentNullException("info");
							}
							System.Type[] parameterTypes = (from p in parameters select p.ParameterType).ToArray();
							// The match must have exactly the same parameter types. Public and
							// non-public, instance and static members are all searched, including
							// inherited statics.
							System.Reflection.MethodInfo methodInfo = type_.GetMethod(name_, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy, null, parameterTypes, System.Linq.Enumerable.ToArray<System.Reflection.ParameterModifier>(System.Linq.Enumerable.Empty<System.Reflection.ParameterModifier>()));
							if (methodInfo != null)
							{
								Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr> _option0 = Microsoft.FSharp.Quotations.FSharpExpr.TryGetReflectedDefinition(methodInfo);
								if (_option0 == null)
								{
									return null;
								}
								else
								{
									reflected = _option0.Value;
									// The quotation comes from the method that was found, but the
									// original info is still what is passed on.
									return Builders.TryBuildLambdaInlineCall(this, ctx, build, irObject, info, irParams, useDeviceFunction, reflected);
								}
							}
							else
							{
								return null;
							}
						}
					}
					// With no reflected definition and no usable object, the result is None, which
					// is null here.
					return null;
				}
			}
		}
    }
}
