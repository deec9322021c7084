/*
 * Defines the values used to report results of compiling quotations for the device: a source
 * location that is unavailable, a text description or a quotation location; a warning with one
 * case; and an error with tags 0 to 6 whose ToString builds the user-facing message. Each type
 * follows the F# union pattern, where a tag or the runtime type picks the case, and static New*
 * factories or a singleton create instances. Debugger attributes and proxies control what a
 * debugger shows. SourceLocation equality compares the case first and then the payload,
 * CompileWarning treats every non-null instance as equal, and CompileError checks tags before
 * passing payload comparison to helpers on Common.
 */
using System;
using System.Numerics;
using System.Reflection;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;
using Microsoft.FSharp.Collections;

namespace Alea.CUDA
{
    public static partial class Common
    {
        public abstract partial class SourceLocation
        {
            /// <summary>
            /// Maps each side to a case number (Quotation 2, Description 1, anything else such as
            /// _NotAvailable 0) and returns false when the numbers differ. Same-case Descriptions
            /// compare their strings ordinally, Quotations defer to the item's own Equals, and two
            /// case-0 values are equal because they carry no data.
            /// </summary>
            public bool Equals(SourceLocation obj)
            {
                if (object.ReferenceEquals(this, null)) { return object.ReferenceEquals(obj, null); }
                if (object.ReferenceEquals(obj, null)) { return false; }
                int thisTag = this is Quotation ? 2 : (this is Description ? 1 : 0);
                int objTag = obj is Quotation ? 2 : (obj is Description ? 1 : 0);
                if (thisTag != objTag) { return false; }
                // Casting obj cannot fail here, because equal case numbers mean obj is the same
                // case as this.
                if (this is Description) { return string.Equals(((Description)this).item, ((Description)obj).item); }
                if (this is Quotation) { return ((Quotation)this).item.Equals(((Quotation)obj).item); }
                return true;
            }
            /// <summary>
            /// Sealed, so every case shares this logic: null or a non-SourceLocation argument gives
            /// false, and otherwise the typed overload decides.
            /// </summary>
            public sealed override bool Equals(object obj) { var tmp = obj as Common.SourceLocation; return !object.ReferenceEquals(tmp, null) && Equals(tmp); }

            /// <summary>
            /// Case with no payload, standing for a location that is not known. Its internal
            /// constructor means only this assembly creates it.
            /// </summary>
            [Serializable]
            [SpecialName]
            [DebuggerDisplay("{__DebugDisplay(),nq}")]
            [DebuggerTypeProxy(typeof(NotAvailableDebugProxy))]
            internal class _NotAvailable : SourceLocation
            {
                [DebuggerNonUserCode]
                internal _NotAvailable() : base() { }
            }

            /// <summary>
            /// Case carrying a free-text location, compared as a string by Equals above.
            /// </summary>
            [Serializable]
            [SpecialName]
            [DebuggerDisplay("{__DebugDisplay(),nq}")]
            [DebuggerTypeProxy(typeof(DescriptionDebugProxy))]
            public class Description : SourceLocation
            {
                /// <summary>
                /// Hidden from the debugger so that only the Item property appears; Item and the
                /// debug proxy both read this field.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly string item;

                [DebuggerNonUserCode]
                internal Description(string item) : base() { this.item = item; }

                [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
                [DebuggerNonUserCode]
                public string Item { [DebuggerNonUserCode] get { return item; } }
            }

            /// <summary>
            /// Case carrying a QuotationSourceLocation, whose own Equals decides equality between
            /// two Quotation cases.
            /// </summary>
            [Serializable]
            [SpecialName]
            [DebuggerDisplay("{__DebugDisplay(),nq}")]
            [DebuggerTypeProxy(typeof(QuotationDebugProxy))]
            public class Quotation : SourceLocation
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly Common.QuotationSourceLocation item;

                [DebuggerNonUserCode]
                internal Quotation(Common.QuotationSourceLocation item) : base() { this.item = item; }

