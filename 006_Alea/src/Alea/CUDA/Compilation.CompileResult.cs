/*
 * Defines the F# function objects that register custom code-generation builders and marshalers
 * into builder registries, and the two-case compile result type. Each registrar holds one registry
 * instance and, when invoked with a (key, builder) pair, forwards it to that registry's Register
 * method. CustomBuilderApplier instead dispatches a tagged CustomBuilder value to the matching
 * global Instance registry. CompileResult<T> is either a Success carrying an IR module and its
 * warnings, or a Failure carrying a location, an error and a cause. Its accessors, structural
 * hashing, equality and text rendering all branch on which of the two cases the value is.
 */
using System;
using System.Text;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.FSharp.Core;


using Alea.CUDA;

namespace Alea.CUDA
{
    public static partial class Compilation
    {
        /// <summary>
        /// F# function from a (Type, custom constant builder) pair to unit; one instance can be
        /// applied to every pair in a sequence, and all of them land in the same registry.
        /// </summary>
        [Serializable]
        internal class ConstantBuilderRegistrar : FSharpFunc<Tuple<Type, Builders.ICustomConstantBuilder>, Unit>
        {
            /// <summary>
            /// Target registry for every pair this function receives; it is set once by the
            /// constructor and never replaced here.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Builders.IRConstantBuilder ConstantBuilder;

            internal ConstantBuilderRegistrar(Builders.IRConstantBuilder constantBuilder)
            {
                ConstantBuilder = constantBuilder;
            }

            /// <summary>
            /// Unpacks the tuple and registers the builder under its type in the stored registry,
            /// not in a global one.
            /// </summary>
            public override Unit Invoke(Tuple<Type, Builders.ICustomConstantBuilder> tupledArg)
            {
                Type type = tupledArg.Item1;
                Builders.ICustomConstantBuilder builder = tupledArg.Item2;
                ConstantBuilder.Register(type, builder);
                // F# represents the unit value as null, so returning null is the normal unit
                // result.
                return null;
            }
        }

        /// <summary>
        /// Same pattern as the constant registrar, but keyed by MethodInfo, so custom builders are
        /// attached to specific methods in the stored call registry.
        /// </summary>
        [Serializable]
        internal class CallBuilderRegistrar : FSharpFunc<Tuple<MethodInfo, Builders.ICustomCallBuilder>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Builders.IRCallBuilder CallBuilder;

            internal CallBuilderRegistrar(Builders.IRCallBuilder callBuilder)
            {
                CallBuilder = callBuilder;
            }

            /// <summary>
            /// Registers the builder for the given method; what happens on a duplicate key is
            /// decided by the registry's Register method.
            /// </summary>
            public override Unit Invoke(Tuple<MethodInfo, Builders.ICustomCallBuilder> tupledArg)
            {
                MethodInfo method = tupledArg.Item1;
                Builders.ICustomCallBuilder builder = tupledArg.Item2;
                CallBuilder.Register(method, builder);
                return null;
            }
        }

        /// <summary>
        /// Registers custom property-get builders keyed by PropertyInfo into the registry passed to
        /// the constructor.
        /// </summary>
        [Serializable]
        internal class PropertyGetBuilderRegistrar : FSharpFunc<Tuple<PropertyInfo, Builders.ICustomPropertyGetBuilder>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Builders.IRPropertyGetBuilder PropertyGetBuilder;

            internal PropertyGetBuilderRegistrar(Builders.IRPropertyGetBuilder propertyGetBuilder)
            {
                PropertyGetBuilder = propertyGetBuilder;
            }

