/*
 * Acts as an attribute-based custom call builder that turns a static call carrying exactly two
 * argument values into an IR application of the first value to the second; any other call shape
 * gets no result.
 */
using System;
using System.Reflection;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Alea.IL;

namespace Alea.Experiment
{
    [Serializable]
    [CompilationMappingAttribute(SourceConstructFlags.ObjectType)]
    class KernelSymbolLaunchAttribute : Attribute, Builders.ICustomCallBuilder
    {
        FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> instanceOpt, MethodInfo methodInfo, FSharpList<Constructs.IRValue> argData)
        {
            // A static call with exactly the kernel and one argument is turned into an application of the kernel.
            if (instanceOpt == null && !argData.IsEmpty && !argData.Tail.IsEmpty && argData.Tail.Tail.IsEmpty)
            {
                var kernel = argData.Head;
                var arg = argData.Tail.Head;
                // The argument is nested as one group holding one value, the list-of-lists form
                // passed to BuildApplication.
                var args = FSharpList<FSharpList<Constructs.IRValue>>.Cons(
                    FSharpList<Constructs.IRValue>.Cons(arg, FSharpList<Constructs.IRValue>.Empty),
                    FSharpList<FSharpList<Constructs.IRValue>>.Empty);
                return FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildApplication(ctx, kernel, args));
            }
            return null;
        }
    }
}
