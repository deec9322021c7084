/*
 * Declares two CUDA IPC handle structs inside the partial CUDAInterop class. The event handle gets
 * an object-level Equals that type-checks its argument and then hands off to the strongly typed
 * equality overload. The memory handle is a flat run of 64 one-byte fields in declaration order,
 * which gives it a fixed 64-byte size.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;

namespace Alea {
  public static partial class CUDAInterop {

    /// <summary>
    /// CUDA IPC event handle
    /// </summary>
    public partial struct CUipcEventHandle_st : IEquatable<CUipcEventHandle_st>, IComparable<CUipcEventHandle_st>, IComparable, IStructuralEquatable, IStructuralComparable {
      /// <summary>
      /// Bridges untyped equality, as used by collections or boxed comparisons, to the
      /// IEquatable&lt;CUipcEventHandle_st&gt; overload, so both paths agree on what counts as
      /// equal.
      /// </summary>
      public override bool Equals(object obj) {
        // The type test fails for null and for boxed values of any other type, including
        // CUipcMemHandle_st, so those fall to false without a cast.
        if (obj is CUipcEventHandle_st) {
          // The unboxing cast makes a copy, and overload resolution picks the typed Equals rather
          // than recursing into this method.
          return Equals((CUipcEventHandle_st)obj);
        } else {
          return false;
        }
      }
    }

    /// <summary>
    /// CUDA IPC mem handle
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    [Struct]
    public partial struct CUipcMemHandle_st : IEquatable<CUipcMemHandle_st>, IComparable<CUipcMemHandle_st>, IComparable, IStructuralEquatable, IStructuralComparable {
      /// <summary>
      /// Fields are laid out in declaration order, so reordering, removing or retyping any of them
      /// changes the struct's size or shifts where each byte sits.
      /// </summary>
      public sbyte __reserved;
      public sbyte HandleByte01;
      public sbyte HandleByte02;
      public sbyte HandleByte03;
      public sbyte HandleByte04;
      public sbyte HandleByte05;
      public sbyte HandleByte06;
      public sbyte HandleByte07;
      public sbyte HandleByte08;
      public sbyte HandleByte09;
      public sbyte HandleByte10;
      public sbyte HandleByte11;
      public sbyte HandleByte12;
      public sbyte HandleByte13;
      public sbyte HandleByte14;
      public sbyte HandleByte15;
      public sbyte HandleByte16;
      public sbyte HandleByte17;
      public sbyte HandleByte18;
      public sbyte HandleByte19;
      public sbyte HandleByte20;
      public sbyte HandleByte21;
      public sbyte HandleByte22;
      public sbyte HandleByte23;
      public sbyte HandleByte24;
      public sbyte HandleByte25;
      public sbyte HandleByte26;
      public sbyte HandleByte27;
      public sbyte HandleByte28;
      public sbyte HandleByte29;
      public sbyte HandleByte30;
      public sbyte HandleByte31;
      public sbyte HandleByte32;
      public sbyte HandleByte33;
      public sbyte HandleByte34;
      public sbyte HandleByte35;
      public sbyte HandleByte36;
      public sbyte HandleByte37;
      public sbyte HandleByte38;
      public sbyte HandleByte39;
      public sbyte HandleByte40;
      public sbyte HandleByte41;
      public sbyte HandleByte42;
      public sbyte HandleByte43;
      public sbyte HandleByte44;
      public sbyte HandleByte45;
      public sbyte HandleByte46;
      public sbyte HandleByte47;
      public sbyte HandleByte48;
      public sbyte HandleByte49;
      public sbyte HandleByte50;
      public sbyte HandleByte51;
      public sbyte HandleByte52;
      public sbyte HandleByte53;
      public sbyte HandleByte54;
      public sbyte HandleByte55;
      public sbyte HandleByte56;
      public sbyte HandleByte57;
      public sbyte HandleByte58;
      public sbyte HandleByte59;
      public sbyte HandleByte60;
      public sbyte HandleByte61;
      public sbyte HandleByte62;
      /// <summary>
      /// This is the 64th byte, counting __reserved as the first.
      /// </summary>
      public sbyte HandleByte63;

    }
    
  }
}
