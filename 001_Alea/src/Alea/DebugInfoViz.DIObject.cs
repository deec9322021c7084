/*
 * Defines how DIObject values are compared, tested for equality, hashed and shown in the debugger.
 * DIObject is a tagged union whose cases each wrap one debug-info record. Each case object carries
 * an integer tag that its constructor fixes. Every comparison, equality and hash method first
 * branches on that tag and then defers to the wrapped item's own CompareTo, Equals or GetHashCode.
 * Values with different tags never compare equal and are ordered by the difference of their tags,
 * while values with the same tag are ordered as their items are. The case constructors are
 * internal, so code outside the assembly builds values through static factories such as
 * NewLocation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;

using Microsoft.FSharp.Core;
using Microsoft.FSharp.Core.CompilerServices;

namespace Alea
{
    public static partial class DebugInfoViz
    {

        public abstract partial class DIObject : IEquatable<DIObject>, IStructuralEquatable, IComparable<DIObject>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// True only for the Block case, found by comparing the stored tag. The property is
            /// hidden from the debugger's member list, so the debugger shows the case's proxy view
            /// instead of a column of flags.
            /// </summary>
            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsBlock
            {
                [DebuggerNonUserCode]
                get { return Tag == Tags.Block; }
            }

            /// <summary>
            /// Wraps the item in a new Location case. The CompilationMapping attribute registers
            /// this factory as union case 3, so F# code constructs and pattern-matches it as that
            /// case; the index 3 is also the hash seed that GetHashCode uses for Location.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
            public static DIObject NewLocation(DILocation item) { return new Location(item); }

            /// <summary>
            /// Like the other Is properties, this only tests Tag, so it stays correct as long as
            /// each case constructor passes its own distinct tag.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsLocation
            {
                [DebuggerNonUserCode]
                get { return Tag == Tags.Location; }
            }

            /// <summary>
            /// Registered as union case 4, which matches the seed 4 that GetHashCode uses for
            /// AutoVar. Keep the two numbers in step if cases are reordered.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
            public static DIObject NewAutoVar(DIAutoVar item) { return new AutoVar(item); }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsAutoVar
            {
                [DebuggerNonUserCode]
                get { return Tag == Tags.AutoVar; }
            }

            /// <summary>
            /// Registered as union case 5; GetHashCode seeds ArgVar values with the same number 5.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.UnionCase, 5)]
            public static DIObject NewArgVar(DIArgVar item) { return new ArgVar(item); }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsArgVar
            {
                [DebuggerNonUserCode]
                get { return Tag == Tags.ArgVar; }
            }

            /// <summary>
            /// Registered as union case 6, the last case index; GetHashCode seeds GlobalVar values
            /// with 6.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.UnionCase, 6)]
            public static DIObject NewGlobalVar(DIGlobalVar item) { return new GlobalVar(item); }

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsGlobalVar
            {
                [DebuggerNonUserCode]
                get { return Tag == Tags.GlobalVar; }
            }

            /// <summary>
            /// Returns the integer that each case's constructor passed to the base: File passes 0,
            /// SubProgram 1 and Block 2. Every switch in this class, and the ordering between
            /// different cases, reads this value. Changing a constructor's argument therefore moves
            /// that case's sort position and changes which branch handles it.
            /// </summary>
            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public int Tag
            {
                [DebuggerNonUserCode]
                get { return _tag; }
            }

            /// <summary>
            /// Produces the text that the DebuggerDisplay attribute on each case class shows. It
            /// builds an F# printf format with %A structured printing and applies it to this value,
            /// so the text reflects the case and its wrapped item. The format is rebuilt on every
            /// call.
            /// </summary>
            [SpecialName]
            [DebuggerNonUserCode]
            internal string DebugDisplay()
            {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<DIObject, string>>(new PrintfFormat<FSharpFunc<DIObject, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
            }

            /// <summary>
            /// Typed ordering used by IComparable&lt;DIObject&gt;. It orders first by tag and then
            /// by item, and hands each item's two-argument CompareTo the F# library's generic
            /// comparer.
            /// </summary>
            public int CompareTo(DIObject obj)
            {
                if (!(this == null))
                {
                    // A null argument makes this value sort after it, which is the return 1 below.
                    if (!(obj == null))
                    {
                        // Reads the raw tags of both sides. When they match, the switch can cast
                        // both objects to the same case class, because the tag identifies the
                        // case.
                        var thisTag = _tag;
                        var otherTag = obj._tag;
                        if (thisTag == otherTag)
                        {
                            switch (Tag)
                            {
                                case Tags.File:
                                    {
                                        var file = (File)this;
                                        var file2 = (File)obj;
                                        // Uses the library's default generic comparer, which is
                                        // the same kind of comparer that the IComparer overload
                                        // below receives from its caller. Both overloads order
                                        // items alike under default comparison.
                                        IComparer genericComparer = LanguagePrimitives.GenericComparer;
                                        var item = file.item;
                                        var otherItem = file2.item;
                                        return item.CompareTo(otherItem, genericComparer);
                                    }

                                case Tags.SubProgram:
                                    {
                                        var subProgram = (SubProgram)this;
                                        var subProgram2 = (SubProgram)obj;
                                        IComparer genericComparer = LanguagePrimitives.GenericComparer;
                                        var item = subProgram.item;
                                        var otherItem = subProgram2.item;
                                        return item.CompareTo(otherItem, genericComparer);
                                    }

                                case Tags.Block:
                                    {
                                        var block = (Block)this;
                                        var block2 = (Block)obj;
                                        IComparer genericComparer = LanguagePrimitives.GenericComparer;
                                        var item = block.item;
                                        var otherItem = block2.item;
                                        return item.CompareTo(otherItem, genericComparer);
                                    }

                                case Tags.Location:
                                    {
                                        var location = (Location)this;
                                        var location2 = (Location)obj;
                                        IComparer genericComparer = LanguagePrimitives.GenericComparer;
                                        var item = location.item;
                                        var otherItem = location2.item;
                                        return item.CompareTo(otherItem, genericComparer);
                                    }

                                case Tags.AutoVar:
                                    {
                                        var autoVar = (AutoVar)this;
                                        var autoVar2 = (AutoVar)obj;
                                        IComparer genericComparer = LanguagePrimitives.GenericComparer;
                                        var item = autoVar.item;
                                        var otherItem = autoVar2.item;
                                        return item.CompareTo(otherItem, genericComparer);
                                    }

                                case Tags.ArgVar:
                                    {
                                        var argVar = (ArgVar)this;
                                        var argVar2 = (ArgVar)obj;
                                        IComparer genericComparer = LanguagePrimitives.GenericComparer;
                                        var item = argVar.item;
                                        var otherItem = argVar2.item;
                                        return item.CompareTo(otherItem, genericComparer);
                                    }

                                case Tags.GlobalVar:
                                    {
                                        var globalVar = (GlobalVar)this;
                                        var globalVar2 = (GlobalVar)obj;
                                        IComparer genericComparer = LanguagePrimitives.GenericComparer;
                                        var item = globalVar.item;
                                        var otherItem = globalVar2.item;
                                        return item.CompareTo(otherItem, genericComparer);
                                    }
                            }
                        }
                        // Reached when the tags differ. It returns their difference, so comparing
                        // a File (tag 0) with a Block (tag 2) gives 0 − 2 = −2. Only the sign is
                        // meaningful to callers; the size of the result is not.
                        return thisTag - otherTag;
                    }
                    // Any non-null value sorts after null.
                    return 1;
                }
                if (!(obj == null))
                {
                    return -1;
                }
                return 0;
            }

            /// <summary>
            /// Non-generic IComparable entry point. A null argument casts to null and yields 1. An
            /// argument that is not a DIObject makes the cast throw InvalidCastException rather
            /// than return a result.
            /// </summary>
            public int CompareTo(object obj)
            {
                return CompareTo((DIObject)obj);
            }

            /// <summary>
            /// IStructuralComparable overload. It uses the same tag-first order as the typed
            /// CompareTo, but items are compared with the caller's comparer comp. This lets a
            /// custom comparer reach the nested records.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                // This cast throws for an argument that is not a DIObject. Equals(object,
                // IEqualityComparer) below uses an as-cast and returns false for the same input.
                var other = (DIObject)obj;
                if (!(this == null))
                {
                    if (!((DIObject)obj == null))
                    {
                        var thisTag = _tag;
                        var otherTag = other._tag;
                        if (thisTag == otherTag)
                        {
                            switch (Tag)
                            {
                                case Tags.File:
                                    {
                                        var file = (File)this;
                                        var file2 = (File)other;
                                        DIFile item = file.item;
                                        var otherItem = file2.item;
                                        // Only the comparer differs from the typed overload. With
                                        // the generic comparer passed in, File items order the
                                        // same way as above.
                                        return item.CompareTo(otherItem, comp);
                                    }

                                case Tags.SubProgram:
                                    {
                                        var subProgram = (SubProgram)this;
                                        var subProgram2 = (SubProgram)other;
                                        var item = subProgram.item;
                                        var otherItem = subProgram2.item;
                                        return item.CompareTo(otherItem, comp);
                                    }

                                case Tags.Block:
                                    {
                                        var block = (Block)this;
                                        var block2 = (Block)other;
                                        var item = block.item;
                                        var otherItem = block2.item;
                                        return item.CompareTo(otherItem, comp);
                                    }

                                case Tags.Location:
                                    {
                                        var location = (Location)this;
                                        var location2 = (Location)other;
                                        var item = location.item;
                                        var otherItem = location2.item;
                                        return item.CompareTo(otherItem, comp);
                                    }

                                case Tags.AutoVar:
                                    {
                                        var autoVar = (AutoVar)this;
                                        var autoVar2 = (AutoVar)other;
                                        var item = autoVar.item;
                                        var otherItem = autoVar2.item;
                                        return item.CompareTo(otherItem, comp);
                                    }

                                case Tags.ArgVar:
                                    {
                                        var argVar = (ArgVar)this;
                                        var argVar2 = (ArgVar)other;
                                        var item = argVar.item;
                                        var otherItem = argVar2.item;
                                        return item.CompareTo(otherItem, comp);
                                    }

                                case Tags.GlobalVar:
                                    {
                                        var globalVar = (GlobalVar)this;
                                        var globalVar2 = (GlobalVar)other;
                                        var item = globalVar.item;
                                        var otherItem = globalVar2.item;
                                        return item.CompareTo(otherItem, comp);
                                    }
                            }
                        }
                        // Different tags: the result is the tag difference, so a SubProgram (1)
                        // against a File (0) gives 1.
                        return thisTag - otherTag;
                    }
                    return 1;
                }
                if (!((DIObject)obj == null))
                {
                    return -1;
                }
                return 0;
            }

            /// <summary>
            /// Structural hash. Each case starts from its own seed, 0 for File through 6 for
            /// GlobalVar, matching the union case indices. The wrapped item's hash, computed with
            /// the caller's comparer, is then mixed in by one fixed shift-and-add step. Equal items
            /// in different cases therefore usually hash apart.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                if (!(this == null))
                {
                    var hash = 0;
                    switch (Tag)
                    {
                        case Tags.File:
                            {
                                var file = (File)this;
                                hash = 0;
                                var item = file.item;
                                // With seed 0 both shift terms are 0, so the result is −1640531527
                                // plus the item's hash. The int arithmetic is unchecked, so any
                                // overflow wraps around instead of throwing.
                                hash = -1640531527 + (item.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
                                break;
                            }

                        case Tags.SubProgram:
                            {
                                var subProgram = (SubProgram)this;
                                hash = 1;
                                var item = subProgram.item;
                                // Seed 1 gives (1 << 6) + (1 >> 2) = 64 + 0, so the result is
                                // −1640531527 + itemHash + 64.
                                hash = -1640531527 + (item.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
                                break;
                            }

                        case Tags.Block:
                            {
                                var block = (Block)this;
                                hash = 2;
                                var item = block.item;
                                // Seed 2 adds 128 + 0 = 128 to −1640531527 + itemHash.
                                hash = -1640531527 + (item.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
                                break;
                            }

                        case Tags.Location:
                            {
                                var location = (Location)this;
                                hash = 3;
                                var item = location.item;
                                // Seed 3 adds 192 + 0 = 192.
                                hash = -1640531527 + (item.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
                                break;
                            }

                        case Tags.AutoVar:
                            {
                                var autoVar = (AutoVar)this;
                                hash = 4;
                                var item = autoVar.item;
                                // Seed 4 is the first seed where the right shift contributes: 256
                                // + 1 = 257 is added.
                                hash = -1640531527 + (item.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
                                break;
                            }

                        case Tags.ArgVar:
                            {
                                var argVar = (ArgVar)this;
                                hash = 5;
                                var item = argVar.item;
                                // Seed 5 adds 320 + 1 = 321.
                                hash = -1640531527 + (item.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
                                break;
                            }

                        case Tags.GlobalVar:
                            {
                                var globalVar = (GlobalVar)this;
                                hash = 6;
                                var item = globalVar.item;
                                // Seed 6 adds 384 + 1 = 385, the largest seed offset.
                                hash = -1640531527 + (item.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
                                break;
                            }
                    }
                    // A tag that matches no case leaves hash at 0.
                    return hash;
                }
                return 0;
            }

            /// <summary>
            /// Sealed, so case classes cannot replace it. It delegates to the structural overload
            /// with the library's generic equality comparer, so hashing goes through the same
            /// per-case seeding.
            /// </summary>
            public sealed override int GetHashCode()
            {
                // Any change to the seeding in GetHashCode(IEqualityComparer) also changes this
                // value.
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// IStructuralEquatable equality. The as-cast turns a null argument or a non-DIObject
            /// argument into false instead of an exception. When the tags match, the items are
            /// compared with the caller's comparer comp.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp)
            {
                if (!(this == null))
                {
                    var other = obj as DIObject;
                    if (other != null)
                    {
                        var thisTag = _tag;
                        var otherTag = other._tag;
                        if (thisTag == otherTag)
                        {
                            switch (Tag)
                            {
                                case Tags.File:
                                    {
                                        var file = (File)this;
                                        var file2 = (File)other;
                                        DIFile item = file.item;
                                        var otherItem = file2.item;
                                        // Passes comp on, so a custom equality comparer reaches
                                        // the fields of the wrapped record.
                                        return item.Equals(otherItem, comp);
                                    }

                                case Tags.SubProgram:
                                    {
                                        var subProgram = (SubProgram)this;
                                        var subProgram2 = (SubProgram)other;
                                        var item = subProgram.item;
                                        var otherItem = subProgram2.item;
                                        return item.Equals(otherItem, comp);
                                    }

                                case Tags.Block:
                                    {
                                        var block = (Block)this;
                                        var block2 = (Block)other;
                                        var item = block.item;
                                        var otherItem = block2.item;
                                        return item.Equals(otherItem, comp);
                                    }

                                case Tags.Location:
                                    {
                                        var location = (Location)this;
                                        var location2 = (Location)other;
                                        var item = location.item;
                                        var otherItem = location2.item;
                                        return item.Equals(otherItem, comp);
                                    }

                                case Tags.AutoVar:
                                    {
                                        var autoVar = (AutoVar)this;
                                        var autoVar2 = (AutoVar)other;
                                        var item = autoVar.item;
                                        var otherItem = autoVar2.item;
                                        return item.Equals(otherItem, comp);
                                    }

                                case Tags.ArgVar:
                                    {
                                        var argVar = (ArgVar)this;
                                        var argVar2 = (ArgVar)other;
                                        var item = argVar.item;
                                        var otherItem = argVar2.item;
                                        return item.Equals(otherItem, comp);
                                    }

                                case Tags.GlobalVar:
                                    {
                                        var globalVar = (GlobalVar)this;
                                        var globalVar2 = (GlobalVar)other;
                                        var item = globalVar.item;
                                        var otherItem = globalVar2.item;
                                        return item.Equals(otherItem, comp);
                                    }
                            }
                        }
                        // Different tags are never equal, even when the wrapped items would be.
                        return false;
                    }
                    return false;
                }
                return obj == null;
            }


            /// <summary>
            /// Typed equality for IEquatable&lt;DIObject&gt;. After the tag check it calls each
            /// item's one-argument Equals and passes no comparer, so the result rests on each item
            /// type's own Equals. A null argument gives false.
            /// </summary>
            public bool Equals(DIObject obj)
            {
                if (!(this == null))
                {
                    if (!(obj == null))
                    {
                        var thisTag = _tag;
                        var otherTag = obj._tag;
                        if (thisTag == otherTag)
                        {
                            switch (Tag)
                            {
                                case Tags.File:
                                    {
                                        var file = (File)this;
                                        var file2 = (File)obj;
                                        // Both casts are safe here because equal tags mean both
                                        // objects are File cases.
                                        return file.item.Equals(file2.item);
                                    }

                                case Tags.SubProgram:
                                    {
                                        var subProgram = (SubProgram)this;
                                        var subProgram2 = (SubProgram)obj;
                                        return subProgram.item.Equals(subProgram2.item);
                                    }

                                case Tags.Block:
                                    {
                                        var block = (Block)this;
                                        var block2 = (Block)obj;
                                        return block.item.Equals(block2.item);
                                    }

                                case Tags.Location:
                                    {
                                        var location = (Location)this;
                                        var location2 = (Location)obj;
                                        return location.item.Equals(location2.item);
                                    }

                                case Tags.AutoVar:
                                    {
                                        var autoVar = (AutoVar)this;
                                        var autoVar2 = (AutoVar)obj;
                                        return autoVar.item.Equals(autoVar2.item);
                                    }

                                case Tags.ArgVar:
                                    {
                                        var argVar = (ArgVar)this;
                                        var argVar2 = (ArgVar)obj;
                                        return argVar.item.Equals(argVar2.item);
                                    }

                                case Tags.GlobalVar:
                                    {
                                        var globalVar = (GlobalVar)this;
                                        var globalVar2 = (GlobalVar)obj;
                                        return globalVar.item.Equals(globalVar2.item);
                                    }
                            }
                        }
                        // Tags differ, so the objects are not equal.
                        return false;
                    }
                    return false;
                }
                return obj == null;
            }

            /// <summary>
            /// Sealed override that routes any DIObject to the typed Equals. Anything else,
            /// including null, is unequal.
            /// </summary>
            public sealed override bool Equals(object obj)
            {
                var other = obj as DIObject;
                if (other != null)
                {
                    return Equals(other);
                }
                return false;
            }

            /// <summary>
            /// Case for a wrapped DIFile, with tag 0. nq makes the debugger show the DebugDisplay
            /// text without quotes, and FileDebugProxy supplies the expanded view.
            /// </summary>
            [Serializable]
            [SpecialName]
            [DebuggerDisplay("{DebugDisplay(),nq}")]
            [DebuggerTypeProxy(typeof(FileDebugProxy))]
            public class File : DIObject
            {
                /// <summary>
                /// Set once by the constructor and read directly by the compare, equality and hash
                /// methods.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly DIFile item;

                /// <summary>
                /// Passes tag 0 to the base; this is the number that Tag returns and that ordering
                /// against other cases uses.
                /// </summary>
                [DebuggerNonUserCode]
                internal File(DIFile value) : base(0)
                {
                    item = value;
                }

                /// <summary>
                /// Public read-only access to the wrapped record. The CompilationMapping attribute
                /// marks it as field 0 of union case 0 so F# pattern matching can bind it.
                /// </summary>
                [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
                [DebuggerNonUserCode]
                public DIFile Item
                {
                    [DebuggerNonUserCode]
                    get { return item; }
                }
            }

            /// <summary>
            /// Case for a wrapped DISubProgram, with tag 1. It sorts after every File and before
            /// every Block.
            /// </summary>
            [Serializable]
            [SpecialName]
            [DebuggerDisplay("{DebugDisplay(),nq}")]
            [DebuggerTypeProxy(typeof(SubProgramDebugProxy))]
            public class SubProgram : DIObject
            {
                /// <summary>
                /// Readonly, so a SubProgram's item, and with it its hash, cannot change after
                /// construction.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly DISubProgram item;

                /// <summary>
                /// Passes tag 1 to the base; this must stay distinct from the other cases' tags or
                /// the switches would send it to the wrong branch.
                /// </summary>
                [DebuggerNonUserCode]
                internal SubProgram(DISubProgram value) : base(1)
                {
                    item = value;
                }

                /// <summary>
                /// Marked as field 0 of union case 1 for F# pattern matching.
                /// </summary>
                [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
                [DebuggerNonUserCode]
                public DISubProgram Item
                {
                    [DebuggerNonUserCode]
                    get { return item; }
                }
            }

            /// <summary>
            /// Case for a wrapped DIBlock, with tag 2. IsBlock reports it, and BlockDebugProxy
            /// supplies its debugger view.
            /// </summary>
            [Serializable]
            [SpecialName]
            [DebuggerDisplay("{DebugDisplay(),nq}")]
            [DebuggerTypeProxy(typeof(BlockDebugProxy))]
            public class Block : DIObject
            {
                /// <summary>
                /// Readonly item, hidden from the debugger's member list in favour of the proxy
                /// view.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly DIBlock item;

                /// <summary>
                /// Passes tag 2, so comparing a Block with a File returns 2 − 0 = 2.
                /// </summary>
                [DebuggerNonUserCode]
                internal Block(DIBlock value) : base(2)
                {
                    item = value;
                }

                /// <summary>
                /// Marked as field 0 of union case 2 for F# pattern matching.
                /// </summary>
                [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
                [DebuggerNonUserCode]
                public DIBlock Item
                {
                    [DebuggerNonUserCode]
                    get { return item; }
                }
            }
        }
    }
}
