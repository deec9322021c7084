/*
 * Pairs a lazily produced optional CLR object with a set of closure objects in an immutable F#
 * record, read back through read-only properties. The constructor stores both references as given,
 * so the set stays shared with whoever passed it in. Equality and hashing run F# generic
 * comparison over the two fields. The comparer-taking overloads serve structural use, and the
 * plain overrides call into them or into the typed Equals. Default hands out a fresh, empty
 * context on every read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Control;

namespace Alea
{
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class IRTypeBuilderContext : IEquatable<IRTypeBuilderContext>, IStructuralEquatable
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal Lazy<FSharpOption<object>> clrObject;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal HashSet<object> closureSet;
        public IRTypeBuilderContext(Lazy<FSharpOption<object>> cLRObjectOpt, HashSet<object> closures)
        {
            clrObject = cLRObjectOpt;
            closureSet = closures;
        }
        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public Lazy<FSharpOption<object>> CLRObjectOpt
        {
          get
          {
            return clrObject;
          }
        }
        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public HashSet<object> Closures
        {
          get
          {
            return closureSet;
          }
        }
        public int GetHashCode(IEqualityComparer comp)
        {
            if (this != null)
            {
                int a = -340263930;
                // The closure set hash goes in first, then the lazy object's, each through an a +
                // (a << 6) + (a >> 2) mix. Neither HashSet nor Lazy overrides GetHashCode, so the
                // result tracks object identity, which matches Equals.
                a = -1521134295 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<HashSet<object>>(comp, closureSet) + ((a << 6) + (a >> 2)));
                a = -1521134295 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Lazy<FSharpOption<object>>>(comp, clrObject) + ((a << 6) + (a >> 2)));
                return a;
            }
            return 0;
        }
        public sealed override int GetHashCode()
        {
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }
        public bool Equals(object obj, IEqualityComparer comp)
        {
            if (this != null)
            {
                IRTypeBuilderContext iRTypeBuilderContext = obj as IRTypeBuilderContext;
                if (iRTypeBuilderContext != null)
                {
                    // Lazy is checked first and short-circuits. Since neither type overrides
                    // Equals, both checks reduce to reference identity and never force the lazy
                    // value.
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Lazy<FSharpOption<object>>>(comp, clrObject, iRTypeBuilderContext.clrObject))
                        return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<HashSet<object>>(comp, closureSet, iRTypeBuilderContext.closureSet);
                    else
                        return false;
                }
                else
                    return false;
            }
            else
                return obj == null;
        }
        public static IRTypeBuilderContext Default
        {
            get
            {
                // Each read builds an already-evaluated Lazy holding None and a new empty set, so
                // two Default contexts never share closures and do not compare equal.
                return new IRTypeBuilderContext(LazyExtensions.CreateFromValue<FSharpOption<object>>(null), new HashSet<object>());
            }
        }
        public bool Equals(IRTypeBuilderContext obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Lazy<FSharpOption<object>>>(clrObject, obj.clrObject))
                        return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<HashSet<object>>(closureSet, obj.closureSet);
                    else
                        return false;
                }
                else
                    return false;
            }
            else
                return obj == null;
        }
        public sealed override bool Equals(object obj)
        {
            IRTypeBuilderContext iRTypeBuilderContext = obj as IRTypeBuilderContext;
            if (iRTypeBuilderContext != null)
                return this.Equals(iRTypeBuilderContext);
            else
                return false;
        }
    }
}
