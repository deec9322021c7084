/*
 * Defines LicenseInfo, a nine-value record inside LicenseCore that gives F#-style structural
 * comparison, equality and hashing. The constructor fills the backing members, read-only
 * properties expose them under different names, and CompareTo, Equals and GetHashCode all walk the
 * same nine values. Comparison and equality visit the values in constructor order and stop at the
 * first one that settles the result, while hashing folds them in reverse order. Many constants and
 * fallback results come from EmbeddedData.ReadInt32 at fixed offsets rather than literals, so the
 * exact value each branch returns depends on that table.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;


namespace Licensing
{
  internal static partial class LicenseCore
  {
    internal sealed partial class LicenseInfo : IEquatable<LicenseInfo>, IComparable<LicenseInfo>, IComparable, IStructuralEquatable, IStructuralComparable
    {
      /// <summary>
      /// Stores each argument in its own backing member. Parameter names, backing names and
      /// property names differ, so go by position: id becomes Id and is read as Version, expiry as
      /// DateExpires, build as RemainingUsageDays, owner as LicenseServiceURL, and
      /// serverMachineCode as LicenseServerMachineCode.
      /// </summary>
      internal LicenseInfo(int id, LicenseLockMode lockMode, LicenseFeatures features, LicenseProperties properties, DeviceConstraint constraint, FSharpOption<DateTime> expiry, FSharpOption<short> build, string owner, FSharpOption<string> serverMachineCode)
      {
        this.Id = id;
        this.LockMode2 = lockMode;
        this.Features2 = features;
        this.Properties2 = properties;
        this.Constraint = constraint;
        this.Expiry = expiry;
        this.Build = build;
        this.Owner = owner;
        // The server machine code is kept in Note. Equality, comparison and hashing all read Note,
        // so it takes part in record identity like every other value.
        this.Note = serverMachineCode;
      }

      /// <summary>
      /// CompilationMapping with SourceConstructFlags.Field and index 0 marks Version as record
      /// field 0 for FSharp.Core reflection. Indices 0 to 8 follow the constructor's parameter
      /// order and must stay in step with it.
      /// </summary>
      [CompilationMapping(SourceConstructFlags.Field, 0)]
      internal int Version
      {
        get
        {
          return this.Id;
        }
      }

      [CompilationMapping(SourceConstructFlags.Field, 1)]
      internal LicenseLockMode LockMode
      {
        get
        {
          return this.LockMode2;
        }
      }

      [CompilationMapping(SourceConstructFlags.Field, 2)]
      internal LicenseFeatures Features
      {
        get
        {
          return this.Features2;
        }
      }

      [CompilationMapping(SourceConstructFlags.Field, 3)]
      internal LicenseProperties Properties
      {
        get
        {
          return this.Properties2;
        }
      }

      [CompilationMapping(SourceConstructFlags.Field, 4)]
      internal DeviceConstraint DeviceConstraint
      {
        get
        {
          return this.Constraint;
        }
      }

      [CompilationMapping(SourceConstructFlags.Field, 5)]
      internal FSharpOption<DateTime> DateExpires
      {
        get
        {
          return this.Expiry;
        }
      }

      /// <summary>
      /// Build is an option of short, so a record can carry no remaining-days value at all.
      /// </summary>
      [CompilationMapping(SourceConstructFlags.Field, 6)]
      internal FSharpOption<short> RemainingUsageDays
      {
        get
        {
          return this.Build;
        }
      }

      [CompilationMapping(SourceConstructFlags.Field, 7)]
      internal string LicenseServiceURL
      {
        get
        {
          return this.Owner;
        }
      }

      /// <summary>
      /// Note is an optional string, so both a missing code and a present one are valid states.
      /// </summary>
      [CompilationMapping(SourceConstructFlags.Field, 8)]
      internal FSharpOption<string> LicenseServerMachineCode
      {
        get
        {
          return this.Note;
        }
      }

      /// <summary>
      /// Orders two records lexicographically: Id, LockMode, Features, Properties,
      /// DeviceConstraint, DateExpires, RemainingUsageDays, LicenseServiceURL, then
      /// LicenseServerMachineCode. Each step returns as soon as its result falls outside the bounds
      /// read from EmbeddedData, and otherwise moves on to the next value.
      /// </summary>
      public int CompareTo(LicenseInfo obj)
      {
        if (this != null)
        {
          if (obj != null)
          {
            int c;
            IComparer genericComparer = LanguagePrimitives.GenericComparer;
            var thisId = this.Id;
            var otherId = obj.Id;
            int idOrder;
            // When this Id is lower, the result comes from the table. Otherwise the ternary gives
            // the sign: Ids 7 and 4 yield 1, and 4 and 4 yield 0.
            if (thisId < otherId)
            {
              idOrder = EmbeddedData.ReadInt32(126723);
            }
            else
            {
              idOrder = (thisId > otherId ? 1 : 0);
            }
            c = idOrder;
            // These two bounds checks let a decided result leave early. Only a result inside both
            // bounds reaches the next value.
            if (c < EmbeddedData.ReadInt32(126727))
            {
              return c;
            }
            if (c > EmbeddedData.ReadInt32(126731))
            {
              return c;
            }
            genericComparer = LanguagePrimitives.GenericComparer;
            var thisMode = this.LockMode2;
            var otherMode = obj.LockMode2;
            int modeOrder;
            if (thisMode < otherMode)
            {
              modeOrder = EmbeddedData.ReadInt32(126735);
            }
            else
            {
              modeOrder = (thisMode > otherMode ? 1 : 0);
            }
            c = modeOrder;
            if (c < EmbeddedData.ReadInt32(126739))
            {
              return c;
            }
            if (c > EmbeddedData.ReadInt32(126743))
            {
              return c;
            }
            genericComparer = LanguagePrimitives.GenericComparer;
            // Features, Properties and DeviceConstraint go through FSharp.Core generic comparison,
            // which uses their own ordering rather than a reference or numeric test.
            c = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<LicenseFeatures>(genericComparer, this.Features2, obj.Features2);
            if (c < EmbeddedData.ReadInt32(126747))
            {
              return c;
            }
            if (c > EmbeddedData.ReadInt32(126751))
            {
              return c;
            }
            genericComparer = LanguagePrimitives.GenericComparer;
            c = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<LicenseProperties>(genericComparer, this.Properties2, obj.Properties2);
            if (c < EmbeddedData.ReadInt32(126755))
            {
              return c;
            }
            if (c > EmbeddedData.ReadInt32(126759))
            {
              return c;
            }
            genericComparer = LanguagePrimitives.GenericComparer;
            c = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<DeviceConstraint>(genericComparer, this.Constraint, obj.Constraint);
            if (c < EmbeddedData.ReadInt32(126763))
            {
              return c;
            }
            if (c > EmbeddedData.ReadInt32(126767))
            {
              return c;
            }
            // F# generic comparison orders None before any Some, so a record without an expiry
            // sorts ahead of one that has a date when all earlier values tie.
            int num3 = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<DateTime>>(LanguagePrimitives.GenericComparer, this.Expiry, obj.Expiry);
            if (num3 < EmbeddedData.ReadInt32(126771))
            {
              return num3;
            }
            if (num3 > EmbeddedData.ReadInt32(126775))
            {
              return num3;
            }
            int num2 = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<short>>(LanguagePrimitives.GenericComparer, this.Build, obj.Build);
            if (num2 < EmbeddedData.ReadInt32(126779))
            {
              return num2;
            }
            if (num2 > EmbeddedData.ReadInt32(126783))
            {
              return num2;
            }
            genericComparer = LanguagePrimitives.GenericComparer;
            // string.CompareOrdinal compares by character code with no culture rules. It treats
            // null as less than any string and two nulls as equal.
            int num = string.CompareOrdinal(this.Owner, obj.Owner);
            if (num < EmbeddedData.ReadInt32(126787))
            {
              return num;
            }
            if (num > EmbeddedData.ReadInt32(126791))
            {
              return num;
            }
            // Only when every earlier value ties does the machine code option decide the order.
            return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<string>>(LanguagePrimitives.GenericComparer, this.Note, obj.Note);
          }
          // A non-null record compared with a null one returns a fixed value from the table
          // instead of comparing any values.
          return EmbeddedData.ReadInt32(126795);
        }
        // These two branches cover a null receiver, with separate table results for a non-null and
        // a null argument.
        if (obj != null)
        {
          return EmbeddedData.ReadInt32(126799);
        }
        return EmbeddedData.ReadInt32(126803);
      }

      /// <summary>
      /// The cast throws InvalidCastException for an object that is not a LicenseInfo. A null
      /// argument passes the cast and reaches the null branch of the typed overload.
      /// </summary>
      public int CompareTo(object obj)
      {
        return this.CompareTo((LicenseInfo)obj);
      }

      /// <summary>
      /// Applies the same value order and early exits, but passes the caller's IComparer into the
      /// generic comparisons of Features, Properties, DeviceConstraint, the two options and Note.
      /// </summary>
      public int CompareTo(object obj, IComparer comp)
      {
        LicenseInfo other = (LicenseInfo)obj;
        if (this != null)
        {
          if ((LicenseInfo)obj != null)
          {
            int c;
            var thisId = this.Id;
            var otherId = other.Id;
            int idOrder;
            if (thisId < otherId)
            {
              idOrder = EmbeddedData.ReadInt32(126807);
            }
            else
            {
              idOrder = (thisId > otherId ? 1 : 0);
            }
            c = idOrder;
            if (c < EmbeddedData.ReadInt32(126811))
            {
              return c;
            }
            if (c > EmbeddedData.ReadInt32(126815))
            {
              return c;
            }
            // Id and LockMode are compared directly, so the supplied comparer never affects how
            // they are ordered.
            var thisMode = this.LockMode2;
            var otherMode = other.LockMode2;
            int modeOrder;
            if (thisMode < otherMode)
            {
              modeOrder = EmbeddedData.ReadInt32(126819);
            }
            else
            {
              modeOrder = (thisMode > otherMode ? 1 : 0);
            }
            c = modeOrder;
            if (c < EmbeddedData.ReadInt32(126823))
            {
              return c;
            }
            if (c > EmbeddedData.ReadInt32(126827))
            {
              return c;
            }
            c = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<LicenseFeatures>(comp, this.Features2, other.Features2);
            if (c < EmbeddedData.ReadInt32(126831))
            {
              return c;
            }
            if (c > EmbeddedData.ReadInt32(126835))
            {
              return c;
            }
            c = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<LicenseProperties>(comp, this.Properties2, other.Properties2);
            if (c < EmbeddedData.ReadInt32(126839))
            {
              return c;
            }
            if (c > EmbeddedData.ReadInt32(126843))
            {
              return c;
            }
            c = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<DeviceConstraint>(comp, this.Constraint, other.Constraint);
            if (c < EmbeddedData.ReadInt32(126847))
            {
              return c;
            }
            if (c > EmbeddedData.ReadInt32(126851))
            {
              return c;
            }
            int num3 = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<DateTime>>(comp, this.Expiry, other.Expiry);
            if (num3 < EmbeddedData.ReadInt32(126855))
            {
              return num3;
            }
            if (num3 > EmbeddedData.ReadInt32(126859))
            {
              return num3;
            }
            int num2 = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<short>>(comp, this.Build, other.Build);
            if (num2 < EmbeddedData.ReadInt32(126863))
            {
              return num2;
            }
            if (num2 > EmbeddedData.ReadInt32(126867))
            {
              return num2;
            }
            // Owner always uses ordinal comparison, whatever comp is passed.
            int num = string.CompareOrdinal(this.Owner, other.Owner);
            if (num < EmbeddedData.ReadInt32(126871))
            {
              return num;
            }
            if (num > EmbeddedData.ReadInt32(126875))
            {
              return num;
            }
            return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<string>>(comp, this.Note, other.Note);
          }
          return EmbeddedData.ReadInt32(126879);
        }
        if ((LicenseInfo)obj != null)
        {
          return EmbeddedData.ReadInt32(126883);
        }
        return EmbeddedData.ReadInt32(126887);
      }

      /// <summary>
      /// Builds the hash by folding values in reverse order, from Note back to Id. Each step adds a
      /// table constant, the value's hash, and the running hash shifted left and right by table
      /// amounts. Equals checks the same nine values, so records equal under a given comparer hash
      /// alike under it.
      /// </summary>
      public int GetHashCode(IEqualityComparer comp)
      {
        if (this != null)
        {
          int hash = EmbeddedData.ReadInt32(126891);
          // The starting value comes from the table and is mixed with Note's hash before any other
          // value.
          hash = EmbeddedData.ReadInt32(126895) + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<string>>(comp, this.Note) + ((hash << EmbeddedData.ReadInt32(126899)) + (hash >> EmbeddedData.ReadInt32(126903))));
          int step = EmbeddedData.ReadInt32(126907);
          string owner = this.Owner;
          int ownerHash;
          // A null owner takes a fixed table value instead of calling GetHashCode. Owner uses
          // string.GetHashCode rather than comp, which matches the ordinal string.Equals used in
          // Equals.
          if (owner != null)
          {
            ownerHash = owner.GetHashCode();
          }
          else
          {
            ownerHash = EmbeddedData.ReadInt32(126911);
          }
          hash = step + (ownerHash + ((hash << EmbeddedData.ReadInt32(126915)) + (hash >> EmbeddedData.ReadInt32(126919))));
          hash = EmbeddedData.ReadInt32(126923) + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<short>>(comp, this.Build) + ((hash << EmbeddedData.ReadInt32(126927)) + (hash >> EmbeddedData.ReadInt32(126931))));
          hash = EmbeddedData.ReadInt32(126935) + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<DateTime>>(comp, this.Expiry) + ((hash << EmbeddedData.ReadInt32(126939)) + (hash >> EmbeddedData.ReadInt32(126943))));
          hash = EmbeddedData.ReadInt32(126947) + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<DeviceConstraint>(comp, this.Constraint) + ((hash << EmbeddedData.ReadInt32(126951)) + (hash >> EmbeddedData.ReadInt32(126955))));
          hash = EmbeddedData.ReadInt32(126959) + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<LicenseProperties>(comp, this.Properties2) + ((hash << EmbeddedData.ReadInt32(126963)) + (hash >> EmbeddedData.ReadInt32(126967))));
          hash = EmbeddedData.ReadInt32(126971) + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<LicenseFeatures>(comp, this.Features2) + ((hash << EmbeddedData.ReadInt32(126975)) + (hash >> EmbeddedData.ReadInt32(126979))));
          // LockMode contributes its underlying integer value directly.
          hash = EmbeddedData.ReadInt32(126983) + ((int)this.LockMode2 + ((hash << EmbeddedData.ReadInt32(126987)) + (hash >> EmbeddedData.ReadInt32(126991))));
          hash = EmbeddedData.ReadInt32(126995) + (this.Id + ((hash << EmbeddedData.ReadInt32(126999)) + (hash >> EmbeddedData.ReadInt32(127003))));
          return hash;
        }
        return EmbeddedData.ReadInt32(127007);
      }

      /// <summary>
      /// The parameterless override delegates to the comparer form with FSharp.Core's
      /// GenericEqualityComparer, so both hash paths give the same result for default equality.
      /// </summary>
      public sealed override int GetHashCode()
      {
        return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }

      /// <summary>
      /// Checks the values in the same order as CompareTo and returns at the first mismatch. Each
      /// early exit converts a table value to a bool by testing it against zero.
      /// </summary>
      public bool Equals(object obj, IEqualityComparer comp)
      {
        if (this != null)
        {
          // The as cast makes a non-LicenseInfo argument fall into the mismatch branch instead of
          // throwing, unlike CompareTo(object).
          LicenseInfo other = obj as LicenseInfo;
          if (other != null)
          {
            if (this.Id == other.Id)
            {
              if (this.LockMode2 == other.LockMode2)
              {
                if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<LicenseFeatures>(comp, this.Features2, other.Features2))
                {
                  if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<LicenseProperties>(comp, this.Properties2, other.Properties2))
                  {
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<DeviceConstraint>(comp, this.Constraint, other.Constraint))
                    {
                      if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<DateTime>>(comp, this.Expiry, other.Expiry))
                      {
                        if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<short>>(comp, this.Build, other.Build))
                        {
                          // The static string.Equals is ordinal and handles null on either side,
                          // so two null owners count as equal.
                          if (string.Equals(this.Owner, other.Owner))
                          {
                            return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<string>>(comp, this.Note, other.Note);
                          }
                          return EmbeddedData.ReadInt32(127011) != 0;
                        }
                        return EmbeddedData.ReadInt32(127015) != 0;
                      }
                      return EmbeddedData.ReadInt32(127019) != 0;
                    }
                    return EmbeddedData.ReadInt32(127023) != 0;
                  }
                  return EmbeddedData.ReadInt32(127027) != 0;
                }
                return EmbeddedData.ReadInt32(127031) != 0;
              }
              return EmbeddedData.ReadInt32(127035) != 0;
            }
            return EmbeddedData.ReadInt32(127039) != 0;
          }
          return EmbeddedData.ReadInt32(127043) != 0;
        }
        // With a null receiver, the result depends only on whether obj is null, tested against a
        // table value.
        return (obj != null ? 1 : 0) == EmbeddedData.ReadInt32(127047);
      }
    }
  }
}
