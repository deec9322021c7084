/*
 * Lets a function symbol class act as an IR constant and answer property reads while a module is
 * built. As a constant, the symbol's Name is read by reflection, a device function with that name
 * is declared once per module, and the module's resource under that name is returned. As a
 * property read, only Ptr is answered.
 */
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using static Alea.Builders;
using static Alea.Constructs;

namespace Alea
{
	[System.Serializable]
	[System.AttributeUsage(System.AttributeTargets.Class, AllowMultiple = false)]
	public class FunctionSymbolAttribute : System.Attribute, ICustomPropertyGetBuilder, ICustomConstantBuilder
	{
		FSharpOption<IRValue> ICustomConstantBuilder.Build(IRModuleBuildingContext irmod, IRType irType, object expr)
		{
			var functionName = (string)expr.GetType().GetProperty("Name").GetGetMethod().Invoke(expr, new object[0]);

			// build function declare if not defined
			if (!irmod.IRResources.ContainsKey(functionName))
			{
				// The type of the function comes from the symbol's LambdaType. It is first built
				// as an IR type and then turned into a device function type before the function is
				// declared.
				var lambdaType = (System.Type)expr.GetType().GetProperty("LambdaType").GetGetMethod().Invoke(expr, new object[0]);
				var irFunType = Alea.Builders.IRTypeBuilder.Instance.Build(irmod, lambdaType);
				var irDevFunType = Alea.Builders.IRTypeBuilder.Instance.BuildDeviceFunctionTypeFromLambdaType(irmod, irFunType);
				var irFunction = Alea.Builders.IRFunctionBuilder.Instance.Declare(irmod, functionName, irDevFunType);
			}
			return FSharpOption<IRValue>.Some(irmod.IRResources[functionName]);
		}

		FSharpOption<IRValue> ICustomPropertyGetBuilder.Build(IRModuleBuildingContext irmod, FSharpOption<IRValue> _this, System.Reflection.PropertyInfo pi, FSharpList<IRValue> args)
		{
			var name = pi.Name;

			if (_this != null)
			{
				var ptr = _this.Value;
				// An empty F# list has a null tail, so this test matches a Ptr read with no
				// arguments. The receiver value is returned unchanged.
				if (name.Equals("Ptr") && args.TailOrNull == null)
					return FSharpOption<IRValue>.Some(ptr);
			}

			// Any other property returns null, which is the F# None.
			return null;
		}
	}
}
