/*
 * Describes a GPU architecture by its major and minor version; the constructor derives every other
 * field from those two. Equality, hashing and ordering all use the combined number alone, so archs
 * sort as 2.0 < 3.0 < 3.5 < 5.2. Default builds a fresh instance on each read from two integers
 * taken from Licensing.EmbeddedData.
 */
using System;
using Microsoft.FSharp.Core;

namespace Alea
{
    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public partial class DeviceArch : IComparable, IComparable<DeviceArch>
    {
        internal int minor;
        internal int major;
        internal int number;
        internal int logWarpThreads;
        internal int warpThreads;
        internal int subscriptionFactor;

        /// <summary>
        /// The number puts major and minor in one ordered value: 3.5 is 35, 5.2 is 52. Every arch
        /// has 32-thread warps; the subscription factor (how many warps a multiprocessor is
        /// oversubscribed with when sizing work) grows with the older archs.
        /// </summary>
        public DeviceArch(int major, int minor)
        {
            this.major = major;
            this.minor = minor;
            // For 3.5: 3 * 10 + 5 = 35.
            this.number = major * 10 + minor;
            this.logWarpThreads = 5;
            // 1 << 5 = 32, so warpThreads is always two to the power of logWarpThreads.
            this.warpThreads = 1 << this.logWarpThreads;
            // Chosen by major alone: 3 or above gives 5 (3.5 gives 5), 2 gives 3, and anything
            // lower gives 10 (1.3 gives 10).
            this.subscriptionFactor = major >= 3 ? 5 : (major >= 2 ? 3 : 10);
        }

        public int Major
        {
            get
            {
                return this.major;
            }
        }

        public int Minor
        {
            get
            {
                return this.minor;
            }
        }

        public int Number
        {
            get
            {
                return this.number;
            }
        }

        public int LogWarpThreads
        {
            get
            {
                return this.logWarpThreads;
            }
        }

        public int WarpThreads
        {
            get
            {
                return this.warpThreads;
            }
        }

        public int SubscriptionFactor
        {
            get
            {
                return this.subscriptionFactor;
            }
        }

        public override string ToString()
        {
            // Produces text such as "DeviceArch.ToString version=3.5"; the two %d are filled from
            // major and then minor.
            FSharpFunc<int, FSharpFunc<int, string>> func = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, FSharpFunc<int, string>>>(FSharpFunc<string, string>.FromConverter(text => text), new Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<int, FSharpFunc<int, string>>, Unit, string, string, Tuple<int, int>>("DeviceArch.ToString version=%d.%d"));
            return FSharpFunc<int, int>.InvokeFast<string>(func, this.major, this.minor);
        }

        public static DeviceArch Default
        {
            get
            {
                // The first value read becomes major and the second minor; nothing is cached, so
                // each read builds a new object.
                return new DeviceArch(Licensing.EmbeddedData.ReadInt32(1804), Licensing.EmbeddedData.ReadInt32(1808));
            }
        }

        public override bool Equals(object other)
        {
            // Null gives false, but a non-null object of another type throws ArgumentException
            // rather than returning false.
            if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<object>(other, null))
                return false;
            DeviceArch deviceArch = other as DeviceArch;
            if (deviceArch != null)
            {
                DeviceArch deviceArch2 = deviceArch;
                // Only number is compared; major and minor are not checked on their own.
                return this.number == deviceArch2.number;
            }
            else
                throw new ArgumentException("DeviceArch: other has wrong type");
        }

        public override int GetHashCode()
        {
            // Hashes number, the same field Equals uses, so equal archs hash alike.
            int num = this.number;
            return num.GetHashCode();
        }

        int IComparable<DeviceArch>.CompareTo(DeviceArch other)
        {
            int num = this.number;
            // Orders by number, so 3.5 (35) against 5.2 (52) gives a negative result.
            return num.CompareTo(other.number);
        }

        int IComparable.CompareTo(object other)
        {
            // Returning 1 places null before any arch; an object of another type throws
            // ArgumentException.
            if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<object>(other, null))
                return 1;
            DeviceArch deviceArch = other as DeviceArch;
            if (deviceArch != null)
            {
                DeviceArch deviceArch2 = deviceArch;
                int num = this.number;
                return num.CompareTo(deviceArch2.number);
            }
            else
                throw new ArgumentException("DeviceArch: other has wrong type");
        }

        internal T FormatVersion<T>()
        {
            FSharpFunc<int, FSharpFunc<int, T>> func = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<T, FSharpFunc<int, FSharpFunc<int, T>>>(FSharpFunc<string, T>.FromConverter(message => { throw new Exception(message); }), new Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<int, FSharpFunc<int, T>>, Unit, string, T, Tuple<int, int>>("device %s, version=%d.%d, number=%d, LogWarpThreads=%d, WarpThreads=%d, SubscriptionFactor=%d"));
            return FSharpFunc<int, int>.InvokeFast<T>(func, this.major, this.minor);
        }
    }
}
