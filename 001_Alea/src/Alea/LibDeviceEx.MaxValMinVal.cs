/*
 * Supplies the largest and smallest value of each primitive numeric type in two forms. The first
 * form is plain host-side overloads that return the .NET MaxValue or MinValue constants. The
 * second is a pair of attributes implementing ICustomCallBuilder, which turn a call into a single
 * IR constant while an IR module is being built. Each attribute's Build reads the called method's
 * first generic argument and builds its IR type. It then picks the constant from the
 * floating-point kind, or from the integer bit width and signedness. Any case it cannot handle
 * yields None (a null FSharpOption), so no constant is produced.
 */
using System;
using System.Runtime.CompilerServices;
using System.Reflection;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Reflection;
using Alea.IL;
namespace Alea
{
	using static Alea.Builders;
	using static Alea.Constructs;

	/// <summary>
	/// Defines constants and functions for the device part of a program.
	/// 
	/// See Also
	/// http://docs.nvidia.com/cuda/libdevice-users-guide
	/// http://developer.amd.com/wordpress/media/2013/12/AMD_Accelerated_Parallel_Processing_OpenCL_Programming_Guide-rev-2.7.pdf
	/// </summary>
	public static partial class LibDeviceEx
	{
		/// <summary>
		/// Generates the instruction for max value of a type.
		/// </summary>
		[Serializable]
		public class MaxValAttribute : Attribute, ICustomCallBuilder
		{
			/// <summary>
			/// Produces a constant only for a static, argument-less generic call. Every other shape
			/// falls through to a null return, which F# reads as None.
			/// </summary>
			FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<IRValue> instance, MethodInfo method, FSharpList<IRValue> args)
			{
				// A null instance option is None, meaning the call has no receiver. Instance calls
				// are rejected here.
				if (instance == null)
				{
					// An empty F# list is the only list whose TailOrNull is null, so any call that
					// passes even one argument returns None.
					if (args.TailOrNull == null)
					{
						// The target type comes from the generic argument, not from an argument
						// value. A non-generic method yields an empty array, and indexing it
						// throws.
						var t = method.GetGenericArguments()[0];
						var irt = IRTypeBuilder.Instance.Build(context, t);
						// Floating-point types are tested before integers, so the integer branch
						// sees only non-float IR types.
						if (irt.TryFloatingPoint != null)
						{
							// Every floating kind other than Single gets Double.MaxValue
							// (1.7976931348623157E+308).
							if (irt.FloatingPoint.Kind.Tag == FloatingPointKind.Tags.Single)
							{
								return new FSharpOption<IRValue>(IRCommonInstructionBuilder.Instance.BuildConstant(context, Single.MaxValue));
							}
							else
							{
								return new FSharpOption<IRValue>(IRCommonInstructionBuilder.Instance.BuildConstant(context, Double.MaxValue));
							}
						}
						else
						{
							if (irt.TryInteger != null)
							{
								// Width and signedness together fix the .NET constant, so its IR
								// type matches the width.
								int bits = irt.Integer.Bits;
								bool signed = irt.Integer.Signed;
								// Each nested switch subtracts one width and matches case 0 only
								// at that exact width. For example, an unsigned 32-bit type gives
								// 24, then 16, then 0, which selects UInt32.MaxValue (4294967295).
								switch (bits - 8)
								{
									case 0:
										if (signed)
										{
											return new FSharpOption<IRValue>(IRCommonInstructionBuilder.Instance.BuildConstant(context, SByte.MaxValue));
										}
										else
										{
											return new FSharpOption<IRValue>(IRCommonInstructionBuilder.Instance.BuildConstant(context, Byte.MaxValue));
										}
									default:
										switch (bits - 16)
										{
											case 0:
												if (signed)
												{
													return new FSharpOption<IRValue>(IRCommonInstructionBuilder.Instance.BuildConstant(context, Int16.MaxValue));
												}
												else
												{
													return new FSharpOption<IRValue>(IRCommonInstructionBuilder.Instance.BuildConstant(context, UInt16.MaxValue));
												}
											default:
												switch (bits - 32)
												{
													case 0:
														if (signed)
														{
															return new FSharpOption<IRValue>(IRCommonInstructionBuilder.Instance.BuildConstant(context, Int32.MaxValue));
														}
														else
														{
															return new FSharpOption<IRValue>(IRCommonInstructionBuilder.Instance.BuildConstant(context, UInt32.MaxValue));
														}
													default:
														switch (bits - 64)
														{
															case 0:
																if (signed)
																{
																	return new FSharpOption<IRValue>(IRCommonInstructionBuilder.Instance.BuildConstant(context, Int64.MaxValue));
																}
																else
																{
																	return new FSharpOption<IRValue>(IRCommonInstructionBuilder.Instance.BuildConstant(context, UInt64.MaxValue));
																}
															// Widths other than 8, 16, 32 and 64 get no
															// constant.
															default:
																return null;
														}
												}
										}
								}
							}
							else
							{
								// IR types that are neither floating-point nor integer get no
								// constant.
								return null;
							}
						}
					}
					else
					{
						return null;
					}
				}
				else
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Provides the max value of each primitive numeric type.
		/// </summary>
		[Serializable]
		public sealed class MaxVal
		{
			/// <summary>
			/// Shared single instance. The internal constructor keeps outside code from creating
			/// more.
			/// </summary>
			internal static readonly MaxVal instance = new MaxVal();

			internal MaxVal()
			{
			}

			public static MaxVal Instance
			{
				get
				{
					return instance;
				}
			}

			/// <summary>
			/// Each overload ignores its argument, and overload resolution on the argument's static
			/// type picks the result. For example, __maxval((short)5) returns 32767.
			/// </summary>
			public static double __maxval(double value)
			{
				return Double.MaxValue;
			}

			/// <summary>
			/// Returns 3.4028235E+38 typed as float, so a float argument never widens to the double
			/// overload.
			/// </summary>
			public static float __maxval(float value)
			{
				return Single.MaxValue;
			}

			public static sbyte __maxval(sbyte value)
			{
				return SByte.MaxValue;
			}

			/// <summary>
			/// Returns 255 whatever byte is passed.
			/// </summary>
			public static byte __maxval(byte value)
			{
				return Byte.MaxValue;
			}

			public static short __maxval(short value)
			{
				return Int16.MaxValue;
			}

			public static ushort __maxval(ushort value)
			{
				return UInt16.MaxValue;
			}

			public static int __maxval(int value)
			{
				return Int32.MaxValue;
			}

			public static uint __maxval(uint value)
			{
				return UInt32.MaxValue;
			}

			public static long __maxval(long value)
			{
				return Int64.MaxValue;
			}

			/// <summary>
			/// Returns 18446744073709551615, which has no signed 64-bit equivalent.
			/// </summary>
			public static ulong __maxval(ulong value)
			{
				return UInt64.MaxValue;
			}
		}

		/// <summary>
		/// Generates the instruction for min value of a type.
		/// </summary>
		[Serializable]
		public class MinValAttribute : Attribute, ICustomCallBuilder
		{
			/// <summary>
			/// Same dispatch as the MaxVal builder: static, argument-less, keyed on the first
			/// generic argument. The only difference is that each branch emits a MinValue constant.
			/// </summary>
			FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<IRValue> instance, MethodInfo method, FSharpList<IRValue> args)
			{
				if (instance == null)
				{
					if (args.TailOrNull == null)
					{
						var t = method.GetGenericArguments()[0];
						var irt = IRTypeBuilder.Instance.Build(context, t);
						if (irt.TryFloatingPoint != null)
						{
							// Single.MinValue is -3.4028235E+38, the most negative finite float,
							// not the smallest positive one. The double branch likewise gives
							// -1.7976931348623157E+308.
							if (irt.FloatingPoint.Kind.Tag == FloatingPointKind.Tags.Single)
							{
								return new FSharpOption<IRValue>(IRCommonInstructionBuilder.Instance.BuildConstant(context, Single.MinValue));
							}
							else
							{
								return new FSharpOption<IRValue>(IRCommonInstructionBuilder.Instance.BuildConstant(context, Double.MinValue));
							}
						}
						else
						{
							if (irt.TryInteger != null)
							{
								int bits = irt.Integer.Bits;
								bool signed = irt.Integer.Signed;
								// For example, a signed 16-bit type gives -8 and then 0, which
								// selects Int16.MinValue (-32768).
								switch (bits - 8)
								{
									case 0:
										if (signed)
										{
											return new FSharpOption<IRValue>(IRCommonInstructionBuilder.Instance.BuildConstant(context, SByte.MinValue));
										}
										else
										{
											// Every unsigned minimum is 0, yet a separate constant
											// is still built per width so its IR type matches the
											// called type.
											return new FSharpOption<IRValue>(IRCommonInstructionBuilder.Instance.BuildConstant(context, Byte.MinValue));
										}
									default:
										switch (bits - 16)
										{
											case 0:
												if (signed)
												{
													return new FSharpOption<IRValue>(IRCommonInstructionBuilder.Instance.BuildConstant(context, Int16.MinValue));
												}
												else
												{
													return new FSharpOption<IRValue>(IRCommonInstructionBuilder.Instance.BuildConstant(context, UInt16.MinValue));
												}
											default:
												switch (bits - 32)
												{
													case 0:
														if (signed)
														{
															return new FSharpOption<IRValue>(IRCommonInstructionBuilder.Instance.BuildConstant(context, Int32.MinValue));
														}
														else
														{
															return new FSharpOption<IRValue>(IRCommonInstructionBuilder.Instance.BuildConstant(context, UInt32.MinValue));
														}
													default:
														switch (bits - 64)
														{
															case 0:
																if (signed)
																{
																	return new FSharpOption<IRValue>(IRCommonInstructionBuilder.Instance.BuildConstant(context, Int64.MinValue));
																}
																else
																{
																	return new FSharpOption<IRValue>(IRCommonInstructionBuilder.Instance.BuildConstant(context, UInt64.MinValue));
																}
															default:
																// Widths other than 8, 16, 32 and 64 get no
																// constant.
																return null;
														}
												}
										}
								}
							}
							else
							{
								// IR types that are neither floating-point nor integer get no
								// constant.
								return null;
							}
						}
					}
					else
					{
						return null;
					}
				}
				else
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Provides the min value of each primitive numeric type.
		/// </summary>
		[Serializable]
		public sealed class MinVal
		{
			/// <summary>
			/// Shared single instance, reached through Instance. The internal constructor keeps
			/// outside code from creating more.
			/// </summary>
			internal static readonly MinVal instance = new MinVal();

			internal MinVal()
			{
			}

			public static MinVal Instance
			{
				get
				{
					return instance;
				}
			}

			/// <summary>
			/// As with __maxval, the argument only selects the overload. __minval(0.5) returns
			/// -1.7976931348623157E+308.
			/// </summary>
			public static double __minval(double value)
			{
				return Double.MinValue;
			}

			public static float __minval(float value)
			{
				return Single.MinValue;
			}

			/// <summary>
			/// Returns -128, the two's-complement minimum of 8 bits.
			/// </summary>
			public static sbyte __minval(sbyte value)
			{
				return SByte.MinValue;
			}

			public static byte __minval(byte value)
			{
				return Byte.MinValue;
			}

			public static short __minval(short value)
			{
				return Int16.MinValue;
			}

			public static ushort __minval(ushort value)
			{
				return UInt16.MinValue;
			}

			public static int __minval(int value)
			{
				return Int32.MinValue;
			}

			public static uint __minval(uint value)
			{
				// Every unsigned overload returns 0, typed at its own width.
				return UInt32.MinValue;
			}

			public static long __minval(long value)
			{
				// Returns -9223372036854775808, whose negation overflows long.
				return Int64.MinValue;
			}

			public static ulong __minval(ulong value)
			{
				return UInt64.MinValue;
			}
		}
	}
}
