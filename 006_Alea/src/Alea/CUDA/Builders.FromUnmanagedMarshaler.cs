/*
 * Converts values between managed objects and unmanaged buffers using chains of F# closure
 * objects, each of which tries one way to marshal and returns an option. On the to-unmanaged side,
 * each step class holds a ToUnmanagedMarshaler. Given a phase function, it builds a
 * TypedPointerClosure around an invoker that calls one of that marshaler's Try methods.
 * PhaseApplier feeds each phase its arguments, with MarshalAction standing in for the phase
 * parameter. On the from-unmanaged side, FromUnmanagedMarshaler.Marshal goes through MarshalCore,
 * which tries four fallback strategies in order and throws when none returns Some. The per-type
 * lookups read the customBuilders dictionary, which is keyed by CLR type or generic definition and
 * inherited from OverloadableBuilder.
 */
using System;
using IRType = Alea.CUDA.Constructs.IRType;
using MarshalPhase = Microsoft.FSharp.Core.FSharpFunc<Alea.CUDA.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, object>>>;
using ToUnmanagedPhase = Microsoft.FSharp.Core.FSharpFunc<Alea.CUDA.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.Unit>>>;
using ToUnmanagedStrategy = Microsoft.FSharp.Core.FSharpFunc<Alea.CUDA.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>>>>;

namespace Alea.CUDA
{
    public static partial class Builders
    {
        /// <summary>
        /// Curried closure that first takes a phase and then returns a function of IR type, value
        /// and pointer yielding an option. The base Invoke binds rule 3, and each subclass
        /// overrides Invoke to bind a different invoker to the same Marshaler.
        /// </summary>
        [Serializable]
        internal class MarshalStep<a, b> : Microsoft.FSharp.Core.FSharpFunc<ToUnmanagedPhase, Microsoft.FSharp.Core.FSharpFunc<a, Microsoft.FSharp.Core.FSharpFunc<b, Microsoft.FSharp.Core.FSharpFunc<IntPtr, Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>>>>>
            where a : IRType
        {
            /// <summary>
            /// Marshaler whose Try methods the returned strategy calls; set once by the constructor
            /// and shared with subclasses.
            /// </summary>
            public ToUnmanagedMarshaler Marshaler;

            internal MarshalStep(ToUnmanagedMarshaler marshaler)
            {
                Marshaler = marshaler;
            }

            public override Microsoft.FSharp.Core.FSharpFunc<a, Microsoft.FSharp.Core.FSharpFunc<b, Microsoft.FSharp.Core.FSharpFunc<IntPtr, Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>>>> Invoke(ToUnmanagedPhase phase)
            {
                // Rule 3 matches neither case of ToUnmanagedMarshalInvoker.Invoke, so it reaches
                // the default branch and TryMarshalStructOrArray. TypedPointerClosure adapts the
                // three-argument strategy to the curried a, b, IntPtr shape.
                ToUnmanagedStrategy strategy = new ToUnmanagedMarshalInvoker(phase, Marshaler, 3);
                return new TypedPointerClosure<a, b>(strategy);
            }
        }

        /// <summary>
        /// The first three rules of BuildMarshalRules: the marshalers named by attributes on the
        /// value's type, those registered for its type, and those registered for its generic
        /// definition.
        /// </summary>
        [Serializable]
        internal class AttributeMarshalRule<a, b> : MarshalStep<a, b> where a : IRType
        {
            internal AttributeMarshalRule(ToUnmanagedMarshaler marshaler) : base(marshaler)
            {
            }

            public override Microsoft.FSharp.Core.FSharpFunc<a, Microsoft.FSharp.Core.FSharpFunc<b, Microsoft.FSharp.Core.FSharpFunc<IntPtr, Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>>>> Invoke(ToUnmanagedPhase phase)
            {
                // Unlike its siblings, this step passes no rule number and wraps an
                // UnmanagedMarshalInvoker built from the phase and Marshaler.
                return new TypedPointerClosure<a, b>(new UnmanagedMarshalInvoker(phase, Marshaler));
            }
        }

        [Serializable]
        internal class ExactTypeMarshalRule<a, b> : MarshalStep<a, b> where a : IRType
        {
            internal ExactTypeMarshalRule(ToUnmanagedMarshaler marshaler) : base(marshaler)
            {
            }

