using System.Reflection;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Licensing;
using static Alea.Builders;
using static Alea.Constructs;

namespace Alea
{
	[System.Serializable]
	[Constant]
	public class GlobalArraySymbol : GlobalSymbol, ICustomPropertyGetBuilder
	{
		internal int length;

		internal System.Type elementType;

		internal AddressSpace addressSpace;

		public GlobalArraySymbol(string name, AddressSpace addressSpace, System.Type elementType, int length)
		{
			this.name = name;
			// This class redeclares addressSpace and so hides the base field. Both fields are set
			// so that they hold the same value.
			base.addressSpace = addressSpace;
			this.addressSpace = addressSpace;
			this.elementType = elementType;
			this.length = length;
		}

		public System.Type ElementType { get { return elementType; } }

		public int Length { get { return length; } }

		public static string Define(IRModuleBuildingContext ctx, AddressSpace addressSpace, System.Type elementType, int length)
		{
			var baseName = ctx.IRGlobalVariableNameBuilder.Build(NameSchema.Auto);
			TypeQualifier qualifier;
			// Shared and Local get opposite qualifier flags. Any other address space throws.
			switch (addressSpace.Tag)
			{
				case AddressSpace.Tags.Shared:
					qualifier = new TypeQualifier(true, false);
					break;
				case AddressSpace.Tags.Local:
					qualifier = new TypeQualifier(false, true);
					break;
				default:
					throw new System.Exception($"addressSpace = {addressSpace}");
			}
			var name = $"{baseName} elementType = {elementType}, length = {length}, addressSpace = {addressSpace}";

			var irResourceData = new IRResourceBuildingContext(ctx, baseName);
			// The resource context and the source location are pushed before the IR work and
			// popped in reverse order afterwards. The longer name only labels the source location.
			ctx.PushIRResourceBuildingContext(irResourceData);
			ctx.PushSourceLocation($"IRGlobalArraySymbol name = {name}");

			var irElementType = IRTypeBuilder.Instance.Build(ctx, elementType);
			var irType = IRArrayType.Create(ctx.IRContext, irElementType, length, null);
			var irVar = IRGlobalVariableBuilder.Instance.Declare(ctx, baseName, irType, qualifier, addressSpace);
			// The array is defined with no initial value.
			IRGlobalVariableBuilder.Instance.Define(ctx, irVar);

			ctx.PopSourceLocation();
			ctx.PopIRResourceBuildingContext();

			return baseName;
		}

		FSharpOption<IRValue> ICustomPropertyGetBuilder.Build(IRModuleBuildingContext irmod, FSharpOption<IRValue> _this, PropertyInfo pi, FSharpList<IRValue> args)
		{
			var name = pi.Name;

			// element getter, obtain GlobalArraySymbol<T>.Item[idx]
			if (name.Equals("Item"))
			{
				// This matches exactly one argument: the tail of a one-element list is the empty
				// list, and its own tail is null.
				if (args.TailOrNull != null && args.TailOrNull.TailOrNull == null)
				{
					var idx = args.HeadOrDefault;

					var ptr = GetPointer(irmod, this, new MemberAccessBuilders.GlobalArrayItemNameFunc(this));
					var deref = IRCommonInstructionBuilder.Instance.BuildReference(irmod, ptr, null);
					return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildArrayElementGet(irmod, deref, idx));
				}
			}
			else if (name.Equals("Ptr") && args.TailOrNull == null)
			{
				var ptr = GetPointer(irmod, this, new MemberAccessBuilders.GlobalArrayPtrNameFunc(this));
				// This turns a pointer to the whole array into a pointer to its element type. For
				// example, a pointer to an array of 16 floats becomes a pointer to float.
				var elemType = ptr.Type.Pointer.PointeeType.Array.ElementType;
				return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildPointerBitCast(irmod, ptr, elemType));
			}

			// Any other property or argument count returns null, which is the F# None.
			return null;
		}
	}
}
