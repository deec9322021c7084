/*
 * Builds a device call by looking up, on the type the called method was reflected from, the method
 * with the same name and the same parameter types. The call builder then emits that method with
 * the original instance and arguments.
 */
using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using static Alea.Builders;
using static Alea.Constructs;
using static Alea.ILBuilders;

namespace Alea
{
    /// <summary>
    /// Marks a pointer parameter that the host method of a MapPtrToRef call takes by reference.
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Parameter)]
    public class PtrToRefAttribute : Attribute
    {
    }

    [Serializable]
    public class MapPtrToRefAttribute : Attribute, ICustomCallBuilder
    {
        FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<IRValue> instance, System.Reflection.MethodInfo methodInfo, FSharpList<IRValue> arguments)
        {
            var methodParameters = methodInfo.GetParameters();
            if (methodParameters == null)
                throw new ArgumentNullException();
            int n = methodParameters.Length;
            var types0 = new Type[n];
            for (int i = 0; i < n; i++)
                types0[i] = methodParameters[i].ParameterType;
            var types = types0;
            // The lookup needs an exact match on name and on every parameter type collected above.
            var method = methodInfo.ReflectedType.GetMethod(methodInfo.Name, types);
            if (method == null)
                Console.WriteLine("host method not found {0}", methodInfo);
            return CIRCallInstructionBuilder.BuildCall(true, ctx, instance, method, arguments);
        }
    }
}