                [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
                [DebuggerNonUserCode]
                public Common.QuotationSourceLocation Item { [DebuggerNonUserCode] get { return item; } }
            }

            /// <summary>
            /// The debugger shows this proxy in place of the case itself; it has no members,
            /// matching a case with no data.
            /// </summary>
            [SpecialName]
            internal class NotAvailableDebugProxy
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal Common.SourceLocation._NotAvailable _obj;

                [DebuggerNonUserCode]
                public NotAvailableDebugProxy(Common.SourceLocation._NotAvailable obj) : base() { _obj = obj; }
            }

            /// <summary>
            /// Exposes only Item to the debugger, reading the hidden field directly.
            /// </summary>
            [SpecialName]
            internal class DescriptionDebugProxy
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal Common.SourceLocation.Description _obj;

                [DebuggerNonUserCode]
                public DescriptionDebugProxy(Common.SourceLocation.Description obj) : base() { _obj = obj; }

                [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
                [DebuggerNonUserCode]
                public string Item { [DebuggerNonUserCode] get { return _obj.item; } }
            }

            /// <summary>
            /// Exposes only Item to the debugger, reading the hidden QuotationSourceLocation field.
            /// </summary>
            [SpecialName]
            internal class QuotationDebugProxy
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal Common.SourceLocation.Quotation _obj;

                [DebuggerNonUserCode]
                public QuotationDebugProxy(Common.SourceLocation.Quotation obj) : base() { _obj = obj; }

                [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
                [DebuggerNonUserCode]
                public Common.QuotationSourceLocation Item { [DebuggerNonUserCode] get { return _obj.item; } }
            }
        }

        /// <summary>
        /// A union with the single case Dummy. Equality, ordering and hashing do not look at
        /// identity and only tell null apart from an instance.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.SumType)]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class CompileWarning : IStructuralEquatable, IEquatable<Common.CompileWarning>, IComparable<Common.CompileWarning>, IStructuralComparable, IComparable
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly Common.CompileWarning _unique_Dummy;
    
            /// <summary>
            /// Creates the one shared Dummy instance, so the Dummy property returns the same
            /// reference every time.
            /// </summary>
            static CompileWarning()
            {
              _unique_Dummy = new Common.CompileWarning();
            }
    
            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public static Common.CompileWarning Dummy { [CompilationMapping(SourceConstructFlags.UnionCase, 0)] get { return _unique_Dummy; } }
    
            [DebuggerNonUserCode]
            internal CompileWarning() : base() { }
    
            /// <summary>
            /// Always 0, because Dummy is the only case.
            /// </summary>
            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public int Tag { [DebuggerNonUserCode] get { return 0; } }
    
            [SpecialName]
            [DebuggerNonUserCode]
            internal Object __DebugDisplay()
            {
              // Formats the fixed text Dummy, so the debugger shows Dummy for every instance.
              return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Common.CompileWarning,String>>(new PrintfFormat<FSharpFunc<Common.CompileWarning,String>,Unit,String,String,String>("Dummy")).Invoke(this);
            }
    
