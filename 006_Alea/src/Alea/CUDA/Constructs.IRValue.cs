/*
 * Exposes an IR value's stored properties (expression and extra payload) as accessors, and turns
 * its optional lambda and reference views into boolean tests and throwing getters. Optional
 * results use F# options, where None is null in .NET, so each check here compares with null.
 * TryLambda and TryReference return None in this class and are virtual, so derived types supply
 * the real views. IsConstant and ToString look up the value's type and LLVM value, and text is
 * built through small wrappers over F# printf formatting.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;

namespace Alea.CUDA
{
    public static partial class Constructs
    {
        public partial class IRValue
        {
            public FSharpExpr Expr
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Properties.Expr; }
                // Wraps the value in Some, so after this set the expression option is present even
                // when the assigned value is null.
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { Properties.TryExpr = FSharpOption<FSharpExpr>.Some(value); }
            }

            public FSharpOption<object> TryExtra
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Properties.ExtraOption; }
            }

            public bool HasExtra
            {
                // The extra payload counts as present when its option is not None (null).
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Properties.ExtraOption != null; }
            }

            public object Extra
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Properties.Extra; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { Properties.TryExtra = FSharpOption<object>.Some(value); }
            }

            // value delegations

            // only lambda value
            public virtual FSharpOption<IRLambdaValue> TryLambda
            {
                // None here means a plain IRValue is never a lambda unless a derived type
                // overrides this.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return null; }
            }

            // only reference value
            public virtual FSharpOption<IRReferenceValue> TryReference
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return null; }
            }

            public bool IsLambda
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return TryLambda != null; }
            }

            public IRLambdaValue Lambda
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Reads the option once, then throws with the value formatted via %A instead
                    // of returning null.
                    var lambda = TryLambda;
                    if (lambda == null)
                        throw new Exception(Sprintf("cannot get lambda from %A", this));
                    return lambda.Value;
                }
            }

            public bool IsReference
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return TryReference != null; }
            }

            public IRReferenceValue Reference
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    var reference = TryReference;
                    if (reference == null)
                        throw new Exception(Sprintf("cannot get ref from %A", this));
                    return reference.Value;
                }
            }

            public bool IsConstReference
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    var reference = TryReference;
                    // The null check short-circuits, so Value is read only when a reference
                    // exists.
                    return reference != null && reference.Value.IsConst;
                }
            }

            public bool IsMutableReference
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    var reference = TryReference;
                    return reference != null && reference.Value.IsMutable;
                }
            }

            public bool IsVolatileReference
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    var reference = TryReference;
                    return reference != null && reference.Value.IsVolatile;
                }
            }

            public bool IsConstant
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Checks run in order: lambda values count as constant without needing a type
                    // or LLVM value, and lambda-typed values are constant too. Only then is an
                    // LLVM value required. For example, a value with a non-lambda type whose
                    // LLVMIsConstant returns 1 is constant, while one with no LLVM value throws.
                    if (IsLambda) return true;
                    var type = TryType;
                    if (type == null)
                        throw new Exception(Sprintf("missing type in value %A", this));
                    if (type.Value.IsLambda) return true;
                    var llvm = TryLLVM;
                    if (llvm == null)
                        throw new Exception(Sprintf("missing LLVM value in %A", this));
                    return LLVMInterop.LLVMIsConstant(llvm.Value) == 1;
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public string ToString(string desc)
            {
                // Produces "desc: (properties)", so a value with no type yields "?: (" followed by
                // its properties and ")".
                return Sprintf("%s: (%s)", desc, Properties.ToString());
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                // Builds a type descriptor t that is then handed to ToString(desc): "?" without a
                // type, the constant's rendering plus the type when the LLVM value is constant,
                // and the type alone otherwise.
                string t;
                var type = TryType;
                if (type == null)
                {
                    t = "?";
                }
                else
                {
                    var irType = type.Value;
                    // Lambda-typed values are rejected rather than formatted.
                    if (irType.IsLambda)
                        throw new Exception("we should not call ToString on a lambda");
                    var llvm = TryLLVM;
                    if (llvm == null)
                        t = Sprintf("%A", irType);
                    else if (LLVMInterop.LLVMIsConstant(llvm.Value) == 1)
                        t = Sprintf("%s %A", strConstantLLVM(llvm.Value, FSharpOption<IRValueProperties>.Some(Properties), irType), irType);
                    else
                        t = Sprintf("%A", irType);
                }
                return ToString(t);
            }

            private static string Sprintf<T>(string format, T arg)
            {
                // The format is typed as a function from T to string, so PrintFormatToString
                // yields a one-argument function that is then applied to arg.
                var printer = ExtraTopLevelOperators.PrintFormatToString(
                    new PrintfFormat<FSharpFunc<T, string>, Unit, string, string, T>(format));
                return printer.Invoke(arg);
            }

            private static string Sprintf<T1, T2>(string format, T1 arg1, T2 arg2)
            {
                var printer = ExtraTopLevelOperators.PrintFormatToString(
                    new PrintfFormat<FSharpFunc<T1, FSharpFunc<T2, string>>, Unit, string, string, Tuple<T1, T2>>(format));
                // The format yields a curried two-argument function; InvokeFast applies both
                // arguments in one call.
                return FSharpFunc<T1, T2>.InvokeFast<string>(printer, arg1, arg2);
            }
        }
    }
}