            public override Unit Invoke(Tuple<PropertyInfo, Builders.ICustomPropertyGetBuilder> tupledArg)
            {
                PropertyInfo property = tupledArg.Item1;
                Builders.ICustomPropertyGetBuilder builder = tupledArg.Item2;
                PropertyGetBuilder.Register(property, builder);
                return null;
            }
        }

        /// <summary>
        /// Registers custom to-unmanaged marshalers keyed by Type into the marshaler instance
        /// passed to the constructor.
        /// </summary>
        [Serializable]
        internal class ToUnmanagedMarshalerRegistrar : FSharpFunc<Tuple<Type, Builders.ICustomToUnmanagedMarshaler>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Builders.ToUnmanagedMarshaler ToUnmanagedBuilder;

            internal ToUnmanagedMarshalerRegistrar(Builders.ToUnmanagedMarshaler toUnmanagedBuilder)
            {
                ToUnmanagedBuilder = toUnmanagedBuilder;
            }

            public override Unit Invoke(Tuple<Type, Builders.ICustomToUnmanagedMarshaler> tupledArg)
            {
                Type type = tupledArg.Item1;
                Builders.ICustomToUnmanagedMarshaler marshaler = tupledArg.Item2;
                ToUnmanagedBuilder.Register(type, marshaler);
                return null;
            }
        }

        /// <summary>
        /// Counterpart of the to-unmanaged registrar, storing from-unmanaged marshalers keyed by
        /// Type in the instance given at construction.
        /// </summary>
        [Serializable]
        internal class FromUnmanagedMarshalerRegistrar : FSharpFunc<Tuple<Type, Builders.ICustomFromUnmanagedMarshaler>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Builders.FromUnmanagedMarshaler FromUnmanagedBuilder;

            internal FromUnmanagedMarshalerRegistrar(Builders.FromUnmanagedMarshaler fromUnmanagedBuilder)
            {
                FromUnmanagedBuilder = fromUnmanagedBuilder;
            }

            public override Unit Invoke(Tuple<Type, Builders.ICustomFromUnmanagedMarshaler> tupledArg)
            {
                Type type = tupledArg.Item1;
                Builders.ICustomFromUnmanagedMarshaler marshaler = tupledArg.Item2;
                FromUnmanagedBuilder.Register(type, marshaler);
                return null;
            }
        }

        /// <summary>
        /// Applies one CustomBuilder value by registering its payload in the global Instance
        /// registry that matches its case; it holds no state, unlike the registrars above.
        /// </summary>
        [Serializable]
        internal class CustomBuilderApplier : FSharpFunc<Alea.CUDA.Compilation.CustomBuilder, Unit>
        {
            internal CustomBuilderApplier()
            {
            }

            public override Unit Invoke(Alea.CUDA.Compilation.CustomBuilder customBuilder)
            {
                // The integer Tag selects the union case; each branch casts to that case's class
                // and reads its fields, so the tag numbers must agree with the CustomBuilder case
                // order.
                switch (customBuilder.Tag)
                {
                    case 1:
                        {
                            var constant = (Alea.CUDA.Compilation.CustomBuilder.CustomConstantBuilder)customBuilder;
                            Builders.IRConstantBuilder.Instance.Register(constant.constantType, constant.constantBuilder);
                            break;
                        }
                    case 2:
                        {
                            var call = (Alea.CUDA.Compilation.CustomBuilder.CustomCallBuilder)customBuilder;
                            Builders.IRCallBuilder.Instance.Register(call.callMethod, call.callBuilder);
                            break;
                        }
                    case 3:
                        {
                            var fieldGet = (Alea.CUDA.Compilation.CustomBuilder.CustomFieldGetBuilder)customBuilder;
                            // Field getters and setters go to two separate registries, both keyed
                            // by the field from the case.
                            Builders.IRFieldGetBuilder.Instance.Register(fieldGet.field, fieldGet.getBuilder);
                            break;
                        }
                    case 4:
                        {
                            var fieldSet = (Alea.CUDA.Compilation.CustomBuilder.CustomFieldSetBuilder)customBuilder;
                            Builders.IRFieldSetBuilder.Instance.Register(fieldSet.field, fieldSet.setBuilder);
                            break;
                        }
                    case 5:
                        {
                            var propertyGet = (Alea.CUDA.Compilation.CustomBuilder.CustomPropertyGetBuilder)customBuilder;
                            Builders.IRPropertyGetBuilder.Instance.Register(propertyGet.property, propertyGet.getBuilder);
                            break;
                        }
                    case 6:
                        {
                            var propertySet = (Alea.CUDA.Compilation.CustomBuilder.CustomPropertySetBuilder)customBuilder;
                            Builders.IRPropertySetBuilder.Instance.Register(propertySet.property, propertySet.setBuilder);
                            break;
                        }
                    case 7:
                        {
                            var newObject = (Alea.CUDA.Compilation.CustomBuilder.CustomNewObjectBuilder)customBuilder;
                            // Constructor-based builders are keyed by the constructor stored in
                            // the case.
                            Builders.IRNewObjectBuilder.Instance.Register(newObject.constructor, newObject.builder);
                            break;
                        }
                    case 8:
                        {
                            var toUnmanaged = (Alea.CUDA.Compilation.CustomBuilder.CustomToUnmanagedMarshaler)customBuilder;
                            Builders.ToUnmanagedMarshaler.Instance.Register(toUnmanaged.type, toUnmanaged.marshalerBuilder);
                            break;
                        }
                    case 9:
                        {
                            var fromUnmanaged = (Alea.CUDA.Compilation.CustomBuilder.CustomFromUnmanagedMarshaler)customBuilder;
                            Builders.FromUnmanagedMarshaler.Instance.Register(fromUnmanaged.type, fromUnmanaged.marshalerBuilder);
                            break;
                        }
                    // Any tag outside 1 to 9 is treated as the type-builder case; a value of any
                    // other class would fail the cast with InvalidCastException.
                    default:
                        {
                            var typeBuilder = (Alea.CUDA.Compilation.CustomBuilder.CustomTypeBuilder)customBuilder;
                            Builders.IRTypeBuilder.Instance.Register(typeBuilder.targetType, typeBuilder.builderImpl);
                            break;
                        }
                }

                // Unit result, as in the registrars.
                return null;
            }
        }

        [Serializable]
        public abstract partial class CompileResult<T> : IEquatable<Alea.CUDA.Compilation.CompileResult<T>>, IStructuralEquatable
        {
            /// <summary>
            /// Internal constructor keeps outside code from adding cases; values come from
            /// NewSuccess and NewFailure.
            /// </summary>
            internal CompileResult()
            {
            }

            /// <summary>
            /// Builds the Success case; the warnings array is stored as given and ToString later
            /// rejects it if null.
            /// </summary>
            public static Alea.CUDA.Compilation.CompileResult<T> NewSuccess(Alea.CUDA.Compilation.IRModule<T> item1, Tuple<Common.SourceLocation, Common.CompileWarning>[] item2)
            {
                return new Alea.CUDA.Compilation.CompileResult<T>.Success(item1, item2);
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsSuccess
            {
                get
                {
                    return this is Alea.CUDA.Compilation.CompileResult<T>.Success;
                }
            }

            /// <summary>
            /// Builds the Failure case from the error location, the error value and the underlying
            /// exception.
            /// </summary>
            public static Alea.CUDA.Compilation.CompileResult<T> NewFailure(Common.SourceLocation item1, Common.CompileError item2, Exception item3)
            {
                return new Alea.CUDA.Compilation.CompileResult<T>.Failure(item1, item2, item3);
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsFailure
            {
                get
                {
                    return this is Alea.CUDA.Compilation.CompileResult<T>.Failure;
                }
            }

            /// <summary>
            /// Failure maps to 1 and Success to 0; Equals compares this same number first so values
            /// of different cases are never equal.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public int Tag
            {
                get
                {
                    return (this is Alea.CUDA.Compilation.CompileResult<T>.Failure) ? 1 : 0;
                }
            }

            /// <summary>
            /// Mixes each case's fields into an int with the given comparer, so two values that
            /// Equals with that comparer accepts get the same hash.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                if (null == this)
                    return 0;

                int hashResult = 0;

                if (this is Alea.CUDA.Compilation.CompileResult<T>.Success)
                {
                    Alea.CUDA.Compilation.CompileResult<T>.Success _unionCase = (Alea.CUDA.Compilation.CompileResult<T>.Success)(this);

                    // Each step adds a fixed constant, the field's hash and a shifted copy of the
                    // running value. With the starting value 0, (0<<6)+(0>>2) adds nothing, so the
                    // first result is the constant plus the warnings hash.
                    hashResult = -1640531527 + LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Tuple<Common.SourceLocation, Common.CompileWarning>[]>(comp, _unionCase.Warnings2) + ((hashResult << 6) + (hashResult >> 2));
                    hashResult = -1640531527 + LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Alea.CUDA.Compilation.IRModule<T>>(comp, _unionCase.IrModule) + ((hashResult << 6) + (hashResult >> 2));

                    return hashResult;
                }
                else
                {
                    Alea.CUDA.Compilation.CompileResult<T>.Failure _unionCase = (Alea.CUDA.Compilation.CompileResult<T>.Failure)(this);

                    // Failure starts from 1 instead of 0, so its first step adds (1<<6)+(1>>2) =
                    // 64, which separates it from Success even when field hashes coincide.
                    hashResult = 1;
                    hashResult = -1640531527 + LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<System.Exception>(comp, _unionCase.Cause) + ((hashResult << 6) + (hashResult >> 2));
                    // Error2 and Location hash through their own comparer-aware GetHashCode rather
                    // than the generic helper used for the cause.
                    hashResult = -1640531527 + _unionCase.Error2.GetHashCode(comp) + ((hashResult << 6) + (hashResult >> 2));
                    hashResult = -1640531527 + _unionCase.Location.GetHashCode(comp) + ((hashResult << 6) + (hashResult >> 2));

                    return hashResult;
                }
            }

            /// <summary>
            /// Uses F#'s generic equality comparer, which keeps this consistent with the
            /// comparer-free Equals below.
            /// </summary>
            public sealed override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Comparer-aware structural equality is delegated to a shared helper in Compilation.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp)
            {
                if (this != null)
                    return Alea.CUDA.Compilation.EqualCompileResults<T>(this, obj, comp, null);
                else
                    return obj == null;
            }

            /// <summary>
            /// Same test as IsSuccess, offered under a second name alongside Failed.
            /// </summary>
            public bool Succeeded
            {
                get
                {
                    return this is Alea.CUDA.Compilation.CompileResult<T>.Success;
                }
            }


            public bool Failed
            {
                get
                {
                    return this is Alea.CUDA.Compilation.CompileResult<T>.Failure;
                }
            }


            /// <summary>
            /// Only a Success holds a module; reading this on a Failure throws, so check Succeeded
            /// first.
            /// </summary>
            public Alea.CUDA.Compilation.IRModule<T> IRModule
            {
                get
                {
                    if (this is Alea.CUDA.Compilation.CompileResult<T>.Success)
                    {
                        Alea.CUDA.Compilation.CompileResult<T>.Success successValue = (Alea.CUDA.Compilation.CompileResult<T>.Success)(this);
                        return successValue.IrModule;
                    }

                    throw new Exception("Called IRModule on a failed compile result");
                }
            }

            /// <summary>
            /// Never throws: a Failure yields a new empty array, so HasWarning is false for
            /// failures.
            /// </summary>
            public Tuple<Common.SourceLocation, Common.CompileWarning>[] Warnings
            {
                get
                {
                    if (this is Alea.CUDA.Compilation.CompileResult<T>.Failure)
                        return new Tuple<Common.SourceLocation, Common.CompileWarning>[0];
                    else
                    {
                        Alea.CUDA.Compilation.CompileResult<T>.Success successValue = (Alea.CUDA.Compilation.CompileResult<T>.Success)this;

                        // On Success the stored array itself is returned, so changes made by a
                        // caller are visible through this result.
                        Tuple<Common.SourceLocation, Common.CompileWarning>[] verb = successValue.Warnings2;
                        return verb;
                    }

                }
            }


            /// <summary>
            /// An F# option: None for Success, Some (location, error) for Failure.
            /// </summary>
            public Microsoft.FSharp.Core.FSharpOption<Tuple<Common.SourceLocation, Common.CompileError>> Error
            {
                get
                {
                    // A null FSharpOption is how F# represents None.
                    if (this is Alea.CUDA.Compilation.CompileResult<T>.Success)
                        return null;

                    else
                    {
                        Alea.CUDA.Compilation.CompileResult<T>.Failure v = (Alea.CUDA.Compilation.CompileResult<T>.Failure)this;

                        var tmpLocation = v.Location;
                        var tmpError = v.Error2;

                        var res = new Tuple<Common.SourceLocation, Common.CompileError>(tmpLocation, tmpError);

                        return FSharpOption<Tuple<Common.SourceLocation, Common.CompileError>>.Some(res);
                    }
                }
            }


            /// <summary>
            /// Mirror of IRModule: only a Failure holds a cause, and a Success throws here.
            /// </summary>
            public Exception Exception
            {
                get
                {
                    if (this is Alea.CUDA.Compilation.CompileResult<T>.Failure)
                    {
                        Alea.CUDA.Compilation.CompileResult<T>.Failure failureValue = (Alea.CUDA.Compilation.CompileResult<T>.Failure)(this);
                        return failureValue.Cause;
                    }

                    throw new Exception("Called Exception on a succeeded compile result");
                }
            }


            /// <summary>
            /// Relies on Warnings, which is empty for a Failure, so this is true only for a Success
            /// with at least one warning.
            /// </summary>
            public bool HasWarning
            {
                get
                {
                    Alea.CUDA.Compilation.CompileResult<T> _unionValue = (this);

                    return _unionValue.Warnings.Length > 0;
                }
            }


            /// <summary>
            /// Error is None exactly for Success, so this is the same as Failed.
            /// </summary>
            public bool HasError
            {
                get
                {
                    Alea.CUDA.Compilation.CompileResult<T> _unionValue = (this);

                    return !(_unionValue.Error == null);
                }
            }

            /// <summary>
            /// Renders a multi-line report ending in a banner line that has no trailing newline.
            /// </summary>
            public override System.String ToString()
            {
                var txt = new System.Text.StringBuilder();

                if (this is Alea.CUDA.Compilation.CompileResult<T>.Failure)
                {
                    Alea.CUDA.Compilation.CompileResult<T>.Failure _unionCase = (Alea.CUDA.Compilation.CompileResult<T>.Failure)(this);
                    var loc = _unionCase.Location;
                    var err = _unionCase.Error2;

                    var format = PrintfModule.PrintFormatToStringThen((new PrintfFormat<FSharpFunc<Common.SourceLocation, FSharpFunc<Common.CompileError, System.String>>, Unit, System.String, System.String, Tuple<Common.SourceLocation, Common.CompileError>>("%s %O")));
                    // Formats location and error with the pattern "%s %O" through ErrorFormatter
                    // and writes them as the first line.
                    txt.AppendLine(FSharpFunc<Common.SourceLocation, Common.CompileError>.InvokeFast<System.String>(new Alea.CUDA.Compilation.ErrorFormatter(format), loc, err));
                    {
                        // Detail and Diagnostics are F# options; null means None, so absent parts
                        // are skipped instead of printing an empty line.
                        var data = err.Detail;
                        if (data != null)
                            txt.AppendLine(data.Value);
                    }
                    {
                        var data = err.Diagnostics;
                        if (data != null)
                            txt.AppendLine("Excerpt from compiler diagnostics: ").AppendLine(data.Value);
                    }

                    // Failure always ends with this fixed banner.
                    txt.Append(PrintfModule.PrintFormatToStringThen((new PrintfFormat<System.String, Unit, System.String, System.String, Unit>("---> COMPILING FAILED <---"))));
                }
                else
                {
                    Alea.CUDA.Compilation.CompileResult<T>.Success _unionCase = (Alea.CUDA.Compilation.CompileResult<T>.Success)(this);
                    // A Success built with a null warnings array throws here instead of printing a
                    // report.
                    var warnings = _unionCase.Warnings2 ?? throw new ArgumentNullException("Warnings was null");

                    for (int i = 0; i < warnings.Length; ++i)
                    {
                        var tpl = warnings[i];
                        // Each (location, warning) pair is written through the shared warning
                        // formatter, in array order.
                        Alea.CUDA.Compilation.AppendWarning(txt, tpl.Item1, tpl.Item2);
                    }

                    // The count is the array length; for example two warnings give "---> COMPILING
                    // SUCCEEDED, #warnings 2 <---".
                    txt.Append(PrintfModule.PrintFormatToStringThen((new PrintfFormat<FSharpFunc<int, System.String>, Unit, System.String, System.String, int>("---> COMPILING SUCCEEDED, #warnings %d <---"))).Invoke(warnings.Length));
                }

                return txt.ToString();
            }

            /// <summary>
            /// Typed equality: null never equals a value, cases must match, then fields are
            /// compared in a fixed order and the first mismatch returns false.
            /// </summary>
            public bool Equals(Alea.CUDA.Compilation.CompileResult<T> obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        // Both sides are reduced to the same 0/1 tag as Tag, so a Success and a
                        // Failure fail the check before any cast.
                        var tmp1 = (this is Alea.CUDA.Compilation.CompileResult<T>.Failure) ? 1 : 0;
                        var tmp10 = (obj is Alea.CUDA.Compilation.CompileResult<T>.Failure) ? 1 : 0;

                        if (tmp1 == tmp10)
                        {
                            if (this is Alea.CUDA.Compilation.CompileResult<T>.Success)
                            {
                                Alea.CUDA.Compilation.CompileResult<T>.Success tmp3 = (Alea.CUDA.Compilation.CompileResult<T>.Success)(this);
                                Alea.CUDA.Compilation.CompileResult<T>.Success tmp4 = (Alea.CUDA.Compilation.CompileResult<T>.Success)(obj);

                                // The module is compared first; the warnings arrays are compared
                                // element by element only when the modules match.
                                if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Alea.CUDA.Compilation.IRModule<T>>(tmp3.IrModule, tmp4.IrModule))
                                    return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Tuple<Common.SourceLocation, Common.CompileWarning>[]>(tmp3.Warnings2, tmp4.Warnings2);
                                else
                                    return false;
                            }
                            else
                            {
                                Alea.CUDA.Compilation.CompileResult<T>.Failure tmp5 = (Alea.CUDA.Compilation.CompileResult<T>.Failure)(this);
                                Alea.CUDA.Compilation.CompileResult<T>.Failure tmp6 = (Alea.CUDA.Compilation.CompileResult<T>.Failure)(obj);

                                // Location and Error2 use their own Equals; the cause uses F#
                                // generic equality and is checked last.
                                if (tmp5.Location.Equals(tmp6.Location))
                                {
                                    if (tmp5.Error2.Equals(tmp6.Error2))
                                        return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<System.Exception>(tmp5.Cause, tmp6.Cause);
                                    else
                                        return false;
                                }
                                else
                                    return false;
                            }
                        }
                        else
                            return false;
                    }
                    else
                        return false;
                }
                else
                    return obj == null;
            }

            /// <summary>
            /// Anything that is not a CompileResult&lt;T&gt;, including null, is unequal; the rest
            /// goes to the typed overload.
            /// </summary>
            public sealed override bool Equals(Object obj)
            {
                if (obj is Alea.CUDA.Compilation.CompileResult<T>)
                    return Equals((Alea.CUDA.Compilation.CompileResult<T>)obj);
                else
                    return false;
            }
        }
    }
}
