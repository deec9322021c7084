/*
 * Supplies small F# function objects, each a subclass of FSharpFunc, that other code can pass
 * around as first-class functions. Most of them take a message string and raise System.Exception,
 * through FailWith or a direct throw. Their declared result type only lets them fill a slot that
 * expects that type. The wrapper and curried-wrapper classes hold an inner function and pass
 * arguments to it one stage at a time. The HostRead and HostWrite closures capture a
 * HostPtrAccessor and a stride, compute handle + elementSize * idx, and read or write one element
 * there with Marshal or a marshaler. No closure shares state with another, so each behaves
 * according to its constructor arguments and Invoke input alone.
 */
using Microsoft.FSharp.Core;
using System;

namespace Licensing {
	/// <summary>
	/// Holds nested closure types and no static fields, so no initialization order has to be kept
	/// before constructing any of them.
	/// </summary>
	internal static class FunctionClosures2 {
		/// <summary>
		/// Function from a message to an optional IR type that never yields a value: Invoke passes
		/// the message to FailWith, which raises System.Exception with that text. It can be
		/// supplied wherever a string to IRType option function is required, and any call to it
		/// becomes an error.
		/// </summary>
		[global::System.Serializable]
		internal class HostOnlyTypeFailure : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRType>> {
			/// <summary>
			/// Has no parameters and no fields, so every instance behaves the same and one instance
			/// can serve any number of calls.
			/// </summary>
			internal HostOnlyTypeFailure() {
			}

			/// <summary>
			/// The FSharpOption return type only satisfies the signature; FailWith throws before
			/// returning, so a caller never receives None or Some from here. An empty message still
			/// throws, with empty text.
			/// </summary>
			public override Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRType> Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRType>>(message);
			}
		}
		/// <summary>
		/// Same never-returning pattern, typed for an IRValue option result; the message becomes
		/// the exception text as given.
		/// </summary>
		[global::System.Serializable]
		internal class HostOnlyNewObjectFailure : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>> {
			internal HostOnlyNewObjectFailure() {
			}

