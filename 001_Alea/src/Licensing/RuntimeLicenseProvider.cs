/*
 * Supplies licenses for registered types through the System.ComponentModel licensing model.
 * RegisterLicense maps types to their license data and AddAssembly adds assemblies to search; both
 * tables are static and shared by all callers. At design time, GetLicense stores the activation
 * token in the license context. At run time, it takes the token from the context's saved key or,
 * failing that, from serialized license resources in the added assemblies, and wraps the data in a
 * LicenseWrapper.
 */
using System;
using System.Collections;
using System.Reflection;
using System.IO;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using License = System.ComponentModel.License;
using LicenseContext = System.ComponentModel.LicenseContext;
using LicenseProvider = System.ComponentModel.LicenseProvider;

namespace Licensing
{
    [ComVisible(false)]
    class RuntimeLicenseProvider : LicenseProvider
    {
        public RuntimeLicenseProvider()
        {
        }

        public override License GetLicense(LicenseContext context, Type type, Object instance, bool allowExceptions)
        {
            AssemblyNameSerializer licenseData = null;
            try
            {
                licenseData = licenseByType[type] as AssemblyNameSerializer;
                // At design time a type with no registered data gets null. Otherwise the token is
                // loaded if it is empty, resolved through ResolveText when the data is protected,
                // and saved into the context under the type.
                if (context.UsageMode == LicenseUsageMode.Designtime)
                {
                    if (licenseData == null)
                        return null;
                    if (StringChecks.IsNullOrEmpty(licenseData.ActivationToken))
                    {
                        licenseData.TryLoad();
                    }
                    String activationToken = !licenseData.IsProtected ? licenseData.ActivationToken : licenseData.ResolveText();
                    context.SetSavedLicenseKey(type, activationToken);
                    return new LicenseWrapper(licenseData);
                }

                // At run time a non-empty key saved in the context wins. Otherwise every manifest
                // resource whose lowercased name ends with the pooled suffix is deserialized, and
                // its second element is read as a table keyed by the type's assembly-qualified
                // name.
                String savedKey = context.GetSavedLicenseKey(type, null);

                if (!StringChecks.IsNullOrEmpty(savedKey))
                {
                    licenseData.ActivationToken = savedKey;
                }

                else
                {
                    foreach (Assembly assembly in assemblies)
                    {
                        String[] resourceNames = assembly.GetManifestResourceNames();
                        for (int resourceIndex = 0; resourceIndex < resourceNames.Length; resourceIndex++)
                        {
                            String resourceName = resourceNames[resourceIndex];

                            if (resourceName.ToLower().EndsWith(StringPool.ReadString(133554)))
                            {
                                Stream stream = assembly.GetManifestResourceStream(resourceName);
                                if (stream != null)
                                {

                                    IFormatter formatter = new BinaryFormatter();
                                    object[] licenseEntries = formatter.Deserialize(stream) as object[];
                                    stream.Close();

                                    if (licenseEntries != null)
                                    {
                                        Hashtable keys = (Hashtable) licenseEntries[1];
                                        savedKey = keys[type.AssemblyQualifiedName] as String;

                                        // Each match overwrites ActivationToken, so when several
                                        // resources hold a key for the type, the one found last is
                                        // kept.
                                        if (!StringChecks.IsNullOrEmpty(savedKey))
                                        {
                                            licenseData.ActivationToken = savedKey;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return new LicenseWrapper(licenseData);
            }
            catch
            {
            }

            // Any exception while looking up or reading license data makes GetLicense return null
            // rather than throw, whatever allowExceptions says.
            return null;
        }

        public static void AddAssembly(Assembly assembly)
        {
            assemblies.Add(assembly);
        }

        public static void RegisterLicense(Type type, AssemblyNameSerializer licenseData)
        {
            licenseByType[type] = licenseData;
        }

        public static AssemblyNameSerializer GetRegisteredLicense(Type type)
        {
            return licenseByType[type] as AssemblyNameSerializer;
        }

        /// <summary>
        /// Keyed by Type; a missing entry yields null through the as cast in the readers.
        /// </summary>
        internal static Hashtable licenseByType = new Hashtable();
        internal static ArrayList assemblies = new ArrayList();
    }
}
