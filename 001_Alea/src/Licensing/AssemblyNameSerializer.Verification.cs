using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography.X509Certificates;
using System.Net;
using System.IO;
using System.Management;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Xml;
using System.Net.Security;
namespace Licensing
{
    internal partial class AssemblyNameSerializer
    {
        internal virtual bool VerifyAssembly()
        {
            try
            {
                FindCallerAssembly();
                // A missing caller and an unsigned caller both throw, so the failure is recorded
                // under Option131072 and the method returns false.
                if (clientAssembly == null) throw new Exception(StringPool.ReadString(129864));
                byte[] key = clientAssembly.GetName().GetPublicKey();
                if (StringChecks.IsNullOrEmpty(key)) throw new Exception(StringPool.ReadString(130070));
                string location = clientAssembly.Location;
                return VerifyStrongName(location);
            }
            catch (Exception exception)
            {
                // Errors are keyed by state flag, and GetError reads them back. A later failure
                // under the same flag overwrites the earlier one.
                errors[CompileOptions2.Option131072] = exception;
            }
            return false;
        }
        private static bool IsModernRuntime()
        {
            // Type.GetType returns null for a name it cannot resolve rather than throwing, so this
            // is a plain presence test.
            return !(System.Type.GetType(StringPool.ReadString(130129)) == null);
        }
        
        internal static bool VerifyStrongName(string signedFile)
        {
            try
            {
                if (signedFile == null || signedFile.Length == 0) return true;
                // On a version 4 or later runtime where the type probed by IsModernRuntime does
                // not resolve, verification goes through VerifierShim instead of the native call.
                if (Environment.Version.Major >= 4 && !IsModernRuntime()) return VerifierShim.Verify(signedFile);
                bool verified = false;
                bool result = NativeStrongName.VerifySignature(signedFile, true, ref verified);
                // The native call's return value counts only when the out flag reports the file
                // was verified. Otherwise the result is false, whatever the call returned.
                return verified ? result : false;
            }
            catch (System.DllNotFoundException)
            {
                return true;
            }
        }
        internal virtual bool VerifySelf()
        {
            try
            {
                Assembly selfAssembly = typeof(AssemblyNameSerializer).Assembly;
                System.Reflection.AssemblyName selfName = selfAssembly.GetName();
                if (selfName.Name != StringPool.ReadString(130154)) return true;
                byte[] publicKeyToken = selfName.GetPublicKeyToken();
                if (StringChecks.IsNullOrEmpty(publicKeyToken)) return false;
                // Only the first expectedPublicKeyToken.Length bytes of the assembly's token are
                // compared, starting at offset 0.
                if (!StringChecks.AreEqual(publicKeyToken, 0, expectedPublicKeyToken, 0, expectedPublicKeyToken.Length)) return false;
                string selfLocation = selfAssembly.Location;
                return VerifyStrongName(selfLocation);
            }
            catch (Exception exception)
            {
                errors[CompileOptions2.Option8388608] = exception;
            }
            return false;
        }
        
        internal void OnValidationCompleted(object sender, EventArgs e)
        {
            // The timer is stopped and cleared before the flag is set and handlers run, so a
            // handler already sees the handle released.
            ReleaseValidationHandle();
            State |= CompileOptions2.Option8192;
            if (validatedHandler != null) validatedHandler(this, EventArgs.Empty);
        }
        internal void OnUsageTick(object sender, EventArgs e)
        {
            HitCounters counters = Clock;
            counters.Hits += UsageIncrement;
            // The limit is inclusive. With HitLimit 10 and an increment of 1, the tenth tick
            // reaches the limit and raises Expired.
            if (Clock.Hits < HitLimit) return;
            ReleaseExpiryHandle();
            State |= CompileOptions2.Option16384;
            if (expiredHandler != null) expiredHandler(this, EventArgs.Empty);
        }
        
        public event System.EventHandler Validated
        {
            // Synchronized locks on the instance, so concurrent subscribe and unsubscribe calls
            // cannot lose a handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { validatedHandler = (EventHandler)Delegate.Combine(validatedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { validatedHandler = (EventHandler)Delegate.Remove(validatedHandler, value); }
        }
        
        private void ReleaseValidationHandle()
        {
            try
            {
                if (loadTimer != null)
                {
                    loadTimer.Stop();
                    loadTimer = null;
                }
            }
            catch { }
        }
        
