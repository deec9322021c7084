/*
 * Resolves cuDNN convolution entry points by name and returns each one as a typed .NET delegate,
 * so callers can run native forward, backward-filter and backward-data convolution calls. Each
 * nested class is an F# function from unit to a Func whose Invoke passes three things to
 * InteropUtil.Instance.readCUDNNDllMethod: the exported symbol name, Status as the return type,
 * and an ordered array of parameter types. The types share no state. Each one only describes a
 * single native signature, and callers get the delegate by applying the function to unit.
 */
using System;
using Microsoft.FSharp.Core;
using System.Security;
namespace Alea.cuDNN
{
	public static partial class Interop
	{
		internal partial class GetConvolutionForwardAlgorithmLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, ConvolutionFwdPreference, IntPtr, IntPtr, Status>>
		{
			/// <summary>
			/// The unit argument is ignored. The resulting delegate takes seven pointer-sized
			/// values with the forward preference enum in the sixth slot, and returns Status.
			/// </summary>
			public override Func<nint, nint, nint, nint, nint, ConvolutionFwdPreference, nint, nint, Status> Invoke(Unit _arg1)
			{
				// The Type array must list the same parameters, in the same order, as the Func's
				// generic arguments before its final Status. Here that is eight entries with
				// ConvolutionFwdPreference sixth.
				return InteropUtil.Instance.readCUDNNDllMethod<Func<nint, nint, nint, nint, nint, ConvolutionFwdPreference, nint, nint, Status>>("cudnnGetConvolutionForwardAlgorithm", typeof(Status), new Type[]
				{
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(ConvolutionFwdPreference),
					typeof(nint),
					typeof(nint)
				});
			}
		}
		/// <summary>
		/// Holds no fields, so serializing an instance carries no data; only the type identity
		/// matters.
		/// </summary>
		[Serializable]
		internal class GetConvolutionForwardWorkspaceSizeLoader : FSharpFunc<Unit, Func<nint, nint, nint, nint, nint, ConvolutionFwdAlgo, nint, Status>>
		{
			/// <summary>
			/// The internal constructor limits creation to this assembly, and it needs no setup
			/// because Invoke uses no instance state.
			/// </summary>
			internal GetConvolutionForwardWorkspaceSizeLoader()
			{
			}
			/// <summary>
			/// Returns a seven-argument delegate for querying the forward workspace size. The last
			/// nint slot takes the address the native call writes its result to.
			/// </summary>
			public override Func<nint, nint, nint, nint, nint, ConvolutionFwdAlgo, nint, Status> Invoke(Unit _arg1)
			{
				// Seven parameter types match the seven Func inputs, with ConvolutionFwdAlgo
				// sixth. If the counts or types differed from the delegate shape, the requested
				// signature would not match the Func being asked for.
				return InteropUtil.Instance.readCUDNNDllMethod<Func<nint, nint, nint, nint, nint, ConvolutionFwdAlgo, nint, Status>>("cudnnGetConvolutionForwardWorkspaceSize", typeof(Status), new Type[]
				{
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(ConvolutionFwdAlgo),
					typeof(nint)
				});
			}
		}
		/// <summary>
		/// Binds the forward convolution itself, the widest signature in this group alongside the
		/// backward-filter and Ex search delegates.
		/// </summary>
		[Serializable]
		internal class ConvolutionForwardLoader : FSharpFunc<Unit, Func<nint, nint, nint, nint, nint, nint, nint, ConvolutionFwdAlgo, nint, nint, nint, nint, nint, Status>>
		{
			internal ConvolutionForwardLoader()
			{
			}
			/// <summary>
			/// The delegate has thirteen inputs plus the Status result, which is fourteen generic
			/// arguments to Func. The algorithm enum sits in the eighth slot, between the
			/// descriptor and pointer arguments.
			/// </summary>
			public override Func<nint, nint, nint, nint, nint, nint, nint, ConvolutionFwdAlgo, nint, nint, nint, nint, nint, Status> Invoke(Unit _arg1)
			{
				// Thirteen Type entries, one per Func input: seven nint, then ConvolutionFwdAlgo,
				// then five nint. Moving the enum changes the marshalled layout of every later
				// argument.
				return InteropUtil.Instance.readCUDNNDllMethod<Func<nint, nint, nint, nint, nint, nint, nint, ConvolutionFwdAlgo, nint, nint, nint, nint, nint, Status>>("cudnnConvolutionForward", typeof(Status), new Type[]
				{
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(ConvolutionFwdAlgo),
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(nint)
				});
			}
		}
		/// <summary>
		/// Binds the bias-gradient entry point, whose signature is all pointer-sized values.
		/// </summary>
		[Serializable]
		internal class ConvolutionBackwardBiasLoader : FSharpFunc<Unit, Func<nint, nint, nint, nint, nint, nint, nint, Status>>
		{
			internal ConvolutionBackwardBiasLoader()
			{
			}
			public override Func<nint, nint, nint, nint, nint, nint, nint, Status> Invoke(Unit _arg1)
			{
				// Seven nint parameter types match the seven Func inputs. There is no enum or int
				// argument in this signature.
				return InteropUtil.Instance.readCUDNNDllMethod<Func<nint, nint, nint, nint, nint, nint, nint, Status>>("cudnnConvolutionBackwardBias", typeof(Status), new Type[]
				{
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(nint)
				});
			}
		}
		/// <summary>
		/// Despite its name, this factory binds cudnnFindConvolutionBackwardFilterAlgorithm, as its
		/// Invoke string shows.
		/// </summary>
		[Serializable]
		internal class ForwardIntParamFactory : FSharpFunc<Unit, Func<nint, nint, nint, nint, nint, int, nint, nint, Status>>
		{
			internal ForwardIntParamFactory()
			{
			}
			public override Func<nint, nint, nint, nint, nint, int, nint, nint, Status> Invoke(Unit _arg1)
			{
				// The int in the sixth slot is passed by value as a 32-bit integer, while every
				// other argument is pointer-sized.
				return InteropUtil.Instance.readCUDNNDllMethod<Func<nint, nint, nint, nint, nint, int, nint, nint, Status>>("cudnnFindConvolutionBackwardFilterAlgorithm", typeof(Status), new Type[]
				{
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(int),
					typeof(nint),
					typeof(nint)
				});
			}
		}
		/// <summary>
		/// Like the type above, this is named for the forward direction but binds the Ex
		/// backward-filter algorithm search.
		/// </summary>
		[Serializable]
		internal class ForwardExtendedFactory : FSharpFunc<Unit, Func<nint, nint, nint, nint, nint, nint, nint, nint, int, nint, nint, nint, nint, Status>>
		{
			internal ForwardExtendedFactory()
			{
			}
			/// <summary>
			/// The eighth argument is nint and the ninth is int here, whereas
			/// ConvolutionForwardLoader uses ConvolutionFwdAlgo and nint in those slots.
			/// </summary>
			public override Func<nint, nint, nint, nint, nint, nint, nint, nint, int, nint, nint, nint, nint, Status> Invoke(Unit _arg1)
			{
				// Thirteen entries: eight nint, the int ninth, then four nint. They must line up
				// one to one with the Func's generic arguments.
				return InteropUtil.Instance.readCUDNNDllMethod<Func<nint, nint, nint, nint, nint, nint, nint, nint, int, nint, nint, nint, nint, Status>>("cudnnFindConvolutionBackwardFilterAlgorithmEx", typeof(Status), new Type[]
				{
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(int),
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(nint)
				});
			}
		}
		/// <summary>
		/// Binds the backward-filter algorithm getter, which takes a backward-filter preference
		/// enum instead of a forward one.
		/// </summary>
		[Serializable]
		internal class GetConvolutionBackwardFilterAlgorithmLoader : FSharpFunc<Unit, Func<nint, nint, nint, nint, nint, ConvolutionBwdFilterPreference, nint, nint, Status>>
		{
			internal GetConvolutionBackwardFilterAlgorithmLoader()
			{
			}
			public override Func<nint, nint, nint, nint, nint, ConvolutionBwdFilterPreference, nint, nint, Status> Invoke(Unit _arg1)
			{
				// Eight parameter types, with ConvolutionBwdFilterPreference sixth. This is the
				// same shape as the forward getter except for the enum type.
				return InteropUtil.Instance.readCUDNNDllMethod<Func<nint, nint, nint, nint, nint, ConvolutionBwdFilterPreference, nint, nint, Status>>("cudnnGetConvolutionBackwardFilterAlgorithm", typeof(Status), new Type[]
				{
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(ConvolutionBwdFilterPreference),
					typeof(nint),
					typeof(nint)
				});
			}
		}
		/// <summary>
		/// Returns the delegate for sizing backward-filter workspace. The chosen algorithm enum is
		/// passed sixth.
		/// </summary>
		[Serializable]
		internal class GetConvolutionBackwardFilterWorkspaceSizeLoader : FSharpFunc<Unit, Func<nint, nint, nint, nint, nint, ConvolutionBwdFilterAlgo, nint, Status>>
		{
			internal GetConvolutionBackwardFilterWorkspaceSizeLoader()
			{
			}
			public override Func<nint, nint, nint, nint, nint, ConvolutionBwdFilterAlgo, nint, Status> Invoke(Unit _arg1)
			{
				// Seven entries, with ConvolutionBwdFilterAlgo sixth and a trailing nint. This
				// mirrors the forward workspace-size signature with the backward-filter enum.
				return InteropUtil.Instance.readCUDNNDllMethod<Func<nint, nint, nint, nint, nint, ConvolutionBwdFilterAlgo, nint, Status>>("cudnnGetConvolutionBackwardFilterWorkspaceSize", typeof(Status), new Type[]
				{
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(ConvolutionBwdFilterAlgo),
					typeof(nint)
				});
			}
		}
		/// <summary>
		/// Binds the backward-filter convolution call, with the same thirteen-argument layout as
		/// the forward call.
		/// </summary>
		[Serializable]
		internal class ConvolutionBackwardFilterLoader : FSharpFunc<Unit, Func<nint, nint, nint, nint, nint, nint, nint, ConvolutionBwdFilterAlgo, nint, nint, nint, nint, nint, Status>>
		{
			internal ConvolutionBackwardFilterLoader()
			{
			}
			public override Func<nint, nint, nint, nint, nint, nint, nint, ConvolutionBwdFilterAlgo, nint, nint, nint, nint, nint, Status> Invoke(Unit _arg1)
			{
				// The ConvolutionBwdFilterAlgo entry is eighth, matching the Func's eighth generic
				// argument. The other twelve entries are nint.
				return InteropUtil.Instance.readCUDNNDllMethod<Func<nint, nint, nint, nint, nint, nint, nint, ConvolutionBwdFilterAlgo, nint, nint, nint, nint, nint, Status>>("cudnnConvolutionBackwardFilter", typeof(Status), new Type[]
				{
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(ConvolutionBwdFilterAlgo),
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(nint)
				});
			}
		}
		/// <summary>
		/// Although named for the backward filter, this type binds the backward-data algorithm
		/// search, according to its Invoke string.
		/// </summary>
		[Serializable]
		internal class BackwardFilterIntParamFactory : FSharpFunc<Unit, Func<nint, nint, nint, nint, nint, int, nint, nint, Status>>
		{
			internal BackwardFilterIntParamFactory()
			{
			}
			/// <summary>
			/// This thunk binds the backward-data algorithm search; the int argument is sixth.
			/// </summary>
			public override Func<nint, nint, nint, nint, nint, int, nint, nint, Status> Invoke(Unit _arg1)
			{
				// Eight entries with int sixth, the same shape as the backward-filter search
				// binding above but a different exported name.
				return InteropUtil.Instance.readCUDNNDllMethod<Func<nint, nint, nint, nint, nint, int, nint, nint, Status>>("cudnnFindConvolutionBackwardDataAlgorithm", typeof(Status), new Type[]
				{
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(int),
					typeof(nint),
					typeof(nint)
				});
			}
		}
		/// <summary>
		/// Named for the backward filter, this type binds the Ex backward-data algorithm search.
		/// </summary>
		[Serializable]
		internal class BackwardFilterExtendedFactory : FSharpFunc<Unit, Func<nint, nint, nint, nint, nint, nint, nint, nint, int, nint, nint, nint, nint, Status>>
		{
			internal BackwardFilterExtendedFactory()
			{
			}
			/// <summary>
			/// The extended backward-data algorithm search, typed with an nint eighth argument and
			/// an int ninth argument.
			/// </summary>
			public override Func<nint, nint, nint, nint, nint, nint, nint, nint, int, nint, nint, nint, nint, Status> Invoke(Unit _arg1)
			{
				// Thirteen entries: eight nint, int ninth, four nint. The Func type arguments
				// above must keep this exact order.
				return InteropUtil.Instance.readCUDNNDllMethod<Func<nint, nint, nint, nint, nint, nint, nint, nint, int, nint, nint, nint, nint, Status>>("cudnnFindConvolutionBackwardDataAlgorithmEx", typeof(Status), new Type[]
				{
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(int),
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(nint)
				});
			}
		}
		/// <summary>
		/// Binds the backward-data algorithm getter, using the backward-data preference enum.
		/// </summary>
		[Serializable]
		internal class GetConvolutionBackwardDataAlgorithmLoader : FSharpFunc<Unit, Func<nint, nint, nint, nint, nint, ConvolutionBwdDataPreference, nint, nint, Status>>
		{
			internal GetConvolutionBackwardDataAlgorithmLoader()
			{
			}
			public override Func<nint, nint, nint, nint, nint, ConvolutionBwdDataPreference, nint, nint, Status> Invoke(Unit _arg1)
			{
				// Eight entries, with ConvolutionBwdDataPreference sixth, in parallel with the
				// forward and backward-filter getters.
				return InteropUtil.Instance.readCUDNNDllMethod<Func<nint, nint, nint, nint, nint, ConvolutionBwdDataPreference, nint, nint, Status>>("cudnnGetConvolutionBackwardDataAlgorithm", typeof(Status), new Type[]
				{
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(ConvolutionBwdDataPreference),
					typeof(nint),
					typeof(nint)
				});
			}
		}
		/// <summary>
		/// Returns the delegate for the backward-data workspace size query, keyed by the
		/// backward-data algorithm enum.
		/// </summary>
		[Serializable]
		internal class GetConvolutionBackwardDataWorkspaceSizeLoader : FSharpFunc<Unit, Func<nint, nint, nint, nint, nint, ConvolutionBwdDataAlgo, nint, Status>>
		{
			internal GetConvolutionBackwardDataWorkspaceSizeLoader()
			{
			}
			public override Func<nint, nint, nint, nint, nint, ConvolutionBwdDataAlgo, nint, Status> Invoke(Unit _arg1)
			{
				// Seven entries, with ConvolutionBwdDataAlgo sixth and a final nint, in parallel
				// with the other two workspace-size bindings.
				return InteropUtil.Instance.readCUDNNDllMethod<Func<nint, nint, nint, nint, nint, ConvolutionBwdDataAlgo, nint, Status>>("cudnnGetConvolutionBackwardDataWorkspaceSize", typeof(Status), new Type[]
				{
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(nint),
					typeof(ConvolutionBwdDataAlgo),
					typeof(nint)
				});
			}
		}
		[Serializable]
		internal partial class ConvolutionBackwardDataLoader : FSharpFunc<Unit, Func<nint, nint, nint, nint, nint, nint, nint, ConvolutionBwdDataAlgo, nint, nint, nint, nint, nint, Status>>
		{
			/// <summary>
			/// The internal parameterless constructor limits creation to this assembly. It sets no
			/// state, like the constructors of the other loaders.
			/// </summary>
			internal ConvolutionBackwardDataLoader()
			{
			}
		}
	}
}
