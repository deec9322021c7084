/*
 * Gives an IR value optional views of a native LLVM handle, an IR type, object, quotation and
 * extra slots held in a properties object, and lambda or reference forms. Each view comes as a
 * TryX option, a HasX or IsX test and an X accessor that unwraps the option. When the option is
 * None, the X accessors and IsConstant pass this value to an F# printf format whose continuation
 * supplies the returned result. Both ToString overloads and the constant checks read these same
 * views, so a change to any TryX getter changes the text and the constant answers too.
 */
namespace Alea
{
    public static partial class Constructs
    {
        public partial class IRValue
        {
            /// <summary>
            /// Looks up a name in the bag dictionary and wraps a hit in Some, even when the stored
            /// object is null; a miss returns null, which is how F# represents None.
            /// </summary>
            public Microsoft.FSharp.Core.FSharpOption<object> TryGetBagItem(string name)
            {
                object res = null;
                // TryGetValue leaves res at its default on a miss, but that value is never
                // returned, because the miss branch returns None.
                bool found = this.bag.TryGetValue(name, out res);
                object value = res;
                if (found)
                {
                    return Microsoft.FSharp.Core.FSharpOption<object>.Some(value);
                }
                else
                {
                    return null;
                }
            }

            /// <summary>
            /// Virtual, so a subclass can supply the handle differently; the base version maps the
            /// stored optional Lazy&lt;IntPtr&gt; through ForceLazyPointer on every read.
            /// </summary>
            public virtual Microsoft.FSharp.Core.FSharpOption<System.IntPtr> TryLLVM
            {
                // Option.Map keeps None as None, so a value with no lazy pointer reports no handle
                // rather than failing.
                get { return Microsoft.FSharp.Core.OptionModule.Map<System.Lazy<System.IntPtr>, System.IntPtr>(new Constructs.ForceLazyPointer(), this.tryLLVM); }
            }

            public bool HasLLVM
            {
                get { return TryLLVM != null; }
            }