            public override Microsoft.FSharp.Core.FSharpFunc<a, Microsoft.FSharp.Core.FSharpFunc<b, Microsoft.FSharp.Core.FSharpFunc<IntPtr, Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>>>> Invoke(ToUnmanagedPhase phase)
            {
                // Rule 1 sends each call to Marshaler.TryMarshalRegistered.
                return new TypedPointerClosure<a, b>(new ToUnmanagedMarshalInvoker(phase, Marshaler, 1));
            }
        }

        [Serializable]
        internal class GenericTypeMarshalRule<a, b> : MarshalStep<a, b> where a : IRType
        {
            internal GenericTypeMarshalRule(ToUnmanagedMarshaler marshaler) : base(marshaler)
            {
            }

            public override Microsoft.FSharp.Core.FSharpFunc<a, Microsoft.FSharp.Core.FSharpFunc<b, Microsoft.FSharp.Core.FSharpFunc<IntPtr, Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>>>> Invoke(ToUnmanagedPhase phase)
            {
                // Rule 2 sends each call to Marshaler.TryMarshalGeneric.
                return new TypedPointerClosure<a, b>(new ToUnmanagedMarshalInvoker(phase, Marshaler, 2));
            }
        }

        /// <summary>
        /// One rule of the marshaler applied to a type, value and buffer: 1 the registered
        /// marshalers, 2 those of the generic definition, 3 structures, enums and arrays.
        /// </summary>
        [Serializable]
        internal class ToUnmanagedMarshalInvoker : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<IRType, object, IntPtr, Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>>
        {
            /// <summary>
            /// Phase passed unchanged as the first argument to whichever Try method the rule
            /// selects.
            /// </summary>
            public ToUnmanagedPhase Function;
            public ToUnmanagedMarshaler Marshaler;
            /// <summary>
            /// Only 1 and 2 pick a specific method. Every other value, including 3 and 0, takes the
            /// default branch.
            /// </summary>
            public int Rule;

            internal ToUnmanagedMarshalInvoker(ToUnmanagedPhase function, ToUnmanagedMarshaler marshaler, int rule)
            {
                Function = function;
                Marshaler = marshaler;
                Rule = rule;
            }

            /// <summary>
            /// Exactly one Try method runs, and its option is returned unchanged. Moving on to
            /// another rule after a None is left to whoever holds the list of strategies.
            /// </summary>
            public override Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit> Invoke(IRType type, object value, IntPtr ptr)
            {
                switch (Rule)
                {
                    case 1:
                        return Marshaler.TryMarshalRegistered(Function, type, value, ptr);
                    case 2:
                        return Marshaler.TryMarshalGeneric(Function, type, value, ptr);
                    default:
                        return Marshaler.TryMarshalStructOrArray(Function, type, value, ptr);
                }
            }
        }

        /// <summary>
        /// Typed to return a so it fits wherever an F# function of string to any result is
        /// expected, but Invoke only ever throws.
        /// </summary>
        [Serializable]
        internal class FailFunc<a> : Microsoft.FSharp.Core.FSharpFunc<string, a>
        {
            internal FailFunc()
            {
            }

            public override a Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Adapts Marshaler.MarshalValue to the three-argument unit-returning closure shape that a
        /// phase parameter expects.
        /// </summary>
        [Serializable]
        internal class MarshalAction : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<IRType, object, IntPtr, Microsoft.FSharp.Core.Unit>
        {
            public ToUnmanagedMarshaler Marshaler;

            internal MarshalAction(ToUnmanagedMarshaler marshaler)
            {
                Marshaler = marshaler;
            }

            public override Microsoft.FSharp.Core.Unit Invoke(IRType irType, object value, IntPtr buffer)
            {
                Marshaler.MarshalValue(irType, value, buffer);
                // F# represents the single Unit value as null, so null is the normal return here.
                return null;
            }
        }

        /// <summary>
        /// Captures one call's marshaler, IR type, buffer and value, so that the same arguments can
        /// be applied to each phase in turn.
        /// </summary>
        [Serializable]
        internal class PhaseApplier : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<ToUnmanagedPhase, ToUnmanagedStrategy>, Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>>
        {
            public ToUnmanagedMarshaler Marshaler;
            public IRType IrType;
            public IntPtr Buffer;
            public object Value;