            /// <summary>
            /// Orders null before any instance and treats two non-null instances as equal. For
            /// example, this null against Dummy gives -1, Dummy against null gives 1, and Dummy
            /// against Dummy gives 0.
            /// </summary>
            public int CompareTo(Common.CompileWarning obj) { if (object.ReferenceEquals(this, null)) { if (object.ReferenceEquals(obj, null)) { return 0; } else { return -1; } } else { if (object.ReferenceEquals(obj, null)) { return 1; } else { return 0; } } }
            /// <summary>
            /// A non-CompileWarning argument makes the cast throw InvalidCastException, while null
            /// passes through and sorts as above.
            /// </summary>
            public int CompareTo(Object obj) { return this.CompareTo((Common.CompileWarning)obj); }
            /// <summary>
            /// The comparer is not consulted, and the result matches the one-argument CompareTo.
            /// </summary>
            public int CompareTo(Object obj, IComparer comp) { Common.CompileWarning tmp = (Common.CompileWarning)obj; if (object.ReferenceEquals(this, null)) { if (object.ReferenceEquals((Common.CompileWarning)obj, null)) { return 0; } else { return -1; } } else { if (object.ReferenceEquals((Common.CompileWarning)obj, null)) { return 1; } else { return 0; } } }
            /// <summary>
            /// Every instance hashes to 0, which agrees with all instances being equal.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp) { if (object.ReferenceEquals(this, null)) { return 0; } else { int hash = 0; hash = 0; return hash; } }
            public sealed override int GetHashCode() { return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer); }
            /// <summary>
            /// True for any non-null CompileWarning argument; the comparer is not used.
            /// </summary>
            public bool Equals(Object obj, IEqualityComparer comp) { return !object.ReferenceEquals(this, null) ? (object.ReferenceEquals(obj, null) ? false : obj is Common.CompileWarning ? true : false) : object.ReferenceEquals(obj, null); }
            public bool Equals(Common.CompileWarning obj) { return !object.ReferenceEquals(this, null) ? !object.ReferenceEquals(obj, null) : object.ReferenceEquals(obj, null); }
            public sealed override bool Equals(Object obj) { var tmp = obj as Common.CompileWarning; return !object.ReferenceEquals(tmp, null) && Equals(tmp); }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.SumType)]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public abstract partial class CompileError : IEquatable<Common.CompileError>, IStructuralEquatable
        {
            /// <summary>
            /// Case number read by Tag and every Is* property; equality compares it before looking
            /// at payloads.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly int _tag;

            [DebuggerNonUserCode]
            internal CompileError(int _tag) : base() { this._tag = _tag; }

            /// <summary>
            /// The number in each UnionCase attribute matches the tag tested by the Is* property
            /// that follows it, here 0 for UnsupportedExpression.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            public static Common.CompileError NewUnsupportedExpression(FSharpExpr item) { return new Common.CompileError.UnsupportedExpression(item); }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsUnsupportedExpression { [DebuggerNonUserCode] get { return this.Tag == 0; } }

            /// <summary>
            /// item1 is the called method, and item2 is text that ToString places between the
            /// bracketed method and "is not supported on device".
            /// </summary>
            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            public static Common.CompileError NewUnsupportedCall(MethodInfo item1, string item2) { return new Common.CompileError.UnsupportedCall(item1, item2); }
            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsUnsupportedCall { [DebuggerNonUserCode] get { return this.Tag == 1; } }

            /// <summary>
            /// item1 is the constructor, and item2 is text placed before "calling constructor is
            /// not supported on device" in ToString.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
            public static Common.CompileError NewUnsupportedNewObject(ConstructorInfo item1, string item2) { return new Common.CompileError.UnsupportedNewObject(item1, item2); }
            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsUnsupportedNewObject { [DebuggerNonUserCode] get { return this.Tag == 2; } }

            /// <summary>
            /// Unlike call and constructor errors, ToString prints the property's declaring type
            /// and name and appends item2 after the message.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
            public static Common.CompileError NewUnsupportedPropertyGet(PropertyInfo item1, string item2) { return new Common.CompileError.UnsupportedPropertyGet(item1, item2); }
            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsUnsupportedPropertyGet { [DebuggerNonUserCode] get { return this.Tag == 3; } }

            [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
            public static Common.CompileError NewUnsupportedPropertySet(PropertyInfo item1, string item2) { return new Common.CompileError.UnsupportedPropertySet(item1, item2); }
            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsUnsupportedPropertySet { [DebuggerNonUserCode] get { return this.Tag == 4; } }

            /// <summary>
            /// Holds a complete message, which ToString returns unchanged.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.UnionCase, 5)]
            public static Common.CompileError NewInvalidFunctionExpression(string item) { return new Common.CompileError.InvalidFunctionExpression(item); }
            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsInvalidFunctionExpression { [DebuggerNonUserCode] get { return this.Tag == 5; } }

            /// <summary>
            /// Wraps a thrown exception; ToString reports only its Message.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.UnionCase, 6)]
            public static Common.CompileError NewException(System.Exception item) { return new Common.CompileError.Exception(item); }
            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsException { [DebuggerNonUserCode] get { return this.Tag == 6; } }

            /// <summary>
            /// Returns the stored _tag, from 0 (UnsupportedExpression) to 6 (Exception), as fixed
            /// by the factories' UnionCase numbers.
            /// </summary>
            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public int Tag { [DebuggerNonUserCode] get { return this._tag; } }

            [SpecialName]
            [DebuggerNonUserCode]
            internal Object __DebugDisplay()
            {
              // %A gives F# structured printing of the case and its fields for the debugger
              // display.
              return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Common.CompileError,String>>(new PrintfFormat<FSharpFunc<Common.CompileError,String>,Unit,String,String,String>("%A")).Invoke(this);
            }

            /// <summary>
            /// Null gives 0; otherwise the hash comes from Common.GetCompileErrorHash with the
            /// supplied comparer.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp) { return !object.ReferenceEquals(this, null) ? Common.GetCompileErrorHash(comp, this, null) : 0; }
            public sealed override int GetHashCode() { return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer); }
            /// <summary>
            /// Cases with different tags are unequal without their payloads being inspected.
            /// Same-tag pairs go to Common.CompileErrorEquals with the comparer, and a null or
            /// non-CompileError argument gives false.
            /// </summary>
            public bool Equals(Object obj, IEqualityComparer comp) { if (!object.ReferenceEquals(this, null)) { Common.CompileError tmp = obj as Common.CompileError; if (!object.ReferenceEquals(tmp, null)) { if (this._tag == tmp._tag) { return Common.CompileErrorEquals(this, tmp, comp, null); } else { return false; } } else { return false; } } else { return object.ReferenceEquals(obj, null); } }

            /// <summary>
            /// Renders any value with F# %A structured formatting, and is used for the bracketed
            /// prefix of each ToString message.
            /// </summary>
            private static string FormatValue(object value)
            {
              return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Object,String>>(new PrintfFormat<FSharpFunc<Object,String>,Unit,String,String,String>("%A")).Invoke(value);
            }

            public override String ToString()
            {
              // Picks the message by Tag. For example, an UnsupportedCall with item2 "sqrt" yields
              // "[", the formatted method, then "] sqrt is not supported on device". Tag 0 has no
              // case here and falls through to the message after the switch.
              switch (this.Tag)
              {
                case 1:
                {
                  var e = (Common.CompileError.UnsupportedCall)this;
                  return "[" + FormatValue(e.item1) + "] " + e.item2 + " is not supported on device";
                }

                case 2:
                {
                  var e = (Common.CompileError.UnsupportedNewObject)this;
                  return "[" + FormatValue(e.item1) + "] " + e.item2 + " calling constructor is not supported on device";
                }

                case 3:
                {
                  var e = (Common.CompileError.UnsupportedPropertyGet)this;
                  // Formats the declaring Type rather than the PropertyInfo, so the bracket names
                  // the owning type and the property name follows it.
                  return "[" + FormatValue(e.item1.DeclaringType) + "] " + e.item1.Name + " property getter is not supported " + e.item2;
                }

                case 4:
                {
                  var e = (Common.CompileError.UnsupportedPropertySet)this;
                  return "[" + FormatValue(e.item1.DeclaringType) + "] " + e.item1.Name + " property setter is not supported " + e.item2;
                }

                case 5:
                {
                  return ((Common.CompileError.InvalidFunctionExpression)this).item;
                }

                case 6:
                {
                  return ((Common.CompileError.Exception)this).item.Message;
                }
              }

              // Reached for tag 0; the cast to UnsupportedExpression would throw for any other
              // unlisted tag.
              return "expression " + FormatValue(((Common.CompileError.UnsupportedExpression)this).item) + " not supported";
            }
        }
    }
}
