/*
 * Builds floating-point constants for positive infinity, negative infinity and epsilon, in three
 * matching pairs of classes. In each pair, an attribute implements ICustomCallBuilder: given a
 * call's context, receiver, method and arguments, it returns a constant whose kind depends on the
 * method's first generic argument, or None. Each pair also has a single-case union class with one
 * shared instance. In that class every non-null instance is equal, orders equal and hashes to 0,
 * and two static overloads, one double and one float, return numbers read from
 * Licensing.EmbeddedData. The classes share no mutable state, and the builders only read the
 * context they are handed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

namespace Alea
{
  public static partial class LibDeviceEx
  {
    /// <summary>
    /// An attribute whose Build turns a qualifying call into a positive-infinity constant.
    /// </summary>
    [Serializable]
    [CompilationMapping (SourceConstructFlags.ObjectType)]
    public class PosInfinityAttribute : Attribute, Alea.Builders.ICustomCallBuilder
    {

      /// <summary>
      /// Returns Some constant only for a static, argument-free call whose method's first generic
      /// argument maps to a floating-point IR type, and None in every other case. The method must
      /// be generic, because GetGenericArguments()[0] throws IndexOutOfRangeException when it has
      /// no type parameters.
      /// </summary>
      FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build
        (IRModuleBuildingContext context
        , FSharpOption<Constructs.IRValue> instance
        , MethodInfo method
        , FSharpList<Constructs.IRValue> args
        )
      {
        // A null FSharpOption is None, so instance == null means the call has no receiver.
        // TailOrNull is null only on the empty F# list, so the call must also have zero arguments:
        // a static M<double>() passes, while M<double>(x) gets None.
        if (instance == null && args.TailOrNull == null) {
          // The type argument, not any runtime value, decides which constant is built.
          var type = method.GetGenericArguments()[0];
          // The type is converted to its IR form in the same context the constant will be built
          // in.
          var irType = Alea.Builders.IRTypeBuilder.Instance.Build(context, type);
          // TryFloatingPoint is null for non-floating types such as int, which take the None
          // branch below.
          if (irType.TryFloatingPoint != null) {
            // The Double kind takes this branch; every other floating-point kind falls through to
            // the else branch.
            if (irType.FloatingPoint.Kind.Tag == FloatingPointKind.Tags.Double)
            {
              return FSharpOption<Constructs.IRValue>.Some
                (Alea.Builders.IRCommonInstructionBuilder.Instance.BuildConstant
                  (context, float.PositiveInfinity)
                );
            }
else
            {
              return FSharpOption<Constructs.IRValue>.Some
                (Alea.Builders.IRCommonInstructionBuilder.Instance.BuildConstant
                  (context, (double) Single.PositiveInfinity)
                );
            }
          }
else
          {
            // A non-floating type argument yields None, like a call that fails the shape check.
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
    /// A single-case union with no fields; the SumType mapping flag marks it for F#. Because
    /// equality, ordering and hashing ignore identity, any two instances behave as one value.
    /// </summary>
    [System.Serializable]
    [StructLayout (LayoutKind.Auto, CharSet = CharSet.Auto)]
    [CompilationMapping (SourceConstructFlags.SumType)]
    [DebuggerDisplay ("{DebugDisplay(),nq}")]
    public sealed class PosInfinity : IEquatable<PosInfinity>, IStructuralEquatable, System.IComparable<PosInfinity>, System.IComparable, IStructuralComparable
    {
      /// <summary>
      /// The single instance returned by Instance. The constructor is internal, so code outside the
      /// assembly cannot create others.
      /// </summary>
      [DebuggerBrowsable (DebuggerBrowsableState.Never)]
      internal static readonly PosInfinity SharedInstance = new PosInfinity();
      
      [DebuggerNonUserCode]
      internal PosInfinity()
      {
      }
      
      [DebuggerBrowsable (DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      public static LibDeviceEx.PosInfinity Instance
      {
        [CompilationMapping (SourceConstructFlags.UnionCase, 0)]
        get
        {
          return LibDeviceEx.PosInfinity.SharedInstance;
        }
      }

      /// <summary>
      /// With only one case, Tag is 0 for every instance.
      /// </summary>
      [DebuggerBrowsable (DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      public int Tag
      {

        [DebuggerNonUserCode]
        get
        {
          return 0;
        }
      }

      /// <summary>
      /// Backs the DebuggerDisplay attribute by formatting the instance with F# printf "%+A".
      /// </summary>
      [SpecialName]
      [DebuggerNonUserCode]
      internal object DebugDisplay()
      {
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<LibDeviceEx.PosInfinity, string>>(new PrintfFormat<FSharpFunc<LibDeviceEx.PosInfinity, string>, Unit, string, string>("%+A")).Invoke(this);
      }

      /// <summary>
      /// Orders by nullness alone. Null against null gives 0, and null sorts before an instance
      /// (-1). An instance sorts after null (1), and any two instances give 0.
      /// </summary>
      public int CompareTo(PosInfinity obj)
      {
        if (this == null) {
          if (obj == null) {
            return 0;
          }
else
          {
            return (-1);
          }
        }
else
        {
          if (obj == null) {
            return 1;
          }
else
          {
            return 0;
          }
        }
      }

      /// <summary>
      /// The cast throws InvalidCastException for an object of another type, while a null argument
      /// casts cleanly and gives 1.
      /// </summary>
      public int CompareTo(object obj)
      {
        return this.CompareTo((LibDeviceEx.PosInfinity) obj);
      }

      /// <summary>
      /// Uses the same null-only ordering as the typed overload, so an argument that is not a
      /// PosInfinity throws at the first cast.
      /// </summary>
      public int CompareTo(object obj, System.Collections.IComparer comp)
      {
        var other = (LibDeviceEx.PosInfinity) obj;
        if (this == null) {
          if (((LibDeviceEx.PosInfinity) obj) == null) {
            return 0;
          }
else
          {
            return (-1);
          }
        }
else
        {
          if (((LibDeviceEx.PosInfinity) obj) == null) {
            return 1;
          }
else
          {
            return 0;
          }
        }
      }

      /// <summary>
      /// Every instance hashes to 0, which matches Equals treating all instances as equal.
      /// </summary>
      public int GetHashCode(System.Collections.IEqualityComparer comp)
      {
        if (this != null) {
          var hash = 0;
          hash = 0;
          return hash;
        }
else
        {
          return 0;
        }
      }

      /// <summary>
      /// Goes through F# LanguagePrimitives.GenericEqualityComparer, so both hash paths give the
      /// same result.
      /// </summary>
      public sealed override int GetHashCode()
      {
        return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }

      /// <summary>
      /// Returns true for any PosInfinity and false for null or any other type.
      /// </summary>
      public bool Equals(object obj, System.Collections.IEqualityComparer comp)
      {
        if (this != null) {
if (obj is LibDeviceEx.PosInfinity)
          {
            return true;
          }
else
          {
            return false;
          }
        }
else
        {
          return obj == null;
        }
      }

      /// <summary>
      /// Passes a fixed number to Licensing.EmbeddedData.ReadDouble and returns its result. The
      /// parameter's type only chooses between the double and float overloads.
      /// </summary>
      public static double __posinf(double _arg1)
      {
        return Licensing.EmbeddedData.ReadDouble(52367);
      }

      /// <summary>
      /// The float counterpart, which calls ReadSingle with its own fixed number.
      /// </summary>
      public static float __posinf(float _arg2)
      {
        return Licensing.EmbeddedData.ReadSingle(52375);
      }


      /// <summary>
      /// Any non-null PosInfinity is equal to this one, and null is not.
      /// </summary>
      public bool Equals(LibDeviceEx.PosInfinity obj)
      {
        if (this == null) {
          return obj == null;
        }
else
        {
          return obj != null;
        }
      }

      /// <summary>
      /// The as cast yields null for null or a foreign type, so those cases return false without
      /// reaching the typed Equals.
      /// </summary>
      public sealed override bool Equals(object obj)
      {
        LibDeviceEx.PosInfinity other = (obj as LibDeviceEx.PosInfinity);
        if (other != null) {
          return this.Equals(other);
        }
else
        {
          return false;
        }
      }
    }

    /// <summary>
    /// The negative-infinity counterpart of PosInfinityAttribute, with the same shape check and
    /// type dispatch.
    /// </summary>
    [Serializable]
    [CompilationMapping (SourceConstructFlags.ObjectType)]
    public class NegInfinityAttribute : Attribute, Alea.Builders.ICustomCallBuilder
    {

      FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build
        (IRModuleBuildingContext context
        , FSharpOption<Constructs.IRValue> instance
        , MethodInfo method
        , FSharpList<Constructs.IRValue> args
        )
      {
        // The call must have no receiver (None) and an empty argument list (TailOrNull null);
        // anything else returns None.
        if (instance == null && args.TailOrNull == null) {
          // Throws IndexOutOfRangeException if the called method has no generic parameters.
          var type = method.GetGenericArguments()[0];
          var irType = Alea.Builders.IRTypeBuilder.Instance.Build(context, type);
          // A type argument without a floating-point IR form, such as long, returns None below.
          if (irType.TryFloatingPoint != null) {
            // Double goes here; any other floating-point kind uses the else branch.
            if (irType.FloatingPoint.Kind.Tag == FloatingPointKind.Tags.Double)
            {
              return FSharpOption<Constructs.IRValue>.Some
                (Alea.Builders.IRCommonInstructionBuilder.Instance.BuildConstant
                  (context, float.NegativeInfinity)
                );
            }
else
            {
              return FSharpOption<Constructs.IRValue>.Some
                (Alea.Builders.IRCommonInstructionBuilder.Instance.BuildConstant
                  (context, (double) Single.NegativeInfinity)
                );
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
    /// A single-case union paired with NegInfinityAttribute, whose instances are interchangeable.
    /// </summary>
    [System.Serializable]
    [StructLayout (LayoutKind.Auto, CharSet = CharSet.Auto)]
    [CompilationMapping (SourceConstructFlags.SumType)]
    [DebuggerDisplay ("{DebugDisplay(),nq}")]
    public sealed class NegInfinity : IEquatable<NegInfinity>, IStructuralEquatable, System.IComparable<NegInfinity>, System.IComparable, IStructuralComparable
    {
      /// <summary>
      /// This is the instance Instance returns, created once when the class is initialized.
      /// </summary>
      [DebuggerBrowsable (DebuggerBrowsableState.Never)]
      internal static readonly NegInfinity SharedInstance = new NegInfinity();
      
      [DebuggerNonUserCode]
      internal NegInfinity()
      {
      }
      
      [DebuggerBrowsable (DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      public static LibDeviceEx.NegInfinity Instance
      {
        [CompilationMapping (SourceConstructFlags.UnionCase, 0)]
        get
        {
          return LibDeviceEx.NegInfinity.SharedInstance;
        }
      }

      /// <summary>
      /// Always 0, because the union has one case.
      /// </summary>
      [DebuggerBrowsable (DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      public int Tag
      {

        [DebuggerNonUserCode]
        get
        {
          return 0;
        }
      }

      [SpecialName]
      [DebuggerNonUserCode]
      internal object DebugDisplay()
      {
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<LibDeviceEx.NegInfinity, string>>(new PrintfFormat<FSharpFunc<LibDeviceEx.NegInfinity, string>, Unit, string, string>("%+A")).Invoke(this);
      }

      /// <summary>
      /// Null sorts first, and any two non-null instances compare equal.
      /// </summary>
      public int CompareTo(NegInfinity obj)
      {
        if (this == null) {
          if (obj == null) {
            return 0;
          }
else
          {
            return (-1);
          }
        }
else
        {
          if (obj == null) {
            return 1;
          }
else
          {
            return 0;
          }
        }
      }

      public int CompareTo(object obj)
      {
        // A non-NegInfinity argument throws InvalidCastException, and null yields 1.
        return this.CompareTo((LibDeviceEx.NegInfinity) obj);
      }

      public int CompareTo(object obj, System.Collections.IComparer comp)
      {
        var other = (LibDeviceEx.NegInfinity) obj;
        if (this == null) {
          if (((LibDeviceEx.NegInfinity) obj) == null) {
            return 0;
          }
else
          {
            return (-1);
          }
        }
else
        {
          if (((LibDeviceEx.NegInfinity) obj) == null) {
            return 1;
          }
else
          {
            return 0;
          }
        }
      }

      /// <summary>
      /// Gives a constant 0, which is consistent with all instances being equal.
      /// </summary>
      public int GetHashCode(System.Collections.IEqualityComparer comp)
      {
        if (this != null) {
          var hash = 0;
          hash = 0;
          return hash;
        }
else
        {
          return 0;
        }
      }

      public sealed override int GetHashCode()
      {
        return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }

      /// <summary>
      /// Equality holds for any NegInfinity regardless of identity, and fails for null or other
      /// types.
      /// </summary>
      public bool Equals(object obj, System.Collections.IEqualityComparer comp)
      {
        if (this != null) {
if (obj is LibDeviceEx.NegInfinity)
          {
            return true;
          }
else
          {
            return false;
          }
        }
else
        {
          return obj == null;
        }
      }

      /// <summary>
      /// Passes a fixed number to Licensing.EmbeddedData.ReadDouble and returns its result. The
      /// argument only steers overload choice.
      /// </summary>
      public static double __neginf(double _arg1)
      {
        return Licensing.EmbeddedData.ReadDouble(52467);
      }

      /// <summary>
      /// The float overload, which reads through ReadSingle with a different fixed number.
      /// </summary>
      public static float __neginf(float _arg2)
      {
        return Licensing.EmbeddedData.ReadSingle(52475);
      }


      public bool Equals(LibDeviceEx.NegInfinity obj)
      {
        if (this == null) {
          return obj == null;
        }
else
        {
          return obj != null;
        }
      }

      /// <summary>
      /// A foreign type or null fails the as cast and returns false.
      /// </summary>
      public sealed override bool Equals(object obj)
      {
        LibDeviceEx.NegInfinity other = (obj as LibDeviceEx.NegInfinity);
        if (other != null) {
          return this.Equals(other);
        }
else
        {
          return false;
        }
      }
    }

    /// <summary>
    /// The epsilon counterpart of the two infinity attributes, with the same call-shape and type
    /// checks.
    /// </summary>
    [Serializable]
    [CompilationMapping (SourceConstructFlags.ObjectType)]
    public class EpsilonAttribute : Attribute, Alea.Builders.ICustomCallBuilder
    {

      FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build
        (IRModuleBuildingContext context
        , FSharpOption<Constructs.IRValue> instance
        , MethodInfo method
        , FSharpList<Constructs.IRValue> args
        )
      {
        // Only a static call with an empty F# argument list qualifies; otherwise the result is
        // None.
        if (instance == null && args.TailOrNull == null) {
          // The method must be generic, or indexing its generic arguments throws.
          var type = method.GetGenericArguments()[0];
          var irType = Alea.Builders.IRTypeBuilder.Instance.Build(context, type);
          // Non-floating type arguments return None below.
          if (irType.TryFloatingPoint != null) {
            // The Double kind takes this branch, and other floating-point kinds take the else
            // branch.
            if (irType.FloatingPoint.Kind.Tag == FloatingPointKind.Tags.Double)
            {
              return FSharpOption<Constructs.IRValue>.Some
                (Alea.Builders.IRCommonInstructionBuilder.Instance.BuildConstant
                  (context, float.Epsilon)
                );
            }
else
            {
              // This branch uses Double.Epsilon, so the double constant has the double epsilon's
              // value.
              return FSharpOption<Constructs.IRValue>.Some
                (Alea.Builders.IRCommonInstructionBuilder.Instance.BuildConstant
                  (context, Double.Epsilon)
                );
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
    /// A single-case union paired with EpsilonAttribute, with value-like equality over its one
    /// shared instance.
    /// </summary>
    [Serializable]
    [StructLayout (LayoutKind.Auto, CharSet = CharSet.Auto)]
    [DebuggerDisplay ("{DebugDisplay(),nq}")]
    [CompilationMapping (SourceConstructFlags.SumType)]
    public sealed class Epsilon : IEquatable<Epsilon>, IStructuralEquatable, System.IComparable<Epsilon>, System.IComparable, IStructuralComparable
    {
      /// <summary>
      /// The instance handed out by Instance; the internal constructor keeps outside code from
      /// making more.
      /// </summary>
      [DebuggerBrowsable (DebuggerBrowsableState.Never)]
      internal static readonly Epsilon SharedInstance = new Epsilon();
      
      [DebuggerNonUserCode]
      internal Epsilon()
      {
      }
      
      [DebuggerBrowsable (DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      public static LibDeviceEx.Epsilon Instance
      {
        [CompilationMapping (SourceConstructFlags.UnionCase, 0)]
        get
        {
          return LibDeviceEx.Epsilon.SharedInstance;
        }
      }

      /// <summary>
      /// A single case means a fixed tag of 0.
      /// </summary>
      [DebuggerBrowsable (DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      public int Tag
      {

        [DebuggerNonUserCode]
        get
        {
          return 0;
        }
      }

      [SpecialName]
      [DebuggerNonUserCode]
      internal object DebugDisplay()
      {
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<LibDeviceEx.Epsilon, string>>(new PrintfFormat<FSharpFunc<LibDeviceEx.Epsilon, string>, Unit, string, string>("%+A")).Invoke(this);
      }

      /// <summary>
      /// Uses the same null-first ordering as the other two unions, so two instances compare as 0.
      /// </summary>
      public int CompareTo(Epsilon obj)
      {
        if (this == null) {
          if (obj == null) {
            return 0;
          }
else
          {
            return (-1);
          }
        }
else
        {
          if (obj == null) {
            return 1;
          }
else
          {
            return 0;
          }
        }
      }

      public int CompareTo(object obj)
      {
        // Throws InvalidCastException for a non-Epsilon argument, and a null argument compares as
        // 1.
        return this.CompareTo((LibDeviceEx.Epsilon) obj);
      }

      public int CompareTo(object obj, System.Collections.IComparer comp)
      {
        var other = (LibDeviceEx.Epsilon) obj;
        if (this == null) {
          if (((LibDeviceEx.Epsilon) obj) == null) {
            return 0;
          }
else
          {
            return (-1);
          }
        }
else
        {
          if (((LibDeviceEx.Epsilon) obj) == null) {
            return 1;
          }
else
          {
            return 0;
          }
        }
      }

      /// <summary>
      /// Hashes to 0 for every instance so that hashing agrees with Equals.
      /// </summary>
      public int GetHashCode(System.Collections.IEqualityComparer comp)
      {
        if (this != null) {
          var hash = 0;
          hash = 0;
          return hash;
        }
else
        {
          return 0;
        }
      }

      public sealed override int GetHashCode()
      {
        return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }

      /// <summary>
      /// True for any Epsilon, and false for null or another type.
      /// </summary>
      public bool Equals(object obj, System.Collections.IEqualityComparer comp)
      {
        if (this != null) {
if (obj is LibDeviceEx.Epsilon)
          {
            return true;
          }
else
          {
            return false;
          }
        }
else
        {
          return obj == null;
        }
      }

      /// <summary>
      /// Returns what Licensing.EmbeddedData.ReadDouble gives for a fixed number. The parameter
      /// only picks this overload.
      /// </summary>
      public static double __epsilon(double _arg1)
      {
        return Licensing.EmbeddedData.ReadDouble(52567);
      }

      /// <summary>
      /// The float overload, which uses ReadSingle with its own fixed number.
      /// </summary>
      public static float __epsilon(float _arg2)
      {
        return Licensing.EmbeddedData.ReadSingle(52575);
      }


      /// <summary>
      /// Only null is unequal to an Epsilon instance.
      /// </summary>
      public bool Equals(LibDeviceEx.Epsilon obj)
      {
        if (this == null) {
          return obj == null;
        }
else
        {
          return obj != null;
        }
      }

      /// <summary>
      /// The as cast turns null or a foreign type into null, and that returns false.
      /// </summary>
      public sealed override bool Equals(object obj)
      {
        LibDeviceEx.Epsilon other = (obj as LibDeviceEx.Epsilon);
        if (other != null) {
          return this.Equals(other);
        }
else
        {
          return false;
        }
      }
    }
  }
}
