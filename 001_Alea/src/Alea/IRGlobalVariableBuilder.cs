using System;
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
		/// <summary>
		/// IRGlobalVariableBuilder provides methods to declare and define a global variable and add it to the module.
		/// </summary>
		[Serializable]
		[Microsoft.FSharp.Core.Sealed()]
		[CompilationMapping(SourceConstructFlags.ObjectType)]
		public sealed class IRGlobalVariableBuilder
		{
			/// <summary>
			/// A single shared builder is created lazily on first use of Instance. Lazy's default
			/// mode makes that creation thread-safe.
			/// </summary>
			internal static int InitState;
			internal static Lazy<Builders.IRGlobalVariableBuilder> LazyInstance = new Lazy<Builders.IRGlobalVariableBuilder>(() => new Builders.IRGlobalVariableBuilder());

			public static Builders.IRGlobalVariableBuilder Instance
			{
				get
				{
					return LazyInstance.Value;
				}
			}

			/// <summary>
			/// Declares extern(Forward declares) a global variable and registers it in the module resources; when attached, it is also added to the LLVM module.
			/// </summary>
			/// <param name="ctx">building context of the module</param>
			/// <param name="name">name of the global variable</param>
			/// <param name="irType">type of the variable.</param>
			/// <param name="qualifier">type qualifier of the variable.</param>
			/// <param name="addressSpace">the address space of the variable.</param>
			public CUDAValue Declare(IRModuleBuildingContext ctx, string name, CUDAType irType, TypeQualifier qualifier, AddressSpace addressSpace)
			{
				if (ctx.IRResources.ContainsKey(name) == true)
				{
					return ctx.IRResources[name];
				}
				else
				{
					AddressSize addrSize = ctx.CompileOptions.AddressSize;
					CUDAType irVarType = Alea.Constructs.IRPointerType.Create(ctx.IRContext, addrSize, irType, qualifier, Microsoft.FSharp.Core.FSharpOption<AddressSpace>.Some(addressSpace), null);
					CUDAValue irVar;
					// When the context is detached, a type-only value is registered without an
					// LLVM global, so later Define calls on it do nothing.
					if (ctx.Attached == true)
					{
						IntPtr value = ctx.IRModule.LLVM;
						IntPtr value2 = irType.LLVM;
						// The address space's numeric code is passed to LLVM as the global's
						// address space.
						uint value3 = (uint) addressSpace.Int;
						irVar = new CUDAValue(LLVMInterop.AddGlobalInAddressSpace.Value.Invoke(value, value2, name, value3), irVarType);
					}
					else
					{
						irVar = new CUDAValue(irVarType);
					}
					// Registered after creation, so a repeated Declare hits the early return
					// instead of adding a second global.
					ctx.IRResources.Add(name, irVar);
					return irVar;
				}
			}

			/// <summary>
			/// Sets the initializer only when the pointer has an LLVM global. Detached declarations
			/// are left untouched.
			/// </summary>
			public void Define(IRModuleBuildingContext ctx, CUDAValue irPointer, CUDAValue irInitValue)
			{
				Microsoft.FSharp.Core.OptionModule.Iterate<IntPtr>(new GlobalInitializer(irPointer, irInitValue), irPointer.TryLLVM);
			}

			/// <summary>
			/// With no initial value given, the global is initialized to undef of its pointee type.
			/// </summary>
			public void Define(IRModuleBuildingContext ctx, CUDAValue irPointer)
			{
				if ((irPointer.TryLLVM != null) == true)
				{
					IntPtr value;
					IntPtr value2 = irPointer.Type.Pointer.PointeeType.LLVM;
					value = LLVMInterop.GetUndef.Value.Invoke(value2);
					CUDAValue irInitValue = new CUDAValue(value, irPointer.Type.Pointer.PointeeType);
					this.Define(ctx, irPointer, irInitValue);
				}
			}
		}
    }
}
