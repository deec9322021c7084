/*
 * Pairs a reflected constructor with an immutable F# list of IR values, both stored as given by
 * the class's one constructor.
 */
using System;
using System.Reflection;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Alea
{
    public static partial class ILBuilders
    {
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        internal class DynamicObject
        {
            internal FSharpList<Constructs.IRValue> irValues;

            internal ConstructorInfo ctorInfo;

            /// <summary>
            /// Neither argument is checked, so a null constructor or list is stored as passed.
            /// </summary>
            internal DynamicObject(ConstructorInfo ctorInfo, FSharpList<Constructs.IRValue> irValues)
            {
                this.ctorInfo = ctorInfo;
                this.irValues = irValues;
            }
        }
    }
}
