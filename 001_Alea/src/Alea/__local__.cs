/*
 * Declares host-side entry points for local arrays, 2D arrays and local variables, each marked
 * with a creator attribute. None of the bodies allocates anything. Each builds a printf-style
 * formatter from a pooled format string and applies it to a pooled message string. It then returns
 * whatever its method-specific failure closure produces from the formatted text.
 */
using System;
using Licensing;

namespace Alea
{
    [Serializable]
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
    [Microsoft.FSharp.Core.AbstractClass]
    [Microsoft.FSharp.Core.Sealed]
    public static class __local__
    {
        [LocalArrayCreator]
        public static T[] Array<T>(int length)
        {
            // PrintFormatToStringThen formats the message and passes the resulting string to
            // LocalArrayHostFailure, whose result is returned as T[].
            return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<T[], Microsoft.FSharp.Core.FSharpFunc<string, T[]>>(new FunctionClosures2.LocalArrayHostFailure<T>(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, T[]>, Microsoft.FSharp.Core.Unit, string, T[], string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(8312));
        }
        [LocalArrayCreator]
        public static T[] Array<T>(int length, int alignment)
        {
            // Same pattern as the length-only overload, but with its own failure closure and
            // message.
            return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<T[], Microsoft.FSharp.Core.FSharpFunc<string, T[]>>(new FunctionClosures2.LocalAlignedArrayHostFailure<T>(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, T[]>, Microsoft.FSharp.Core.Unit, string, T[], string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(8359));
        }
        [LocalArray2DCreator]
        public static T[,] Array2D<T>(int rows, int cols)
        {
            // Two-dimensional counterpart, routed through LocalArray2DHostFailure so the result is
            // typed T[,].
            return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<T[,], Microsoft.FSharp.Core.FSharpFunc<string, T[,]>>(new FunctionClosures2.LocalArray2DHostFailure<T>(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, T[,]>, Microsoft.FSharp.Core.Unit, string, T[,], string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(8428));
        }
        [LocalVariableCreator]
        public static Microsoft.FSharp.Core.FSharpRef<T> Variable<T>()
        {
            // The result is an F# reference cell, FSharpRef<T>, and LocalVariableHostFailure
            // produces it from the formatted text.
            return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Microsoft.FSharp.Core.FSharpRef<T>, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpRef<T>>>(new FunctionClosures2.LocalVariableHostFailure<T>(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpRef<T>>, Microsoft.FSharp.Core.Unit, string, Microsoft.FSharp.Core.FSharpRef<T>, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(8487));
        }
        [LocalVariableCreator]
        public static Microsoft.FSharp.Core.FSharpRef<T> Variable<T>(T initValue)
        {
            // The overload that takes an initial value goes through a separate closure,
            // LocalInitVariableHostFailure, with its own message.
            return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Microsoft.FSharp.Core.FSharpRef<T>, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpRef<T>>>(new FunctionClosures2.LocalInitVariableHostFailure<T>(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpRef<T>>, Microsoft.FSharp.Core.Unit, string, Microsoft.FSharp.Core.FSharpRef<T>, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(8528));
        }
    }
}
