/*
 * A value struct of fourteen int fields describing device properties, with F#-style structural
 * equality, ordering and hashing written out by hand. Comparison walks the fields in declaration
 * order and stops at the first difference. Hashing folds the same fields in reverse order.
 * Equality checks the runtime type, then every field. The properties read and write the
 * underscored fields directly, so the struct holds no state beyond its fields.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;

namespace Alea
{
	public static partial class CUDAInterop {
		[Serializable]
		[Struct]
		public partial struct CUdevprop_st : System.IEquatable<CUDAInterop.CUdevprop_st>,
										System.Collections.IStructuralEquatable,
										System.IComparable<CUDAInterop.CUdevprop_st>,
										System.IComparable,
										System.Collections.IStructuralComparable {
			/// <summary>
			/// Declaration order matters here: CompareTo, both comparer overloads, Equals and
			/// GetHashCode each list every field by hand, so a field that is added or moved must be
			/// added or moved in all of them.
			/// </summary>
			public int __maxThreadsPerBlock;

			/// <summary>
			/// This field and the two Y and Z fields after it are consecutive ints, so together
			/// they form a three-value group. The three grid fields below follow the same pattern.
			/// </summary>
			public int __maxThreadsDim;

			public int MaxThreadsDimY;

			public int MaxThreadsDimZ;

			public int __maxGridSize;

			public int MaxGridSizeY;

			public int MaxGridSizeZ;

			public int __sharedMemPerBlock;

			public int __totalConstantMemory;

			public int __SIMDWidth;

			public int __memPitch;

			public int __regsPerBlock;

			public int __clockRate;

			public int __textureAlign;

			/// <summary>
			/// Orders the two structs by their fields in declaration order. Example: if this struct
			/// has 1024 in __maxThreadsPerBlock and obj has 512, the method returns 1 without
			/// reading any other field; if those values are equal, it goes on to __maxThreadsDim.
			/// Each step uses explicit &lt; and &gt; tests rather than subtraction, so extreme
			/// values such as int.MinValue cannot overflow into the wrong sign.
			/// </summary>
			public int CompareTo(CUDAInterop.CUdevprop_st obj) {
				int result = __maxThreadsPerBlock < obj.__maxThreadsPerBlock ? -1 : (__maxThreadsPerBlock > obj.__maxThreadsPerBlock ? 1 : 0);
				if (result != 0) {
					return result;
				}
				result = __maxThreadsDim < obj.__maxThreadsDim ? -1 : (__maxThreadsDim > obj.__maxThreadsDim ? 1 : 0);
				if (result != 0) {
					return result;
				}
				result = MaxThreadsDimY < obj.MaxThreadsDimY ? -1 : (MaxThreadsDimY > obj.MaxThreadsDimY ? 1 : 0);
				if (result != 0) {
					return result;
				}
				result = MaxThreadsDimZ < obj.MaxThreadsDimZ ? -1 : (MaxThreadsDimZ > obj.MaxThreadsDimZ ? 1 : 0);
				if (result != 0) {
					return result;
				}
				result = __maxGridSize < obj.__maxGridSize ? -1 : (__maxGridSize > obj.__maxGridSize ? 1 : 0);
				if (result != 0) {
					return result;
				}
				result = MaxGridSizeY < obj.MaxGridSizeY ? -1 : (MaxGridSizeY > obj.MaxGridSizeY ? 1 : 0);
				if (result != 0) {
					return result;
				}
				result = MaxGridSizeZ < obj.MaxGridSizeZ ? -1 : (MaxGridSizeZ > obj.MaxGridSizeZ ? 1 : 0);
				if (result != 0) {
					return result;
				}
				result = __sharedMemPerBlock < obj.__sharedMemPerBlock ? -1 : (__sharedMemPerBlock > obj.__sharedMemPerBlock ? 1 : 0);
				if (result != 0) {
					return result;
				}
				result = __totalConstantMemory < obj.__totalConstantMemory ? -1 : (__totalConstantMemory > obj.__totalConstantMemory ? 1 : 0);
				if (result != 0) {
					return result;
				}
				result = __SIMDWidth < obj.__SIMDWidth ? -1 : (__SIMDWidth > obj.__SIMDWidth ? 1 : 0);
				if (result != 0) {
					return result;
				}
				result = __memPitch < obj.__memPitch ? -1 : (__memPitch > obj.__memPitch ? 1 : 0);
				if (result != 0) {
					return result;
				}
				result = __regsPerBlock < obj.__regsPerBlock ? -1 : (__regsPerBlock > obj.__regsPerBlock ? 1 : 0);
				if (result != 0) {
					return result;
				}
				result = __clockRate < obj.__clockRate ? -1 : (__clockRate > obj.__clockRate ? 1 : 0);
				if (result != 0) {
					return result;
				}
				return __textureAlign < obj.__textureAlign ? -1 : (__textureAlign > obj.__textureAlign ? 1 : 0);
			}

			/// <summary>
			/// The cast unboxes obj: a boxed value of another type throws InvalidCastException, and
			/// null throws NullReferenceException, because a non-nullable struct cannot be unboxed
			/// from null.
			/// </summary>
			public int CompareTo(object obj) {
				return CompareTo((CUDAInterop.CUdevprop_st)obj);
			}

			/// <summary>
			/// The comparer argument is never used, and the chain repeats the one in
			/// CompareTo(CUdevprop_st) field for field, so both overloads must be kept in the same
			/// order to give the same answer.
			/// </summary>
			public int CompareTo(object obj, IComparer comp) {
				CUDAInterop.CUdevprop_st other = (CUDAInterop.CUdevprop_st)obj;
				int result = __maxThreadsPerBlock < other.__maxThreadsPerBlock ? -1 : (__maxThreadsPerBlock > other.__maxThreadsPerBlock ? 1 : 0);
				if (result != 0) {
					return result;
				}
				result = __maxThreadsDim < other.__maxThreadsDim ? -1 : (__maxThreadsDim > other.__maxThreadsDim ? 1 : 0);
				if (result != 0) {
					return result;
				}
				result = MaxThreadsDimY < other.MaxThreadsDimY ? -1 : (MaxThreadsDimY > other.MaxThreadsDimY ? 1 : 0);
				if (result != 0) {
					return result;
				}
				result = MaxThreadsDimZ < other.MaxThreadsDimZ ? -1 : (MaxThreadsDimZ > other.MaxThreadsDimZ ? 1 : 0);
				if (result != 0) {
					return result;
				}
				result = __maxGridSize < other.__maxGridSize ? -1 : (__maxGridSize > other.__maxGridSize ? 1 : 0);
				if (result != 0) {
					return result;
				}
				result = MaxGridSizeY < other.MaxGridSizeY ? -1 : (MaxGridSizeY > other.MaxGridSizeY ? 1 : 0);
				if (result != 0) {
					return result;
				}
				result = MaxGridSizeZ < other.MaxGridSizeZ ? -1 : (MaxGridSizeZ > other.MaxGridSizeZ ? 1 : 0);
				if (result != 0) {
					return result;
				}
				result = __sharedMemPerBlock < other.__sharedMemPerBlock ? -1 : (__sharedMemPerBlock > other.__sharedMemPerBlock ? 1 : 0);
				if (result != 0) {
					return result;
				}
				result = __totalConstantMemory < other.__totalConstantMemory ? -1 : (__totalConstantMemory > other.__totalConstantMemory ? 1 : 0);
				if (result != 0) {
					return result;
				}
				result = __SIMDWidth < other.__SIMDWidth ? -1 : (__SIMDWidth > other.__SIMDWidth ? 1 : 0);
				if (result != 0) {
					return result;
				}
				result = __memPitch < other.__memPitch ? -1 : (__memPitch > other.__memPitch ? 1 : 0);
				if (result != 0) {
					return result;
				}
				result = __regsPerBlock < other.__regsPerBlock ? -1 : (__regsPerBlock > other.__regsPerBlock ? 1 : 0);
				if (result != 0) {
					return result;
				}
				result = __clockRate < other.__clockRate ? -1 : (__clockRate > other.__clockRate ? 1 : 0);
				if (result != 0) {
					return result;
				}
				return __textureAlign < other.__textureAlign ? -1 : (__textureAlign > other.__textureAlign ? 1 : 0);
			}

			/// <summary>
			/// Starts from a fixed seed and, for each field from __textureAlign back to
			/// __maxThreadsPerBlock, computes constant + field + (hash &lt;&lt; 6) + (hash &gt;&gt;
			/// 2). For example, a step with hash 4 and field 1 yields -1528332621 + 1 + 256 + 1.
			/// Overflow wraps because C# arithmetic is unchecked by default. The comparer is
			/// ignored, so equal field values always give an equal hash, which keeps the result
			/// consistent with Equals.
			/// </summary>
			public int GetHashCode(IEqualityComparer comp) {
				int hash = 727230842;
				hash = -1528332621 + __textureAlign + (hash << 6) + (hash >> 2);
				hash = -1528332621 + __clockRate + (hash << 6) + (hash >> 2);
				hash = -1528332621 + __regsPerBlock + (hash << 6) + (hash >> 2);
				hash = -1528332621 + __memPitch + (hash << 6) + (hash >> 2);
				hash = -1528332621 + __SIMDWidth + (hash << 6) + (hash >> 2);
				hash = -1528332621 + __totalConstantMemory + (hash << 6) + (hash >> 2);
				hash = -1528332621 + __sharedMemPerBlock + (hash << 6) + (hash >> 2);
				hash = -1528332621 + MaxGridSizeZ + (hash << 6) + (hash >> 2);
				hash = -1528332621 + MaxGridSizeY + (hash << 6) + (hash >> 2);
				hash = -1528332621 + __maxGridSize + (hash << 6) + (hash >> 2);
				hash = -1528332621 + MaxThreadsDimZ + (hash << 6) + (hash >> 2);
				hash = -1528332621 + MaxThreadsDimY + (hash << 6) + (hash >> 2);
				hash = -1528332621 + __maxThreadsDim + (hash << 6) + (hash >> 2);
				return -1528332621 + __maxThreadsPerBlock + (hash << 6) + (hash >> 2);
			}

			/// <summary>
			/// Passes the F# generic equality comparer. Because the overload ignores its comparer,
			/// any comparer would produce the same value.
			/// </summary>
			public override int GetHashCode() {
				return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
			}

			/// <summary>
			/// The type test returns false for null or for an object of another type, so this
			/// method returns false in those cases instead of throwing.
			/// </summary>
			public bool Equals(object obj, IEqualityComparer comp) {
				if (!(LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<CUDAInterop.CUdevprop_st>(obj))) {
					return false;
				}
				CUDAInterop.CUdevprop_st other = (CUDAInterop.CUdevprop_st)obj;
				// The nested checks stop at the first field that differs and return false. The
				// result is true only when all fourteen fields match, and they are compared in the
				// same order used by CompareTo.
				if (__maxThreadsPerBlock == other.__maxThreadsPerBlock) {
					if (__maxThreadsDim == other.__maxThreadsDim) {
						if (MaxThreadsDimY == other.MaxThreadsDimY) {
							if (MaxThreadsDimZ == other.MaxThreadsDimZ) {
								if (__maxGridSize == other.__maxGridSize) {
									if (MaxGridSizeY == other.MaxGridSizeY) {
										if (MaxGridSizeZ == other.MaxGridSizeZ) {
											if (__sharedMemPerBlock == other.__sharedMemPerBlock) {
												if (__totalConstantMemory == other.__totalConstantMemory) {
													if (__SIMDWidth == other.__SIMDWidth) {
														if (__memPitch == other.__memPitch) {
															if (__regsPerBlock == other.__regsPerBlock) {
																if (__clockRate == other.__clockRate) {
																	return __textureAlign == other.__textureAlign;
																}
																return false;
															}
															return false;
														}
														return false;
													}
													return false;
												}
												return false;
											}
											return false;
										}
										return false;
									}
									return false;
								}
								return false;
							}
							return false;
						}
						return false;
					}
					return false;
				}
				return false;
			}

			/// <summary>
			/// These are plain pass-through accessors with no validation, so any int, including
			/// negative values, is stored as given. Setting one on a struct copy, such as a value
			/// returned from a method, changes only that copy.
			/// </summary>
			public int maxThreadsPerBlock {
				get {
					return __maxThreadsPerBlock;
				}
				set {
					__maxThreadsPerBlock = value;
				}
			}

			public int sharedMemPerBlock {
				get {
					return __sharedMemPerBlock;
				}
				set {
					__sharedMemPerBlock = value;
				}
			}

			public int totalConstantMemory {
				get {
					return __totalConstantMemory;
				}
				set {
					__totalConstantMemory = value;
				}
			}

			public int SIMDWidth {
				get {
					return __SIMDWidth;
				}
				set {
					__SIMDWidth = value;
				}
			}

			public int memPitch {
				get {
					return __memPitch;
				}
				set {
					__memPitch = value;
				}
			}

			public int regsPerBlock {
				get {
					return __regsPerBlock;
				}
				set {
					__regsPerBlock = value;
				}
			}

			public int clockRate {
				get {
					return __clockRate;
				}
				set {
					__clockRate = value;
				}
			}

			/// <summary>
			/// __textureAlign is the last tiebreaker in CompareTo and the last test in Equals, but
			/// it is the first field folded into the hash.
			/// </summary>
			public int textureAlign {
				get {
					return __textureAlign;
				}
				set {
					__textureAlign = value;
				}
			}
		}

	}
}
