/*
 * Computes a structural hash code for the IPC memory handle struct by folding every handle byte
 * into one running int, from HandleByte63 down to HandleByte01 and then the reserved field. The
 * fold starts from a seed read from Licensing.EmbeddedData, and each step calls Mix. Mix reads an
 * additive offset and three shift counts from EmbeddedData, at four keys spaced 4 apart. Each
 * step's keys start 16 after the previous step's, so no two steps share a key.
 */
namespace Alea
{
    using System;
    using System.Collections;

    public static partial class CUDAInterop
    {
        public partial struct CUipcMemHandle_st : IEquatable<CUipcMemHandle_st>, IStructuralEquatable, IComparable<CUipcMemHandle_st>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// Blends one signed byte into the running hash and returns the new hash; the caller's
            /// key selects which four embedded values act as offset and shift counts.
            /// </summary>
            private static int Mix(int hash, sbyte value, int key)
            {
                // Reads the additive offset at key; the shift counts come from key + 4, key + 8
                // and key + 12.
                int offset = Licensing.EmbeddedData.GetValue(key);
                // value sign-extends to int, so -1 gives -1 rather than 255. C# uses only the low
                // 5 bits of each shift count, hash >> is an arithmetic shift, and the sums wrap on
                // overflow in the default unchecked context.
                return offset + (((value << Licensing.EmbeddedData.GetValue(key + 4)) ^ value) + ((hash << Licensing.EmbeddedData.GetValue(key + 8)) + (hash >> Licensing.EmbeddedData.GetValue(key + 12))));
            }

            /// <summary>
            /// Gets its result purely from the struct's own fields, with one Mix call per field.
            /// Because the fold depends on order, swapping two calls changes the hash of almost
            /// every handle.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                // The seed key 133771 sits 4 below the first Mix key 133775. Each later key adds
                // 16, as in 133791, 133807 and so on.
                Int32 num0 = Licensing.EmbeddedData.GetValue(133771);
                num0 = Mix(num0, HandleByte63, 133775);
                num0 = Mix(num0, HandleByte62, 133791);
                num0 = Mix(num0, HandleByte61, 133807);
                num0 = Mix(num0, HandleByte60, 133823);
                num0 = Mix(num0, HandleByte59, 133839);
                num0 = Mix(num0, HandleByte58, 133855);
                num0 = Mix(num0, HandleByte57, 133871);
                num0 = Mix(num0, HandleByte56, 133887);
                num0 = Mix(num0, HandleByte55, 133903);
                num0 = Mix(num0, HandleByte54, 133919);
                num0 = Mix(num0, HandleByte53, 133935);
                num0 = Mix(num0, HandleByte52, 133951);
                num0 = Mix(num0, HandleByte51, 133967);
                num0 = Mix(num0, HandleByte50, 133983);
                num0 = Mix(num0, HandleByte49, 133999);
                num0 = Mix(num0, HandleByte48, 134015);
                num0 = Mix(num0, HandleByte47, 134031);
                num0 = Mix(num0, HandleByte46, 134047);
                num0 = Mix(num0, HandleByte45, 134063);
                num0 = Mix(num0, HandleByte44, 134079);
                num0 = Mix(num0, HandleByte43, 134095);
                num0 = Mix(num0, HandleByte42, 134111);
                num0 = Mix(num0, HandleByte41, 134127);
                num0 = Mix(num0, HandleByte40, 134143);
                num0 = Mix(num0, HandleByte39, 134159);
                num0 = Mix(num0, HandleByte38, 134175);
                num0 = Mix(num0, HandleByte37, 134191);
                num0 = Mix(num0, HandleByte36, 134207);
                num0 = Mix(num0, HandleByte35, 134223);
                num0 = Mix(num0, HandleByte34, 134239);
                num0 = Mix(num0, HandleByte33, 134255);
                num0 = Mix(num0, HandleByte32, 134271);
                num0 = Mix(num0, HandleByte31, 134287);
                num0 = Mix(num0, HandleByte30, 134303);
                num0 = Mix(num0, HandleByte29, 134319);
                num0 = Mix(num0, HandleByte28, 134335);
                num0 = Mix(num0, HandleByte27, 134351);
                num0 = Mix(num0, HandleByte26, 134367);
                num0 = Mix(num0, HandleByte25, 134383);
                num0 = Mix(num0, HandleByte24, 134399);
                num0 = Mix(num0, HandleByte23, 134415);
                num0 = Mix(num0, HandleByte22, 134431);
                num0 = Mix(num0, HandleByte21, 134447);
                num0 = Mix(num0, HandleByte20, 134463);
                num0 = Mix(num0, HandleByte19, 134479);
                num0 = Mix(num0, HandleByte18, 134495);
                num0 = Mix(num0, HandleByte17, 134511);
                num0 = Mix(num0, HandleByte16, 134527);
                num0 = Mix(num0, HandleByte15, 134543);
                num0 = Mix(num0, HandleByte14, 134559);
                num0 = Mix(num0, HandleByte13, 134575);
                num0 = Mix(num0, HandleByte12, 134591);
                num0 = Mix(num0, HandleByte11, 134607);
                num0 = Mix(num0, HandleByte10, 134623);
                num0 = Mix(num0, HandleByte09, 134639);
                num0 = Mix(num0, HandleByte08, 134655);
                num0 = Mix(num0, HandleByte07, 134671);
                num0 = Mix(num0, HandleByte06, 134687);
                num0 = Mix(num0, HandleByte05, 134703);
                num0 = Mix(num0, HandleByte04, 134719);
                num0 = Mix(num0, HandleByte03, 134735);
                num0 = Mix(num0, HandleByte02, 134751);
                num0 = Mix(num0, HandleByte01, 134767);
                // The reserved field is folded in last with the final key, 134783, so its value
                // also affects the hash.
                num0 = Mix(num0, __reserved, 134783);
                return num0;
            }
        }
    }
}
