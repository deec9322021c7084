/*
 * Turns a serializer's license data into a LicenseInfo record, renders that record as text, and
 * compares two records. FromSource reads the serializer's description, flags and fields.
 * ParseLockMode repeats only the lock-mode part of that parse. The description decides the parse:
 * text with a pooled prefix is split into parts and one part, after a prefix cut, gives an integer
 * tag; otherwise the tag comes from embedded data. The tag picks where the lock mode comes from
 * and goes, with the parts, to DeviceConstraint parsing. The small FSharpFunc subclasses are
 * identity continuations and curried-argument wrappers for printf formatters.
 */
using System;
using System.Linq;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Core.CompilerServices;
using Microsoft.FSharp.Quotations;

namespace Licensing
{
  internal static partial class LicenseCore
  {
    internal sealed partial class LicenseInfo : IEquatable<LicenseCore.LicenseInfo>, global::System.Collections.IStructuralEquatable, IComparable<LicenseCore.LicenseInfo>, IComparable, global::System.Collections.IStructuralComparable
    {
      /// <summary>
      /// Builds the text in stages: an expiry piece, extended with the build number when there is
      /// one, a fallback owner, and an optional note piece. One seven-argument format then combines
      /// these with Id, lock mode, features, properties and constraint.
      /// </summary>
      public override string ToString()
      {
        // Expiry is an F# option, where null means None. A missing expiry takes a pooled
        // placeholder, and a present one is formatted from its date. PrintFormatToStringThen with
        // an identity continuation behaves like sprintf.
        FSharpOption<DateTime> dateTime = this.Expiry;
        string str1;
        if (dateTime == null)
          str1 = StringPool.ReadString(88168);
        else
          str1 = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<DateTime, string>>((FSharpFunc<string, string>) new PassThroughStringOne(), new PrintfFormat<FSharpFunc<DateTime, string>, Unit, string, string, DateTime>(StringPool.ReadString(13489))).Invoke(dateTime.Value);
        string str2 = str1;
        // When Build is None the expiry text passes through unchanged. When it is present, a
        // two-argument format takes the expiry text and the build short together, so the build
        // text always follows the expiry text.
        FSharpOption<short> build = this.Build;
        string str3;
        if (build == null)
          str3 = str2;
        else
        {
          FSharpFunc<string, FSharpFunc<short, string>> buildFormat = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, FSharpFunc<short, string>>>((FSharpFunc<string, string>) new PassThroughStringTwo(), new PrintfFormat<FSharpFunc<string, FSharpFunc<short, string>>, Unit, string, string, Tuple<string, short>>(StringPool.ReadString(88179)));
          // InvokeFast supplies both curried arguments in one call. StringToShortCurried still
          // lets the format be applied one argument at a time.
          str3 = FSharpFunc<string, short>.InvokeFast<string>((FSharpFunc<string, FSharpFunc<short, string>>) new StringToShortCurried(buildFormat), str2, build.Value);
        }
        string str4 = str3;
        string str5;
        // A null, empty or whitespace-only owner falls back to the same pooled string that
        // FromSource always stores as Owner.
        if (string.IsNullOrWhiteSpace(this.Owner))
          str5 = StringPool.ReadString(88190);
        else
          str5 = this.Owner;
        string str6 = str5;
        FSharpOption<string> notes = this.Note;
        string str7;
        // A missing note contributes an empty string, so the final format needs no separate branch
        // for it.
        if (notes == null)
          str7 = "";
        else
          str7 = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, string>>((FSharpFunc<string, string>) new PassThroughStringThree(), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(StringPool.ReadString(88197))).Invoke(notes.Value);
        string str8 = str7;
        // The final format is curried over seven arguments in this order: combined expiry/build
        // text, Id, lock mode as int, features, properties, constraint and note text. The
        // arguments passed below must keep this order and these types.
        FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<LicenseCore.LicenseFeatures, FSharpFunc<LicenseCore.LicenseProperties, FSharpFunc<LicenseCore.DeviceConstraint, FSharpFunc<string, string>>>>>>> licenseFormat = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<LicenseCore.LicenseFeatures, FSharpFunc<LicenseCore.LicenseProperties, FSharpFunc<LicenseCore.DeviceConstraint, FSharpFunc<string, string>>>>>>>>((FSharpFunc<string, string>) new PassThroughStringFour(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<LicenseCore.LicenseFeatures, FSharpFunc<LicenseCore.LicenseProperties, FSharpFunc<LicenseCore.DeviceConstraint, FSharpFunc<string, string>>>>>>>, Unit, string, string, Tuple<string, int, int, LicenseCore.LicenseFeatures, LicenseCore.LicenseProperties, LicenseCore.DeviceConstraint, string>>(StringPool.ReadString(88214)));
        LicenseCore.TextCurryFunc formatter = new LicenseCore.TextCurryFunc(licenseFormat);
        // The inner InvokeFast applies the first five arguments and the outer one applies
        // constraint and note. The lock mode is cast to int, so it is printed as its number rather
        // than its enum name.
        return FSharpFunc<LicenseCore.DeviceConstraint, string>.InvokeFast<string>(FSharpFunc<string, int>.InvokeFast<int, LicenseCore.LicenseFeatures, LicenseCore.LicenseProperties, FSharpFunc<LicenseCore.DeviceConstraint, FSharpFunc<string, string>>>((FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<LicenseCore.LicenseFeatures, FSharpFunc<LicenseCore.LicenseProperties, FSharpFunc<LicenseCore.DeviceConstraint, FSharpFunc<string, string>>>>>>>) formatter, str4, this.Id, (int) this.LockMode2, this.Features2, this.Properties2), this.Constraint, str8);
      }

      /// <summary>
      /// True only when Id is a member of ValidCodes; no other field takes part in this check.
      /// </summary>
      internal bool VersionOk
      {
        get
        {
          return LicenseCore.ValidCodes.Contains(this.Id);
        }
      }

      /// <summary>
      /// Builds a record from the serializer in three steps: derive a tag and the description
      /// parts, read the lock mode, features, properties and constraint, then map the optional
      /// flags to F# options.
      /// </summary>
      internal static LicenseCore.LicenseInfo FromSource(AssemblyNameSerializer source)
      {
        // Pairs the integer tag with the description parts. The three branches below cover
        // prefixed text, plain text and no description.
        Tuple<int, string[]> tuple;
        if (source.HasDescription)
        {
          string str = source.Description;
          if (str.StartsWith(StringPool.ReadString(88289)))
          {
            // The separator array's size and slot, the split options and the part and cut offsets
            // used below all come from embedded data.
            string[] separators = new string[EmbeddedData.ReadInt32(127051)];
            separators[EmbeddedData.ReadInt32(127055)] = StringPool.ReadString(88292);
            string[] stringArray = str.Split(separators, (StringSplitOptions) EmbeddedData.ReadInt32(127059));
            // int.Parse throws FormatException if the chosen part, after the Substring cut, is not
            // an integer. Substring throws if that part is shorter than the cut. Nothing here
            // catches these errors, so a malformed description stops the whole construction.
            tuple = new Tuple<int, string[]>(int.Parse(stringArray[EmbeddedData.ReadInt32(127063)].Substring(EmbeddedData.ReadInt32(127067))), stringArray);
          }
          else
          {
            // A description without the prefix is stored whole in one slot of a new array. Its tag
            // is read from embedded data instead of parsed.
            int code = EmbeddedData.ReadInt32(127071);
            string[] single = new string[EmbeddedData.ReadInt32(127075)];
            single[EmbeddedData.ReadInt32(127079)] = str;
            tuple = new Tuple<int, string[]>(code, single);
          }
        }
        else
          tuple = new Tuple<int, string[]>(EmbeddedData.ReadInt32(127083), new string[EmbeddedData.ReadInt32(127087)]);
        Tuple<int, string[]> tuple2 = tuple;
        int tag = tuple2.Item1;
        string[] strArray = tuple2.Item2;
        int index;
        // Tag 0 takes the lock mode from embedded data. Any other tag parses it from one of the
        // parts, which throws if that slot is null or not numeric.
        switch (tag)
        {
          case 0:
            index = EmbeddedData.ReadInt32(127095);
            break;
          default:
            index = int.Parse(strArray[EmbeddedData.ReadInt32(127091)]);
            break;
        }
        LicenseCore.LicenseLockMode licenseLockMode = (LicenseCore.LicenseLockMode) index;
        // Features are read before the constraint because ParseDeviceConstraint takes them as an
        // input, along with the tag and parts.
        LicenseCore.LicenseFeatures licenseFeatures = LicenseCore.LicenseFeatures.ReadFeatures(source);
        LicenseCore.LicenseProperties licenseProperties = LicenseCore.LicenseProperties.FromFields(source);
        FSharpOption<DateTime> fsharpOption;
        // The expiry is set only when HasExpiry2 is true. In the same way, Build comes from
        // MissesRemaining only when IsLoaded, and Note from DataBase64 only when HasData.
        if (source.HasExpiry2)
          fsharpOption = FSharpOption<DateTime>.Some(source.ExpiresOn);
        else
          fsharpOption = (FSharpOption<DateTime>) null;
        FSharpOption<DateTime> expiryDate = fsharpOption;
        int tag1 = tag;
        LicenseCore.LicenseLockMode lockMode = licenseLockMode;
        LicenseCore.LicenseFeatures features = licenseFeatures;
        LicenseCore.LicenseProperties properties = licenseProperties;
        LicenseCore.DeviceConstraint constraint = LicenseCore.DeviceConstraint.ParseDeviceConstraint(tag, strArray, licenseFeatures);
        FSharpOption<DateTime> fsharpOption1 = expiryDate;
        FSharpOption<short> fsharpOption2;
        if (source.IsLoaded)
          fsharpOption2 = FSharpOption<short>.Some(source.MissesRemaining);
        else
          fsharpOption2 = (FSharpOption<short>) null;
        // Owner is always the pooled string, whatever the source holds, so ToString's blank-owner
        // fallback gives the same text.
        string owner = StringPool.ReadString(88190);
        FSharpOption<string> fsharpOption3;
        if (source.HasData)
          fsharpOption3 = FSharpOption<string>.Some(source.DataBase64);
        else
          fsharpOption3 = (FSharpOption<string>) null;
        // The constructor takes its arguments positionally, in the order Equals compares them:
        // tag, lock mode, features, properties, constraint, expiry, build, owner, note.
        return new LicenseCore.LicenseInfo(tag1, lockMode, features, properties, constraint, fsharpOption1, fsharpOption2, owner, fsharpOption3);
      }

      /// <summary>
      /// Follows the same branch structure as FromSource but returns only the lock mode, without
      /// reading features, properties or constraint. Its embedded offsets are separate reads from
      /// those in FromSource.
      /// </summary>
      internal static LicenseCore.LicenseLockMode ParseLockMode(AssemblyNameSerializer source)
      {
        if (source.HasDescription)
        {
          string str = source.Description;
          if (str.StartsWith(StringPool.ReadString(88289)))
          {
            string[] separators = new string[EmbeddedData.ReadInt32(127099)];
            separators[EmbeddedData.ReadInt32(127103)] = StringPool.ReadString(88292);
            string[] stringArray = str.Split(separators, (StringSplitOptions) EmbeddedData.ReadInt32(127107));
            // As in FromSource, the parsed tag decides the source: 0 selects an embedded value,
            // and anything else parses a description part, which throws on non-numeric text.
            switch (int.Parse(stringArray[EmbeddedData.ReadInt32(127111)].Substring(EmbeddedData.ReadInt32(127115))))
            {
              case 0:
                return (LicenseCore.LicenseLockMode) EmbeddedData.ReadInt32(127123);
              default:
                return (LicenseCore.LicenseLockMode) int.Parse(stringArray[EmbeddedData.ReadInt32(127119)]);
            }
          }
          else
            return (LicenseCore.LicenseLockMode) EmbeddedData.ReadInt32(127127);
        }
        else
          return (LicenseCore.LicenseLockMode) EmbeddedData.ReadInt32(127131);
      }

      /// <summary>
      /// Compares fields in a fixed order (Id, lock mode, features, properties, constraint, expiry,
      /// build, owner, note) and returns at the first field that differs.
      /// GenericEqualityERIntrinsic gives structural equality, so two None options compare equal
      /// and Some values compare by content.
      /// </summary>
      public bool Equals(LicenseCore.LicenseInfo obj)
      {
        if (this != null)
        {
          if (obj != null)
          {
            if (this.Id == obj.Id)
            {
              if (this.LockMode2 == obj.LockMode2)
              {
                if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<LicenseCore.LicenseFeatures>(this.Features2, obj.Features2))
                {
                  if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<LicenseCore.LicenseProperties>(this.Properties2, obj.Properties2))
                  {
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<LicenseCore.DeviceConstraint>(this.Constraint, obj.Constraint))
                    {
                      if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpOption<DateTime>>(this.Expiry, obj.Expiry))
                      {
                        if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpOption<short>>(this.Build, obj.Build))
                        {
                          // string.Equals here is ordinal, and two null owners compare equal.
                          if (string.Equals(this.Owner, obj.Owner))
                          {
                            // Note is compared only after every other field has matched, so its
                            // result decides the outcome only in that case.
                            return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpOption<string>>(this.Note, obj.Note);
                          }
                          else
                          {
                            // Every mismatch branch returns a flag read from embedded data rather
                            // than a literal.
                            return EmbeddedData.ReadInt32(127135) != 0;
                          }
                        }
                        else
                        {
                          return EmbeddedData.ReadInt32(127139) != 0;
                        }
                      }
                      else
                      {
                        return EmbeddedData.ReadInt32(127143) != 0;
                      }
                    }
                    else
                    {
                      return EmbeddedData.ReadInt32(127147) != 0;
                    }
                  }
                  else
                  {
                    return EmbeddedData.ReadInt32(127151) != 0;
                  }
                }
                else
                {
                  return EmbeddedData.ReadInt32(127155) != 0;
                }
              }
              else
              {
                return EmbeddedData.ReadInt32(127159) != 0;
              }
            }
            else
            {
              return EmbeddedData.ReadInt32(127163) != 0;
            }
          }
          else
          {
            return EmbeddedData.ReadInt32(127167) != 0;
          }
        }
        else
        {
          return (obj != null ? 1 : 0) == EmbeddedData.ReadInt32(127171);
        }
      }

      /// <summary>
      /// Any argument that is not a LicenseInfo, including null, takes the embedded-flag branch. A
      /// LicenseInfo goes to the typed overload.
      /// </summary>
      public sealed override bool Equals(object obj)
      {
        LicenseCore.LicenseInfo licenseInfo = obj as LicenseCore.LicenseInfo;
        if (licenseInfo != null)
          return this.Equals(licenseInfo);
        else
          return EmbeddedData.ReadInt32(127175) != 0;
      }
    }

    /// <summary>
    /// Identity continuation for the expiry format: it returns the formatted string unchanged, so
    /// the format call yields plain text.
    /// </summary>
    [global::System.Serializable]
    internal class PassThroughStringOne : FSharpFunc<string, string>
    {
      internal PassThroughStringOne()
      {
      }

      public override string Invoke(string x)
      {
        return x;
      }
    }

    /// <summary>
    /// Identity continuation for the two-argument expiry/build format.
    /// </summary>
    [global::System.Serializable]
    internal class PassThroughStringTwo : FSharpFunc<string, string>
    {
      internal PassThroughStringTwo()
      {
      }

      public override string Invoke(string x)
      {
        return x;
      }
    }

    /// <summary>
    /// Delegates each call to Inner. It ends the two-step application started by
    /// StringToShortCurried.
    /// </summary>
    [global::System.Serializable]
    internal class ShortStringWrapper : FSharpFunc<short, string>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<short, string> Inner;

      internal ShortStringWrapper(FSharpFunc<short, string> inner)
      {
        this.Inner = inner;
      }

      /// <summary>
      /// Applies the stored partial format to the build number and returns the finished string.
      /// </summary>
      public override string Invoke(short value)
      {
        return this.Inner.Invoke(value);
      }
    }

    /// <summary>
    /// Applying the expiry text yields Inner's partial function, wrapped in ShortStringWrapper, so
    /// the build short is supplied in a second call.
    /// </summary>
    [global::System.Serializable]
    internal class StringToShortCurried : FSharpFunc<string, FSharpFunc<short, string>>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<short, string>> Inner;

      internal StringToShortCurried(FSharpFunc<string, FSharpFunc<short, string>> inner)
      {
        this.Inner = inner;
      }

      public override FSharpFunc<short, string> Invoke(string value)
      {
        FSharpFunc<short, string> fSharpFunc = this.Inner.Invoke(value);
        return new ShortStringWrapper((FSharpFunc<short, string>) fSharpFunc);
      }
    }

    /// <summary>
    /// Identity continuation for the note format.
    /// </summary>
    [global::System.Serializable]
    internal class PassThroughStringThree : FSharpFunc<string, string>
    {
      internal PassThroughStringThree()
      {
      }

      public override string Invoke(string x)
      {
        return x;
      }
    }

    /// <summary>
    /// Identity continuation for the seven-argument summary format.
    /// </summary>
    [global::System.Serializable]
    internal class PassThroughStringFour : FSharpFunc<string, string>
    {
      internal PassThroughStringFour()
      {
      }

      public override string Invoke(string x)
      {
        return x;
      }
    }

    /// <summary>
    /// Final link of the wrapper chain: delegates the note string to Inner and returns the
    /// formatted result.
    /// </summary>
    [global::System.Serializable]
    internal class StringFuncWrapper : FSharpFunc<string, string>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> Inner;

      internal StringFuncWrapper(FSharpFunc<string, string> inner)
      {
        this.Inner = inner;
      }

      public override string Invoke(string value)
      {
        return this.Inner.Invoke(value);
      }
    }

    /// <summary>
    /// Applies the constraint to Inner and wraps the remaining note-taking function in
    /// StringFuncWrapper.
    /// </summary>
    [global::System.Serializable]
    internal class ConstraintFormatWrapper : FSharpFunc<LicenseCore.DeviceConstraint, FSharpFunc<string, string>>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<LicenseCore.DeviceConstraint, FSharpFunc<string, string>> Inner;

      internal ConstraintFormatWrapper(FSharpFunc<LicenseCore.DeviceConstraint, FSharpFunc<string, string>> inner)
      {
        this.Inner = inner;
      }

      public override FSharpFunc<string, string> Invoke(LicenseCore.DeviceConstraint constraint)
      {
        FSharpFunc<string, string> fSharpFunc = this.Inner.Invoke(constraint);
        return new StringFuncWrapper((FSharpFunc<string, string>) fSharpFunc);
      }
    }

    /// <summary>
    /// Applies properties to Inner and wraps what remains, which takes constraint then note, in
    /// ConstraintFormatWrapper.
    /// </summary>
    [global::System.Serializable]
    internal class PropertiesFormatWrapper : FSharpFunc<LicenseCore.LicenseProperties, FSharpFunc<LicenseCore.DeviceConstraint, FSharpFunc<string, string>>>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<LicenseCore.LicenseProperties, FSharpFunc<LicenseCore.DeviceConstraint, FSharpFunc<string, string>>> Inner;

      internal PropertiesFormatWrapper(FSharpFunc<LicenseCore.LicenseProperties, FSharpFunc<LicenseCore.DeviceConstraint, FSharpFunc<string, string>>> inner)
      {
        this.Inner = inner;
      }

      public override FSharpFunc<LicenseCore.DeviceConstraint, FSharpFunc<string, string>> Invoke(LicenseCore.LicenseProperties properties)
      {
        FSharpFunc<LicenseCore.DeviceConstraint, FSharpFunc<string, string>> fSharpFunc = this.Inner.Invoke(properties);
        return new ConstraintFormatWrapper((FSharpFunc<LicenseCore.DeviceConstraint, FSharpFunc<string, string>>) fSharpFunc);
      }
    }

    /// <summary>
    /// Head of the wrapper chain: each level applies one argument and wraps what remains, in the
    /// order features, properties, constraint, note string.
    /// </summary>
    [global::System.Serializable]
    internal class FeaturesFormatWrapper : FSharpFunc<LicenseCore.LicenseFeatures, FSharpFunc<LicenseCore.LicenseProperties, FSharpFunc<LicenseCore.DeviceConstraint, FSharpFunc<string, string>>>>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<LicenseCore.LicenseFeatures, FSharpFunc<LicenseCore.LicenseProperties, FSharpFunc<LicenseCore.DeviceConstraint, FSharpFunc<string, string>>>> Inner;

      internal FeaturesFormatWrapper(FSharpFunc<LicenseCore.LicenseFeatures, FSharpFunc<LicenseCore.LicenseProperties, FSharpFunc<LicenseCore.DeviceConstraint, FSharpFunc<string, string>>>> inner)
      {
        this.Inner = inner;
      }

      public override FSharpFunc<LicenseCore.LicenseProperties, FSharpFunc<LicenseCore.DeviceConstraint, FSharpFunc<string, string>>> Invoke(LicenseCore.LicenseFeatures features)
      {
        // The partial result still needs properties, constraint and note, and passes on to
        // PropertiesFormatWrapper for them.
        FSharpFunc<LicenseCore.LicenseProperties, FSharpFunc<LicenseCore.DeviceConstraint, FSharpFunc<string, string>>> fSharpFunc = this.Inner.Invoke(features);
        return new PropertiesFormatWrapper((FSharpFunc<LicenseCore.LicenseProperties, FSharpFunc<LicenseCore.DeviceConstraint, FSharpFunc<string, string>>>) fSharpFunc);
      }
    }
  }
}