        public event System.EventHandler Expired
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { expiredHandler = (EventHandler)Delegate.Combine(expiredHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { expiredHandler = (EventHandler)Delegate.Remove(expiredHandler, value); }
        }
        
        private void ReleaseExpiryHandle()
        {
            try
            {
                if (expiredHandle != null)
                {
                    expiredHandle.Stop();
                    expiredHandle = null;
                }
            }
            catch { }
        }
        
        private void CloseLog(bool disconnect)
        {
            try
            {
                if (logWriter != null)
                {
                    // Disconnect is sent only when requested. Exceptions are swallowed, so closing
                    // never throws, and logWriter is cleared only if Close succeeds.
                    if (disconnect) logWriter.Disconnect(1);
                    logWriter.Close();
                    logWriter = null;
                }
            }
            catch { }
        }
        public virtual CompileOptions2 State2
        {
            get
            {
                RefreshState();
                return State;
            }
        }
        public Exception GetError(CompileOptions2 state)
        {
            // Returns null for a state with no recorded failure.
            if (errors.ContainsKey(state)) return errors[state] as Exception;
            return null;
        }
        
        internal void RefreshState()
        {
            // Integrity checks run only while State equals Option1 exactly. Once any other flag is
            // combined in, reading State2 no longer reruns them.
            if (State != CompileOptions2.Option1) return;
            RunIntegrityChecks();
        }
        
        internal HitCounters Clock
        {
            // The counter is created lazily on first access through the virtual factory, so
            // subclasses can supply their own.
            get { return usageCounter ?? (usageCounter = CreateUsageCounter()); }
        }
        internal virtual HitCounters CreateUsageCounter()
        {
            return new HitCounters(this);
        }
        
        internal StatusReporter Status2
        {
            get { return statusReporter ?? (statusReporter = CreateStatusReporter()); }
        }
        internal virtual StatusReporter CreateStatusReporter()
        {
            return new StatusReporter(this);
        }
        public virtual int GetUsages(string key)
        {
            // An empty key yields DefaultUsages. A missing field or an unparsable number yields 0.
            if (string.IsNullOrEmpty(key)) return DefaultUsages;
            try
            {
                string lic = GetValue(key, StringPool.ReadString(130201));
                if (lic != null) return int.Parse(lic);
            }
            catch { }
            return 0;
        }
        public string LicenseKey { get { return licenseKey; } set { licenseKey = value; } }
        private void ValidateOnline()
        {
            // Option64 stays set unless a valid licence arrives. ReportUsage skips reporting while
            // it is set.
            State |= CompileOptions2.Option64;
            try
            {
                string[] fieldNames = new string[] { StringPool.ReadString(130204), StringPool.ReadString(130227), StringPool.ReadString(130262) };
                string[] fieldValues = new string[] { Encrypt(LicenseName + StringPool.ReadString(130201) + licenseKey), System.Convert.ToBase64String(GetMachineNameBytes()), clientId };
                string response = SendRequest(StringPool.ReadString(130295), fieldNames, fieldValues);
                if (!string.IsNullOrEmpty(response))
                {
                    response = Decrypt(response);
                    if (!string.IsNullOrEmpty(response))
                    {
                        // A response equal to the name text of Option33554432 is a status signal,
                        // not a licence. It adds that flag and leaves the rest of State untouched.
                        if (response == CompileOptions2.Option33554432.ToString()) State |= CompileOptions2.Option33554432;
                        else
                        {
                            AssemblyNameSerializer licManager = new AssemblyNameSerializer(response, Location);
                            if (licManager != null && licManager.IsValid())
                            {
                                // isApplying makes ReportUsage return early while state is being
                                // copied in.
                                isApplying = true;
                                CopyStateFrom(licManager);
                                isApplying = false;
                                // After a valid licence is copied, State is reset to None. This
                                // drops Option64, which was set on entry, along with every other
                                // flag.
                                State = CompileOptions2.None;
                                // With AllowOffline2 set, the licence is saved only when it has a
                                // lifetime. Without it, the licence is always saved.
                                if (AllowOffline2)
                                {
                                    if (HasLifetime) TrySave();
                                }
                                else TrySave();
                                RaiseStopped();
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                errors[CompileOptions2.Option64] = exception;
            }
        }
        private bool CheckOnlineLicense()
        {
            string[] fieldNames = new string[] { StringPool.ReadString(130204), StringPool.ReadString(130227), StringPool.ReadString(130262) };
            string[] fieldValues = new string[] { Encrypt(LicenseName + StringPool.ReadString(130201) + licenseKey), System.Convert.ToBase64String(GetMachineNameBytes()), clientId };
            string response = SendRequest(StringPool.ReadString(130295), fieldNames, fieldValues);
            if (!string.IsNullOrEmpty(response))
            {
                response = Decrypt(response);
                if (!string.IsNullOrEmpty(response))
                {
                    AssemblyNameSerializer licManager = new AssemblyNameSerializer(response, Location);
                    if (licManager != null && licManager.IsValid()) return true;
                }
            }
            return false;
        }
        private void RefreshOfflineStatus()
        {
            // The flag is set up front and cleared only when the server answers true. bool.Parse
            // throws on any other text, and that error is recorded under the same flag.
            State |= CompileOptions2.Option32768;
            try
            {
                string[] fieldNames = new string[] { StringPool.ReadString(130204), StringPool.ReadString(130227), StringPool.ReadString(130262) };
                string[] fieldValues = new string[] { Encrypt(LicenseName), System.Convert.ToBase64String(GetMachineNameBytes()), clientId };
                string response = SendRequest(StringPool.ReadString(130312), fieldNames, fieldValues);
                if (!string.IsNullOrEmpty(response))
                {
                    response = Decrypt(response);
                    if (!string.IsNullOrEmpty(response))
                    {
                        if (bool.Parse(response)) State &= ~CompileOptions2.Option32768;
                    }
                }
            }
            catch (Exception exception)
            {
                errors[CompileOptions2.Option32768] = exception;
            }
        }
        public bool AllowOffline { get { return allowOffline; } set { allowOffline = value; } }
        
        internal void ReportUsage()
        {
            if (isApplying) return;
            try
            {
                // Reporting requires both Attribute256 and Attribute4096. If either is missing,
                // nothing is sent.
                if ((Flags & (MemoryAttributes.Attribute256 | MemoryAttributes.Attribute4096)) != (MemoryAttributes.Attribute256 | MemoryAttributes.Attribute4096)) return;
                if ((Flags & MemoryAttributes.Attribute67108864) != 0) return;
                // Attribute536870912 blocks reporting unless allowOffline is true.
                if ((Flags & MemoryAttributes.Attribute536870912) != 0 && !allowOffline) return;
                if ((State & CompileOptions2.Option64) != 0) return;
                string[] fieldNames = new string[] { StringPool.ReadString(130204), StringPool.ReadString(130227), StringPool.ReadString(130262) };
                string[] fieldValues = new string[] { Encrypt(LicenseName + StringPool.ReadString(130201) + licenseKey), System.Convert.ToBase64String(GetMachineNameBytes()), clientId };
                SendRequest(StringPool.ReadString(130343), fieldNames, fieldValues);
            }
            catch { }
        }
        public ResultCode Activate(string activationCode) { return Activate(activationCode, string.Empty); }
        public ResultCode Activate(string activationCode, string note)
        {
            try
            {
                // A malformed code returns Failed without contacting the server. Network or server
                // errors give Pending, with the exception stored under Option2.
                if (!IsWellFormedKey(activationCode)) return ResultCode.Failed;
                string[] fieldNames = new string[] { StringPool.ReadString(130364), StringPool.ReadString(130227), StringPool.ReadString(130377), StringPool.ReadString(130262) };
                string[] fieldValues = new string[] { Encrypt(activationCode), System.Convert.ToBase64String(GetMachineNameBytes()), Encrypt(note), clientId };
                string response = SendRequest(StringPool.ReadString(130394), fieldNames, fieldValues);
                // This response is decoded without first checking it for empty, unlike the other
                // calls.
                response = Decrypt(response);
                if (!string.IsNullOrEmpty(response))
                {
                    ActivationToken = response;
                    return ResultCode.Success;
                }
            }
            catch (Exception exception)
            {
                errors[CompileOptions2.Option2] = exception;
            }
            return ResultCode.Pending;
        }
        public virtual void PrepareRequest(HttpWebRequest request) { }
        [MethodImpl(MethodImplOptions.PreserveSig)]
        public string SendRequest(string action, string[] fieldNames, string[] fieldValues)
        {
            // Throws before any network work when no server address is configured.
            if (string.IsNullOrEmpty(serverUrl)) throw new System.InvalidOperationException(StringPool.ReadString(130423));
            string url = StringChecks.CombineUrl(serverUrl, action);
            System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)HttpWebRequest.Create(url);
            // Subclasses customise the request here. Method and ContentType are assigned
            // afterwards, so those two always take the values below.
            PrepareRequest(request);
            request.Method = StringPool.ReadString(130625);
            request.ContentType = StringPool.ReadString(130634);
            string postjson = StringChecks.BuildPostData(fieldNames, fieldValues);
            byte[] paras = System.Text.Encoding.ASCII.GetBytes(postjson);
            // ContentLength must be set before GetRequestStream is called. The body is ASCII, so
            // its byte count equals its character count.
            request.ContentLength = paras.Length;
            if (paras.Length > 0)
            {
                Stream reqstream = request.GetRequestStream();
                reqstream.Write(paras, 0, paras.Length);
                reqstream.Close();
            }
            System.Net.WebResponse webresponse = null;
            string responseResult = null;
            StreamReader strreader = null;
            try
            {
                webresponse = (WebResponse)request.GetResponse();
                strreader = new StreamReader(webresponse.GetResponseStream());
                responseResult = strreader.ReadToEnd();
                // An empty body skips XML parsing and is returned as an empty string.
                if (responseResult.Length > 0)
                {
                    try
                    {
                        System.Xml.XmlDocument output = new System.Xml.XmlDocument();
                        // Clearing XmlResolver stops LoadXml from fetching external DTDs or
                        // entities named in the server response.
                        output.XmlResolver = null;
                        output.LoadXml(responseResult);
                        // The payload is the root element's text content. Everything else in the
                        // response document is discarded.
                        responseResult = output.DocumentElement.InnerText;
                    }
                    catch { throw new Exception(StringPool.ReadString(130701)); }
                }
            }
            finally
            {
                if (strreader != null) strreader.Close();
                if (webresponse != null) webresponse.Close();
            }
            // A response starting with this prefix becomes a ServerException carrying the text
            // after the prefix. Callers that catch Exception record it under their own state flag.
            if (responseResult.StartsWith(StringPool.ReadString(130734))) throw new ServerException(responseResult.Substring(StringPool.ReadString(130734).Length));
            return responseResult;
        }
            /// <summary>
        /// The machine identity that online requests send and VerifyData compares: the UTF-8
        /// bytes of the machine name. Subclasses lock to other machine properties.
        /// </summary>
        public virtual byte[] GetMachineNameBytes()
        {
            return Encoding.UTF8.GetBytes(Environment.MachineName);
        }

        /// <summary>
        /// Sets clientAssembly, when it is not set yet, to the assembly of the first method on the
        /// call stack that lies outside this assembly.
        /// </summary>
        internal void FindCallerAssembly()
        {
            if (clientAssembly != null) return;
            Assembly self = typeof(AssemblyNameSerializer).Assembly;
            foreach (System.Diagnostics.StackFrame frame in new System.Diagnostics.StackTrace().GetFrames())
            {
                MethodBase method = frame.GetMethod();
                if (method != null && method.DeclaringType != null && method.DeclaringType.Assembly != self)
                {
                    clientAssembly = method.DeclaringType.Assembly;
                    return;
                }
            }
        }

        /// <summary>
        /// Recomputes State from Option1: each failing check adds the flag under which it records
        /// its error. A licence with a time to live or a hit limit starts the timer that sets
        /// Option8192 or Option16384 when it runs out.
        /// </summary>
        private void RunIntegrityChecks()
        {
            State = CompileOptions2.None;
            if (!Validate())
            {
                State |= CompileOptions2.Option4;
                return;
            }
            if (!VerifySelf()) State |= CompileOptions2.Option8388608;
            if ((Flags & MemoryAttributes.Attribute524288) != 0 && !VerifyAssembly()) State |= CompileOptions2.Option131072;
            if ((Flags & MemoryAttributes.Attribute16384) != 0 && loadTimer == null)
                loadTimer = new PeriodicTimer((uint)QuotaValue * 60000u, unchecked((uint)System.Threading.Timeout.Infinite), OnValidationCompleted);
            if ((Flags & MemoryAttributes.Attribute32768) != 0 && expiredHandle == null)
                expiredHandle = new PeriodicTimer(60000u, 60000u, OnUsageTick);
        }

        /// <summary>
        /// The description's name=value pairs, split at the separator.
        /// </summary>
        internal Hashtable SplitParameters(string text, string separator)
        {
            Hashtable parameters = new Hashtable();
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(separator)) return parameters;
            foreach (string pair in text.Split(new string[] { separator }, StringSplitOptions.RemoveEmptyEntries))
            {
                int equals = pair.IndexOf('=');
                if (equals > 0) parameters[pair.Substring(0, equals)] = pair.Substring(equals + 1);
            }
            return parameters;
        }

        /// <summary>
        /// The text kept in the record beside the licence (Attribute134217728).
        /// </summary>
        public string StoredText
        {
            get
            {
                Validate();
                return textValue;
            }
        }

        public bool IsProtected
        {
            get
            {
                Validate();
                return (Flags & MemoryAttributes.Attribute134217728) != 0;
            }
        }

        public string ResolveText()
        {
            return StoredText;
        }
    }
}

namespace Licensing
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;

    /// <summary>
    /// The usage counters of one licence record. The record that owns them reads and writes the
    /// counts; CopyStateFrom hands them to another record by changing Owner.
    /// </summary>
    internal class HitCounters
    {
        internal AssemblyNameSerializer Owner;
        internal int Hits;
        internal int Misses;
        internal int Errors;
        internal int Evictions;
        internal DateTime ClockTime;

        internal HitCounters(AssemblyNameSerializer owner)
        {
            Owner = owner;
            ClockTime = DateTime.Now;
        }

        internal void Refresh()
        {
            ClockTime = DateTime.Now;
        }
    }

    /// <summary>
    /// Named values kept beside a licence record. Save writes them to a file next to the record's
    /// licence file, and a new reporter reads that file back.
    /// </summary>
    internal class StatusReporter
    {
        internal AssemblyNameSerializer Owner;
        internal readonly Dictionary<string, object> Entries = new Dictionary<string, object>();

        internal StatusReporter(AssemblyNameSerializer owner)
        {
            Owner = owner;
            string path = FilePath;
            if (!File.Exists(path)) return;
            foreach (string line in File.ReadAllLines(path))
            {
                string[] parts = line.Split(' ');
                if (parts.Length == 2) Entries[FromBase64(parts[0])] = FromBase64(parts[1]);
            }
        }

        private string FilePath
        {
            get { return Owner.DeveloperKey + ".values"; }
        }

        internal void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, object> entry in Entries)
                lines.Add(ToBase64(entry.Key) + " " + ToBase64(entry.Value as string ?? string.Empty));
            File.WriteAllLines(FilePath, lines.ToArray());
        }

