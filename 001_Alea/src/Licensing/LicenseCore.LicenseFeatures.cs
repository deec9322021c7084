/*
 * Manages the lifecycle of license entries and checks them against the target GPUs.
 * ValidateLicense reads license paths from an environment dictionary and turns each into a
 * LicenseEntry. It then appends the lazily loaded entries shared through LazyLicenseEntries and
 * searches for one that passes the GPU and product checks. When no entry passes, it runs the
 * report builder that wraps the emitInfo callback. DisposeLicenses later disposes that same lazy
 * list and the keyed dictionary that LicenseEntriesByKey forwards from LicenseCatalog. The
 * remaining types are F# closures over strings and Rijndael streams, plus two records that carry
 * license flags and limits.
 */
namespace Licensing {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using Microsoft.FSharp.Core;
    using Microsoft.FSharp.Collections;

    internal static partial class LicenseCore {
        /// <summary>
        /// Disposes every loaded license entry from two sources: the lazily built list, then the
        /// keyed dictionary. Any exception from either pass is swallowed, so a failing Dispose
        /// silently ends disposal of the entries after it, and the caller gets no signal.
        /// </summary>
        internal static void DisposeLicenses(){
            try{
                // Checking IsValueCreated first avoids forcing the lazy load only to dispose what
                // it would produce.
                if(LazyLicenseEntries.IsValueCreated){
                    FSharpList<LicenseCore.LicenseEntry> entries;
                    entries = LazyLicenseEntries.Value;
                    // The walk follows F# list cells: a cons cell has a non-null TailOrNull and
                    // the empty-list node has null. For [a; b] the loop disposes a, then b, then
                    // reaches the empty node and exits.
                    FSharpList<LicenseCore.LicenseEntry> tail = entries.TailOrNull;
                    while(!((object)tail == null)) {
                        LicenseCore.LicenseEntry licenseEntry = entries.HeadOrDefault;
                        // The disposing argument is read from EmbeddedData on every call, not
                        // fixed once for the loop.
                        licenseEntry.Dispose(EmbeddedData.ReadInt32(125947) != 0);
                        // Suppressing finalization after the explicit Dispose keeps the finalizer
                        // from running the cleanup a second time.
                        GC.SuppressFinalize(licenseEntry);
                        entries = tail;
                        tail = entries.TailOrNull;
                    }
                }
                // The struct enumerator is disposed in the finally block even when an entry's
                // Dispose throws inside the loop.
                Dictionary<string,LicenseCore.LicenseEntry>.Enumerator enumerator=LicenseEntriesByKey.GetEnumerator();
                try {
                    while(enumerator.MoveNext()) {
                        KeyValuePair<string,LicenseCore.LicenseEntry> current = enumerator.Current;
                        LicenseCore.LicenseEntry disposableObject = current.Value;
                        // Only the value is disposed; the key string needs no cleanup.
                        disposableObject.Dispose(EmbeddedData.ReadInt32(125951) != 0);
                        GC.SuppressFinalize(disposableObject);
                    }
                }
                finally {
                    ((IDisposable)enumerator).Dispose();
                }
            }
            catch (Exception){
            }
        }

        /// <summary>
        /// Concatenates its two arguments with C# string +, so a null argument acts as an empty
        /// string: Invoke(null, "b") gives "b". Deriving from OptimizedClosures lets F# callers
        /// pass both arguments in one call instead of through an intermediate closure.
        /// </summary>
        [Serializable]
        internal class ConcatStrings : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<string,string,string> {
            internal ConcatStrings() {
            }
            public override string Invoke(string x,string y) {
                return x + y;
            }
        }

        /// <summary>
        /// Forwards to LicenseCatalog, so both names share one Lazy instance and the array is built
        /// once, on first access through either.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Alea.TargetGPU[]> LazyTargetGpus{
         get{
            return LicenseCatalog.LazyGpuTargets;
         }
        }

        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Alea.TargetGPU[]> LazyFallbackTargetGpus{
         get{
            return LicenseCatalog.LazyFallbackGpuTargets;
         }
        }

