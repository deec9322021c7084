/*
 * Models the ways compiling code for the device can fail, as nested case subclasses of
 * CompileError that each pass their own tag number (0 through 6) to the base constructor and hold
 * the offending quotation, reflection member, message string or exception. Detail turns the
 * quotation case and the four member cases into a readable sentence with F# printf formats.
 * Diagnostics exposes the extra string that only those four member cases carry. Equality checks
 * the tag first and only then hands two instances of the same case to CompileErrorEqualsDefault.
 * The view classes wrap a case instance so the debugger can show its fields.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Reflection;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;

namespace Alea.CUDA
{
  public static partial class Common
  {
    public abstract partial class CompileError : IEquatable<CompileError>, IStructuralEquatable
    {
      /// <summary>
      /// Chooses the case by type test and builds a curried printf function whose holes match that
      /// case's data, then applies it. For a member case the arguments are the member and its
      /// ReflectedType, the type it was obtained through. InvalidFunctionExpression and Exception
      /// fall to the last branch and get null, which F# reads as None.
      /// </summary>
      public FSharpOption<string> Detail
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          // The quotation is the only hole, so the formatter is invoked once with it; %+A prints
          // the expression tree structurally rather than through a plain ToString.
          if (this is UnsupportedExpression) { var _unsupportedExpression = (UnsupportedExpression)this; var item = _unsupportedExpression.item; return FSharpOption<string>.Some(PrintfModule.PrintFormatToStringThen<FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, string>>(new PrintfFormat<FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, string>, Unit, string, string, Microsoft.FSharp.Quotations.FSharpExpr>("Expression \"%+A\" is not supported on the device.")).Invoke(item)); }
          else if (this is UnsupportedCall) { var _unsupportedCall = (UnsupportedCall)this; System.Reflection.MethodInfo item1 = _unsupportedCall.item1; FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<System.Type, string>> format = PrintfModule.PrintFormatToStringThen<FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<System.Type, string>>>(new PrintfFormat<FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<System.Type, string>>, Unit, string, string, Tuple<System.Reflection.MethodInfo, System.Type>>("The call to the externaly defined method \"%O\" in type \"%O\" on the device is not supported."));
            // The format string has two %O holes, so InvokeFast passes the method first and its
            // ReflectedType second; swapping the order would print the type where the method name
            // belongs.
            return FSharpOption<string>.Some(FSharpFunc<System.Reflection.MethodInfo, System.Type>.InvokeFast<string>(new MethodInfoToTypeNameMapper(format), item1, item1.ReflectedType)); }
          else if (this is UnsupportedNewObject) { var _unsupportedNewObject = (UnsupportedNewObject)this; System.Reflection.ConstructorInfo item1 = _unsupportedNewObject.item1; FSharpFunc<System.Reflection.ConstructorInfo, FSharpFunc<System.Type, string>> format = PrintfModule.PrintFormatToStringThen<FSharpFunc<System.Reflection.ConstructorInfo, FSharpFunc<System.Type, string>>>(new PrintfFormat<FSharpFunc<System.Reflection.ConstructorInfo, FSharpFunc<System.Type, string>>, Unit, string, string, Tuple<System.Reflection.ConstructorInfo, System.Type>>("Creating instances with constructor \"%O\" of type \"%O\" on the device is not supported."));
            // Same two-argument order as the call case, with one %O for each argument; keep the
            // argument list and format holes in step when editing either.
            return FSharpOption<string>.Some(FSharpFunc<System.Reflection.ConstructorInfo, System.Type>.InvokeFast<string>(new ConstructorInfoToTypeNameMapper(format), item1, item1.ReflectedType)); }
          else if (this is UnsupportedPropertyGet) { var _unsupportedPropertyGet = (UnsupportedPropertyGet)this; System.Reflection.PropertyInfo item1 = _unsupportedPropertyGet.item1; FSharpFunc<System.Reflection.PropertyInfo, FSharpFunc<System.Type, string>> format = PrintfModule.PrintFormatToStringThen<FSharpFunc<System.Reflection.PropertyInfo, FSharpFunc<System.Type, string>>>(new PrintfFormat<FSharpFunc<System.Reflection.PropertyInfo, FSharpFunc<System.Type, string>>, Unit, string, string, Tuple<System.Reflection.PropertyInfo, System.Type>>("Un-supported property get \"%O\" in type \"%O\"."));
            // Property get and property set differ only in their wording, and both print the
            // property first and its ReflectedType second.
            return FSharpOption<string>.Some(FSharpFunc<System.Reflection.PropertyInfo, System.Type>.InvokeFast<string>(new PropertyInfoToTypeNameMapper(format), item1, item1.ReflectedType)); }
          else if (this is UnsupportedPropertySet) { var _unsupportedPropertySet = (UnsupportedPropertySet)this; System.Reflection.PropertyInfo item1 = _unsupportedPropertySet.item1; FSharpFunc<System.Reflection.PropertyInfo, FSharpFunc<System.Type, string>> format = PrintfModule.PrintFormatToStringThen<FSharpFunc<System.Reflection.PropertyInfo, FSharpFunc<System.Type, string>>>(new PrintfFormat<FSharpFunc<System.Reflection.PropertyInfo, FSharpFunc<System.Type, string>>, Unit, string, string, Tuple<System.Reflection.PropertyInfo, System.Type>>("Un-supported property set \"%O\" in type \"%O\"."));
            // This branch uses a differently named wrapper type but passes the same two arguments
            // in the same order as the property-get branch.
            return FSharpOption<string>.Some(FSharpFunc<System.Reflection.PropertyInfo, System.Type>.InvokeFast<string>(new PropertyInfoToTypeNameFactory(format), item1, item1.ReflectedType)); }
          else
            return null;
        }
      }

      /// <summary>
      /// Returns item2 for the four member cases and null (None) for the quotation,
      /// invalid-function and exception cases. A member case whose item2 is null still yields
      /// Some(null), which callers see as present rather than None.
      /// </summary>
      public FSharpOption<string> Diagnostics
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          if (this is UnsupportedCall) { var _unsupportedCall = (UnsupportedCall)this; return FSharpOption<string>.Some(_unsupportedCall.item2); }
          else if (this is UnsupportedNewObject) { var _unsupportedNewObject = (UnsupportedNewObject)this; return FSharpOption<string>.Some(_unsupportedNewObject.item2); }
          else if (this is UnsupportedPropertyGet) { var _unsupportedPropertyGet = (UnsupportedPropertyGet)this; return FSharpOption<string>.Some(_unsupportedPropertyGet.item2); }
          else if (this is UnsupportedPropertySet) { var _unsupportedPropertySet = (UnsupportedPropertySet)this; return FSharpOption<string>.Some(_unsupportedPropertySet.item2); }
          else
            return null;
        }
      }

      /// <summary>
      /// Typed equality used by the object overload; a null argument gives false.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public bool Equals(CompileError obj)
      {
        if (this != null)
        {
          if (obj != null)
          {
            // Comparing tags first means two different cases are unequal without their fields
            // being compared, so a get and a set on the same property are never equal. When the
            // tags match, CompileErrorEqualsDefault receives a null comparer.
            if (_tag == obj._tag) { return CompileErrorEqualsDefault(this, obj, null); }
            else { return false; }
          }
          else
          {
            return false;
          }
        }
        else
        {
          return obj == null;
        }
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override sealed bool Equals(object obj)
      {
        // `as` gives null both for a null argument and for any object that is not a CompileError,
        // so both return false rather than reaching the typed overload.
        var _tmp1 = obj as CompileError; if (_tmp1 != null) { return Equals(_tmp1); }
        else { return false; }
      }

      /// <summary>
      /// Tag 0 case holding the quotation that could not be compiled. Detail renders it with %+A,
      /// and Diagnostics returns None for it.
      /// </summary>
      [DebuggerTypeProxy(typeof(UnsupportedExpressionView)), DebuggerDisplay("{__DebugDisplay(),nq}")]
      [Serializable, SpecialName]
      public class UnsupportedExpression : CompileError
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly Microsoft.FSharp.Quotations.FSharpExpr item;
        /// <summary>
        /// The constructor is internal, so instances of this case are only created inside this
        /// assembly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), DebuggerNonUserCode]
        internal UnsupportedExpression(Microsoft.FSharp.Quotations.FSharpExpr item) : base(0) { this.item = item; }
        /// <summary>
        /// The mapping pairs (case tag, field index) must agree with the tag passed to the base
        /// constructor, here 0 and 0.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 0, 0), DebuggerNonUserCode]
        public Microsoft.FSharp.Quotations.FSharpExpr Item
        {
          [MethodImpl(MethodImplOptions.NoInlining), DebuggerNonUserCode]
          get { return item; }
        }
      }

      /// <summary>
      /// Tag 1 case: item1 is the called method that cannot run on the device, and item2 is the
      /// text returned by Diagnostics.
      /// </summary>
      [DebuggerTypeProxy(typeof(UnsupportedCallView)), DebuggerDisplay("{__DebugDisplay(),nq}")]
      [Serializable, SpecialName]
      public class UnsupportedCall : CompileError
      {
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        internal readonly System.Reflection.MethodInfo item1;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        internal readonly string item2;
        /// <summary>
        /// Stores both values unchecked. A null item1 would make Detail fail when it reads
        /// item1.ReflectedType.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), DebuggerNonUserCode]
        internal UnsupportedCall(System.Reflection.MethodInfo item1, string item2) : base(1) { this.item1 = item1; this.item2 = item2; }
        [CompilationMapping(SourceConstructFlags.Field, 1, 0), DebuggerNonUserCode]
        public System.Reflection.MethodInfo Item1
        {
          [MethodImpl(MethodImplOptions.NoInlining), DebuggerNonUserCode]
          get { return item1; }
        }
        /// <summary>
        /// Field index 1 of case 1; this is the value Diagnostics wraps in Some.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 1, 1), DebuggerNonUserCode]
        public string Item2
        {
          [MethodImpl(MethodImplOptions.NoInlining), DebuggerNonUserCode]
          get { return item2; }
        }
      }

      /// <summary>
      /// Tag 2 case for constructing an object on the device: item1 is the constructor and item2 is
      /// the diagnostics text.
      /// </summary>
      [DebuggerTypeProxy(typeof(UnsupportedNewObjectCase)), DebuggerDisplay("{__DebugDisplay(),nq}")]
      [Serializable, SpecialName]
      public class UnsupportedNewObject : CompileError
      {
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        internal readonly System.Reflection.ConstructorInfo item1;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        internal readonly string item2;
        /// <summary>
        /// As with the call case, Detail dereferences item1 to get its ReflectedType, so item1 has
        /// to be non-null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), DebuggerNonUserCode]
        internal UnsupportedNewObject(System.Reflection.ConstructorInfo item1, string item2) : base(2) { this.item1 = item1; this.item2 = item2; }
        [CompilationMapping(SourceConstructFlags.Field, 2, 0), DebuggerNonUserCode]
        public System.Reflection.ConstructorInfo Item1
        {
          [MethodImpl(MethodImplOptions.NoInlining), DebuggerNonUserCode]
          get { return item1; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 2, 1), DebuggerNonUserCode]
        public string Item2
        {
          [MethodImpl(MethodImplOptions.NoInlining), DebuggerNonUserCode]
          get { return item2; }
        }
      }

      /// <summary>
      /// Tag 3 case for reading a property: item1 is the property and item2 is the diagnostics
      /// text.
      /// </summary>
      [DebuggerTypeProxy(typeof(UnsupportedPropertyGetCase)), DebuggerDisplay("{__DebugDisplay(),nq}")]
      [Serializable, SpecialName]
      public class UnsupportedPropertyGet : CompileError
      {
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        internal readonly System.Reflection.PropertyInfo item1;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        internal readonly string item2;
        [MethodImpl(MethodImplOptions.NoInlining), DebuggerNonUserCode]
        internal UnsupportedPropertyGet(System.Reflection.PropertyInfo item1, string item2) : base(3) { this.item1 = item1; this.item2 = item2; }
        [CompilationMapping(SourceConstructFlags.Field, 3, 0), DebuggerNonUserCode]
        public System.Reflection.PropertyInfo Item1
        {
          [MethodImpl(MethodImplOptions.NoInlining), DebuggerNonUserCode]
          get { return item1; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 3, 1), DebuggerNonUserCode]
        public string Item2
        {
          [MethodImpl(MethodImplOptions.NoInlining), DebuggerNonUserCode]
          get { return item2; }
        }
      }

      /// <summary>
      /// Tag 4 case with the same fields as the property-get case. Only the tag and the Detail
      /// wording tell the two apart.
      /// </summary>
      [DebuggerTypeProxy(typeof(UnsupportedPropertySetCase)), DebuggerDisplay("{__DebugDisplay(),nq}")]
      [Serializable, SpecialName]
      public class UnsupportedPropertySet : CompileError
      {
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        internal readonly System.Reflection.PropertyInfo item1;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        internal readonly string item2;
        [MethodImpl(MethodImplOptions.NoInlining), DebuggerNonUserCode]
        internal UnsupportedPropertySet(System.Reflection.PropertyInfo item1, string item2) : base(4) { this.item1 = item1; this.item2 = item2; }
        [CompilationMapping(SourceConstructFlags.Field, 4, 0), DebuggerNonUserCode]
        public System.Reflection.PropertyInfo Item1
        {
          [MethodImpl(MethodImplOptions.NoInlining), DebuggerNonUserCode]
          get { return item1; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 4, 1), DebuggerNonUserCode]
        public string Item2
        {
          [MethodImpl(MethodImplOptions.NoInlining), DebuggerNonUserCode]
          get { return item2; }
        }
      }

      /// <summary>
      /// Tag 5 case carrying only a message string. Neither Detail nor Diagnostics reads it, so
      /// both return None and the text is reachable only through Item.
      /// </summary>
      [DebuggerTypeProxy(typeof(InvalidFunctionExpressionCase)), DebuggerDisplay("{__DebugDisplay(),nq}")]
      [Serializable, SpecialName]
      public class InvalidFunctionExpression : CompileError
      {
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        internal readonly string item;
        [MethodImpl(MethodImplOptions.NoInlining), DebuggerNonUserCode]
        internal InvalidFunctionExpression(string item) : base(5) { this.item = item; }
        [CompilationMapping(SourceConstructFlags.Field, 5, 0), DebuggerNonUserCode]
        public string Item
        {
          [MethodImpl(MethodImplOptions.NoInlining), DebuggerNonUserCode]
          get { return item; }
        }
      }

      /// <summary>
      /// Tag 6 case wrapping a thrown exception. Like the invalid-function case, it yields None
      /// from both Detail and Diagnostics.
      /// </summary>
      [DebuggerTypeProxy(typeof(ExceptionCase)), DebuggerDisplay("{__DebugDisplay(),nq}")]
      [Serializable, SpecialName]
      public class Exception : CompileError
      {
        /// <summary>
        /// The nested class is itself named Exception, so the field type is written as
        /// System.Exception to reach the framework type instead of this case.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        internal readonly System.Exception item;
        [MethodImpl(MethodImplOptions.NoInlining), DebuggerNonUserCode]
        internal Exception(System.Exception item) : base(6) { this.item = item; }
        [CompilationMapping(SourceConstructFlags.Field, 6, 0), DebuggerNonUserCode]
        public System.Exception Item
        {
          [MethodImpl(MethodImplOptions.NoInlining), DebuggerNonUserCode]
          get { return item; }
        }
      }

      /// <summary>
      /// Debugger proxy named by UnsupportedExpression's DebuggerTypeProxy attribute. It shows the
      /// quotation through Item because the case's own field is hidden from the debugger.
      /// </summary>
      [SpecialName]
      internal class UnsupportedExpressionView
      {
        /// <summary>
        /// Hidden so that the debugger lists only the re-exposed Item and not the wrapped case a
        /// second time.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        internal UnsupportedExpression _obj;
        [MethodImpl(MethodImplOptions.NoInlining), DebuggerNonUserCode]
        public UnsupportedExpressionView(UnsupportedExpression obj) { _obj = obj; }
        [CompilationMapping(SourceConstructFlags.Field, 0, 0), DebuggerNonUserCode]
        public Microsoft.FSharp.Quotations.FSharpExpr Item { [DebuggerNonUserCode, MethodImpl(MethodImplOptions.NoInlining)] get { return _obj.item; } }
      }

      /// <summary>
      /// Debugger proxy for the call case; it shows the method and the diagnostics text as Item1
      /// and Item2.
      /// </summary>
      [SpecialName]
      internal class UnsupportedCallView
      {
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        internal UnsupportedCall _obj;
        [MethodImpl(MethodImplOptions.NoInlining), DebuggerNonUserCode]
        public UnsupportedCallView(UnsupportedCall obj) { _obj = obj; }
        /// <summary>
        /// These mapping indices mirror those on UnsupportedCall and have to change with them if
        /// that case's fields are reordered.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 1, 0), DebuggerNonUserCode]
        public System.Reflection.MethodInfo Item1 { [DebuggerNonUserCode, MethodImpl(MethodImplOptions.NoInlining)] get { return _obj.item1; } }
        [CompilationMapping(SourceConstructFlags.Field, 1, 1), DebuggerNonUserCode]
        public string Item2 { [DebuggerNonUserCode, MethodImpl(MethodImplOptions.NoInlining)] get { return _obj.item2; } }
      }
    }
  }
}