            internal PhaseApplier(ToUnmanagedMarshaler marshaler, IRType irType, IntPtr buffer, object value)
            {
                Marshaler = marshaler;
                IrType = irType;
                Buffer = buffer;
                Value = value;
            }

            public override Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit> Invoke(Microsoft.FSharp.Core.FSharpFunc<ToUnmanagedPhase, ToUnmanagedStrategy> phase)
            {
                // InvokeFast applies the curried phase to four arguments at once. MarshalAction
                // fills the phase slot, giving the strategy a route back into MarshalValue, and
                // then IrType, Value and Buffer follow. Note that Value precedes Buffer here,
                // unlike in the constructor.
                return Microsoft.FSharp.Core.FSharpFunc<ToUnmanagedPhase, IRType>.InvokeFast<object, IntPtr, Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>>(
                    phase, new MarshalAction(Marshaler), IrType, Value, Buffer);
            }
        }

        #region Unmanaged to managed extensible marshaling
        /// <summary>
        /// Singleton that turns an IR type, a CLR type and a buffer into a managed object.
        /// customBuilders maps a type or generic definition to a list of custom marshalers that are
        /// tried in list order.
        /// </summary>
        [Serializable]
        public sealed class FromUnmanagedMarshaler : OverloadableBuilder<Type, ICustomFromUnmanagedMarshaler>
        {
            /// <summary>
            /// Nothing is created until Value is first read. The factory then constructs the single
            /// shared instance.
            /// </summary>
            internal static Lazy<FromUnmanagedMarshaler> LazyInstance =
                Microsoft.FSharp.Control.LazyExtensions.Create(new FromUnmanagedMarshalerFactory());
            /// <summary>Touching the module's start-up state runs its initialiser, which sets Instance.</summary>
            static FromUnmanagedMarshaler()
            {
                // Static field initialisers run before this body, so LazyInstance already exists,
                // though its value is still uncreated, when the start-up state is set to 0.
                global::Globals.BuildersStartupState.InitializationState = 0;
            }

            internal static int StaticInitStage;

            /// <summary>
            /// The first read creates the marshaler through FromUnmanagedMarshalerFactory; later
            /// reads return that same object.
            /// </summary>
            public static FromUnmanagedMarshaler Instance { get { return LazyInstance.Value; } }

            /// <summary>
            /// Public entry point. Either returns the first value any strategy produces or throws
            /// the unsupported-type exception from MarshalCore.
            /// </summary>
            public object Marshal(IRType irType, Type clrType, IntPtr buffer)
            {
                return this.MarshalCore(irType, clrType, buffer);
            }

            /// <summary>
            /// GetCustomAttributes with an interface type returns only attributes assignable to it,
            /// declared directly on clrType because inherit is false. TryPick returns the first
            /// Some, and an empty array yields None.
            /// </summary>
            internal Microsoft.FSharp.Core.FSharpOption<object> TryMarshalByAttribute(
                MarshalPhase phase,
                IRType irType, Type clrType, IntPtr buffer)
            {
                return Microsoft.FSharp.Collections.ArrayModule.TryPick<object, object>(
                    new CustomMarshalAttempt(irType, clrType, buffer),
                    clrType.GetCustomAttributes(typeof(ICustomFromUnmanagedMarshaler), false));
            }

            internal Microsoft.FSharp.Core.FSharpOption<object> TryMarshalByRegistry(
                MarshalPhase phase,
                IRType irType, Type clrType, IntPtr buffer)
            {
                // Checking ContainsKey before indexing means a type with no registrations gives
                // None instead of a KeyNotFoundException.
                if (this.customBuilders.ContainsKey(clrType))
                {
                    return Microsoft.FSharp.Collections.ListModule.TryPick<ICustomFromUnmanagedMarshaler, object>(
                        new CustomMarshalInvoker(irType, clrType, buffer),
                        this.customBuilders[clrType]);
                }
                else
                {
                    // Null is how F# represents None for an option.
                    return null;
                }
            }

