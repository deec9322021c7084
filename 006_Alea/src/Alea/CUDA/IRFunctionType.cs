/*
 * Defines the IR types that describe function signatures and lambdas. IRFunctionParamSlot is a
 * two-case union: ByVal wraps only an IRType, and ByRef adds a type qualifier and an address
 * space. Its ToString prints the type followed by whichever optional descriptions are present, and
 * its equality checks the case first and then the fields in order. IRFunctionType holds a return
 * slot and a list of parameter slots, counts the parameters lazily, and builds its LLVM handle
 * during construction only when the context offers one. IRLambdaType holds optional input and
 * output types. Every getter on the two type classes checks initState, which each constructor sets
 * to 1 as its last step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;


namespace Alea.CUDA
{
  public static partial class Constructs
  {
    public abstract partial class IRFunctionParamSlot : IEquatable<IRFunctionParamSlot>, IStructuralEquatable
    {
      #region DebugTypeProxy
      /// <summary>
      /// Debugger proxy for ByVal slots: the debugger shows the wrapped IRType as Item instead of
      /// the raw backing field.
      /// </summary>
      [SpecialName]
      internal class ByVal_DebugView
      {
        /// <summary>
        /// Hidden so the debugger lists only the Item property, not the field as well.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        internal Constructs.IRFunctionParamSlot.ByVal @_obj;
        [DebuggerNonUserCode]
        public ByVal_DebugView(Constructs.IRFunctionParamSlot.ByVal obj) { @_obj = obj; }
        [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
        [DebuggerNonUserCode]
        public Constructs.IRType Item
        {
          get
          {
            return this.@_obj.@item;
          }
        }
      }
      #endregion
    
      #region DebugTypeProxy
      /// <summary>
      /// Debugger proxy for ByRef slots: the type, qualifier and address space appear as Item1 to
      /// Item3 instead of the raw fields.
      /// </summary>
      [SpecialName]
      internal class ByRef_DebugView
      {
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        internal Constructs.IRFunctionParamSlot.ByRef @_obj;
        [DebuggerNonUserCode]
        public ByRef_DebugView(Constructs.IRFunctionParamSlot.ByRef obj) { @_obj = obj; }
        [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
        [DebuggerNonUserCode]
        public Constructs.IRType Item1
        {
          get
          {
            return this.@_obj.@item1;
          }
        }
        [CompilationMapping(SourceConstructFlags.Field, 1, 1)]
        [DebuggerNonUserCode]
        public Common.TypeQualifier Item2
        {
          get
          {
            return this.@_obj.@item2;
          }
        }
        [CompilationMapping(SourceConstructFlags.Field, 1, 2)]
        [DebuggerNonUserCode]
        public Common.AddressSpace Item3
        {
          get
          {
            return this.@_obj.@item3;
          }
        }
      }
      #endregion
    
      //
      // ByVal
      [Serializable]
      [SpecialName]
      [DebuggerTypeProxyAttribute(typeof(Constructs.IRFunctionParamSlot.ByVal_DebugView))]
      [DebuggerDisplayAttribute(@"{__DebugDisplay(),nq}")]
      public class ByVal : IRFunctionParamSlot
      {
        /// <summary>
        /// The parameter or return type carried by value; readonly, so the slot cannot change after
        /// construction.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        internal readonly Constructs.IRType @item;

        [DebuggerNonUserCode]
        internal ByVal(Constructs.IRType item)
        {
          this.@item = item;
        }

        [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
        [DebuggerNonUserCode]
        public Constructs.IRType Item
        {
          get
          {
            return this.@item;
          }
        }
      }
    
      //
      // ByRef
      [Serializable]
      [SpecialName]
      [DebuggerDisplayAttribute(@"{__DebugDisplay(),nq}")]
      [DebuggerTypeProxyAttribute(typeof(Constructs.IRFunctionParamSlot.ByRef_DebugView))]
      public class ByRef : IRFunctionParamSlot
      {
        /// <summary>
        /// The referenced IRType; it is compared first in Equals and printed first in ToString.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        internal readonly Constructs.IRType @item1;

        /// <summary>
        /// Qualifier whose optional Description, when present, follows the type in ToString.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        internal readonly Common.TypeQualifier @item2;

        /// <summary>
        /// Address space whose optional Description, when present, comes last in ToString.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        internal readonly Common.AddressSpace @item3;

        /// <summary>
        /// Internal, so slots can only be built inside this assembly; all three fields are fixed
        /// from here on.
        /// </summary>
        [DebuggerNonUserCode]
        internal ByRef(Constructs.IRType item1, Common.TypeQualifier item2, Common.AddressSpace item3)
        {
          this.@item1 = item1;
          this.@item2 = item2;
          this.@item3 = item3;
        }

        [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
        [DebuggerNonUserCode]
        public Constructs.IRType Item1
        {
          get
          {
            return this.@item1;
          }
        }

        [CompilationMapping(SourceConstructFlags.Field, 1, 1)]
        [DebuggerNonUserCode]
        public Common.TypeQualifier Item2
        {
          get
          {
            return this.@item2;
          }
        }

        [CompilationMapping(SourceConstructFlags.Field, 1, 2)]
        [DebuggerNonUserCode]
        public Common.AddressSpace Item3
        {
          get
          {
            return this.@item3;
          }
        }
      }
    
      /// <summary>
      /// Builds the text from the type plus whichever descriptions exist. A ByRef with qualifier
      /// description q and space description s prints "T q s". With only one of them it prints "T
      /// q" or "T s", and with neither it prints just "T". A ByVal always prints only its type.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override string ToString()
      {
        Constructs.IRType _arg1;
        // Any slot that is not ByRef is handled as ByVal in the else branch.
        if (this is Constructs.IRFunctionParamSlot.ByRef)
        {
          Constructs.IRFunctionParamSlot.ByRef _this1 = (Constructs.IRFunctionParamSlot.ByRef) (object) this;
          Common.TypeQualifier qualifiers = _this1.@item2;
          _arg1 = _this1.@item1;
          Common.AddressSpace space = _this1.@item3;
          // Both descriptions are F# options; a null reference here is None, so each null check
          // decides which format is used.
          FSharpOption<string> qualifierDescription = qualifiers.@Description;
          FSharpOption<string> spaceDescription = space.@Description;
          if (qualifierDescription != null)
          {
            string qualifierDescription1 = qualifierDescription.Value;
            if (spaceDescription != null)
            {
              string spaceDescription2 = spaceDescription.Value;
              FSharpFunc<Constructs.IRType, FSharpFunc<string, FSharpFunc<string, string>>> fullFormat = PrintfModule.PrintFormatToStringThen<FSharpFunc<Constructs.IRType, FSharpFunc<string, FSharpFunc<string, string>>>>(new PrintfFormat<FSharpFunc<Constructs.IRType, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<Constructs.IRType, string, string>>(@"%s %s %s"));
              return FSharpFunc<Constructs.IRType, string>.InvokeFast<string, string>(fullFormat, _arg1, qualifierDescription1, spaceDescription2);
            }
            FSharpFunc<Constructs.IRType, FSharpFunc<string, string>> qualifierFormat = PrintfModule.PrintFormatToStringThen<FSharpFunc<Constructs.IRType, FSharpFunc<string, string>>>(new PrintfFormat<FSharpFunc<Constructs.IRType, FSharpFunc<string, string>>, Unit, string, string, Tuple<Constructs.IRType, string>>(@"%s %s"));
            return FSharpFunc<Constructs.IRType, string>.InvokeFast<string>(qualifierFormat, _arg1, qualifierDescription1);
          }
          if (spaceDescription != null)
          {
            string spaceDescription4 = spaceDescription.Value;
            FSharpFunc<Constructs.IRType, FSharpFunc<string, string>> spaceFormat = PrintfModule.PrintFormatToStringThen<FSharpFunc<Constructs.IRType, FSharpFunc<string, string>>>(new PrintfFormat<FSharpFunc<Constructs.IRType, FSharpFunc<string, string>>, Unit, string, string, Tuple<Constructs.IRType, string>>(@"%s %s"));
            return FSharpFunc<Constructs.IRType, string>.InvokeFast<string>(spaceFormat, _arg1, spaceDescription4);
          }
          return PrintfModule.PrintFormatToStringThen<FSharpFunc<Constructs.IRType, string>>(new PrintfFormat<FSharpFunc<Constructs.IRType, string>, Unit, string, string, Constructs.IRType>(@"%s")).Invoke(_arg1);
        }
        else
        {
          Constructs.IRFunctionParamSlot.ByVal _this2 = (Constructs.IRFunctionParamSlot.ByVal) (object) this;
          _arg1 = _this2.@item;
          return PrintfModule.PrintFormatToStringThen<FSharpFunc<Constructs.IRType, string>>(new PrintfFormat<FSharpFunc<Constructs.IRType, string>, Unit, string, string, Constructs.IRType>(@"%s")).Invoke(_arg1);
        }
      }
    
      /// <summary>
      /// Compares the cases first: the tag is 0 for ByVal and 1 for ByRef, and different tags give
      /// false. ByVal then compares its types with F# generic equality. ByRef compares the type,
      /// then the qualifier, then the address space, and stops at the first mismatch.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public bool Equals(Constructs.IRFunctionParamSlot obj)
      {
        bool _arg2;
        if (this == null)
          return obj == null;
        else if (obj == null)
          _arg2 = false;
        else if ((!(this is Constructs.IRFunctionParamSlot.ByRef)
          ? 0
          : 1) != (!(obj is Constructs.IRFunctionParamSlot.ByRef)
          ? 0
          : 1))
        {
          _arg2 = false;
        }
        else if (this is Constructs.IRFunctionParamSlot.ByVal)
        {
          Constructs.IRFunctionParamSlot.ByVal _this2 = (Constructs.IRFunctionParamSlot.ByVal) (object) this;
          Constructs.IRFunctionParamSlot.ByVal uu____1 = (Constructs.IRFunctionParamSlot.ByVal) (object) obj;
          _arg2 = LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Constructs.IRType>(_this2.@item, uu____1.@item);
        }
        else
        {
          Constructs.IRFunctionParamSlot.ByRef _this3 = (Constructs.IRFunctionParamSlot.ByRef) (object) this;
          Constructs.IRFunctionParamSlot.ByRef uu____2 = (Constructs.IRFunctionParamSlot.ByRef) (object) obj;
          // The assignment inside the condition stores each partial result in _arg2, so a mismatch
          // on the type or qualifier returns false without checking later fields.
          if (_arg2 = LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Constructs.IRType>(_this3.@item1, uu____2.@item1))
          {
            if (_arg2 = LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Common.TypeQualifier>(_this3.@item2, uu____2.@item2))
              _arg2 = _this3.@item3.Equals(uu____2.@item3);
          }
        }
        return _arg2;
      }

      /// <summary>
      /// Any object that is not an IRFunctionParamSlot, including null, compares unequal; others go
      /// to the typed Equals. Sealed, so the ByVal and ByRef cases cannot override it.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public sealed override bool Equals(object obj)
      {
        Constructs.IRFunctionParamSlot _arg1 = obj as Constructs.IRFunctionParamSlot;
        if (_arg1 != null)
          return this.Equals(_arg1);
        else
          return false;
      }
    }
    
    /// Represents actual function argument.
    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public partial class IRFunctionType : IRType
    {
      /// <summary>
      /// Slot describing the return type; printed before the parameter list in ToString.
      /// </summary>
      internal Constructs.IRFunctionParamSlot returnSlot;
      /// <summary>
      /// Ordered parameter slots; the order is kept when they are joined in ToString.
      /// </summary>
      internal Microsoft.FSharp.Collections.FSharpList<Constructs.IRFunctionParamSlot> paramSlots;
      /// <summary>
      /// Created lazily through ParamSlotCountGetter, which is handed this instance; it is forced
      /// only by the NumParams getter.
      /// </summary>
      internal Lazy<int> numParams;
      /// <summary>
      /// None whenever the context's TryLLVM is None; otherwise it holds the result of
      /// FunctionLlvmTypeBuilder for this instance.
      /// </summary>
      internal Microsoft.FSharp.Core.FSharpOption<IntPtr> tryLLVM;
      /// <summary>
      /// Always Some(this), so asking this type for TryFunction yields the same object.
      /// </summary>
      internal Microsoft.FSharp.Core.FSharpOption<Constructs.IRFunctionType> tryFunction;
      /// <summary>
      /// 0 while the constructor is still running and 1 afterwards; getters call FailInit, which
      /// throws, if they are reached below 1.
      /// </summary>
      internal int initState;

      /// <summary>
      /// Both slots are assigned before the helpers that capture this are created, and initState is
      /// set last. Option.Map runs the LLVM builder right away when the context has a value, so the
      /// builder already sees filled slot fields.
      /// </summary>
      public IRFunctionType(Constructs.IRContext irContext, Constructs.IRFunctionParamSlot returnSlot, Microsoft.FSharp.Collections.FSharpList<Constructs.IRFunctionParamSlot> paramSlots)
      {
        this.irContext = irContext;
        this.returnSlot = returnSlot;
        this.paramSlots = paramSlots;
        // Nothing is counted here; the count is computed on the first read of NumParams.
        this.numParams = LazyExtensions.Create<int>(new Constructs.ParamSlotCountGetter { @this = this });
        // Eager: with Some context handle the builder runs now, inside the constructor, and its
        // IntPtr result is wrapped in Some.
        this.tryLLVM = OptionModule.Map<IntPtr, IntPtr>(new Constructs.FunctionLlvmTypeBuilder { @this = this }, irContext.TryLLVM);
        this.tryFunction = Microsoft.FSharp.Core.FSharpOption<Constructs.IRFunctionType>.Some(this);
        this.initState = 1;
      }

      /// Gets return type slot.
      public Constructs.IRFunctionParamSlot ReturnSlot
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          // Guards against reading the slot through code that runs before construction has
          // finished.
          if (this.initState < 1)
            LanguagePrimitives.IntrinsicFunctions.FailInit();
          return this.returnSlot;
        }
      }

      /// Gets list of parameter type slots.
      public Microsoft.FSharp.Collections.FSharpList<Constructs.IRFunctionParamSlot> ParamSlots
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          if (this.initState < 1)
            LanguagePrimitives.IntrinsicFunctions.FailInit();
          return this.@paramSlots;
        }
      }

      /// Gets number of parameters.
      public int NumParams
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          if (this.initState < 1)
            LanguagePrimitives.IntrinsicFunctions.FailInit();
          // The first read forces the lazy computation; later reads reuse the cached count.
          return this.numParams.Value;
        }
      }

      /// <summary>Tries to get this as LLVM type.</summary>
      public override Microsoft.FSharp.Core.FSharpOption<IntPtr> TryLLVM
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          if (this.initState < 1)
            LanguagePrimitives.IntrinsicFunctions.FailInit();
          return this.tryLLVM;
        }
      }

      /// <summary>Tries to get this as function type.</summary>
      public override Microsoft.FSharp.Core.FSharpOption<Constructs.IRFunctionType> TryFunction
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          if (this.initState < 1)
            LanguagePrimitives.IntrinsicFunctions.FailInit();
          return this.tryFunction;
        }
      }

      /// Converts to string.
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override string ToString()
      {
        if (this.initState < 1)
          LanguagePrimitives.IntrinsicFunctions.FailInit();
        // Each parameter slot is printed through its own ToString and joined with ", ". The return
        // slot's text and the joined list are then separated by one space. Example: return "float"
        // with parameters "int" and "float" gives "float int, float". With no parameters the join
        // is empty, so the result is "float " with a trailing space.
        FSharpList<string> str = ListModule.Map<Constructs.IRFunctionParamSlot, string>(FSharpFunc<Constructs.IRFunctionParamSlot, string>.FromConverter((Constructs.IRFunctionParamSlot slot) => slot.ToString()), this.paramSlots);
        IEnumerable<string> str0 = str;
        string @join = string.Join(@", ", SeqModule.ToArray<string>(str0));
        string typeStr = PrintfModule.PrintFormatToStringThen<FSharpFunc<Constructs.IRFunctionParamSlot, string>>(new PrintfFormat<FSharpFunc<Constructs.IRFunctionParamSlot, string>, Unit, string, string, Constructs.IRFunctionParamSlot>(@"%s")).Invoke(this.returnSlot);
        FSharpFunc<string, FSharpFunc<string, string>> format = PrintfModule.PrintFormatToStringThen<FSharpFunc<string, FSharpFunc<string, string>>>(new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>(@"%s %s"));
        return FSharpFunc<string, string>.InvokeFast<string>(format, typeStr, @join);
      }

      /// Creates new Func type.
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static Constructs.IRType Create(Constructs.IRContext irContext, Constructs.IRFunctionParamSlot returnSlot, Microsoft.FSharp.Collections.FSharpList<Constructs.IRFunctionParamSlot> paramSlots)
      {
        // Returns the new function type typed as the base IRType, so it can be used wherever any
        // IR type is expected.
        return new Constructs.IRFunctionType(irContext, returnSlot, paramSlots);
      }
    }
    
    /// Represents actual lambda argument.
    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public partial class IRLambdaType : IRType
    {
      /// The result functon type after collecting param.
      internal Microsoft.FSharp.Core.FSharpOption<Constructs.IRType> outputType;
      /// IRType param to start with.
      internal Microsoft.FSharp.Core.FSharpOption<Constructs.IRType> inputType;
      /// <summary>
      /// Always Some(this), so TryLambda on this type returns the same object.
      /// </summary>
      internal Microsoft.FSharp.Core.FSharpOption<Constructs.IRLambdaType> tryLambda;
      internal int initState;

      /// <summary>
      /// Either type may be None here, but InputType and OutputType assume Some, while Description
      /// and ToString accept None.
      /// </summary>
      public IRLambdaType(Constructs.IRContext irContext, Microsoft.FSharp.Core.FSharpOption<Constructs.IRType> inputType, Microsoft.FSharp.Core.FSharpOption<Constructs.IRType> outputType)
      {
        this.irContext = irContext;
        this.inputType = inputType;
        this.outputType = outputType;
        this.tryLambda = Microsoft.FSharp.Core.FSharpOption<Constructs.IRLambdaType>.Some(this);
        this.initState = 1;
      }

      /// IRType param to start with.
      public Constructs.IRType InputType
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          if (this.initState < 1)
            LanguagePrimitives.IntrinsicFunctions.FailInit();
          // Requires inputType to be Some: an F# None is a null reference, so Value on it throws.
          return this.inputType.Value;
        }
      }

      /// The result functon type after collecting param.
      public Constructs.IRType OutputType
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          if (this.initState < 1)
            LanguagePrimitives.IntrinsicFunctions.FailInit();
          // Like InputType, this requires outputType to be Some, or the Value access throws.
          return this.outputType.Value;
        }
      }

      /// Gets description of this.
      public Microsoft.FSharp.Core.FSharpOption<string> Description
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          if (this.initState < 1)
            LanguagePrimitives.IntrinsicFunctions.FailInit();
          // Yields Some "lambda A --> B" only when both the input and output types are present. If
          // either is None, it returns None rather than a partial description.
          FSharpOption<Constructs.IRType> inOpt = this.inputType;
          FSharpOption<Constructs.IRType> outOpt = this.outputType;
          if (inOpt != null)
          {
            Constructs.IRType @in = inOpt.Value;
            if (outOpt != null)
            {
              Constructs.IRType @out = outOpt.Value;
              FSharpFunc<Constructs.IRType, FSharpFunc<Constructs.IRType, string>> format = PrintfModule.PrintFormatToStringThen<FSharpFunc<Constructs.IRType, FSharpFunc<Constructs.IRType, string>>>(new PrintfFormat<FSharpFunc<Constructs.IRType, FSharpFunc<Constructs.IRType, string>>, Unit, string, string, Tuple<Constructs.IRType, Constructs.IRType>>(@"lambda %s --> %s"));
              return FSharpOption<string>.Some(FSharpFunc<Constructs.IRType, Constructs.IRType>.InvokeFast<string>(format, @in, @out));
            }
          }
          return FSharpOption<string>.@None;
        }
      }

      public override Microsoft.FSharp.Core.FSharpOption<IRLambdaType> TryLambda
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          if (this.initState < 1)
            LanguagePrimitives.IntrinsicFunctions.FailInit();
          return this.tryLambda;
        }
      }

      /// Converts to string.
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override string ToString()
      {
        if (this.initState < 1)
          LanguagePrimitives.IntrinsicFunctions.FailInit();
        // Falls back to the fixed text "<lambda>" when either type is missing, so ToString never
        // throws on a lambda without both types.
        FSharpOption<string> option = this.@Description;
        if (option == null)
          return @"<lambda>";
        else
          return option.Value;
      }
    }
  }
}