            /// <summary>
            /// Unwraps TryLLVM; callers that cannot be sure a handle exists should test HasLLVM
            /// first.
            /// </summary>
            public System.IntPtr LLVM
            {
                get
                {
                    Microsoft.FSharp.Core.FSharpOption<System.IntPtr> _result106373 = this.TryLLVM;
                    // On None the message is built from a pooled format string with this value as
                    // its argument, and the continuation object decides what the getter yields.
                    if (_result106373 == null)
                        return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<System.IntPtr, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, System.IntPtr>>(new Constructs.MissingLLVMError(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, System.IntPtr>, Microsoft.FSharp.Core.Unit, string, System.IntPtr, Constructs.IRValue>(Licensing.StringPool.ReadString(82292))).Invoke(this);
                    else
                        return _result106373.Value;
                }
            }

            /// <summary>
            /// Reference values get a fixed answer read from embedded data before any handle is
            /// looked at, so no LLVM query is made for them.
            /// </summary>
            public bool IsConstantLLVM
            {
                get
                {
                    Constructs.IRValue _this107054 = this;
                    if (_this107054.IsReference)
                        return Licensing.EmbeddedData.ReadInt32(122367) != 0;
                    else
                    {
                        Microsoft.FSharp.Core.FSharpOption<System.IntPtr> _result106376 = this.TryLLVM;
                        // A value without a handle also gets a fixed embedded answer here, unlike
                        // IsConstant, which hands that case to its printf continuation.
                        if (_result106376 == null)
                            return Licensing.EmbeddedData.ReadInt32(122371) != 0;
                        else
                        {
                            Microsoft.FSharp.Core.FSharpOption<System.IntPtr> llvm108160 = _result106376;
                            System.IntPtr _input = llvm108160.Value;
                            // The native IsConstant query returns an integer; the value counts as
                            // constant only when that integer equals the embedded comparison
                            // value.
                            return LLVMInterop.IsConstant.Value.Invoke(_input) == Licensing.EmbeddedData.ReadInt32(122375);
                        }
                    }
                }
            }

            /// <summary>
            /// Virtual getter over the stored optional type; HasType and Type both read it through
            /// this property, so an override affects them as well.
            /// </summary>
            public virtual Microsoft.FSharp.Core.FSharpOption<Constructs.IRType> TryType
            {
                get { return this.tryType; }
            }

            public bool HasType
            {
                get { return TryType != null; }
            }

            public Constructs.IRType Type
            {
                get
                {
                    Microsoft.FSharp.Core.FSharpOption<Constructs.IRType> _result106371 = this.TryType;
                    if (_result106371 == null)
                        return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, Constructs.IRType>>(new Constructs.MissingTypeError(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, Constructs.IRType>, Microsoft.FSharp.Core.Unit, string, Constructs.IRType, Constructs.IRValue>(Licensing.StringPool.ReadString(82335))).Invoke(this);
                    else
                        return _result106371.Value;
                }
            }

            /// <summary>
            /// The properties object is shared by the Object, Expr and Extra accessors below, so
            /// replacing it swaps all three slots at once.
            /// </summary>
            public Constructs.IRValueProperties Properties
            {
                get { return this.Properties3; }
                set { this.Properties3 = value; }
            }

            /// <summary>
            /// Returns the properties' ObjectSlot directly; HasObject tests the same slot against
            /// null (None).
            /// </summary>
            public Microsoft.FSharp.Core.FSharpOption<object> TryObject
            {
                get { return this.Properties3.ObjectSlot; }
            }

            public bool HasObject
            {
                get
                {
                    Constructs.IRValueProperties _this107101 = this.Properties3;
                    return _this107101.ObjectSlot != null;
                }
            }

            /// <summary>
            /// The getter is delegated to the properties object; the setter always stores
            /// Some(value), so after a set HasObject is true even when value is null.
            /// </summary>
            public object Object
            {
                get { return this.Properties3.Object; }
                set { this.Properties3.TryObject = Microsoft.FSharp.Core.FSharpOption<object>.Some(value); }
            }

            public Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr> TryExpr
            {
                get { return this.Properties3.ExprSlot; }
            }

            public bool HasExpr
            {
                get
                {
                    Constructs.IRValueProperties _this107113 = this.Properties3;
                    return _this107113.ExprSlot != null;
                }
            }

            public Microsoft.FSharp.Quotations.FSharpExpr Expr
            {
                get { return this.Properties3.Expr; }
                // Like Object, assigning wraps the quotation in Some through the properties'
                // TryExpr setter.
                set { this.Properties3.TryExpr = Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Quotations.FSharpExpr>.Some(value); }
            }

            public Microsoft.FSharp.Core.FSharpOption<object> TryExtra
            {
                get { return this.Properties3.ExtraSlot; }
            }

            public bool HasExtra
            {
                get
                {
                    Constructs.IRValueProperties _this107134 = this.Properties3;
                    return _this107134.ExtraSlot != null;
                }
            }

            public object Extra
            {
                get { return this.Properties3.Extra; }
                // Same pattern as Object and Expr: the setter writes Some(value) into the
                // properties' extra slot.
                set { this.Properties3.TryExtra = Microsoft.FSharp.Core.FSharpOption<object>.Some(value); }
            }

            /// <summary>
            /// The base class always answers None, so IsLambda is false and Lambda takes its
            /// missing path unless a subclass overrides this.
            /// </summary>
            public virtual Microsoft.FSharp.Core.FSharpOption<Constructs.IRLambdaValue> TryLambda
            {
                get { return null; }
            }

            public bool IsLambda
            {
                get { return TryLambda != null; }
            }

            public Constructs.IRLambdaValue Lambda
            {
                get
                {
                    Microsoft.FSharp.Core.FSharpOption<Constructs.IRLambdaValue> _result106367 = this.TryLambda;
                    // The missing-lambda path uses its own pooled format and continuation, and its
                    // result is returned in place of a lambda.
                    if (_result106367 == null)
                        return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Constructs.IRLambdaValue, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, Constructs.IRLambdaValue>>(new Constructs.MissingLambdaError(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, Constructs.IRLambdaValue>, Microsoft.FSharp.Core.Unit, string, Constructs.IRLambdaValue, Constructs.IRValue>(Licensing.StringPool.ReadString(82378))).Invoke(this);
                    else
                        return _result106367.Value;
                }
            }

            /// <summary>
            /// Base answer is None, so IsReference is false, and IsConstantLLVM skips its reference
            /// branch unless a subclass overrides this.
            /// </summary>
            public virtual Microsoft.FSharp.Core.FSharpOption<Constructs.IRReferenceValue> TryReference
            {
                get { return null; }
            }

            public bool IsReference
            {
                get { return TryReference != null; }
            }

            public Constructs.IRReferenceValue Reference
            {
                get
                {
                    Microsoft.FSharp.Core.FSharpOption<Constructs.IRReferenceValue> _result106361 = this.TryReference;
                    if (_result106361 == null)
                        return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Constructs.IRReferenceValue, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, Constructs.IRReferenceValue>>(new Constructs.MissingReferenceError(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, Constructs.IRReferenceValue>, Microsoft.FSharp.Core.Unit, string, Constructs.IRReferenceValue, Constructs.IRValue>(Licensing.StringPool.ReadString(82429))).Invoke(this);
                    else
                        return _result106361.Value;
                }
            }

            /// <summary>
            /// Non-references get a fixed answer from embedded data; references delegate to the
            /// reference's own IsConst flag.
            /// </summary>
            public bool IsConstReference
            {
                get
                {
                    Constructs.IRValue _this106883 = this;
                    if (_this106883.TryReference != null)
                        return _this106883.Reference.IsConst;
                    else
                        return Licensing.EmbeddedData.ReadInt32(122379) != 0;
                }
            }

            /// <summary>
            /// Same shape as IsConstReference, but it reads IsMutable and falls back to a different
            /// embedded entry.
            /// </summary>
            public bool IsMutableReference
            {
                get
                {
                    Constructs.IRValue _this106891 = this;
                    if (_this106891.TryReference != null)
                        return _this106891.Reference.IsMutable;
                    else
                        return Licensing.EmbeddedData.ReadInt32(122383) != 0;
                }
            }

            /// <summary>
            /// Same shape again, reading IsVolatile with its own embedded fallback.
            /// </summary>
            public bool IsVolatileReference
            {
                get
                {
                    Constructs.IRValue _this106899 = this;
                    if (_this106899.TryReference != null)
                        return _this106899.Reference.IsVolatile;
                    else
                        return Licensing.EmbeddedData.ReadInt32(122387) != 0;
                }
            }

            /// <summary>
            /// A type is required first; without one the missing-type format, the same pooled
            /// string the Type getter uses, goes to its continuation.
            /// </summary>
            public bool IsConstant
            {
                get
                {
                    Microsoft.FSharp.Core.FSharpOption<Constructs.IRType> _result106352 = this.TryType;
                    if (_result106352 == null)
                        return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<bool, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, bool>>(new Constructs.MissingConstantError(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, bool>, Microsoft.FSharp.Core.Unit, string, bool, Constructs.IRValue>(Licensing.StringPool.ReadString(82335))).Invoke(this);
                    else
                    {
                        Microsoft.FSharp.Core.FSharpOption<Constructs.IRType> type;
                        type = _result106352;
                        Constructs.IRType _input1 = type.Value;
                        // Lambda-typed values return a fixed embedded answer without touching any
                        // LLVM handle.
                        if (_input1.TryLambda != null)
                            return Licensing.EmbeddedData.ReadInt32(122391) != 0;
                        else
                        {
                            // CLR-object types are also decided by an embedded answer, before the
                            // handle check, so such values need no handle.
                            if (_input1.TryCLRObject != null)
                                return Licensing.EmbeddedData.ReadInt32(122395) != 0;
                            else
                            {
                                Microsoft.FSharp.Core.FSharpOption<System.IntPtr> llvm91;
                                llvm91 = TryLLVM;
                                // Only a type that is neither lambda nor CLR object reaches this
                                // point, and there a handle is needed; the missing-handle format
                                // is the same one LLVM uses.
                                if (llvm91 == null)
                                    return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<bool, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, bool>>(new Constructs.FailWithBoolFunc(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, bool>, Microsoft.FSharp.Core.Unit, string, bool, Constructs.IRValue>(Licensing.StringPool.ReadString(82292))).Invoke(this);
                                else
                                {
                                    System.IntPtr _input1185966 = llvm91.Value;
                                    return LLVMInterop.IsConstant.Value.Invoke(_input1185966) == Licensing.EmbeddedData.ReadInt32(122399);
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Formats the given description together with the current properties object through a
            /// two-argument printf format, applied with InvokeFast.
            /// </summary>
            public string ToString(string desc)
            {
                Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValueProperties, string>> format = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValueProperties, string>>>(new Constructs.DescribeWithProperties(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValueProperties, string>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<string, Constructs.IRValueProperties>>(Licensing.StringPool.ReadString(82486)));
                // PartialDescribe wraps the curried format so that desc and the properties are
                // supplied in a single call.
                return Microsoft.FSharp.Core.FSharpFunc<string, Constructs.IRValueProperties>.InvokeFast<string>(new Constructs.PartialDescribe(format), desc, this.Properties3);
            }

            /// <summary>
            /// Builds a type-dependent clause, runs it through ToString(desc), then formats that
            /// result with the bag's entry count.
            /// </summary>
            public override string ToString()
            {
                Constructs.IRValue this107941 = this;
                string clauseVal110611;
                Microsoft.FSharp.Core.FSharpOption<Constructs.IRType> _result106352 = this.TryType;
                Microsoft.FSharp.Core.FSharpOption<Constructs.IRType> type;
                Constructs.IRType _input1;
                Microsoft.FSharp.Core.FSharpOption<System.IntPtr> llvm108159;
                Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, string>> format112187;
                // With no type a fixed pooled string is used, so a value with neither type nor
                // handle still prints.
                if (_result106352 == null)
                    clauseVal110611 = Licensing.StringPool.ReadString(82497);
                else
                {
                    type = _result106352;
                    _input1 = type.Value;
                    // Lambda types are described from the type alone, and the handle is never read
                    // for them.
                    if (_input1.TryLambda != null)
                        clauseVal110611 = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, string>>(new Constructs.DescribeLambdaType(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, string>, Microsoft.FSharp.Core.Unit, string, string, Constructs.IRType>(Licensing.StringPool.ReadString(82504))).Invoke(_input1);
                    else
                    {
                        llvm108159 = TryLLVM;
                        // A typed value without a handle is described from its type alone, using
                        // the same pooled format as the non-constant case further down.
                        if (llvm108159 == null)
                            clauseVal110611 = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, string>>(new Constructs.DescribeUntypedType(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, string>, Microsoft.FSharp.Core.Unit, string, string, Constructs.IRType>(Licensing.StringPool.ReadString(82525))).Invoke(_input1);
                        else
                        {
                            System.IntPtr _input1108177 = llvm108159.Value;
                            // Only handles that the native query reports as constant get the
                            // richer named description; every other handle falls to the plain type
                            // format.
                            if (LLVMInterop.IsConstant.Value.Invoke(_input1108177) == Licensing.EmbeddedData.ReadInt32(122403))
                            {
                                format112187 = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, string>>>(new Constructs.DescribeNamedType(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, string>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<string, Constructs.IRType>>(Licensing.StringPool.ReadString(82540)));
                                // DescribeValue gets the handle, Some of the properties and the
                                // type; its text fills the first argument of the named format and
                                // the type fills the second.
                                clauseVal110611 = Microsoft.FSharp.Core.FSharpFunc<string, Constructs.IRType>.InvokeFast<string>(new Constructs.ApplyNamedDescription(format112187), this107941.DescribeValue(_input1108177, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValueProperties>.Some(this.Properties3), _input1), _input1);
                            }
                            else
                                clauseVal110611 = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, string>>(new Constructs.DescribeUnknownType(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, string>, Microsoft.FSharp.Core.Unit, string, string, Constructs.IRType>(Licensing.StringPool.ReadString(82525))).Invoke(_input1);
                        }
                    }
                }

                string arg107861 = clauseVal110611;
                // A two-argument format of a string and an int; here the int is the number of
                // entries in the bag.
                Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, string>> format105664 = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, string>>>(new Constructs.DescribeWithCount(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, string>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<string, int>>(Licensing.StringPool.ReadString(82563)));
                // The clause goes through ToString(desc) first, so the properties text sits inside
                // the final string, next to the bag count.
                return Microsoft.FSharp.Core.FSharpFunc<string, int>.InvokeFast<string>(new Constructs.DescribeCounted(format105664), this107941.ToString(arg107861), this.bag.Count);
            }
        }
    }
}
