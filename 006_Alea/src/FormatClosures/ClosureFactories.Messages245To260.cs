using System;
using Microsoft.FSharp.Core;

namespace FormatClosures
{
    internal static partial class ClosureFactories
    {
        [Serializable]
        internal class FormatOneFactory : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            internal FormatOneFactory()
            {
            }

            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> format = tupledArg.Item2;
                FSharpFunc<string, string> formatter = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(tupledArg.Item1, format);
                return new StringFuncPassthrough(formatter);
            }
        }

        [Serializable]
        internal class InnerStringFunction : FSharpFunc<string, string>
        {
            public FSharpFunc<string, string> InnerFunction;

            internal InnerStringFunction(FSharpFunc<string, string> function)
            {
                InnerFunction = function;
            }

            public override string Invoke(string value)
            {
                return InnerFunction.Invoke(value);
            }
        }

        [Serializable]
        internal class CurriedStringPairFormatter : FSharpFunc<string, FSharpFunc<string, string>>
        {
            public FSharpFunc<string, FSharpFunc<string, string>> InnerCurriedFunction;

            internal CurriedStringPairFormatter(FSharpFunc<string, FSharpFunc<string, string>> function)
            {
                InnerCurriedFunction = function;
            }

            public override FSharpFunc<string, string> Invoke(string value)
            {
                return new InnerStringFunction(InnerCurriedFunction.Invoke(value));
            }
        }

        [Serializable]
        internal class CurriedPairFactory : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            internal CurriedPairFactory()
            {
            }

            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>> tupledArg)
            {
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format = tupledArg.Item2;
                FSharpFunc<string, FSharpFunc<string, string>> formatter = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, string>>>(tupledArg.Item1, format);
                return new CurriedStringPairFormatter(formatter);
            }
        }

        [Serializable]
        internal class WrappedStringFunction : FSharpFunc<string, string>
        {
            public FSharpFunc<string, string> WrappedFunction;

            internal WrappedStringFunction(FSharpFunc<string, string> function)
            {
                WrappedFunction = function;
            }

            public override string Invoke(string value)
            {
                return WrappedFunction.Invoke(value);
            }
        }

        [Serializable]
        internal class FormatStringFactory : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            internal FormatStringFactory()
            {
            }

            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> format = tupledArg.Item2;
                FSharpFunc<string, string> formatter = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(tupledArg.Item1, format);
                return new WrappedStringFunction(formatter);
            }
        }

        [Serializable]
        internal class HeldStringFunction : FSharpFunc<string, string>
        {
            public FSharpFunc<string, string> HeldFunction;

            internal HeldStringFunction(FSharpFunc<string, string> function)
            {
                HeldFunction = function;
            }

            public override string Invoke(string value)
            {
                return HeldFunction.Invoke(value);
            }
        }

        [Serializable]
        internal class TwoPartFormatFactory : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            internal TwoPartFormatFactory()
            {
            }

            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> format = tupledArg.Item2;
                FSharpFunc<string, string> formatter = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(tupledArg.Item1, format);
                return new HeldStringFunction(formatter);
            }
        }

        [Serializable]
        internal class CapturedStringFunction : FSharpFunc<string, string>
        {
            public FSharpFunc<string, string> CapturedFunction;

            internal CapturedStringFunction(FSharpFunc<string, string> function)
            {
                CapturedFunction = function;
            }

            public override string Invoke(string value)
            {
                return CapturedFunction.Invoke(value);
            }
        }

        [Serializable]
        internal class PrintfStringFactory5 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            internal PrintfStringFactory5()
            {
            }

            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> format = tupledArg.Item2;
                FSharpFunc<string, string> formatter = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(tupledArg.Item1, format);
                return new CapturedStringFunction(formatter);
            }
        }

        [Serializable]
        internal class ChainedStringFunction : FSharpFunc<string, string>
        {
            public FSharpFunc<string, string> ChainedFunction;

            internal ChainedStringFunction(FSharpFunc<string, string> function)
            {
                ChainedFunction = function;
            }

            public override string Invoke(string value)
            {
                return ChainedFunction.Invoke(value);
            }
        }

        [Serializable]
        internal class ChainedFormatFactory2 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            internal ChainedFormatFactory2()
            {
            }

            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> format = tupledArg.Item2;
                FSharpFunc<string, string> formatter = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(tupledArg.Item1, format);
                return new ChainedStringFunction(formatter);
            }
        }

        [Serializable]
        internal class NestedStringFunction : FSharpFunc<string, string>
        {
            public FSharpFunc<string, string> NestedFunction;

            internal NestedStringFunction(FSharpFunc<string, string> function)
            {
                NestedFunction = function;
            }

            public override string Invoke(string value)
            {
                return NestedFunction.Invoke(value);
            }
        }

        [Serializable]
        internal class CurriedNestedFunction : FSharpFunc<string, FSharpFunc<string, string>>
        {
            public FSharpFunc<string, FSharpFunc<string, string>> CurriedNestedInner;

            internal CurriedNestedFunction(FSharpFunc<string, FSharpFunc<string, string>> function)
            {
                CurriedNestedInner = function;
            }

            public override FSharpFunc<string, string> Invoke(string value)
            {
                return new NestedStringFunction(CurriedNestedInner.Invoke(value));
            }
        }

        [Serializable]
        internal class CurriedPairBuilder : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            internal CurriedPairBuilder()
            {
            }

            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>> tupledArg)
            {
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format = tupledArg.Item2;
                FSharpFunc<string, FSharpFunc<string, string>> formatter = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, string>>>(tupledArg.Item1, format);
                return new CurriedNestedFunction(formatter);
            }
        }

        [Serializable]
        internal class BoundStringFunction2 : FSharpFunc<string, string>
        {
            public FSharpFunc<string, string> BoundFunction;

            internal BoundStringFunction2(FSharpFunc<string, string> function)
            {
                BoundFunction = function;
            }

            public override string Invoke(string value)
            {
                return BoundFunction.Invoke(value);
            }
        }

        [Serializable]
        internal class BoundCurriedFunction : FSharpFunc<string, FSharpFunc<string, string>>
        {
            public FSharpFunc<string, FSharpFunc<string, string>> BoundCurriedInner;

            internal BoundCurriedFunction(FSharpFunc<string, FSharpFunc<string, string>> function)
            {
                BoundCurriedInner = function;
            }

            public override FSharpFunc<string, string> Invoke(string value)
            {
                return new BoundStringFunction2(BoundCurriedInner.Invoke(value));
            }
        }

        [Serializable]
        internal class CurriedPairCreator : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            internal CurriedPairCreator()
            {
            }

            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>> tupledArg)
            {
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format = tupledArg.Item2;
                FSharpFunc<string, FSharpFunc<string, string>> formatter = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, string>>>(tupledArg.Item1, format);
                return new BoundCurriedFunction(formatter);
            }
        }

        [Serializable]
        internal class ReleasedStringFunction : FSharpFunc<string, string>
        {
            public FSharpFunc<string, string> ReleasedFunction;

            internal ReleasedStringFunction(FSharpFunc<string, string> function)
            {
                ReleasedFunction = function;
            }

            public override string Invoke(string value)
            {
                return ReleasedFunction.Invoke(value);
            }
        }

        internal partial class EmptyFormatFactory : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            internal EmptyFormatFactory()
            {
            }
        }
    }
}
