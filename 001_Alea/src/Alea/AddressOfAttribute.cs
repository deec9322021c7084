/*
 * Builds a call to a method tagged with this attribute as its sole argument's IR value, so a
 * static one-argument call yields that value unchanged.
 */
namespace Alea
{
    using System;
    using System.Reflection;
    using Microsoft.FSharp.Collections;
    using Microsoft.FSharp.Core;
    using static Alea.Builders;
    using static Alea.Constructs;
    
    [Serializable]
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    internal class AddressOfAttribute : Attribute, ICustomCallBuilder
    {
        FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<IRValue> instance, MethodInfo method, FSharpList<IRValue> args)
        {
            FSharpOption<IRValue> option;
            // A null option is F#'s None, so this requires a static call; a non-empty list with an
            // empty tail holds exactly one argument, so f(x) passes while f() or f(x, y) returns
            // None.
            if (((instance == null) && !args.IsEmpty) && args.TailOrNull.IsEmpty)
            {
                IRValue value = args.HeadOrDefault;
                option = FSharpOption<IRValue>.Some(value);
            }
            else
            {
                option = null;
            }
            return option;
        }
    }
}
