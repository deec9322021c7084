using System;

namespace Alea.IL.Assembler
{
    /// <summary>
    /// Element types of a metadata signature (ECMA-335 II.23.1.16); only those that stand alone
    /// for a basic type are named here.
    /// </summary>
    public enum CorElementType : byte
    {
        Boolean = 0x02,
        Char = 0x03,
        I1 = 0x04,
        U1 = 0x05,
        I2 = 0x06,
        U2 = 0x07,
        I4 = 0x08,
        U4 = 0x09,
        I8 = 0x0a,
        U8 = 0x0b,
        R4 = 0x0c,
        R8 = 0x0d,
        String = 0x0e,
        I = 0x18,
        U = 0x19,
        Object = 0x1c
    }

    public static class CorElementTypeExtensions
    {
        /// <summary>
        /// True when the single element type byte names the whole type.
        /// </summary>
        public static bool IsBasicType(this CorElementType @this)
        {
            return MapToType(@this) != null;
        }

        /// <summary>
        /// The runtime type of a basic element type, or null for any other.
        /// </summary>
        public static Type MapToType(this CorElementType @this)
        {
            switch (@this)
            {
                case CorElementType.Boolean: return typeof(bool);
                case CorElementType.Char: return typeof(char);
                case CorElementType.I1: return typeof(sbyte);
                case CorElementType.U1: return typeof(byte);
                case CorElementType.I2: return typeof(short);
                case CorElementType.U2: return typeof(ushort);
                case CorElementType.I4: return typeof(int);
                case CorElementType.U4: return typeof(uint);
                case CorElementType.I8: return typeof(long);
                case CorElementType.U8: return typeof(ulong);
                case CorElementType.R4: return typeof(float);
                case CorElementType.R8: return typeof(double);
                case CorElementType.String: return typeof(string);
                case CorElementType.I: return typeof(IntPtr);
                case CorElementType.U: return typeof(UIntPtr);
                case CorElementType.Object: return typeof(object);
                default: return null;
            }
        }
    }
}
