using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Resources;
using Microsoft.Win32;

namespace Licensing
{
    internal partial class AssemblyNameSerializer
    {
        /// <summary>
        /// COM interop hides this member. Reading it triggers lazy initialisation first.
        /// </summary>
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public AssemblyName Identity
        {
            get
            {
                Validate();
                return AssemblyIdentity;
            }
            // Writing requires an initialised instance and throws otherwise. Writing does not
            // initialise the instance.
            set
            {
                if (!Initialized)
                {
                    throw new InvalidOperationException(
                        StringPool
                        .ReadString(128443));
                }
                AssemblyIdentity = value;
                // Null clears the "has identity" bit (Attribute524288) and keeps every other flag,
                // so HasIdentity turns false.
                if (value == null)
                {
                    Flags
                        = (Flags
                            & (MemoryAttributes.Attribute1
                            | MemoryAttributes.Attribute2
                            | MemoryAttributes.Attribute4
                            | MemoryAttributes.Attribute8
                            | MemoryAttributes.Attribute16
                            | MemoryAttributes.Attribute32
                            | MemoryAttributes.Attribute64
                            | MemoryAttributes.Attribute128
                            | MemoryAttributes.Attribute256
                            | MemoryAttributes.Attribute512
                            | MemoryAttributes.Attribute1024
                            | MemoryAttributes.Attribute2048
                            | MemoryAttributes.Attribute4096
                            | MemoryAttributes.Attribute8192
                            | MemoryAttributes.Attribute16384
                            | MemoryAttributes.Attribute32768
                            | MemoryAttributes.Attribute65536
                            | MemoryAttributes.Attribute131072
                            | MemoryAttributes.Attribute262144
                            | MemoryAttributes.Attribute1048576
                            | MemoryAttributes.Attribute2097152
                            | MemoryAttributes.Attribute4194304
                            | MemoryAttributes.Attribute8388608
                            | MemoryAttributes.Attribute16777216
                            | MemoryAttributes.Attribute33554432
                            | MemoryAttributes.Attribute67108864
                            | MemoryAttributes.Attribute134217728
                            | MemoryAttributes.Attribute268435456
                            | MemoryAttributes.Attribute536870912
                            | MemoryAttributes.Attribute1073741824
                            | MemoryAttributes.Attribute2147483648));
                    return;
                }
                // Any non-null value sets the bit that HasIdentity reports.
                Flags
                    = (Flags
                        | MemoryAttributes.Attribute524288);
            }
        }

        /// <summary>
        /// True once a non-null Identity has been assigned. The flag and the field are set
        /// together, and CopyValuesFrom copies both.
        /// </summary>
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public Boolean HasIdentity
        {
            get
            {
                Validate();
                return (Flags
                    & MemoryAttributes.Attribute524288)
                    != 0;
            }
        }

        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public Boolean IsCached
        {
            get
            {
                Validate();
                return (Flags
                    & MemoryAttributes.Attribute1048576)
                    != 0;
            }
            // Like Identity, this throws before initialisation rather than initialising.
            set
            {
                if (!Initialized)
                {
                    throw new InvalidOperationException(
                        StringPool
                        .ReadString(128443));
                }
                // False clears only Attribute1048576 and leaves every other flag as it was.
                if (!value)
                {
                    Flags
                        = (Flags 
                        & (MemoryAttributes.Attribute1
                            | MemoryAttributes.Attribute2
                            | MemoryAttributes.Attribute4
                            | MemoryAttributes.Attribute8
                            | MemoryAttributes.Attribute16
                            | MemoryAttributes.Attribute32
                            | MemoryAttributes.Attribute64
                            | MemoryAttributes.Attribute128
                            | MemoryAttributes.Attribute256
                            | MemoryAttributes.Attribute512
                            | MemoryAttributes.Attribute1024
                            | MemoryAttributes.Attribute2048
                            | MemoryAttributes.Attribute4096
                            | MemoryAttributes.Attribute8192
                            | MemoryAttributes.Attribute16384
                            | MemoryAttributes.Attribute32768
                            | MemoryAttributes.Attribute65536
                            | MemoryAttributes.Attribute131072
                            | MemoryAttributes.Attribute262144
                            | MemoryAttributes.Attribute524288
                            | MemoryAttributes.Attribute2097152
                            | MemoryAttributes.Attribute4194304
                            | MemoryAttributes.Attribute8388608
                            | MemoryAttributes.Attribute16777216
                            | MemoryAttributes.Attribute33554432
                            | MemoryAttributes.Attribute67108864
                            | MemoryAttributes.Attribute134217728
                            | MemoryAttributes.Attribute268435456
                            | MemoryAttributes.Attribute536870912
                            | MemoryAttributes.Attribute1073741824
                            | MemoryAttributes.Attribute2147483648));
                    return;
                }
                Flags
                    = (Flags
                        | MemoryAttributes.Attribute1048576);
            }
        }