            internal Microsoft.FSharp.Core.FSharpOption<object> TryMarshalByGenericDefinition(
                MarshalPhase phase,
                IRType irType, Type clrType, IntPtr buffer)
            {
                // Applies only to generic types. For example, List<int> looks up the registrations
                // for List<>, but each of those marshalers receives the concrete clrType, not the
                // definition.
                if (clrType.IsGenericType && customBuilders.ContainsKey(clrType.GetGenericTypeDefinition()))
                {
                    return Microsoft.FSharp.Collections.ListModule.TryPick<ICustomFromUnmanagedMarshaler, object>(
                        new GenericCustomMarshalInvoker(irType, clrType, buffer),
                        customBuilders[clrType.GetGenericTypeDefinition()]);
                }
                else
                {
                    return null;
                }
            }

            internal Microsoft.FSharp.Core.FSharpOption<object> TryMarshalStructure(
                MarshalPhase phase,
                IRType irType, Type clrType, IntPtr buffer)
            {
                // A null result means the type is not treated as a struct. Otherwise
                // PtrToStructure reads the buffer into a new boxed instance of clrType.
                var structFields = Util.CLRTypeUtil.TryGetStructFields(clrType);
                if (structFields != null)
                    return Microsoft.FSharp.Core.FSharpOption<object>.Some(System.Runtime.InteropServices.Marshal.PtrToStructure(buffer, clrType));
                // Non-structs are handed to BuildArrayValue2 with the same phase, and its option,
                // None included, is returned as is.
                return Builders.BuildArrayValue2(phase, irType, clrType, buffer, null);
            }

            /// <summary>
            /// Builds a new four-element list on every call. Its order is the order MarshalCore
            /// tries the strategies in, so inserting or moving an entry changes which strategy
            /// handles a type that several would accept.
            /// </summary>
            internal Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Core.FSharpFunc<MarshalPhase, Microsoft.FSharp.Core.FSharpFunc<a, Microsoft.FSharp.Core.FSharpFunc<b, Microsoft.FSharp.Core.FSharpFunc<IntPtr, Microsoft.FSharp.Core.FSharpOption<object>>>>>> GetFallbackStrategies<a, b>()
                where a : IRType
                where b : Type
            {
                return
                    Microsoft.FSharp.Collections.ListModule.OfArray(
                                new Microsoft.FSharp.Core.FSharpFunc<
                                    MarshalPhase,
                                    Microsoft.FSharp.Core.FSharpFunc<
                                        a,
                                        Microsoft.FSharp.Core.FSharpFunc<
                                            b,
                                            Microsoft.FSharp.Core.FSharpFunc<
                                                IntPtr,
                                                Microsoft.FSharp.Core.FSharpOption<
                                                    object>>>>>[]
                                {
                                    new MarshalerBinder<a, b>(this),
                                    new ResolverBinder<a, b>(this),
                                    new ResolverMarshalBinder<a, b>(this),
                                    new MarshalerPhaseClosure<a, b>(this)
                                });
            }

            /// <summary>
            /// Formats the type with %A into "Unable to marshal object of type …" and hands the
            /// text to ThrowingClosure. The generic return type lets callers use the call where a
            /// value of any type is expected.
            /// </summary>
            internal a ThrowUnsupported<a>(IRType irType, Type clrType)
            {
                return
                    Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<a, Microsoft.FSharp.Core.FSharpFunc<Type, a>>(
                        new ThrowingClosure<a>(),
                            new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<Type, a>,Microsoft.FSharp.Core.Unit,string,a,Type>("Unable to marshal object of type %A")).Invoke(
                                clrType);
            }

            internal object MarshalCore(IRType irType, Type clrType, IntPtr buffer)
            {
                // Runs before the strategy list is built, so any failure here stops marshaling
                // before any strategy sees the buffer.
                this.CheckActivation();
                var marshaler = this.GetFallbackStrategies<IRType, Type>();
                // Each strategy is applied to the same arguments through PhaseApplicationClosure.
                // TryPick stops at the first Some, so later strategies never run for that call.
                var result =
                    Microsoft.FSharp.Collections.ListModule.TryPick(
                        new PhaseApplicationClosure(this, irType, clrType, buffer),
                        marshaler);
                // Null here means every strategy returned None.
                if (result == null)
                {
                    return this.ThrowUnsupported<object>(irType, clrType);
                }
                // Unwraps the Some produced by the winning strategy.
                return result.Value;
            }
        }