        /// <summary>
        /// Returns the catalog's dictionary object itself, so changes made through either name are
        /// seen by both, and DisposeLicenses disposes whatever it holds at call time.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Dictionary<string,LicenseCore.LicenseEntry> LicenseEntriesByKey{
         get{
            return LicenseCatalog.LicenseEntriesByKey;
         }
        }

        /// <summary>
        /// Folds a string array with the curried reducer from left to right: with a concatenating
        /// reducer, ["a"; "b"; "c"] gives ("a"+"b")+"c" = "abc". ArrayModule.Reduce throws
        /// ArgumentException on an empty array and returns a one-element array's only item without
        /// calling the reducer.
        /// </summary>
        [Serializable]
        internal class ReduceStrings : FSharpFunc<string[],string> {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string,FSharpFunc<string,string>> reduction;
            internal ReduceStrings(FSharpFunc<string,FSharpFunc<string,string>> reducer) {
                reduction = reducer;
            }
            public override string Invoke(string[] array) {
                return ArrayModule.Reduce<string>(reduction,array);
            }
        }

        /// <summary>
        /// Converts bytes to text in two steps: BytesToStringArray produces a string array, then
        /// the shared StringArrayJoiner closure merges it into one string.
        /// </summary>
        [Serializable]
        internal class ByteArrayToText : FSharpFunc<byte[],string> {
            internal ByteArrayToText() {
            }
            public override string Invoke(byte[] x) {
                return LicenseCore.StringArrayJoiner.Invoke(LicenseCore.BytesToStringArray(x));
            }
        }

        /// <summary>
        /// Succeeds silently when some entry passes every check; otherwise it invokes
        /// DeviceReportBuilder, which holds emitInfo and all the product, version and GPU details.
        /// The method throws itself only for a null path array, for a path value of the wrong type,
        /// or through the closures it calls.
        /// </summary>
        [CompilationArgumentCounts(new int[] {1, 1, 1, 1, 1, 1, 1, 1, 1})]
        internal static void ValidateLicense(FSharpFunc<string,Unit> emitInfo,Dictionary<string,object> environment,int productCode,Alea.TargetGPU targetGpu,Alea.TargetGPU[] targetGpus,int versionMajor,int versionMinor,string productName,string versionText){
            FSharpFunc<string,LicenseCore.LicenseEntry> addLicense = new LicenseCore.LicenseEntryFunc();
            FSharpList<LicenseCore.LicenseEntry> infos;
            string[] licensePaths=null;
            object value = null;
            // The path array is looked up under a pooled key. When the key is absent, a new array
            // is created with its size read from EmbeddedData, and its items start as null.
            bool tryGetValueResult=environment.TryGetValue(StringPool.ReadString(21506),out value);
            object obj2 = value;
            string[] array;
            if (!tryGetValueResult) {
                array=new string[EmbeddedData.ReadInt32(125927)];
            }
            else {
                // A stored value is cast to string[]. A value of another type throws
                // InvalidCastException here, while a stored null passes the cast and is rejected
                // by the null check below.
                array=(string[])obj2;
            }
            licensePaths=array;
            if (licensePaths == null) {
                throw new ArgumentNullException(StringPool.ReadString(4068));
            }

            int length=licensePaths.Length;
            LicenseCore.LicenseEntry[] newArray=new LicenseCore.LicenseEntry[length];
            // The start index, end offset and step all come from EmbeddedData. The do-while runs
            // only when finish >= start and stops when start equals finish plus another embedded
            // value, so the indices it writes depend entirely on those values.
            int start=EmbeddedData.ReadInt32(125931);
            int finish=length - EmbeddedData.ReadInt32(125935);
            if(finish>=start) {
                do {
                    // Each path becomes a LicenseEntry through LicenseEntryFunc, and results are
                    // kept at the same index as their paths.
                    newArray[start]=addLicense.Invoke(licensePaths[start]);
                    start=start + EmbeddedData.ReadInt32(125939);
                } while (start!=finish + EmbeddedData.ReadInt32(125943));
            }
            // Converted to an F# list so it can be appended in front of the lazily loaded entries
            // below.
            infos=ListModule.OfArray<LicenseCore.LicenseEntry>(newArray);
            // The matcher captures product code and version for the GPU validator. The report
            // builder is created up front because two of the three exits need it.
            FSharpFunc<LicenseCore.LicenseInfo,bool> equality=new LicenseCore.LicenseDeviceMatcher(productCode,versionMajor,versionMinor);
            FSharpFunc<Unit,Unit> emitInfoException=new LicenseCore.DeviceReportBuilder(emitInfo,productCode,targetGpu,targetGpus,versionMajor,versionMinor,productName,versionText,infos);
            // Exists on an empty targetGpus array is false, so an empty array always leads
            // straight to the report without any license search.
            if(ArrayModule.Exists<Alea.TargetGPU>((FSharpFunc<Alea.TargetGPU,bool>)new LicenseCore.GpuTypeMatcher(targetGpu),targetGpus)) {
                // The candidates are the path-based entries followed by the lazily loaded ones,
                // and reading LazyLicenseEntries.Value here triggers that load if it has not
                // happened yet. Entries must pass LicenseEntryGpuValidator first; TryFind then
                // returns the first survivor that LicenseEntryPredicate accepts.
                FSharpOption<LicenseCore.LicenseEntry> entry=ListModule.TryFind<LicenseCore.LicenseEntry>((FSharpFunc<LicenseCore.LicenseEntry,bool>)new LicenseCore.LicenseEntryPredicate(),ListModule.Filter<LicenseCore.LicenseEntry>((FSharpFunc<LicenseCore.LicenseEntry,bool>)new LicenseCore.LicenseEntryGpuValidator(targetGpu,equality),Operators.op_Append<LicenseCore.LicenseEntry>(infos,LazyLicenseEntries.Value)));
                // F# represents None as null, so a null option means no entry passed both checks.
                if((object)entry==null) {
                    emitInfoException.Invoke(null);
                    return;
                }
                else{
                    return;
                }
            }
            else {
                emitInfoException.Invoke(null);
                return;
            }
        }

        /// <summary>
        /// Copies the whole source stream into the held CryptoStream, then calls FlushFinalBlock to
        /// write the final padded block. After that call the crypto stream accepts no more data, so
        /// one instance serves a single Invoke.
        /// </summary>
        [Serializable]
        internal class CryptoStreamWriter<TStream> : FSharpFunc<TStream,Unit> where TStream : Stream {
            public  System.Security.Cryptography.CryptoStream cryptoStream;
            internal CryptoStreamWriter(System.Security.Cryptography.CryptoStream target) {
                cryptoStream = target;
            }
            public override Unit Invoke(TStream source) {
                source.CopyTo(cryptoStream);
                cryptoStream.FlushFinalBlock();
                return null;
            }
        }

        [Serializable]
        internal class CipherStreamBytes<TStream> : FSharpFunc<System.Security.Cryptography.RijndaelManaged,byte[]> where TStream : Stream {
            public  TStream stream;
            internal CipherStreamBytes(TStream source) {
                stream = source;
            }
            /// <summary>
            /// The stream decrypted with the cipher.
            /// </summary>
            public override byte[] Invoke(System.Security.Cryptography.RijndaelManaged cipher) {
                // Disposing the CryptoStream at the end of the using block also closes the wrapped
                // source stream, so the source cannot be read again. A wrong key or IV typically
                // surfaces as a CryptographicException when the final block is read.
                using (System.Security.Cryptography.CryptoStream decrypted = new System.Security.Cryptography.CryptoStream(stream, cipher.CreateDecryptor(), System.Security.Cryptography.CryptoStreamMode.Read)) {
                    MemoryStream bytes = new MemoryStream();
                    decrypted.CopyTo(bytes);
                    return bytes.ToArray();
                }
            }
        }

        [Serializable]
        internal class CipherStreamReader<TStream> : FSharpFunc<System.Security.Cryptography.RijndaelManaged,MemoryStream> where TStream : Stream {
            public  TStream stream;
            internal CipherStreamReader(TStream source) {
                stream = source;
            }
            /// <summary>
            /// The stream encrypted with the cipher, in memory and rewound.
            /// </summary>
            public override MemoryStream Invoke(System.Security.Cryptography.RijndaelManaged cipher) {
                // Encryption runs through CryptoStreamWriter, which copies the source and flushes
                // the final block before the ciphertext is taken out.
                MemoryStream encrypted = new MemoryStream();
                System.Security.Cryptography.CryptoStream writer = new System.Security.Cryptography.CryptoStream(encrypted, cipher.CreateEncryptor(), System.Security.Cryptography.CryptoStreamMode.Write);
                new CryptoStreamWriter<TStream>(writer).Invoke(stream);
                // ToArray copies all written bytes whatever the current position, and the new
                // MemoryStream starts at position 0, which is how the result comes back rewound.
                return new MemoryStream(encrypted.ToArray());
            }
        }

        /// <summary>
        /// A record of five feature flags. Equality, hashing and ordering are all derived from
        /// these flags, and ordering looks at Compilation first.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType | SourceConstructFlags.NonPublicRepresentation)]
        internal sealed class LicenseFeatures : IEquatable<LicenseCore.LicenseFeatures>,System.Collections.IStructuralEquatable, IComparable<LicenseCore.LicenseFeatures>,IComparable, System.Collections.IStructuralComparable {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal bool compilationEnabled;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal bool runtimeEnabled;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal bool consumerEnabled;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal bool mobileEnabled;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal bool enterpriseEnabled;
            internal LicenseFeatures(bool compilation, bool runtime, bool consumer, bool mobile, bool enterprise){
                compilationEnabled = compilation;
                runtimeEnabled = runtime;
                consumerEnabled = consumer;
                mobileEnabled = mobile;
                enterpriseEnabled = enterprise;
            }
            [CompilationMapping(SourceConstructFlags.Field, 0)]
            internal bool Compilation{
             get{
                return compilationEnabled;
             }
            }
            [CompilationMapping(SourceConstructFlags.Field, 1)]
            internal bool Runtime{
             get{
                return runtimeEnabled;
             }
            }
            [CompilationMapping(SourceConstructFlags.Field, 2)]
            internal bool Consumer{
             get{
                return consumerEnabled;
             }
            }
            [CompilationMapping(SourceConstructFlags.Field, 3)]
            internal bool Mobile{
             get{
                return mobileEnabled;
             }
            }
            [CompilationMapping(SourceConstructFlags.Field, 4)]
            internal bool Enterprise{
             get{
                return enterpriseEnabled;
             }
            }
            /// <summary>
            /// Compares the compilation flag first: false against true yields an embedded value,
            /// true against false yields 1, and equal flags yield 0. A result outside the two
            /// embedded bounds is returned at once; otherwise CompareRemainingFeatures decides,
            /// using the F# generic comparer.
            /// </summary>
            public int CompareTo(LicenseCore.LicenseFeatures obj) {
                if(this==null) {
                    if(obj!=null) {
                        return EmbeddedData.ReadInt32(126003);
                    }
                    return EmbeddedData.ReadInt32(126007);
                }
                if(obj==null) {
                    return EmbeddedData.ReadInt32(125999);
                }
                int num;
                if(!compilationEnabled && obj.compilationEnabled) {
                    num=EmbeddedData.ReadInt32(125987);
                }
                else {
                    num=(compilationEnabled && !obj.compilationEnabled) ? 1 : 0;
                }
                int num2=num;
                if (num2<EmbeddedData.ReadInt32(125991)) {
                    return num2;
                }
                if (num2>EmbeddedData.ReadInt32(125995)) {
                    return num2;
                }
                return LicenseCore.CompareRemainingFeatures(LanguagePrimitives.GenericComparer,this,obj);
            }

            public int CompareTo(object obj) {
                // A direct cast, so an argument of another type throws InvalidCastException.
                return this.CompareTo((LicenseCore.LicenseFeatures)obj);
            }

            /// <summary>
            /// Uses the same ordering as CompareTo(LicenseFeatures), but hands the supplied
            /// comparer to CompareRemainingFeatures. The cast runs before the null checks, so a
            /// wrong type throws while null reaches the null branch.
            /// </summary>
            public int CompareTo(object obj, System.Collections.IComparer comp) {
                LicenseFeatures other = (LicenseFeatures)obj;
                if (this == null) {
                    if (obj != null) {
                        return EmbeddedData.ReadInt32(126027);
                    }
                    return EmbeddedData.ReadInt32(126031);
                }
                if (obj == null) {
                    return EmbeddedData.ReadInt32(126023);
                }
                int result;
                if (!compilationEnabled && other.compilationEnabled) {
                    result = EmbeddedData.ReadInt32(126011);
                }
                else {
                    result = (compilationEnabled && !other.compilationEnabled) ? 1 : 0;
                }
                if (result < EmbeddedData.ReadInt32(126015)) {
                    return result;
                }
                if (result > EmbeddedData.ReadInt32(126019)) {
                    return result;
                }
                return LicenseCore.CompareRemainingFeatures(comp,this,other);
            }
            /// <summary>
            /// Folds the flags in the order enterprise, mobile, consumer, runtime, compilation.
            /// Each step adds an embedded constant, the flag as 0 or 1, and a left- and
            /// right-shifted mix of the previous value. Reordering the steps changes every hash,
            /// and the comparer argument is never used.
            /// </summary>
            public int GetHashCode(System.Collections.IEqualityComparer comp) {
                if(this==null) {
                    return EmbeddedData.ReadInt32(126099);
                }
                int num=EmbeddedData.ReadInt32(126035);
                num=EmbeddedData.ReadInt32(126039) + ((enterpriseEnabled ? 1 : 0) + ((num<<EmbeddedData.ReadInt32(126043))+(num>>EmbeddedData.ReadInt32(126047))));
                num=EmbeddedData.ReadInt32(126051) + ((mobileEnabled ? 1 : 0) + ((num<<EmbeddedData.ReadInt32(126055))+(num>>EmbeddedData.ReadInt32(126059))));
                num=EmbeddedData.ReadInt32(126063) + ((consumerEnabled ? 1 : 0) + ((num<<EmbeddedData.ReadInt32(126067))+(num>>EmbeddedData.ReadInt32(126071))));
                num=EmbeddedData.ReadInt32(126075) + ((runtimeEnabled ? 1 : 0) + ((num<<EmbeddedData.ReadInt32(126079))+(num>>EmbeddedData.ReadInt32(126083))));
                num=EmbeddedData.ReadInt32(126087) + ((compilationEnabled ? 1 : 0) + ((num<<EmbeddedData.ReadInt32(126091))+(num>>EmbeddedData.ReadInt32(126095))));
                return num;
            }
            public sealed override int GetHashCode() {
                // Routes through the structural overload, and since that overload ignores its
                // comparer, both overloads give the same hash.
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }
            /// <summary>
            /// Checks the flags in declaration order and returns on the first mismatch with a
            /// result read from EmbeddedData. The enterprise flag decides only when the first four
            /// agree.
            /// </summary>
            public bool Equals(LicenseCore.LicenseFeatures obj) {
                if(this==null) {
                    return (obj != null ? 1 : 0) == EmbeddedData.ReadInt32(126167);
                }
                if(obj==null) {
                    return EmbeddedData.ReadInt32(126163)!= 0;
                }
                if(compilationEnabled!=obj.compilationEnabled) {
                    return EmbeddedData.ReadInt32(126159)!= 0;
                }
                if(runtimeEnabled!=obj.runtimeEnabled) {
                    return EmbeddedData.ReadInt32(126155)!= 0;
                }
                if(consumerEnabled!=obj.consumerEnabled) {
                    return EmbeddedData.ReadInt32(126151)!= 0;
                }
                if(mobileEnabled!=obj.mobileEnabled) {
                    return EmbeddedData.ReadInt32(126147)!= 0;
                }
                return enterpriseEnabled==obj.enterpriseEnabled;
            }

            /// <summary>
            /// The comparer is not used. An argument of another type becomes null through as and
            /// takes the embedded null result instead of throwing.
            /// </summary>
            public bool Equals(object obj, System.Collections.IEqualityComparer comp) {
                if (this == null) {
                    return (obj != null ? 1 : 0) == EmbeddedData.ReadInt32(126123);
                }
                else {
                    LicenseFeatures other = obj as LicenseFeatures;
                    if (other is null) {
                        return EmbeddedData.ReadInt32(126119) != 0;
                    }
                    else {
                        if (!(compilationEnabled == other.compilationEnabled)) {
                            return EmbeddedData.ReadInt32(126115) != 0;
                        }
                        else {
                            if (!(runtimeEnabled == other.runtimeEnabled)) {
                                return EmbeddedData.ReadInt32(126111) != 0;
                            }
                            else {
                                if (!(consumerEnabled == other.consumerEnabled)) {
                                    return EmbeddedData.ReadInt32(126107) != 0;
                                }
                                else {
                                    if (!(mobileEnabled == other.mobileEnabled)) {
                                        return EmbeddedData.ReadInt32(126103) != 0;
                                    }
                                    else {
                                        return enterpriseEnabled == other.enterpriseEnabled;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// A null or foreign argument gets the embedded result; otherwise the typed Equals
            /// decides, so all overloads compare the same five flags.
            /// </summary>
            public sealed override bool Equals(object obj) {
                LicenseFeatures other = obj as LicenseFeatures;
                if (other is null) {
                    return EmbeddedData.ReadInt32(126171) != 0;
                }
                else {
                    return this.Equals(other);
                }
            }

            /// <summary>
            /// Lists the enabled features in fixed flag order, joined by a pooled separator. With
            /// compilation and mobile set, the result is the compilation tag, the separator, then
            /// the mobile tag; with no flags set, string.Join over an empty array gives an empty
            /// string.
            /// </summary>
            public override string ToString() {
                List<string> tags=new List<string>();
                if(compilationEnabled) {
                    tags.Add(StringPool.ReadString(88023));
                }
                if(runtimeEnabled) {
                    tags.Add(StringPool.ReadString(88028));
                }
                if(consumerEnabled) {
                    tags.Add(StringPool.ReadString(88033));
                }
                if(mobileEnabled) {
                    tags.Add(StringPool.ReadString(88040));
                }
                if(enterpriseEnabled) {
                    tags.Add(StringPool.ReadString(88047));
                }
                return string.Join(StringPool.ReadString(88054),SeqModule.ToArray<string>((IEnumerable<string>)tags));
            }

            /// <summary>
            /// Builds the record from five HasFeature queries whose indices come from EmbeddedData.
            /// The argument order must stay compilation, runtime, consumer, mobile, enterprise to
            /// match the constructor.
            /// </summary>
            internal static LicenseCore.LicenseFeatures ReadFeatures(AssemblyNameSerializer source) {
                return new LicenseCore.LicenseFeatures(source.HasFeature(EmbeddedData.ReadInt32(126127)),source.HasFeature(EmbeddedData.ReadInt32(126131)),source.HasFeature(EmbeddedData.ReadInt32(126135)),source.HasFeature(EmbeddedData.ReadInt32(126139)),source.HasFeature(EmbeddedData.ReadInt32(126143)));
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType | SourceConstructFlags.NonPublicRepresentation)]
        internal sealed partial class LicenseProperties : IEquatable<LicenseCore.LicenseProperties>,System.Collections.IStructuralEquatable, IComparable<LicenseCore.LicenseProperties>,IComparable, System.Collections.IStructuralComparable { 
            /// <summary>
            /// An F# option field: null stands for None, so readers must check for it before using
            /// Value.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Microsoft.FSharp.Core.FSharpOption<short> Days;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Microsoft.FSharp.Core.FSharpOption<short> Activations;
            /// <summary>
            /// Read back through NotifyServiceOnValidation below, not through a property of its own
            /// name.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal bool IsPerpetual;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal bool VerifyLocalTimeFlag;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal bool FloatingActivations;
            /// <summary>
            /// Both this field and HeartbeatInterval are options, where null means no value was
            /// supplied.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Microsoft.FSharp.Core.FSharpOption<System.TimeSpan> LeasePeriod;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Microsoft.FSharp.Core.FSharpOption<int> HeartbeatInterval;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal bool ReleaseHeartbeatOnDispose;
            /// <summary>
            /// Stores every argument as given without range checks, so zero or negative counts pass
            /// through unchanged.
            /// </summary>
            internal LicenseProperties(Microsoft.FSharp.Core.FSharpOption<short> days, Microsoft.FSharp.Core.FSharpOption<short> activations, bool isPerpetual, bool verifyLocalTime, bool floatingActivations, Microsoft.FSharp.Core.FSharpOption<System.TimeSpan> leasePeriod, Microsoft.FSharp.Core.FSharpOption<int> heartbeatInterval, bool releaseHeartbeatOnDispose){
                Days = days;
                Activations = activations;
                IsPerpetual = isPerpetual;
                VerifyLocalTimeFlag = verifyLocalTime;
                FloatingActivations = floatingActivations;
                LeasePeriod = leasePeriod;
                HeartbeatInterval = heartbeatInterval;
                ReleaseHeartbeatOnDispose = releaseHeartbeatOnDispose;
            }
            [CompilationMapping(SourceConstructFlags.Field, 0)]
            internal Microsoft.FSharp.Core.FSharpOption<short> MaxUsageDays{
             get{
                return Days;
             }
            }

            [CompilationMapping(SourceConstructFlags.Field, 1)]
            internal Microsoft.FSharp.Core.FSharpOption<short> MaxActivations{
             get{
                return Activations;
             }
            }

            /// <summary>
            /// Returns the IsPerpetual field rather than a separate value, so this property and
            /// that field always agree.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 2)]
            internal bool NotifyServiceOnValidation{
             get{
                return IsPerpetual;
             }
            }
        }
    }
}
