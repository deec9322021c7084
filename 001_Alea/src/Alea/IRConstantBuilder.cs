/*
 * Turns CLR objects into IR constant values through a lazily created shared instance. Build
 * forwards the context, IR type and object to a function bound to this builder. Each Try phase
 * returns a value or None: the first looks for builder attributes on the object's type, the next
 * two use the builders registered for the exact type or for its generic definition, and the last
 * wraps the object itself when the IR type is dynamic. A null object is looked up as Unit in every
 * phase.
 */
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
		/// The IRConstantBuilder class extends OverloadableBuilder{Type, ICustomConstantBuilder} class
		///             and offers a Build method to build constant values.
		/// </summary>
		[Serializable]
		[Microsoft.FSharp.Core.Sealed()]
		[CompilationMapping(SourceConstructFlags.ObjectType)]
		public sealed partial class IRConstantBuilder : OverloadableBuilder<Type, ICustomConstantBuilder>
		{
			/// <summary>
			/// Lazily created singleton, shared like the other builders.
			/// </summary>
			/// <summary>The builder's reference to itself, read by its phases.</summary>
			internal FSharpRef<Builders.IRConstantBuilder> @this;

			internal IRConstantBuilder()
			{
				this.@this = new FSharpRef<Builders.IRConstantBuilder>(this);
			}

			internal static int InitState;
			/// <summary>
			/// Lazy in its default mode creates the instance only once, even when several threads
			/// read Instance for the first time at the same moment.
			/// </summary>
			internal static Lazy<Builders.IRConstantBuilder> LazyInstance = new Lazy<Builders.IRConstantBuilder>(() => new Builders.IRConstantBuilder());

			public static Builders.IRConstantBuilder Instance
			{
				get
				{
					return LazyInstance.Value;
				}
			}

			/// <summary>
			/// Delegates to a curried function built from this builder, applying the context, IR
			/// type and object in a single call.
			/// </summary>
			public CUDAValue Build<b>(IRModuleBuildingContext ctx, CUDAType irType, b clrObject)
			{
				return FSharpFunc<IRModuleBuildingContext, CUDAType>.InvokeFast<b, CUDAValue>(new ConstantBuilderContextFactory<b>(this), ctx, irType, clrObject);
			}

			/// <summary>
			/// A null object has no type of its own, so it is looked up as Unit, and builders found
			/// for Unit therefore also handle null.
			/// </summary>
			internal Type GetObjectType(object clrObject)
			{
				if ((clrObject != null) == true)
				{
					return clrObject.GetType();
				}
				else
				{
					return typeof(Microsoft.FSharp.Core.Unit);
				}
			}

			[CompilationArgumentCounts(new int[] {1, 1, 1, 1})]
			internal FSharpOption<CUDAValue> TryBuildFromCustomAttributes(FSharpFunc<CUDAType, FSharpFunc<object, CUDAValue>> build, IRModuleBuildingContext ctx, CUDAType irType, object clrObject)
			{
				Builders.IRConstantBuilder _this = this;
				Type type = _this.GetObjectType(clrObject);
				// Collects the attributes of type ICustomConstantBuilder, including inherited
				// ones. The first whose builder returns a value wins, and when none does the
				// result is None.
				object[] customBuilders = type.GetCustomAttributes(typeof(ICustomConstantBuilder), true);
				return ArrayModule.TryPick<object, CUDAValue>(new ConstantBuilderInvoker(ctx, irType, clrObject), customBuilders);
			}

			/// <summary>The builders registered for the object's type, newest first.</summary>
			[CompilationArgumentCounts(new int[] {1, 1, 1, 1})]
			internal FSharpOption<CUDAValue> TryBuildFromCustomBuilders(FSharpFunc<CUDAType, FSharpFunc<object, CUDAValue>> build, IRModuleBuildingContext ctx, CUDAType irType, object clrObject)
			{
				Type type = this.GetObjectType(clrObject);
				// Checking the key first makes an unregistered type yield None instead of a
				// KeyNotFoundException.
				if (!this.customBuilders.ContainsKey(type))
					return null;
				// The builders are tried in list order, and the first value returned is kept.
				return ListModule.TryPick<ICustomConstantBuilder, CUDAValue>(FSharpFunc<ICustomConstantBuilder, FSharpOption<CUDAValue>>.FromConverter(b => b.Build(ctx, irType, clrObject)), this.customBuilders[type]);
			}

			/// <summary>
			/// The builders registered for the generic definition of the object's type, as the
			/// tuple builders are.
			/// </summary>
			[CompilationArgumentCounts(new int[] {1, 1, 1, 1})]
			internal FSharpOption<CUDAValue> TryBuildFromGenericCustomBuilders(FSharpFunc<CUDAType, FSharpFunc<object, CUDAValue>> build, IRModuleBuildingContext ctx, CUDAType irType, object clrObject)
			{
				Type type = this.GetObjectType(clrObject);
				// Only generic types qualify, and the builders are looked up under the generic
				// definition: Tuple<int, float> is looked up under Tuple<,>.
				if (!type.IsGenericType || !this.customBuilders.ContainsKey(type.GetGenericTypeDefinition()))
					return null;
				return ListModule.TryPick<ICustomConstantBuilder, CUDAValue>(FSharpFunc<ICustomConstantBuilder, FSharpOption<CUDAValue>>.FromConverter(b => b.Build(ctx, irType, clrObject)), this.customBuilders[type.GetGenericTypeDefinition()]);
			}

			[CompilationArgumentCounts(new int[] {1, 1, 1, 1})]
			internal FSharpOption<CUDAValue> TryBuildDynamic(FSharpFunc<CUDAType, FSharpFunc<object, CUDAValue>> build, IRModuleBuildingContext ctx, CUDAType irType, object clrObject)
			{
				// For a dynamic IR type, the value is made from the type alone, and the CLR object
				// is kept in its properties; every other type yields None.
				if ((irType.TryDynamic != null) == true)
				{
					CUDAValue irValue = new CUDAValue(irType);
					irValue.Properties3.TryObject = FSharpOption<object>.Some(clrObject);
					return FSharpOption<CUDAValue>.Some(irValue);
				}
				else
				{
					return null;
				}
			}
		}
    }
}