        /// <summary>
        /// Factory passed to LazyInstance. It ignores its unit argument and constructs a new
        /// FromUnmanagedMarshaler each time it is invoked.
        /// </summary>
        [Serializable]
        internal class FromUnmanagedMarshalerFactory : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, FromUnmanagedMarshaler>
        {
            internal FromUnmanagedMarshalerFactory()
            {
            }

            public override FromUnmanagedMarshaler Invoke(Microsoft.FSharp.Core.Unit unit)
            {
                return new FromUnmanagedMarshaler();
            }
        }

        /// <summary>
        /// Applied to each attribute found by TryMarshalByAttribute. The cast holds because
        /// GetCustomAttributes filtered on ICustomFromUnmanagedMarshaler.
        /// </summary>
        [Serializable]
        internal class CustomMarshalAttempt : Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpOption<object>>
        {
            public IRType IrType;
            public Type ClrType;
            public IntPtr Buffer;

            internal CustomMarshalAttempt(IRType irType, Type clrType, IntPtr buffer)
            {
                IrType = irType;
                ClrType = clrType;
                Buffer = buffer;
            }

            public override Microsoft.FSharp.Core.FSharpOption<object> Invoke(object attribute)
            {
                return ((ICustomFromUnmanagedMarshaler)attribute).Marshal(IrType, ClrType, Buffer);
            }
        }

        /// <summary>
        /// Applies one registered marshaler to the captured arguments; a None lets TryPick continue
        /// with the next list entry.
        /// </summary>
        [Serializable]
        internal class CustomMarshalInvoker : Microsoft.FSharp.Core.FSharpFunc<ICustomFromUnmanagedMarshaler, Microsoft.FSharp.Core.FSharpOption<object>>
        {
            public IRType IrType;
            public Type ClrType;
            public IntPtr Buffer;

            internal CustomMarshalInvoker(IRType irType, Type clrType, IntPtr buffer)
            {
                IrType = irType;
                ClrType = clrType;
                Buffer = buffer;
            }

            public override Microsoft.FSharp.Core.FSharpOption<object> Invoke(ICustomFromUnmanagedMarshaler marshaler)
            {
                return marshaler.Marshal(IrType, ClrType, Buffer);
            }
        }

        /// <summary>
        /// Same call as CustomMarshalInvoker but used for generic-definition registrations, so it
        /// passes the concrete closed type, not the definition.
        /// </summary>
        [Serializable]
        internal class GenericCustomMarshalInvoker : Microsoft.FSharp.Core.FSharpFunc<ICustomFromUnmanagedMarshaler, Microsoft.FSharp.Core.FSharpOption<object>>
        {
            public IRType IrType;
            public Type ClrType;
            public IntPtr Buffer;

            internal GenericCustomMarshalInvoker(IRType irType, Type clrType, IntPtr buffer)
            {
                IrType = irType;
                ClrType = clrType;
                Buffer = buffer;
            }

            public override Microsoft.FSharp.Core.FSharpOption<object> Invoke(ICustomFromUnmanagedMarshaler marshaler)
            {
                return marshaler.Marshal(IrType, ClrType, Buffer);
            }
        }

        /// <summary>
        /// Turns a boxed integral value into the enum EnumType. For example, with DayOfWeek, an
        /// input of 1 gives DayOfWeek.Monday. Enum.ToObject throws if the value is not an integral
        /// type.
        /// </summary>
        [Serializable]
        internal class EnumConverter : Microsoft.FSharp.Core.FSharpFunc<object, object>
        {
            public Type EnumType;

            internal EnumConverter(Type enumType)
            {
                EnumType = enumType;
            }

            public override object Invoke(object value)
            {
                return Enum.ToObject(EnumType, value);
            }
        }

        [Serializable]
        internal partial class MarshalClosure : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<IRType, Type, IntPtr, Microsoft.FSharp.Core.FSharpOption<object>>
        {
            /// <summary>
            /// Phase function and owning marshaler captured for Invoke.
            /// </summary>
            public MarshalPhase MarshalFunc;
            public FromUnmanagedMarshaler Marshaler;
        }
        #endregion
    }
}
