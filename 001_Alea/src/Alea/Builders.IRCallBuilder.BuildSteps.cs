/*
 * Offers several ways to turn a reflected method call, with its optional instance and
 * already-built argument values, into an IR value, each returning an F# option where null means
 * None. Three of them look for custom-call attributes on the return type, the method itself or its
 * reflected type, and return the first result a picker closure yields. Another tries builders
 * registered per MethodInfo in the shared builder's dictionary, and the last hands the call to the
 * common instruction builder.
 */
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Numerics;
using System.Reflection;
using System.Security;
using IRValue = Alea.Constructs.IRValue;

namespace Alea
{
	 public static partial class Builders
	 {
	  public sealed partial class IRCallBuilder : OverloadableBuilder<MethodInfo, ICustomCallBuilder>
	  {
	   /// <summary>
	   /// Scans the return type's attributes of the by-return-type builder kind; TryPick stops at
	   /// the first closure result that is Some and gives None when there are none.
	   /// </summary>
	   [CompilationArgumentCounts(new int[] { 1, 1, 1, 1, 1 })]
	   internal FSharpOption<IRValue> TryBuildByReturnType(FSharpFunc<FSharpExpr, IRValue> buildExpr, IRModuleBuildingContext context, FSharpOption<IRValue> instance, MethodInfo methodInfo, FSharpList<IRValue> args)
	   {
	    // Whether inherited attributes count depends on an integer read at runtime being non-zero.
	    return Microsoft.FSharp.Collections.ArrayModule.TryPick<object, IRValue>(new Builders.ReturnTypeBuilderPicker(context, instance, methodInfo, args), methodInfo.ReturnType.GetCustomAttributes(typeof(ICustomCallByReturnTypeBuilder), global::Licensing.EmbeddedData.ReadInt32(116335) != 0));
	   }
	   [CompilationArgumentCounts(new int[] { 1, 1, 1, 1, 1 })]
	   internal FSharpOption<IRValue> TryBuildByMethodAttribute(FSharpFunc<FSharpExpr, IRValue> buildExpr, IRModuleBuildingContext context, FSharpOption<IRValue> instance, MethodInfo methodInfo, FSharpList<IRValue> args)
	   {
	    return Microsoft.FSharp.Collections.ArrayModule.TryPick<object, IRValue>(new Builders.CustomCallClosure(context, instance, methodInfo, args), methodInfo.GetCustomAttributes(typeof(ICustomCallBuilder), global::Licensing.EmbeddedData.ReadInt32(116339) != 0));
	   }
	   [CompilationArgumentCounts(new int[] { 1, 1, 1, 1, 1 })]
	   internal FSharpOption<IRValue> TryBuildByDeclaringType(FSharpFunc<FSharpExpr, IRValue> buildExpr, IRModuleBuildingContext context, FSharpOption<IRValue> instance, MethodInfo methodInfo, FSharpList<IRValue> args)
	   {
	    // ReflectedType can be null, so it is checked before attributes are read.
	    Type type = methodInfo.ReflectedType;
	    if (null != type)
	    {
	     return Microsoft.FSharp.Collections.ArrayModule.TryPick<object, IRValue>(new Builders.CustomCallAltClosure(context, instance, methodInfo, args), type.GetCustomAttributes(typeof(ICustomCallBuilder), global::Licensing.EmbeddedData.ReadInt32(116343) != 0));
	    }
	     else
	    {
	     // A null option is None, so the caller treats the call as not handled here.
	     return null;
	    }
	   }
	   [CompilationArgumentCounts(new int[] { 1, 1, 1, 1, 1 })]
	   internal FSharpOption<IRValue> TryBuildFromCustomBuilders(FSharpFunc<FSharpExpr, IRValue> buildExpr, IRModuleBuildingContext context, FSharpOption<IRValue> instance, MethodInfo methodInfo, FSharpList<IRValue> args)
	   {
	    // Checking ContainsKey first avoids the KeyNotFoundException the indexer would throw for a
	    // method with no registered builders.
	    if (Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.CheckThis<IRCallBuilder>(this.@this.contents).customBuilders.ContainsKey(methodInfo))
	    {
	     // Registered builders are tried in list order and the first one returning Some wins.
	     return Microsoft.FSharp.Collections.ListModule.TryPick<ICustomCallBuilder, IRValue>(new Builders.CallBuilderClosure(context, instance, methodInfo, args), Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.CheckThis<IRCallBuilder>(this.@this.contents).customBuilders[methodInfo]);
	    }
	     else
	    {
	     return null;
	    }
	   }

	   [CompilationArgumentCounts(new int[] { 1, 1, 1, 1, 1 })]
	   internal FSharpOption<IRValue> TryBuildCommonCall(FSharpFunc<FSharpExpr, IRValue> buildExpr, IRModuleBuildingContext context, FSharpOption<IRValue> instance, MethodInfo methodInfo, FSharpList<IRValue> args)
	   {
	    // Last resort, which builds an ordinary reflected call and passes buildExpr along.
	    return Builders.IRCommonInstructionBuilder.Instance.TryBuildReflectedCall(context, buildExpr, instance, methodInfo, args, null);
	   }
	  }
	 }
}
