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
  public class GlobalVariableSymbol : GlobalSymbol, ICustomPropertyGetBuilder
  {
		internal System.Type valueType;

		internal AddressSpace addressSpace;

		public GlobalVariableSymbol(string name, AddressSpace addressSpace, System.Type valueType)
		{
			this.name = name;
			// This class redeclares addressSpace and hides the base field, so both fields are
			// assigned the same space.
			base.addressSpace = addressSpace;
			this.addressSpace = addressSpace;
			this.valueType = valueType;
		}

		public System.Type ValueType { get { return valueType; } }

		public static string Define(IRModuleBuildingContext ctx, AddressSpace addressSpace, System.Type valueType, Microsoft.FSharp.Core.FSharpOption<object> clrInitValue)
		{
			var baseName = ctx.IRGlobalVariableNameBuilder.Build(NameSchema.Auto);
			TypeQualifier qualifier;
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

			var name = $"{baseName} valueType = {valueType}, addressSpace = {addressSpace}";

			var irResourceData = new IRResourceBuildingContext(ctx, baseName);
			ctx.PushIRResourceBuildingContext(irResourceData);
			ctx.PushSourceLocation($"IRGlobalVariableSymbol name = {name}");

			var irValueType = IRTypeBuilder.Instance.Build(ctx, valueType);
			var irVar = IRGlobalVariableBuilder.Instance.Declare(ctx, baseName, irValueType, qualifier, addressSpace);
			// A None option arrives as null and gives the IR default value of the type. Some(v) is
			// built as an IR constant of the value type.
			var irConstValue = clrInitValue == null ? IRCommonInstructionBuilder.Instance.BuildDefaultValue(ctx, irValueType)
									  : IRConstantBuilder.Instance.Build(ctx, irValueType, clrInitValue.Value);
			IRGlobalVariableBuilder.Instance.Define(ctx, irVar, irConstValue);

			ctx.PopSourceLocation();
			ctx.PopIRResourceBuildingContext();

			return baseName;
		}

		FSharpOption<IRValue> ICustomPropertyGetBuilder.Build(IRModuleBuildingContext irmod, FSharpOption<IRValue> _this, PropertyInfo pi, FSharpList<IRValue> args)
		{
			var name = pi.Name;

			if (name.Equals("Value") && args.TailOrNull == null)
			{
				// Value builds a reference through the pointer, while Ptr and Ref below return the
				// pointer itself.
				var ptr = GetPointer(irmod, this, new MemberAccessBuilders.GlobalVariableValueNameFunc(this));
				return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildReference(irmod, ptr, null));
			}

			if (name.Equals("Ptr") && args.TailOrNull == null)
			{
				var ptr = GetPointer(irmod, this, new MemberAccessBuilders.GlobalVariablePtrNameFunc(this));
				return FSharpOption<IRValue>.Some(ptr);
			}

			if (name.Equals("Ref") && args.TailOrNull == null)
			{
				// Ref returns the same pointer as Ptr. Only the name function passed to GetPointer
				// differs.
				var ptr = GetPointer(irmod, this, new MemberAccessBuilders.GlobalVariableRefNameFunc(this));
				return FSharpOption<IRValue>.Some(ptr);
			}

			// Other properties, or any arguments, return null, which is the F# None.
			return null;
		}
	}
}
