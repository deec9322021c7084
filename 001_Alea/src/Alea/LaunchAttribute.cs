using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

namespace Alea
{
    using static Alea.Builders;
    using static Alea.Constructs;

    // ***** LaunchAttribute
    [Serializable]
    public class LaunchAttribute : Attribute, ICustomCallBuilder
    {
        FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext c, FSharpOption<IRValue> instance, System.Reflection.MethodInfo mi, FSharpList<IRValue> args)
        {
            // A launch call must be static and have at least two arguments: the launch parameters
            // first, then the kernel function. Any remaining arguments are passed on as kernel
            // arguments.
            if (instance == null && args.TailOrNull != null)
            {
                if (args.TailOrNull.TailOrNull != null)
                {
                    var args_1 = args.TailOrNull;
                    var args_2 = args_1.TailOrNull;
                    var func = args_1.HeadOrDefault;
                    var lp = args.HeadOrDefault;

                    return LaunchBuilders.buildLaunch(c, args_2, func, lp, null);
                }
            }

            throw new Exception("Launch not supported");
        }
    }
}