			public override Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>>(message);
			}
		}
		/// <summary>
		/// Never-returning function typed as producing a Unit option, so it fits a slot whose
		/// success value carries no data; Invoke throws on every call.
		/// </summary>
		[global::System.Serializable]
		internal class HostOnlyToUnmanagedFailure : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>> {
			internal HostOnlyToUnmanagedFailure() {
			}

			public override Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit> Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>>(message);
			}
		}
		/// <summary>
		/// Typed to return an OfUnmanagedMarshalResult option, the same result type
		/// HostReadMarshaled inspects below, but Invoke raises the message as an exception instead
		/// of producing one.
		/// </summary>
		[global::System.Serializable]
		internal class HostOnlyOfUnmanagedFailure : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpOption<Alea.OfUnmanagedMarshalResult>> {
			internal HostOnlyOfUnmanagedFailure() {
			}

			public override Microsoft.FSharp.Core.FSharpOption<Alea.OfUnmanagedMarshalResult> Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<Microsoft.FSharp.Core.FSharpOption<Alea.OfUnmanagedMarshalResult>>(message);
			}
		}
		/// <summary>
		/// Has exactly the signature and body of HostOnlyNewObjectFailure and of the four property
		/// and field classes that follow, so these types differ only in name; using one in place of
		/// another changes no behaviour.
		/// </summary>
		[global::System.Serializable]
		internal class HostOnlyCallFailure : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>> {
			internal HostOnlyCallFailure() {
			}

			public override Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>>(message);
			}
		}
		/// <summary>
		/// Raises its message through FailWith; the declared IRValue option is never produced.
		/// </summary>
		[global::System.Serializable]
		internal class HostOnlyPropertyGetFailure : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>> {
			internal HostOnlyPropertyGetFailure() {
			}

			public override Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>>(message);
			}
		}
		/// <summary>
		/// Same shape as the class above: string in, IRValue option declared, exception raised.
		/// </summary>
		[global::System.Serializable]
		internal class HostOnlyPropertySetFailure : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>> {
			internal HostOnlyPropertySetFailure() {
			}

			public override Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>>(message);
			}
		}
		/// <summary>
		/// Another string to IRValue option function that throws the message on every call.
		/// </summary>
		[global::System.Serializable]
		internal class HostOnlyFieldGetFailure : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>> {
			internal HostOnlyFieldGetFailure() {
			}

			public override Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>>(message);
			}
		}
		/// <summary>
		/// Last of the IRValue option failures; identical body to the others.
		/// </summary>
		[global::System.Serializable]
		internal class HostOnlyFieldSetFailure : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>> {
			internal HostOnlyFieldSetFailure() {
			}

			public override Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>>(message);
			}
		}
		/// <summary>
		/// Identity on strings: Invoke returns its argument as given, so an empty string comes back
		/// empty and no formatting is applied.
		/// </summary>
		[global::System.Serializable]
		internal class SRegFunctionNameFormatIdentity : Microsoft.FSharp.Core.FSharpFunc<string, string> {
			internal SRegFunctionNameFormatIdentity() {
			}
			public override string Invoke(string x) {
				return x;
			}
		}
		/// <summary>
		/// Adapter that passes each call to InnerFunction and returns its result unchanged; it adds
		/// no behaviour beyond being a separate FSharpFunc object.
		/// </summary>
		[global::System.Serializable]
		internal class StringFunctionWrapper : Microsoft.FSharp.Core.FSharpFunc<string, string> {
			/// <summary>
			/// The wrapped function, set once in the constructor; if it is null, every Invoke fails
			/// with NullReferenceException.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public Microsoft.FSharp.Core.FSharpFunc<string, string> InnerFunction;
			internal StringFunctionWrapper(Microsoft.FSharp.Core.FSharpFunc<string, string> function) {
				InnerFunction = function;
			}
			public override string Invoke(string arg) {
				return (InnerFunction.Invoke(arg));
			}
		}
		/// <summary>
		/// Curried two-string adapter. Invoke applies InnerFunction to the first argument at once
		/// and wraps the one-argument function it returns in a StringFunctionWrapper. For a call
		/// with "a" then "b", InnerFunction.Invoke("a") runs during the first call, and the second
		/// call reaches that function's result only through the wrapper.
		/// </summary>
		[global::System.Serializable]
		internal class StringFunctionCurry : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> {
			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> InnerFunction;
			internal StringFunctionCurry(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> function) {
				InnerFunction = function;
			}
			public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(string arg) {
				// The inner function is evaluated here, on the first argument rather than the
				// second, and a new wrapper is allocated on every call.
				Microsoft.FSharp.Core.FSharpFunc<string, string> inner = (InnerFunction.Invoke(arg));
				return new FunctionClosures2.StringFunctionWrapper(inner);
			}
		}
		/// <summary>
		/// Function from a message to an int that cannot return: FailWith raises the message as
		/// System.Exception, and the int result type only lets it fill an int-valued slot.
		/// </summary>
		[global::System.Serializable]
		internal class ThreadIdxXHostFailure : Microsoft.FSharp.Core.FSharpFunc<string, int> {
			internal ThreadIdxXHostFailure() {
			}

			public override int Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<int>(message);
			}
		}
		/// <summary>
		/// Same never-returning int pattern as ThreadIdxXHostFailure.
		/// </summary>
		[global::System.Serializable]
		internal class ThreadIdxYHostFailure : Microsoft.FSharp.Core.FSharpFunc<string, int> {
			internal ThreadIdxYHostFailure() {
			}

			public override int Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<int>(message);
			}
		}
		/// <summary>
		/// Third of the ThreadIdx failures, with the same body.
		/// </summary>
		[global::System.Serializable]
		internal class ThreadIdxZHostFailure : Microsoft.FSharp.Core.FSharpFunc<string, int> {
			internal ThreadIdxZHostFailure() {
			}

			public override int Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<int>(message);
			}
		}
		/// <summary>
		/// Same shape as the ThreadIdx failures: an int is declared and an exception carrying the
		/// message is raised.
		/// </summary>
		[global::System.Serializable]
		internal class BlockDimXHostFailure : Microsoft.FSharp.Core.FSharpFunc<string, int> {
			internal BlockDimXHostFailure() {
			}

			public override int Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<int>(message);
			}
		}
		/// <summary>
		/// Same never-returning int function as BlockDimXHostFailure.
		/// </summary>
		[global::System.Serializable]
		internal class BlockDimYHostFailure : Microsoft.FSharp.Core.FSharpFunc<string, int> {
			internal BlockDimYHostFailure() {
			}

			public override int Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<int>(message);
			}
		}
		/// <summary>
		/// Third BlockDim failure, with an identical body.
		/// </summary>
		[global::System.Serializable]
		internal class BlockDimZHostFailure : Microsoft.FSharp.Core.FSharpFunc<string, int> {
			internal BlockDimZHostFailure() {
			}

			public override int Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<int>(message);
			}
		}
		/// <summary>
		/// Another string to int function that always throws. IntLookupG through IntLookupL share
		/// this body and differ only in class name.
		/// </summary>
		[global::System.Serializable]
		internal class IntLookupG : Microsoft.FSharp.Core.FSharpFunc<string, int> {
			internal IntLookupG() {
			}

			public override int Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<int>(message);
			}
		}
		/// <summary>
		/// Same body as IntLookupG: the message is raised, no int is returned.
		/// </summary>
		[global::System.Serializable]
		internal class IntLookupH : Microsoft.FSharp.Core.FSharpFunc<string, int> {
			internal IntLookupH() {
			}

			public override int Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<int>(message);
			}
		}
		/// <summary>
		/// Identical FailWith closure typed to return int.
		/// </summary>
		[global::System.Serializable]
		internal class IntLookupI : Microsoft.FSharp.Core.FSharpFunc<string, int> {
			internal IntLookupI() {
			}

			public override int Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<int>(message);
			}
		}
		/// <summary>
		/// Identical FailWith closure typed to return int.
		/// </summary>
		[global::System.Serializable]
		internal class IntLookupJ : Microsoft.FSharp.Core.FSharpFunc<string, int> {
			internal IntLookupJ() {
			}

			public override int Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<int>(message);
			}
		}
		/// <summary>
		/// Identical FailWith closure typed to return int.
		/// </summary>
		[global::System.Serializable]
		internal class IntLookupK : Microsoft.FSharp.Core.FSharpFunc<string, int> {
			internal IntLookupK() {
			}

			public override int Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<int>(message);
			}
		}
		/// <summary>
		/// Last of the int-typed FailWith closures.
		/// </summary>
		[global::System.Serializable]
		internal class IntLookupL : Microsoft.FSharp.Core.FSharpFunc<string, int> {
			internal IntLookupL() {
			}

			public override int Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<int>(message);
			}
		}
		/// <summary>
		/// Generic never-returning function: for any T, Invoke raises the message, so one class
		/// serves every element type.
		/// </summary>
		[global::System.Serializable]
		internal class DevicePtrGetFailure<T> : Microsoft.FSharp.Core.FSharpFunc<string, T> {
			/// <summary>
			/// T needs no constraint, because no T value is ever built before the throw.
			/// </summary>
			internal DevicePtrGetFailure() {
			}
			public override T Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<T>(message);
			}
		}
		/// <summary>
		/// Same generic FailWith pattern as DevicePtrGetFailure&lt;T&gt;.
		/// </summary>
		[global::System.Serializable]
		internal class DevicePtrLongGetFailure<T> : Microsoft.FSharp.Core.FSharpFunc<string, T> {
			internal DevicePtrLongGetFailure() {
			}
			public override T Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<T>(message);
			}
		}
		/// <summary>
		/// Unit-typed failure: it fits a slot that returns nothing, yet it still throws with the
		/// message.
		/// </summary>
		[global::System.Serializable]
		internal class DevicePtrSetFailure : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit> {
			internal DevicePtrSetFailure() {
			}
			public override Microsoft.FSharp.Core.Unit Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<Microsoft.FSharp.Core.Unit>(message);
			}
		}
		/// <summary>
		/// Same Unit-typed FailWith closure as DevicePtrSetFailure.
		/// </summary>
		[global::System.Serializable]
		internal class DevicePtrLongSetFailure : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit> {
			internal DevicePtrLongSetFailure() {
			}
			public override Microsoft.FSharp.Core.Unit Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<Microsoft.FSharp.Core.Unit>(message);
			}
		}
		/// <summary>
		/// Generic failure typed to return one T; Invoke throws before any value exists.
		/// </summary>
		[global::System.Serializable]
		internal class DevicePtrItemGetFailure<T> : Microsoft.FSharp.Core.FSharpFunc<string, T> {
			internal DevicePtrItemGetFailure() {
			}
			public override T Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<T>(message);
			}
		}
		/// <summary>
		/// Unit-typed FailWith closure, same body as the other Unit failures.
		/// </summary>
		[global::System.Serializable]
		internal class DevicePtrItemSetFailure : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit> {
			internal DevicePtrItemSetFailure() {
			}
			public override Microsoft.FSharp.Core.Unit Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<Microsoft.FSharp.Core.Unit>(message);
			}
		}
		/// <summary>
		/// Generic FailWith closure typed to return a T.
		/// </summary>
		[global::System.Serializable]
		internal class DevicePtrDereferenceFailure<T> : Microsoft.FSharp.Core.FSharpFunc<string, T> {
			internal DevicePtrDereferenceFailure() {
			}
			public override T Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<T>(message);
			}
		}
		/// <summary>
		/// Declared to return an FSharpRef&lt;T&gt; cell; FailWith throws first, so no reference
		/// cell is ever allocated.
		/// </summary>
		[global::System.Serializable]
		internal class DevicePtrRefFailure<T> : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpRef<T>> {
			internal DevicePtrRefFailure() {
			}
			public override Microsoft.FSharp.Core.FSharpRef<T> Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<Microsoft.FSharp.Core.FSharpRef<T>>(message);
			}
		}
		/// <summary>
		/// Same FSharpRef&lt;T&gt; failure as DevicePtrRefFailure&lt;T&gt;.
		/// </summary>
		[global::System.Serializable]
		internal class DevicePtrLongRefFailure<T> : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpRef<T>> {
			internal DevicePtrLongRefFailure() {
			}
			public override Microsoft.FSharp.Core.FSharpRef<T> Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<Microsoft.FSharp.Core.FSharpRef<T>>(message);
			}
		}
		/// <summary>
		/// Declared to return a volatile_deviceptr&lt;T&gt;; Invoke throws, so no such pointer
		/// value is created here.
		/// </summary>
		[global::System.Serializable]
		internal class DevicePtrVolatileFailure<T> : Microsoft.FSharp.Core.FSharpFunc<string, Alea.volatile_deviceptr<T>> {
			internal DevicePtrVolatileFailure() {
			}
			public override Alea.volatile_deviceptr<T> Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<Alea.volatile_deviceptr<T>>(message);
			}
		}
		/// <summary>
		/// Unit-typed FailWith closure.
		/// </summary>
		[global::System.Serializable]
		internal class DevicePtrVolatileSetFailure : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit> {
			internal DevicePtrVolatileSetFailure() {
			}
			public override Microsoft.FSharp.Core.Unit Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<Microsoft.FSharp.Core.Unit>(message);
			}
		}
		/// <summary>
		/// Unit-typed FailWith closure, identical to the one above.
		/// </summary>
		[global::System.Serializable]
		internal class DevicePtrVolatileLongSetFailure : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit> {
			internal DevicePtrVolatileLongSetFailure() {
			}
			public override Microsoft.FSharp.Core.Unit Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<Microsoft.FSharp.Core.Unit>(message);
			}
		}
		/// <summary>
		/// Generic FailWith closure typed to return T.
		/// </summary>
		[global::System.Serializable]
		internal class DevicePtrVolatileGetFailure<T> : Microsoft.FSharp.Core.FSharpFunc<string, T> {
			internal DevicePtrVolatileGetFailure() {
			}
			public override T Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<T>(message);
			}
		}
		/// <summary>
		/// Generic FailWith closure typed to return T.
		/// </summary>
		[global::System.Serializable]
		internal class DevicePtrVolatileLongGetFailure<T> : Microsoft.FSharp.Core.FSharpFunc<string, T> {
			internal DevicePtrVolatileLongGetFailure() {
			}
			public override T Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<T>(message);
			}
		}
		/// <summary>
		/// Unit-typed FailWith closure.
		/// </summary>
		[global::System.Serializable]
		internal class DevicePtrVolatileSetValueFailure : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit> {
			internal DevicePtrVolatileSetValueFailure() {
			}
			public override Microsoft.FSharp.Core.Unit Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<Microsoft.FSharp.Core.Unit>(message);
			}
		}
		/// <summary>
		/// Generic FailWith closure typed to return T.
		/// </summary>
		[global::System.Serializable]
		internal class DevicePtrVolatileDereferenceFailure<T> : Microsoft.FSharp.Core.FSharpFunc<string, T> {
			internal DevicePtrVolatileDereferenceFailure() {
			}
			public override T Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<T>(message);
			}
		}
		/// <summary>
		/// Another identity on strings; the argument comes back unchanged.
		/// </summary>
		[global::System.Serializable]
		internal class DevicePtrFormatIdentity : Microsoft.FSharp.Core.FSharpFunc<string, string> {
			internal DevicePtrFormatIdentity() {
			}
			public override string Invoke(string x) {
				return x;
			}
		}
		/// <summary>
		/// Generic FailWith closure with the same behaviour as the generic DevicePtr failures.
		/// </summary>
		[global::System.Serializable]
		internal class FailWithGenericH<T> : Microsoft.FSharp.Core.FSharpFunc<string, T> {
			internal FailWithGenericH() {
			}
			public override T Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<T>(message);
			}
		}
		/// <summary>
		/// Same as FailWithGenericH&lt;T&gt;.
		/// </summary>
		[global::System.Serializable]
		internal class FailWithGenericI<T> : Microsoft.FSharp.Core.FSharpFunc<string, T> {
			internal FailWithGenericI() {
			}
			public override T Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<T>(message);
			}
		}
		/// <summary>
		/// Unit-typed FailWith closure; FailWithUnitH and FailWithUnitI have the same body.
		/// </summary>
		[global::System.Serializable]
		internal class FailWithUnitG : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit> {
			internal FailWithUnitG() {
			}
			public override Microsoft.FSharp.Core.Unit Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<Microsoft.FSharp.Core.Unit>(message);
			}
		}
		/// <summary>
		/// Same as FailWithUnitG.
		/// </summary>
		[global::System.Serializable]
		internal class FailWithUnitH : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit> {
			internal FailWithUnitH() {
			}
			public override Microsoft.FSharp.Core.Unit Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<Microsoft.FSharp.Core.Unit>(message);
			}
		}
		/// <summary>
		/// Generic FailWith closure, same as FailWithGenericH&lt;T&gt;.
		/// </summary>
		[global::System.Serializable]
		internal class FailWithGenericJ<T> : Microsoft.FSharp.Core.FSharpFunc<string, T> {
			internal FailWithGenericJ() {
			}
			public override T Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<T>(message);
			}
		}
		/// <summary>
		/// Same as FailWithUnitG.
		/// </summary>
		[global::System.Serializable]
		internal class FailWithUnitI : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit> {
			internal FailWithUnitI() {
			}
			public override Microsoft.FSharp.Core.Unit Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<Microsoft.FSharp.Core.Unit>(message);
			}
		}
		/// <summary>
		/// FailWith closure typed to yield an FSharpRef&lt;T&gt;; it throws before any cell exists.
		/// </summary>
		[global::System.Serializable]
		internal class FailWithRefC<T> : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpRef<T>> {
			internal FailWithRefC() {
			}
			public override Microsoft.FSharp.Core.FSharpRef<T> Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<Microsoft.FSharp.Core.FSharpRef<T>>(message);
			}
		}
		/// <summary>
		/// Same as FailWithRefC&lt;T&gt;.
		/// </summary>
		[global::System.Serializable]
		internal class FailWithRefD<T> : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpRef<T>> {
			internal FailWithRefD() {
			}
			public override Microsoft.FSharp.Core.FSharpRef<T> Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<Microsoft.FSharp.Core.FSharpRef<T>>(message);
			}
		}
		/// <summary>
		/// Identity on strings, with the same behaviour as SRegFunctionNameFormatIdentity and
		/// DevicePtrFormatIdentity.
		/// </summary>
		[global::System.Serializable]
		internal class StringIdentityC : Microsoft.FSharp.Core.FSharpFunc<string, string> {
			internal StringIdentityC() {
			}
			public override string Invoke(string x) {
				return x;
			}
		}
		/// <summary>
		/// Throws on the message argument, so the curried long to T function named in its type is
		/// never built and no index is ever requested. It constructs the System.Exception directly
		/// instead of calling FailWith, but the exception type and message are the same either way.
		/// </summary>
		[global::System.Serializable]
		internal class ThrowingCurriedLong<T> : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<long, T>> {
			internal ThrowingCurriedLong() {
			}
			public override Microsoft.FSharp.Core.FSharpFunc<long, T> Invoke(string message) {
				throw new global::System.Exception(message);
			}
		}
		/// <summary>
		/// Passes a long argument to InnerFunction unchanged and returns its result.
		/// </summary>
		[global::System.Serializable]
		internal class CurriedLongWrapper<T> : Microsoft.FSharp.Core.FSharpFunc<long, T> {
			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public Microsoft.FSharp.Core.FSharpFunc<long, T> InnerFunction;
			internal CurriedLongWrapper(Microsoft.FSharp.Core.FSharpFunc<long, T> function) {
				InnerFunction = function;
			}
			public override T Invoke(long arg) {
				return (InnerFunction.Invoke(arg));
			}
		}
		/// <summary>
		/// Reads element idx of a host buffer as a 64-bit integer at handle + elementSize * idx;
		/// with elementSize 8 and idx 3 that is handle + 24. ReadInt64 always reads eight bytes
		/// there, whatever elementSize is, because elementSize sets only the stride between
		/// elements.
		/// </summary>
		[global::System.Serializable]
		internal class HostReadInt64<T> : Microsoft.FSharp.Core.FSharpFunc<long, T> {
			/// <summary>
			/// Accessor whose handle field gives the base address; handle is the only part of it
			/// read here.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public Alea.HostPtrAccessor<T> @this;
			/// <summary>
			/// Byte stride between consecutive elements, fixed at construction.
			/// </summary>
			public nint elementSize;
			internal HostReadInt64(Alea.HostPtrAccessor<T> accessor, nint size) {
				@this = accessor;
				elementSize = size;
			}
			public override T Invoke(long idx) {
				// The boxed long is unboxed to T, which works only when T matches the boxed type;
				// a mismatch raises InvalidCastException when the element is read, not when the
				// closure is built. No bounds check is made, so idx must fall inside the memory
				// behind handle.
				return (Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<T>(global::System.Runtime.InteropServices.Marshal.ReadInt64(@this.handle + elementSize * (nint)(idx))));
			}
		}
		/// <summary>
		/// Same addressing as HostReadInt64, but reads four bytes with ReadInt32: with elementSize
		/// 4 and idx 5 the read starts at handle + 20, and T must unbox from a boxed int.
		/// </summary>
		[global::System.Serializable]
		internal class HostReadInt32<T> : Microsoft.FSharp.Core.FSharpFunc<long, T> {
			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public Alea.HostPtrAccessor<T> @this;
			public nint elementSize;
			internal HostReadInt32(Alea.HostPtrAccessor<T> accessor, nint size) {
				@this = accessor;
				elementSize = size;
			}
			public override T Invoke(long idx) {
				return (Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<T>(global::System.Runtime.InteropServices.Marshal.ReadInt32(@this.handle + elementSize * (nint)(idx))));
			}
		}
		/// <summary>
		/// Two-byte variant: reads a short at handle + elementSize * idx and unboxes it to T.
		/// </summary>
		[global::System.Serializable]
		internal class HostReadInt16<T> : Microsoft.FSharp.Core.FSharpFunc<long, T> {
			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public Alea.HostPtrAccessor<T> @this;
			public nint elementSize;
			internal HostReadInt16(Alea.HostPtrAccessor<T> accessor, nint size) {
				@this = accessor;
				elementSize = size;
			}
			public override T Invoke(long idx) {
				return (Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<T>(global::System.Runtime.InteropServices.Marshal.ReadInt16(@this.handle + elementSize * (nint)(idx))));
			}
		}
		/// <summary>
		/// One-byte variant: with stride 1 and idx 10 it reads the byte at handle + 10, and T must
		/// unbox from a boxed byte.
		/// </summary>
		[global::System.Serializable]
		internal class HostReadByte<T> : Microsoft.FSharp.Core.FSharpFunc<long, T> {
			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public Alea.HostPtrAccessor<T> @this;
			public nint elementSize;
			internal HostReadByte(Alea.HostPtrAccessor<T> accessor, nint size) {
				@this = accessor;
				elementSize = size;
			}
			public override T Invoke(long idx) {
				return (Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<T>(global::System.Runtime.InteropServices.Marshal.ReadByte(@this.handle + elementSize * (nint)(idx))));
			}
		}
		/// <summary>
		/// Pointer-sized variant: ReadIntPtr reads four or eight bytes according to the process
		/// word size, and T must unbox from a boxed nint.
		/// </summary>
		[global::System.Serializable]
		internal class HostReadIntPtr<T> : Microsoft.FSharp.Core.FSharpFunc<long, T> {
			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public Alea.HostPtrAccessor<T> @this;
			public nint elementSize;
			internal HostReadIntPtr(Alea.HostPtrAccessor<T> accessor, nint size) {
				@this = accessor;
				elementSize = size;
			}
			public override T Invoke(long idx) {
				return (Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<T>(global::System.Runtime.InteropServices.Marshal.ReadIntPtr(@this.handle + elementSize * (nint)(idx))));
			}
		}
		/// <summary>
		/// Marshal offers no direct float read, so this reader copies from unmanaged memory into a
		/// new managed float array and returns one element of it.
		/// </summary>
		[global::System.Serializable]
		internal class HostReadFloatArray<T> : Microsoft.FSharp.Core.FSharpFunc<long, T> {
			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public Alea.HostPtrAccessor<T> @this;
			public nint elementSize;
			internal HostReadFloatArray(Alea.HostPtrAccessor<T> accessor, nint size) {
				@this = accessor;
				elementSize = size;
			}
			public override T Invoke(long idx) {
				nint ptr = (@this.handle + elementSize * (nint)(idx));
				// The array length comes from EmbeddedData, and a new zero-filled array is made on
				// every call, so nothing carries over between reads.
				float[] buffer = (Microsoft.FSharp.Collections.ArrayModule.ZeroCreate<float>(EmbeddedData.ReadInt32(114371)));
				// Copies from ptr into the buffer; the start index and count come from
				// EmbeddedData and together must fit within the buffer length read above.
				global::System.Runtime.InteropServices.Marshal.Copy(ptr, buffer, EmbeddedData.ReadInt32(114375), EmbeddedData.ReadInt32(114379));
				// The element returned is picked by another EmbeddedData index. It must lie in the
				// copied range to hold the value read from memory rather than the zero the array
				// started with, and T must match the boxed float.
				return (Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<T>((buffer[EmbeddedData.ReadInt32(114383)])));
			}
		}
		/// <summary>
		/// Double counterpart of HostReadFloatArray: the same copy-then-pick sequence through a new
		/// double array, with its own EmbeddedData entries for length, start, count and element
		/// index.
		/// </summary>
		[global::System.Serializable]
		internal class HostReadDoubleArray<T> : Microsoft.FSharp.Core.FSharpFunc<long, T> {
			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public Alea.HostPtrAccessor<T> @this;
			public nint elementSize;
			internal HostReadDoubleArray(Alea.HostPtrAccessor<T> accessor, nint size) {
				@this = accessor;
				elementSize = size;
			}
			public override T Invoke(long idx) {
				nint ptr = (@this.handle + elementSize * (nint)(idx));
				double[] buffer = (Microsoft.FSharp.Collections.ArrayModule.ZeroCreate<double>(EmbeddedData.ReadInt32(114387)));
				global::System.Runtime.InteropServices.Marshal.Copy(ptr, buffer, EmbeddedData.ReadInt32(114391), EmbeddedData.ReadInt32(114395));
				// Unboxing the boxed double to T requires T to match double.
				return (Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<T>((buffer[EmbeddedData.ReadInt32(114399)])));
			}
		}
		/// <summary>
		/// Ignores idx and always throws with a message from StringPool, so any read through this
		/// closure fails, whatever the index.
		/// </summary>
		[global::System.Serializable]
		internal class ThrowingReadLong<T> : Microsoft.FSharp.Core.FSharpFunc<long, T> {
			internal ThrowingReadLong() {
			}
			public override T Invoke(long idx) {
				throw new global::System.Exception(StringPool.ReadString(44503));
			}
		}
		/// <summary>
		/// Throws its message as System.Exception; HostReadMarshaled gives it to the formatter as
		/// the step that receives the finished text.
		/// </summary>
		[global::System.Serializable]
		internal class ThrowingStringFunc<T> : Microsoft.FSharp.Core.FSharpFunc<string, T> {
			internal ThrowingStringFunc() {
			}
			public override T Invoke(string message) {
				throw new global::System.Exception(message);
			}
		}
		/// <summary>
		/// Reads an element whose layout needs a marshaler instead of a primitive Marshal read. It
		/// computes the address the same way as the other readers, gives the context, IR type, CLR
		/// type and address to OfUnmanagedMarshaler, and turns a MarshaledNewObject result into T.
		/// </summary>
		[global::System.Serializable]
		internal class HostReadMarshaled<T> : Microsoft.FSharp.Core.FSharpFunc<long, T> {
			/// <summary>
			/// Accessor supplying the base address through its handle.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public Alea.HostPtrAccessor<T> @this;
			/// <summary>
			/// Context given to every Marshal call; this closure only passes it through.
			/// </summary>
			public Alea.OfUnmanagedMarshalContext MarshalContext;
			/// <summary>
			/// CLR type of the element, given to the marshaler together with the IR type.
			/// </summary>
			public global::System.Type ilElementType;
			/// <summary>
			/// IR type describing the element layout in memory.
			/// </summary>
			public Alea.Constructs.IRType irElementType;
			/// <summary>
			/// Stride in bytes between consecutive elements.
			/// </summary>
			public nint elementSize;
			internal HostReadMarshaled(Alea.HostPtrAccessor<T> accessor, Alea.OfUnmanagedMarshalContext marshalContext, global::System.Type ilType, Alea.Constructs.IRType irType, nint size) {
				@this = accessor;
				MarshalContext = marshalContext;
				ilElementType = ilType;
				irElementType = irType;
				elementSize = size;
			}
			public override T Invoke(long idx) {
				nint ptr = (@this.handle + elementSize * (nint)(idx));
				// The marshaler reads from ptr, and the case of the result it returns decides the
				// outcome below.
				Alea.OfUnmanagedMarshalResult result = (Alea.Builders.OfUnmanagedMarshaler.Instance.Marshal(MarshalContext, irElementType, ilElementType, ptr));
				// Only the MarshaledNewObject case yields a value; its item is unboxed to T, which
				// must match the type of the object created.
				if(result is Alea.OfUnmanagedMarshalResult.MarshaledNewObject) {
					Alea.OfUnmanagedMarshalResult.MarshaledNewObject newObject = (Alea.OfUnmanagedMarshalResult.MarshaledNewObject)(result);
					return (Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<T>(newObject.item));
				} else {
					// Any other result case fails. PrintFormatToStringThen formats the StringPool
					// format string with typeof(T) as its single System.Type argument and passes
					// the text to ThrowingStringFunc, so the formatted text becomes the exception
					// message.
					return (Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<T, Microsoft.FSharp.Core.FSharpFunc<global::System.Type, T>>(new FunctionClosures2.ThrowingStringFunc<T>(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<global::System.Type, T>, Microsoft.FSharp.Core.Unit, string, T, global::System.Type>(StringPool.ReadString(44606))).Invoke(typeof(T)));
				}
			}
		}
		/// <summary>
		/// Throws on the message argument, so neither the index stage nor the value stage of the
		/// curried write is ever reached.
		/// </summary>
		[global::System.Serializable]
		internal class ThrowingCurriedWrite<T> : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<long, Microsoft.FSharp.Core.FSharpFunc<T, Microsoft.FSharp.Core.Unit>>> {
			internal ThrowingCurriedWrite() {
			}
			public override Microsoft.FSharp.Core.FSharpFunc<long, Microsoft.FSharp.Core.FSharpFunc<T, Microsoft.FSharp.Core.Unit>> Invoke(string message) {
				throw new global::System.Exception(message);
			}
		}
		/// <summary>
		/// Passes a T to InnerUnit and returns the Unit it gives back.
		/// </summary>
		[global::System.Serializable]
		internal class UnitFunctionWrapper<T> : Microsoft.FSharp.Core.FSharpFunc<T, Microsoft.FSharp.Core.Unit> {
			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public Microsoft.FSharp.Core.FSharpFunc<T, Microsoft.FSharp.Core.Unit> InnerUnit;
			internal UnitFunctionWrapper(Microsoft.FSharp.Core.FSharpFunc<T, Microsoft.FSharp.Core.Unit> function) {
				InnerUnit = function;
			}
			public override Microsoft.FSharp.Core.Unit Invoke(T arg) {
				return (InnerUnit.Invoke(arg));
			}
		}
		/// <summary>
		/// Applies InnerCurried to the index at once and wraps the value-taking function it returns
		/// in a UnitFunctionWrapper, splitting a write into an index step and a value step.
		/// </summary>
		[global::System.Serializable]
		internal class CurriedWriteWrapper<T> : Microsoft.FSharp.Core.FSharpFunc<long, Microsoft.FSharp.Core.FSharpFunc<T, Microsoft.FSharp.Core.Unit>> {
			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public Microsoft.FSharp.Core.FSharpFunc<long, Microsoft.FSharp.Core.FSharpFunc<T, Microsoft.FSharp.Core.Unit>> InnerCurried;
			internal CurriedWriteWrapper(Microsoft.FSharp.Core.FSharpFunc<long, Microsoft.FSharp.Core.FSharpFunc<T, Microsoft.FSharp.Core.Unit>> function) {
				InnerCurried = function;
			}
			public override Microsoft.FSharp.Core.FSharpFunc<T, Microsoft.FSharp.Core.Unit> Invoke(long arg) {
				// The index stage runs here, before the value is known, and a new wrapper is
				// allocated for each index.
				Microsoft.FSharp.Core.FSharpFunc<T, Microsoft.FSharp.Core.Unit> inner = (InnerCurried.Invoke(arg));
				return new FunctionClosures2.UnitFunctionWrapper<T>(inner);
			}
		}
		/// <summary>
		/// Writes a 64-bit integer to element idx. As a two-argument OptimizedClosures function it
		/// can take index and value in one Invoke. The address is handle + elementSize * idx, so
		/// idx 2 with stride 8 writes at handle + 16.
		/// </summary>
		[global::System.Serializable]
		internal class HostWriteInt64<T> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<long, T, Microsoft.FSharp.Core.Unit> {
			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public Alea.HostPtrAccessor<T> @this;
			public nint elementSize;
			internal HostWriteInt64(Alea.HostPtrAccessor<T> accessor, nint size) {
				@this = accessor;
				elementSize = size;
			}
			public override Microsoft.FSharp.Core.Unit Invoke(long idx, T value) {
				// Boxing value and casting it to long requires the boxed value to unbox as long;
				// otherwise InvalidCastException is thrown before anything is written.
				global::System.Runtime.InteropServices.Marshal.WriteInt64(@this.handle + elementSize * (nint)(idx), (long)(object)(value));
				// Compiled F# represents Unit as null, so this is the normal return value.
				return (null);
			}
		}
		/// <summary>
		/// Four-byte write with WriteInt32 at handle + elementSize * idx; the value must unbox as
		/// int.
		/// </summary>
		[global::System.Serializable]
		internal class HostWriteInt32<T> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<long, T, Microsoft.FSharp.Core.Unit> {
			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public Alea.HostPtrAccessor<T> @this;
			public nint elementSize;
			internal HostWriteInt32(Alea.HostPtrAccessor<T> accessor, nint size) {
				@this = accessor;
				elementSize = size;
			}
			public override Microsoft.FSharp.Core.Unit Invoke(long idx, T value) {
				global::System.Runtime.InteropServices.Marshal.WriteInt32(@this.handle + elementSize * (nint)(idx), (int)(object)(value));
				return (null);
			}
		}
		/// <summary>
		/// Two-byte write with WriteInt16; the value must unbox as short.
		/// </summary>
		[global::System.Serializable]
		internal class HostWriteInt16<T> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<long, T, Microsoft.FSharp.Core.Unit> {
			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public Alea.HostPtrAccessor<T> @this;
			public nint elementSize;
			internal HostWriteInt16(Alea.HostPtrAccessor<T> accessor, nint size) {
				@this = accessor;
				elementSize = size;
			}
			public override Microsoft.FSharp.Core.Unit Invoke(long idx, T value) {
				global::System.Runtime.InteropServices.Marshal.WriteInt16(@this.handle + elementSize * (nint)(idx), (short)(object)(value));
				return (null);
			}
		}
		/// <summary>
		/// One-byte write with WriteByte; the value must unbox as byte, so a boxed int is rejected
		/// even when its value fits in a byte.
		/// </summary>
		[global::System.Serializable]
		internal class HostWriteByte<T> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<long, T, Microsoft.FSharp.Core.Unit> {
			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public Alea.HostPtrAccessor<T> @this;
			public nint elementSize;
			internal HostWriteByte(Alea.HostPtrAccessor<T> accessor, nint size) {
				@this = accessor;
				elementSize = size;
			}
			public override Microsoft.FSharp.Core.Unit Invoke(long idx, T value) {
				global::System.Runtime.InteropServices.Marshal.WriteByte(@this.handle + elementSize * (nint)(idx), (byte)(object)(value));
				return (null);
			}
		}
		/// <summary>
		/// Pointer-sized write with WriteIntPtr; the value must unbox as nint, and the width
		/// written follows the process word size.
		/// </summary>
		[global::System.Serializable]
		internal class HostWriteIntPtr<T> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<long, T, Microsoft.FSharp.Core.Unit> {
			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public Alea.HostPtrAccessor<T> @this;
			public nint elementSize;
			internal HostWriteIntPtr(Alea.HostPtrAccessor<T> accessor, nint size) {
				@this = accessor;
				elementSize = size;
			}
			public override Microsoft.FSharp.Core.Unit Invoke(long idx, T value) {
				global::System.Runtime.InteropServices.Marshal.WriteIntPtr(@this.handle + elementSize * (nint)(idx), (nint)(object)(value));
				return (null);
			}
		}
		/// <summary>
		/// Marshal offers no direct float write, so this writer puts the value into a new float
		/// array and copies from that array to unmanaged memory.
		/// </summary>
		[global::System.Serializable]
		internal class HostWriteFloatArray<T> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<long, T, Microsoft.FSharp.Core.Unit> {
			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public Alea.HostPtrAccessor<T> @this;
			public nint elementSize;
			internal HostWriteFloatArray(Alea.HostPtrAccessor<T> accessor, nint size) {
				@this = accessor;
				elementSize = size;
			}
			public override Microsoft.FSharp.Core.Unit Invoke(long idx, T value) {
				nint ptr = (@this.handle + elementSize * (nint)(idx));
				// The array length comes from EmbeddedData, and the array is created new on each
				// call.
				float[] buffer = (new float[EmbeddedData.ReadInt32(114403)]);
				// The value is stored at an index from EmbeddedData; the cast requires the boxed
				// value to unbox as float.
				buffer[EmbeddedData.ReadInt32(114407)] = (float)(object)(value);
				// Copies count elements, starting at the given offset, to ptr. The slot filled on
				// the line above must lie in that range for the value to reach memory, and any
				// other copied slot carries the array's initial zero.
				global::System.Runtime.InteropServices.Marshal.Copy(buffer, EmbeddedData.ReadInt32(114411), ptr, EmbeddedData.ReadInt32(114415));
				return (null);
			}
		}
		/// <summary>
		/// Double counterpart of HostWriteFloatArray, with its own EmbeddedData entries for length,
		/// slot, offset and count.
		/// </summary>
		[global::System.Serializable]
		internal class HostWriteDoubleArray<T> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<long, T, Microsoft.FSharp.Core.Unit> {
			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public Alea.HostPtrAccessor<T> @this;
			public nint elementSize;
			internal HostWriteDoubleArray(Alea.HostPtrAccessor<T> accessor, nint size) {
				@this = accessor;
				elementSize = size;
			}
			public override Microsoft.FSharp.Core.Unit Invoke(long idx, T value) {
				nint ptr = (@this.handle + elementSize * (nint)(idx));
				double[] buffer = (new double[EmbeddedData.ReadInt32(114419)]);
				// The cast requires the boxed value to unbox as double.
				buffer[EmbeddedData.ReadInt32(114423)] = (double)(object)(value);
				global::System.Runtime.InteropServices.Marshal.Copy(buffer, EmbeddedData.ReadInt32(114427), ptr, EmbeddedData.ReadInt32(114431));
				return (null);
			}
		}
		/// <summary>
		/// Ignores both index and value and throws with a StringPool message, so any write through
		/// this closure fails.
		/// </summary>
		[global::System.Serializable]
		internal class ThrowingWriteLong<T> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<long, T, Microsoft.FSharp.Core.Unit> {
			internal ThrowingWriteLong() {
			}
			public override Microsoft.FSharp.Core.Unit Invoke(long idx, T value) {
				throw new global::System.Exception(StringPool.ReadString(44653));
			}
		}
		/// <summary>
		/// Writes an element through ToUnmanagedMarshaler instead of a primitive Marshal write; the
		/// marshaler receives the context, the IR element type, the value and the address.
		/// </summary>
		[global::System.Serializable]
		internal class HostWriteMarshaled<T> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<long, T, Microsoft.FSharp.Core.Unit> {
			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public Alea.HostPtrAccessor<T> @this;
			/// <summary>
			/// Context given unchanged to every Marshal call.
			/// </summary>
			public Alea.ToUnmanagedMarshalContext tomctx;
			public Alea.Constructs.IRType irElementType;
			public nint elementSize;
			internal HostWriteMarshaled(Alea.HostPtrAccessor<T> accessor, Alea.ToUnmanagedMarshalContext marshalContext, Alea.Constructs.IRType irType, nint size) {
				@this = accessor;
				tomctx = marshalContext;
				irElementType = irType;
				elementSize = size;
			}
			public override Microsoft.FSharp.Core.Unit Invoke(long idx, T value) {
				nint ptr = (@this.handle + elementSize * (nint)(idx));
				// Unlike the read side, no CLR type is passed; the generic argument T gives the
				// marshaler the value's type.
				Alea.Builders.ToUnmanagedMarshaler.Instance.Marshal<T>(tomctx, irElementType, value, ptr);
				return (null);
			}
		}
		/// <summary>
		/// Throws its message as System.Exception and is typed as a Unit-returning function;
		/// ThrowingUnitB is identical.
		/// </summary>
		[global::System.Serializable]
		internal class ThrowingUnitA : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit> {
			internal ThrowingUnitA() {
			}
			public override Microsoft.FSharp.Core.Unit Invoke(string message) {
				throw new global::System.Exception(message);
			}
		}
		[global::System.Serializable]
		internal class ThrowingUnitB : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit> {
			internal ThrowingUnitB() {
			}
			public override Microsoft.FSharp.Core.Unit Invoke(string message) {
				throw new global::System.Exception(message);
			}
		}
		/// <summary>
		/// Passes an int to InnerFunction and returns its Unit result.
		/// </summary>
		[global::System.Serializable]
		internal class IntUnitWrapper : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit> {
			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit> InnerFunction;
			internal IntUnitWrapper(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit> function) {
				InnerFunction = function;
			}
			public override Microsoft.FSharp.Core.Unit Invoke(int arg) {
				return (InnerFunction.Invoke(arg));
			}
		}
		/// <summary>
		/// Curried two-int adapter: InnerCurried runs on the first int, and its result is wrapped
		/// in an IntUnitWrapper that takes the second.
		/// </summary>
		[global::System.Serializable]
		internal class CurriedIntWrapperA : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>> {
			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>> InnerCurried;
			internal CurriedIntWrapperA(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>> function) {
				InnerCurried = function;
			}
			public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit> Invoke(int arg) {
				Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit> inner = (InnerCurried.Invoke(arg));
				return new FunctionClosures2.IntUnitWrapper(inner);
			}
		}
		/// <summary>
		/// Generic failure typed to return a T[]; no array is allocated, because FailWith throws
		/// first.
		/// </summary>
		[global::System.Serializable]
		internal class LocalArrayHostFailure<T> : Microsoft.FSharp.Core.FSharpFunc<string, T[]> {
			internal LocalArrayHostFailure() {
			}

			public override T[] Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<T[]>(message);
			}
		}
		/// <summary>
		/// Same T[] failure as LocalArrayHostFailure&lt;T&gt;.
		/// </summary>
		[global::System.Serializable]
		internal class LocalAlignedArrayHostFailure<T> : Microsoft.FSharp.Core.FSharpFunc<string, T[]> {
			internal LocalAlignedArrayHostFailure() {
			}

			public override T[] Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<T[]>(message);
			}
		}
		/// <summary>
		/// Typed to return a two-dimensional T[,]; Invoke throws with the message.
		/// </summary>
		[global::System.Serializable]
		internal class LocalArray2DHostFailure<T> : Microsoft.FSharp.Core.FSharpFunc<string, T[,]> {
			internal LocalArray2DHostFailure() {
			}

			public override T[,] Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<T[,]>(message);
			}
		}
		/// <summary>
		/// FailWith closure typed to return an FSharpRef&lt;T&gt;; no cell is created.
		/// </summary>
		[global::System.Serializable]
		internal class LocalVariableHostFailure<T> : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpRef<T>> {
			internal LocalVariableHostFailure() {
			}

			public override Microsoft.FSharp.Core.FSharpRef<T> Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<Microsoft.FSharp.Core.FSharpRef<T>>(message);
			}
		}
		/// <summary>
		/// Same FSharpRef&lt;T&gt; failure as LocalVariableHostFailure&lt;T&gt;.
		/// </summary>
		[global::System.Serializable]
		internal class LocalInitVariableHostFailure<T> : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpRef<T>> {
			internal LocalInitVariableHostFailure() {
			}

			public override Microsoft.FSharp.Core.FSharpRef<T> Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<Microsoft.FSharp.Core.FSharpRef<T>>(message);
			}
		}
		/// <summary>
		/// Throws directly instead of calling FailWith, raising the same System.Exception type;
		/// typed to return Unit.
		/// </summary>
		[global::System.Serializable]
		internal class SharedArrayAlignmentCodeFailure : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit> {
			internal SharedArrayAlignmentCodeFailure() {
			}
			public override Microsoft.FSharp.Core.Unit Invoke(string message) {
				throw new global::System.Exception(message);
			}
		}
		/// <summary>
		/// Same direct throw as SharedArrayAlignmentCodeFailure.
		/// </summary>
		[global::System.Serializable]
		internal class SharedArrayWeakAlignmentFailure : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit> {
			internal SharedArrayWeakAlignmentFailure() {
			}
			public override Microsoft.FSharp.Core.Unit Invoke(string message) {
				throw new global::System.Exception(message);
			}
		}
		/// <summary>
		/// Same forwarding as IntUnitWrapper, in a separate class.
		/// </summary>
		[global::System.Serializable]
		internal class IntUnitWrapperB : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit> {
			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit> InnerFunction;
			internal IntUnitWrapperB(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit> function) {
				InnerFunction = function;
			}
			public override Microsoft.FSharp.Core.Unit Invoke(int arg) {
				return (InnerFunction.Invoke(arg));
			}
		}
		/// <summary>
		/// Same as CurriedIntWrapperA, but wraps the inner result in IntUnitWrapperB.
		/// </summary>
		[global::System.Serializable]
		internal class CurriedIntWrapperB : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>> {
			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>> InnerCurried;
			internal CurriedIntWrapperB(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>> function) {
				InnerCurried = function;
			}
			public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit> Invoke(int arg) {
				Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit> inner = (InnerCurried.Invoke(arg));
				return new FunctionClosures2.IntUnitWrapperB(inner);
			}
		}
		/// <summary>
		/// Direct throw of the message, typed to return Unit.
		/// </summary>
		[global::System.Serializable]
		internal class SharedExternArrayAlignmentCodeFailure : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit> {
			internal SharedExternArrayAlignmentCodeFailure() {
			}
			public override Microsoft.FSharp.Core.Unit Invoke(string message) {
				throw new global::System.Exception(message);
			}
		}
		/// <summary>
		/// Same direct throw as SharedExternArrayAlignmentCodeFailure.
		/// </summary>
		[global::System.Serializable]
		internal class SharedExternArrayWeakAlignmentFailure : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit> {
			internal SharedExternArrayWeakAlignmentFailure() {
			}
			public override Microsoft.FSharp.Core.Unit Invoke(string message) {
				throw new global::System.Exception(message);
			}
		}
		/// <summary>
		/// Same forwarding as IntUnitWrapper, in a separate class.
		/// </summary>
		[global::System.Serializable]
		internal class IntUnitWrapperC : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit> {
			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit> InnerFunction;
			internal IntUnitWrapperC(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit> function) {
				InnerFunction = function;
			}
			public override Microsoft.FSharp.Core.Unit Invoke(int arg) {
				return (InnerFunction.Invoke(arg));
			}
		}
		/// <summary>
		/// Same as CurriedIntWrapperA, but wraps the inner result in IntUnitWrapperC.
		/// </summary>
		[global::System.Serializable]
		internal class CurriedIntWrapperC : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>> {
			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>> InnerCurried;
			internal CurriedIntWrapperC(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>> function) {
				InnerCurried = function;
			}
			public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit> Invoke(int arg) {
				Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit> inner = (InnerCurried.Invoke(arg));
				return new FunctionClosures2.IntUnitWrapperC(inner);
			}
		}
		/// <summary>
		/// Direct throw of the message, typed to return Unit.
		/// </summary>
		[global::System.Serializable]
		internal class SharedInitValueNotConstantFailure : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit> {
			internal SharedInitValueNotConstantFailure() {
			}
			public override Microsoft.FSharp.Core.Unit Invoke(string message) {
				throw new global::System.Exception(message);
			}
		}
		/// <summary>
		/// FailWith closure typed to return a T[]; no array is allocated.
		/// </summary>
		[global::System.Serializable]
		internal class SharedArrayHostFailure<T> : Microsoft.FSharp.Core.FSharpFunc<string, T[]> {
			internal SharedArrayHostFailure() {
			}

			public override T[] Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<T[]>(message);
			}
		}
		/// <summary>
		/// Same T[] failure as SharedArrayHostFailure&lt;T&gt;.
		/// </summary>
		[global::System.Serializable]
		internal class SharedAlignedArrayHostFailure<T> : Microsoft.FSharp.Core.FSharpFunc<string, T[]> {
			internal SharedAlignedArrayHostFailure() {
			}

			public override T[] Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<T[]>(message);
			}
		}
		/// <summary>
		/// FailWith closure typed to return a T[,].
		/// </summary>
		[global::System.Serializable]
		internal class SharedArray2DHostFailure<T> : Microsoft.FSharp.Core.FSharpFunc<string, T[,]> {
			internal SharedArray2DHostFailure() {
			}

			public override T[,] Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<T[,]>(message);
			}
		}
		/// <summary>
		/// FailWith closure typed to return a T[].
		/// </summary>
		[global::System.Serializable]
		internal class SharedExternArrayHostFailure<T> : Microsoft.FSharp.Core.FSharpFunc<string, T[]> {
			internal SharedExternArrayHostFailure() {
			}

			public override T[] Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<T[]>(message);
			}
		}
		/// <summary>
		/// Same as SharedExternArrayHostFailure&lt;T&gt;.
		/// </summary>
		[global::System.Serializable]
		internal class SharedAlignedExternArrayHostFailure<T> : Microsoft.FSharp.Core.FSharpFunc<string, T[]> {
			internal SharedAlignedExternArrayHostFailure() {
			}

			public override T[] Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<T[]>(message);
			}
		}
		/// <summary>
		/// FailWith closure typed to return an FSharpRef&lt;T&gt;.
		/// </summary>
		[global::System.Serializable]
		internal class SharedVariableHostFailure<T> : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpRef<T>> {
			internal SharedVariableHostFailure() {
			}

			public override Microsoft.FSharp.Core.FSharpRef<T> Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<Microsoft.FSharp.Core.FSharpRef<T>>(message);
			}
		}
		/// <summary>
		/// Same as SharedVariableHostFailure&lt;T&gt;; it throws before any reference cell exists.
		/// </summary>
		[global::System.Serializable]
		internal class SharedInitVariableHostFailure<T> : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpRef<T>> {
			internal SharedInitVariableHostFailure() {
			}

			public override Microsoft.FSharp.Core.FSharpRef<T> Invoke(string message) {
				return Microsoft.FSharp.Core.Operators.FailWith<Microsoft.FSharp.Core.FSharpRef<T>>(message);
			}
		}
	}
}
