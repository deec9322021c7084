/*
 * Gives the partial struct CUipcMemHandle_st value equality: two values are equal when __reserved
 * and each of HandleByte01 through HandleByte63 match. Both object overloads of Equals type-test
 * their argument and forward to the typed Equals, which does the field comparison. GetHashCode
 * forwards to the overload that takes an IEqualityComparer, passing F#'s generic equality
 * comparer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.FSharp.Core;

namespace Alea
{
  public static partial class CUDAInterop
  {
    public partial struct CUipcMemHandle_st : IEquatable<CUipcMemHandle_st>, IComparable<CUipcMemHandle_st>, IComparable, IStructuralEquatable, IStructuralComparable
    {
      /// <summary>
      /// Hashes through the comparer-taking overload with
      /// LanguagePrimitives.GenericEqualityComparer, so the parameterless path and the comparer
      /// path share one implementation.
      /// </summary>
      public override int GetHashCode()
      {
	return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }
      /// <summary>
      /// The comp argument is never passed on, so the result matches the typed Equals whatever
      /// comparer the caller supplies.
      /// </summary>
      public bool Equals(object obj, IEqualityComparer comp)
      {
	// A null obj, or one of another type, fails the type test and yields false. A boxed
	// CUipcMemHandle_st is unboxed and compared field by field.
	if (LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<CUipcMemHandle_st>(obj)) return Equals((CUipcMemHandle_st)obj);
	return false;
      }
      public bool Equals(CUipcMemHandle_st obj)
      {
	{
	  var other = obj;
	  // Compares 64 fields with == and stops at the first mismatch. For example, two handles that
	  // differ only in HandleByte63 run all 64 checks before returning false, while a difference
	  // in __reserved returns false at once. The order of the checks does not change the result.
	  return __reserved == other.__reserved
	    && HandleByte01 == other.HandleByte01
	    && HandleByte02 == other.HandleByte02
	    && HandleByte03 == other.HandleByte03
	    && HandleByte04 == other.HandleByte04
	    && HandleByte05 == other.HandleByte05
	    && HandleByte06 == other.HandleByte06
	    && HandleByte07 == other.HandleByte07
	    && HandleByte08 == other.HandleByte08
	    && HandleByte09 == other.HandleByte09
	    && HandleByte10 == other.HandleByte10
	    && HandleByte11 == other.HandleByte11
	    && HandleByte12 == other.HandleByte12
	    && HandleByte13 == other.HandleByte13
	    && HandleByte14 == other.HandleByte14
	    && HandleByte15 == other.HandleByte15
	    && HandleByte16 == other.HandleByte16
	    && HandleByte17 == other.HandleByte17
	    && HandleByte18 == other.HandleByte18
	    && HandleByte19 == other.HandleByte19
	    && HandleByte20 == other.HandleByte20
	    && HandleByte21 == other.HandleByte21
	    && HandleByte22 == other.HandleByte22
	    && HandleByte23 == other.HandleByte23
	    && HandleByte24 == other.HandleByte24
	    && HandleByte25 == other.HandleByte25
	    && HandleByte26 == other.HandleByte26
	    && HandleByte27 == other.HandleByte27
	    && HandleByte28 == other.HandleByte28
	    && HandleByte29 == other.HandleByte29
	    && HandleByte30 == other.HandleByte30
	    && HandleByte31 == other.HandleByte31
	    && HandleByte32 == other.HandleByte32
	    && HandleByte33 == other.HandleByte33
	    && HandleByte34 == other.HandleByte34
	    && HandleByte35 == other.HandleByte35
	    && HandleByte36 == other.HandleByte36
	    && HandleByte37 == other.HandleByte37
	    && HandleByte38 == other.HandleByte38
	    && HandleByte39 == other.HandleByte39
	    && HandleByte40 == other.HandleByte40
	    && HandleByte41 == other.HandleByte41
	    && HandleByte42 == other.HandleByte42
	    && HandleByte43 == other.HandleByte43
	    && HandleByte44 == other.HandleByte44
	    && HandleByte45 == other.HandleByte45
	    && HandleByte46 == other.HandleByte46
	    && HandleByte47 == other.HandleByte47
	    && HandleByte48 == other.HandleByte48
	    && HandleByte49 == other.HandleByte49
	    && HandleByte50 == other.HandleByte50
	    && HandleByte51 == other.HandleByte51
	    && HandleByte52 == other.HandleByte52
	    && HandleByte53 == other.HandleByte53
	    && HandleByte54 == other.HandleByte54
	    && HandleByte55 == other.HandleByte55
	    && HandleByte56 == other.HandleByte56
	    && HandleByte57 == other.HandleByte57
	    && HandleByte58 == other.HandleByte58
	    && HandleByte59 == other.HandleByte59
	    && HandleByte60 == other.HandleByte60
	    && HandleByte61 == other.HandleByte61
	    && HandleByte62 == other.HandleByte62
	    && HandleByte63 == other.HandleByte63;
	}
      }
      /// <summary>
      /// Uses the same type test and forwarding as the IEqualityComparer overload, so
      /// Equals(object) and IStructuralEquatable.Equals always give the same answer.
      /// </summary>
      public override bool Equals(object obj)
      {
	if (LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<CUipcMemHandle_st>(obj)) return Equals((CUipcMemHandle_st)obj);
	return false;
      }
    }
  }
}