        public Assembly SourceAssembly
        {
            get { return clientAssembly; }
            set { clientAssembly = value; }
        }

        /// <summary>
        /// Copies everything CopyStateFrom copies, plus the sync mode.
        /// </summary>
        [System.Runtime.InteropServices.ComVisibleAttribute(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void CopyFrom(AssemblyNameSerializer source)
        {
            CopyStateFrom(source);
            ValidationResult = source.ValidationResult;
        }

        /// <summary>
        /// The counter and reporter objects are shared, not copied. Their Owner is moved to this
        /// instance, so the source no longer owns them. Handles are moved last, after State is
        /// copied.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual void CopyStateFrom(AssemblyNameSerializer source)
        {
            CopyValuesFrom(source);
            LicenseName = source.LicenseName;
            usageCounter = source.usageCounter;
            if (usageCounter != null)
                usageCounter.Owner = this;
            statusReporter = source.statusReporter;
            if (statusReporter != null)
                statusReporter.Owner = this;
            State = source.State;
            TransferHandles(source);
        }

        /// <summary>
        /// Each handle is taken and then nulled in the source, so one instance owns it at a time.
        /// The source must not use these handles after the call.
        /// </summary>
        private void TransferHandles(AssemblyNameSerializer source)
        {
            logWriter
                = source.logWriter;
            source.logWriter = null;
            loadTimer
                = source.loadTimer;
            source.loadTimer = null;
            expiredHandle
                = source.expiredHandle;
            source.expiredHandle = null;
            stopSignal = source.stopSignal;
            workerThread = source.workerThread;
            source.stopSignal = null;
            source.workerThread = null;
        }

        /// <summary>
        /// Most reference fields are shared with the source. Only FingerprintData, through
        /// StringChecks.CopyData, and identity, through Clone, get separate copies. Flags are
        /// copied whole, so HasIdentity and IsCached match the source.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void CopyValuesFrom(AssemblyNameSerializer source)
        {
            Flags = source.Flags;
            Edition = source.Edition;
            Options = source.Options;
            ModeValue = source.ModeValue;
            FingerprintData
                = StringChecks.CopyData(
                    source.FingerprintData);
            IssuedOnTime = source.IssuedOnTime;
            ExpiresOnTime = source.ExpiresOnTime;
            PayloadData = source.PayloadData;
            data = source.data;
            MissLimit = source.MissLimit;
            DescriptionText = source.DescriptionText;
            initVector = source.initVector;
            ErrorLimit = source.ErrorLimit;
            EvictionLimit = source.EvictionLimit;
            RetryLimit = source.RetryLimit;
            LimitValue = source.LimitValue;
            QuotaValue = source.QuotaValue;
            HitLimit = source.HitLimit;
            LevelValue = source.LevelValue;
            Address = source.Address;
            LifetimeSpan = source.LifetimeSpan;
            IntervalMinutes = source.IntervalMinutes;
            expiresAt = source.expiresAt;
            textValue = source.textValue;
            // A cloned name means later changes to one instance's identity do not show through the
            // other.
            this.AssemblyIdentity
                = source.AssemblyIdentity == null
                ? null
                : (source.AssemblyIdentity.Clone()
                    as AssemblyName);
            Dispose2(true);
        }

        public ArchitectureKind StorageKind
        {
            get { return DefaultKind; }
            // Changing the storage kind resets State, the sync mode and the recorded errors.
            // Values loaded from the old store do not carry over.
            set
            {
                DefaultKind = value;
                State
                    = CompileOptions2.Option1;
                ValidationResult
                    = SyncMode.Default;
                Dispose3();
                errors.Clear();
            }
        }

        /// <summary>
        /// Loads ActivationToken from the store chosen by StorageKind. It never throws: any failure
        /// goes into errors[Option1], and the method returns false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual Boolean TryLoad()
        {
            Boolean returnValue = false;
            try
            {
                // File store: reads the whole file as text. A missing file ends up as a recorded
                // error.
                if (this.DefaultKind
                    == ArchitectureKind.Medium)
                {
                    using (StreamReader sr = File.OpenText(DeveloperKey))
                    {
                        ActivationToken = sr.ReadToEnd();
                        returnValue = true;
                    }
                }

                // Registry store: tries MachineName first, then each path that GetParentPath
                // yields, and stops at the first success. A failure at one path is recorded and
                // the loop moves on. Only the error from the last attempt stays.
                if (this.DefaultKind
                    == ArchitectureKind.Large)
                {
                    RegistryKey registryKey = null;
                    String valueName = null;
                    String ss = MachineName;
                    do
                    {
                        try
                        {
                            bool openRegKeyResult = OpenRegistryKey(
                                ref registryKey, ref valueName, ss, false);
                            if (openRegKeyResult)
                            {
                                // The using block disposes the key that OpenRegistryKey opened,
                                // including when GetValue throws.
                                using (RegistryKey regKey = registryKey)
                                {
                                    object oo = registryKey.GetValue(valueName);
                                    // A missing value is turned into an exception, so it is
                                    // recorded like any other failure and the parent path is
                                    // tried.
                                    if (oo == null)
                                    {
                                        throw new Exception(
                                            StringPool.ReadString(130759));
                                    }
                                    else if (oo is byte[])
                                    {
                                        // Binary values are decoded as UTF-8, the same encoding
                                        // TrySave writes. Both byte and string values are
                                        // accepted.
                                        byte[] bytes = (byte[])oo;
                                        ActivationToken
                                            = System.Text.Encoding.UTF8.GetString(bytes, 0, bytes.Length);
                                        returnValue = true;
                                        // Success clears any error left by an earlier path.
                                        errors[CompileOptions2.Option1] = null;
                                    }
                                    else if (oo is string)
                                    {
                                        ActivationToken = (string)oo;
                                        returnValue = true;
                                        errors[CompileOptions2.Option1] = null;
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            errors[CompileOptions2.Option1] = ex;
                        }
                        // A value that is neither bytes nor a string leaves returnValue false, so
                        // the parent path is tried next.
                        if (returnValue == true)
                        {
                            break;
                        }
                        ss = GetParentPath(ss);
                    } while (ss != null);
                }

                // Resource store: the resource name must be non-empty, and a caller assembly must
                // be found.
                if (this.DefaultKind
                    == ArchitectureKind.Huge)
                {
                    if (DesignerKey == null
                        || DesignerKey == "")
                    {
                        throw new Exception(
                            StringPool.ReadString(130854));
                    }
                    String s = DesignerKey;
                    FindCallerAssembly();
                    if (clientAssembly == null)
                    {
                        throw new Exception(
                            StringPool.ReadString(130947));
                    }
                    // Without a comma the name is a manifest resource. With a comma, the part
                    // before it names a resource set and the part after it names an entry.
                    int comma = s.IndexOf(',');
                    if (comma == -1)
                    {
                        Stream manifestResourceStream = clientAssembly.GetManifestResourceStream(s);
                        if (manifestResourceStream == null)
                        {
                            throw new Exception(
                                StringPool.ReadString(131072));
                        }
                        // Manifest resources are read as ASCII.
                        StreamReader sr = new StreamReader(manifestResourceStream, System.Text.Encoding.ASCII);
                        ActivationToken = sr.ReadToEnd();
                        sr.Close();
                        manifestResourceStream.Close();
                        returnValue = true;
                    }
                    else
                    {
                        // Text from StringPool is removed from the resource-set part before the
                        // ResourceManager is built.
                        String resReader = s.Substring(0, comma);
                        resReader
                            = resReader.Replace(
                                StringPool.ReadString(131220), "");
                        String resName = s.Substring(comma + 1);
                        ResourceManager resourceManager
                            = new ResourceManager(resReader, clientAssembly);

                        object oo = resourceManager.GetObject(resName);
                        if (oo == null)
                        {
                            throw new Exception(
                                StringPool.ReadString(131072));
                        }
                        // An entry that is not a string gives a null token, but the load still
                        // counts as successful.
                        ActivationToken = (oo as string);
                        resourceManager.ReleaseAllResources();
                        returnValue = true;
                    }
                }
            }
            catch (Exception e)
            {
                errors[CompileOptions2.Option1] = e;
            }
            return returnValue;
        }

        /// <summary>
        /// Gives the next registry path to try. Only a path that starts with the pooled prefix has
        /// a parent. Replace swaps every occurrence, not just the leading one. Null ends the retry
        /// loops.
        /// </summary>
        private String GetParentPath(String path)
        {
            if (path
                .StartsWith(
                    StringPool.ReadString(131241)))
            {
                return
                    path
                        .Replace(
                            StringPool.ReadString(131241),
                            StringPool.ReadString(131262));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Mirrors TryLoad. It writes LicenseName, not ActivationToken, and records errors instead
        /// of throwing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual Boolean TrySave()
        {
            Boolean returnValue = false;
            try
            {
                if (this.DefaultKind
                    == ArchitectureKind.Medium)
                {
                    // CreateText overwrites an existing file.
                    using (StreamWriter sw = File.CreateText(DeveloperKey))
                    {
                        sw.Write(LicenseName);
                        returnValue = true;
                    }
                }

                if (this.DefaultKind
                    == ArchitectureKind.Large)
                {
                    RegistryKey registryKey = null;
                    String valueName = null;
                    String ss = MachineName;
                    do
                    {
                        try
                        {
                            bool openRegKeyResult = OpenRegistryKey(
                                ref registryKey, ref valueName, ss, true);
                            if (openRegKeyResult)
                            {
                                using (RegistryKey regKey = registryKey)
                                {
                                    // Saved as UTF-8 bytes. TryLoad decodes binary values the same
                                    // way.
                                    byte[] bytes = System.Text.Encoding.UTF8.GetBytes(LicenseName);
                                    registryKey.SetValue(valueName, bytes);
                                    returnValue = true;
                                    errors[CompileOptions2.Option1] = null;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            errors[CompileOptions2.Option1] = ex;
                        }
                        if (returnValue == true)
                        {
                            break;
                        }
                        ss = GetParentPath(ss);
                    } while (ss != null);
                }

                // The resource store is read-only. This throw is caught below, recorded, and the
                // method returns false.
                if (this.DefaultKind
                    == ArchitectureKind.Huge)
                {
                    throw new InvalidOperationException(
                        StringPool.ReadString(131317));
                }
            }
            catch (Exception e)
            {
                errors[CompileOptions2.Option1] = e;
            }
            return returnValue;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual Boolean TryDelete()
        {
            Boolean returnValue = false;
            try
            {
                // File errors here are swallowed and not recorded. A missing file returns false
                // without an error.
                if (this.DefaultKind
                    == ArchitectureKind.Medium)
                {
                    try
                    {
                        if (File.Exists(DeveloperKey))
                        {
                            File.Delete(DeveloperKey);
                            returnValue = true;
                        }
                    }
                    catch
                    {
                    }
                }

                if (this.DefaultKind
                    == ArchitectureKind.Large)
                {
                    RegistryKey registryKey = null;
                    String valueName = null;
                    String ss = MachineName;
                    do
                    {
                        try
                        {
                            bool openRegKeyResult = OpenRegistryKey(
                                ref registryKey, ref valueName, ss, true);
                            if (openRegKeyResult)
                            {
                                using (RegistryKey regKey = registryKey)
                                {
                                    // Passing false means a missing value does not throw, so this
                                    // counts as success even when there was nothing to delete.
                                    registryKey.DeleteValue(valueName, false);
                                    returnValue = true;
                                    errors[CompileOptions2.Option1] = null;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            errors[CompileOptions2.Option1] = ex;
                        }
                        if (returnValue == true)
                        {
                            break;
                        }
                        ss = GetParentPath(ss);
                    } while (ss != null);
                }
            }
            catch (Exception e)
            {
                errors[CompileOptions2.Option1] = e;
            }
            return returnValue;
        }

        /// <summary>
        /// CodeBase is URI-form. The config file sits next to the executing assembly, with the same
        /// base name plus a pooled suffix. Any failure yields an empty string.
        /// </summary>
        private String GetConfigFilePath()
        {
            String returnValue;
            try
            {
                String assemblyPath = Assembly.GetExecutingAssembly().GetName().CodeBase;
                String fileName = Path.GetFileNameWithoutExtension(assemblyPath);
                assemblyPath = Path.GetDirectoryName(assemblyPath);
                assemblyPath = Path.Combine(assemblyPath, fileName + StringPool.ReadString(131430));
                returnValue = assemblyPath;
            }
            catch
            {
                return String.Empty;
            }
            return returnValue;
        }

        /// <summary>
        /// Wraps the normalised Location between a pooled prefix and suffix. Any failure yields an
        /// empty string.
        /// </summary>
        private String BuildRegistryPath()
        {
            String returnValue;
            try
            {
                String hresult
                    = StringChecks.Normalize(Location);
                hresult
                    = StringPool.ReadString(131447) + hresult
                    + StringPool.ReadString(131470);
                returnValue = hresult;
            }
            catch
            {
                return String.Empty;
            }
            return returnValue;
        }
    }
}