        private static string ToBase64(string text) { return Convert.ToBase64String(Encoding.UTF8.GetBytes(text)); }

        private static string FromBase64(string text) { return Encoding.UTF8.GetString(Convert.FromBase64String(text)); }
    }

    /// <summary>
    /// Hashing and licence verification. A licence (the record's ActivationToken) is the base-64
    /// text of a 16-byte MD5 of the record's SerializeBlob bytes followed by those bytes encrypted
    /// with the product key (LicenseData), the layout Encrypt and Decrypt use for text.
    /// </summary>
    internal static class CryptoHelper
    {
        internal static byte[] ComputeHash(byte[] data, int algorithmId)
        {
            // Algorithm ids as in the Windows CryptoAPI: 0x8003 is MD5, 0x8004 is SHA-1.
            switch (algorithmId)
            {
                case 0x8003:
                    using (MD5 md5 = MD5.Create()) return md5.ComputeHash(data);
                case 0x8004:
                    using (SHA1 sha1 = SHA1.Create()) return sha1.ComputeHash(data);
                default:
                    throw new NotSupportedException(algorithmId.ToString("x"));
            }
        }

        internal static bool Verify(AssemblyNameSerializer record, byte[] key)
        {
            byte[] token, hash, cipher, blob;
            try
            {
                token = Convert.FromBase64String(record.LicenseName);
                if (token.Length <= 16) return false;
                StringChecks.Split(token, out hash, out cipher, 16);
                blob = CipherProvider.Decrypt(cipher, key);
            }
            catch (FormatException)
            {
                return false;
            }
            catch (CryptographicException)
            {
                return false;
            }
            return StringChecks.AreEqual(hash, 0, ComputeHash(blob, 0x8003), 0, 16) && record.ReadBlob(blob);
        }
    }
}
