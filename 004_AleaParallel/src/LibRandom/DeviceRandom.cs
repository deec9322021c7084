/*
 * Generates pseudo-random numbers for three state types, StateXorwow, StateMrg32k3a and
 * StatePhilox4_32_10, and hands seeding and raw 32-bit draws to DeviceXorwow, DeviceMrg32k3a and
 * DevicePhilox. Every other method builds on those draws. Rand2 and Rand4 bundle consecutive
 * draws, and the Uniform family scales integers into floating values. BoxMuller turns pairs of
 * uniforms into pairs of normal values. Normal and NormalDouble return one value per call by
 * caching the spare Box-Muller output in the state's BoxmullerExtra fields behind a flag, so a
 * state holds both the generator position and that cache. Each method that takes a ref state has a
 * twin taking a deviceptr, which only throws when run as plain .NET code.
 */
using Alea.CSharp;

namespace Alea.Parallel.LibRandom
{
    public static class DeviceRandom
    {
        /// <summary>
        /// Scale for 32-bit draws. Half of it is added as an offset, so x = 0 maps to
        /// CURAND_2POW32_INV / 2 rather than 0, which keeps log(u) finite in the Box-Muller code.
        /// </summary>
        public const float CURAND_2POW32_INV = 2.3283064e-10f;
        public const double CURAND_2POW32_INV_DOUBLE = 2.3283064365386963e-10;
        /// <summary>
        /// Paired with 53-bit integers built by x &gt;&gt; 11 or x ^ (y &lt;&lt; 21). A 53-bit
        /// integer is exactly representable in a double, so the integer itself is not rounded
        /// before scaling.
        /// </summary>
        public const double CURAND_2POW53_INV_DOUBLE = 1.1102230246251565e-16;
        /// <summary>
        /// Folds the 32-bit scale and a full turn into one constant, so BoxMuller gets its angle v
        /// from a single multiply and add.
        /// </summary>
        public const float CURAND_2POW32_INV_2PI = 1.4629181e-09f;
        public const float CURAND_2PI = 6.2831855f;
        /// <summary>
        /// Stored in BoxmullerFlag or BoxmullerFlagDouble while a spare normal is cached. The
        /// Normal methods compare only against this value, so any other value, including 0 and
        /// EXTRA_FLAG_LOG_NORMAL, makes them generate a fresh pair.
        /// </summary>
        public const int EXTRA_FLAG_NORMAL = 1;
        public const int EXTRA_FLAG_LOG_NORMAL = 2;
        public const double MRG32K3A_A12 = 1403580;
        public const double MRG32K3A_A13N = 810728;
        public const double MRG32K3A_A21 = 527612;
        public const double MRG32K3A_A23N = 1370589;
        /// <summary>
        /// Multiplies the result of DeviceMrg32k3a.StateUpdate in the MRG32k3a Uniform and
        /// UniformDouble overloads.
        /// </summary>
        public const double MRG32K3A_NORM = 2.328306549295728e-10;

        // --------------------
        // Device: Init
        // --------------------

        public static void Init(ulong seed, ulong sequence, ulong offset, ref StateXorwow state)
        {
            // Seed, sequence and offset are passed on unchanged, so all setup of the state,
            // including whatever values its Box-Muller cache fields start with, is left to
            // DeviceXorwow.Initialize.
            DeviceXorwow.Initialize(seed, sequence, offset, ref state);
        }

        /// <summary>
        /// Run as ordinary .NET code, this body and every other deviceptr twin below only throws
        /// "DeviceOnly". The Alea attributes pair the deviceptr parameter with the ref overload of
        /// the same name and signature.
        /// </summary>
        [Alea.MapPtrToRef]
        public static void Init(ulong seed, ulong sequence, ulong offset, [Alea.PtrToRef()] deviceptr<StateXorwow> state)
        {
            throw new System.Exception("DeviceOnly");
        }

        public static void Init(ulong seed, ulong sequence, ulong offset, ref StateMrg32k3a state)
        {
            DeviceMrg32k3a.Initialize(seed, sequence, offset, ref state);
        }

        [Alea.MapPtrToRef]
        public static void Init(ulong seed, ulong sequence, ulong offset, [Alea.PtrToRef()] deviceptr<StateMrg32k3a> state)
        {
            throw new System.Exception("DeviceOnly");
        }

        public static void Init(ulong seed, ulong sequence, ulong offset, ref StatePhilox4_32_10 state)
        {
            DevicePhilox.Initialize(seed, sequence, offset, ref state);
        }

        [Alea.MapPtrToRef]
        public static void Init(ulong seed, ulong sequence, ulong offset, [Alea.PtrToRef()] deviceptr<StatePhilox4_32_10> state)
        {
            throw new System.Exception("DeviceOnly");
        }

        //--------------------
        // Device: Rand
        //--------------------

        public static uint Rand(ref StateXorwow state)
        {
            // Each call advances the state by one draw. Every composite method below uses a fixed
            // number of draws, so switching between methods shifts which values later calls
            // receive.
            return DeviceXorwow.Random(ref state);
        }

        [Alea.MapPtrToRef]
        public static uint Rand([Alea.PtrToRef()] deviceptr<StateXorwow> state)
        {
            throw new System.Exception("DeviceOnly");
        }

        public static uint Rand(ref StateMrg32k3a state)
        {
            return DeviceMrg32k3a.Random(ref state);
        }

        [Alea.MapPtrToRef]
        public static uint Rand([Alea.PtrToRef()] deviceptr<StateMrg32k3a> state)
        {
            throw new System.Exception("DeviceOnly");
        }

        public static uint Rand(ref StatePhilox4_32_10 state)
        {
            return DevicePhilox.Random(ref state);
        }

        [Alea.MapPtrToRef]
        public static uint Rand([Alea.PtrToRef()] deviceptr<StatePhilox4_32_10> state)
        {
            throw new System.Exception("DeviceOnly");
        }

        public static uint2 Rand2(ref StateXorwow state)
        {
            // The draws are taken in order, so v1 is the value a plain Rand call would have
            // returned next, and v2 the one after it.
            uint v1 = Rand(ref state);
            uint v2 = Rand(ref state);
            return new uint2(v1, v2);
        }

        [Alea.MapPtrToRef]
        public static uint2 Rand2([Alea.PtrToRef()] deviceptr<StateXorwow> state)
        {
            throw new System.Exception("DeviceOnly");
        }

        public static uint2 Rand2(ref StateMrg32k3a state)
        {
            uint v1 = Rand(ref state);
            uint v2 = Rand(ref state);
            return new uint2(v1, v2);
        }

        [Alea.MapPtrToRef]
        public static uint2 Rand2([Alea.PtrToRef()] deviceptr<StateMrg32k3a> state)
        {
            throw new System.Exception("DeviceOnly");
        }

        public static uint2 Rand2(ref StatePhilox4_32_10 state)
        {
            uint v1 = Rand(ref state);
            uint v2 = Rand(ref state);
            return new uint2(v1, v2);
        }

        [Alea.MapPtrToRef]
        public static uint2 Rand2([Alea.PtrToRef()] deviceptr<StatePhilox4_32_10> state)
        {
            throw new System.Exception("DeviceOnly");
        }

        public static uint4 Rand4(ref StateXorwow state)
        {
            // x, y, z and w are four consecutive draws in that order. The Philox Box-Muller
            // methods pair them as (x, y) and (z, w).
            uint x = Rand(ref state);
            uint y = Rand(ref state);
            uint z = Rand(ref state);
            uint w = Rand(ref state);
            return new uint4(x, y, z, w);
        }

        [Alea.MapPtrToRef]
        public static uint4 Rand4([Alea.PtrToRef()] deviceptr<StateXorwow> state)
        {
            throw new System.Exception("DeviceOnly");
        }

        public static uint4 Rand4(ref StateMrg32k3a state)
        {
            uint x = Rand(ref state);
            uint y = Rand(ref state);
            uint z = Rand(ref state);
            uint w = Rand(ref state);
            return new uint4(x, y, z, w);
        }

        [Alea.MapPtrToRef]
        public static uint4 Rand4([Alea.PtrToRef()] deviceptr<StateMrg32k3a> state)
        {
            throw new System.Exception("DeviceOnly");
        }

        public static uint4 Rand4(ref StatePhilox4_32_10 state)
        {
            uint x = Rand(ref state);
            uint y = Rand(ref state);
            uint z = Rand(ref state);
            uint w = Rand(ref state);
            return new uint4(x, y, z, w);
        }

        [Alea.MapPtrToRef]
        public static uint4 Rand4([Alea.PtrToRef()] deviceptr<StatePhilox4_32_10> state)
        {
            throw new System.Exception("DeviceOnly");
        }

        //--------------------
        // Device: Uniform
        //--------------------

        public static float Uniform(uint x)
        {
            // Worked example: x = 0 gives about 1.16e-10, and x = 2147483648 gives 0.5 plus the
            // half step.
            return x * CURAND_2POW32_INV + (CURAND_2POW32_INV / 2f);
        }

        public static float Uniform(ulong x)
        {
            // Only the upper 32 bits of x are used. For example, x = 0x00000001FFFFFFFF gives the
            // same result as Uniform(1u).
            return (uint)(x >> 32) * CURAND_2POW32_INV + (CURAND_2POW32_INV / 2f);
        }

        public static float4 Uniform4(uint4 x)
        {
            var ret = new float4();
            // Each lane uses the same mapping as Uniform(uint), written out per component.
            ret.x = x.x * CURAND_2POW32_INV + (CURAND_2POW32_INV / 2f);
            ret.y = x.y * CURAND_2POW32_INV + (CURAND_2POW32_INV / 2f);
            ret.z = x.z * CURAND_2POW32_INV + (CURAND_2POW32_INV / 2f);
            ret.w = x.w * CURAND_2POW32_INV + (CURAND_2POW32_INV / 2f);
            return ret;
        }

        public static double UniformDouble(uint x)
        {
            // Same mapping as the float version, but in double arithmetic. The result still has
            // only 32 bits of resolution.
            return x * CURAND_2POW32_INV_DOUBLE + (CURAND_2POW32_INV_DOUBLE / 2.0);
        }

        public static double UniformDouble(ulong x)
        {
            // x >> 11 keeps the top 53 bits of x and drops the low 11. For example, x =
            // ulong.MaxValue becomes 2^53 - 1 before scaling.
            return (x >> 11) * CURAND_2POW53_INV_DOUBLE + (CURAND_2POW53_INV_DOUBLE / 2.0);
        }

        public static double UniformDoubleHQ(uint x, uint y)
        {
            // y is shifted left 21 bits and XORed with x. The low 21 bits come from x alone, bits
            // 21 to 31 mix both inputs, and bits 32 to 52 come from y alone, giving a 53-bit
            // integer.
            return ((x ^ ((ulong)y << 21))) * CURAND_2POW53_INV_DOUBLE + (CURAND_2POW53_INV_DOUBLE / 2.0);
        }

        public static float Uniform(ref StateXorwow state)
        {
            // One draw per float, using the offset mapping from Uniform(uint).
            return Uniform(Rand(ref state));
        }

        [Alea.MapPtrToRef]
        public static float Uniform([Alea.PtrToRef()] deviceptr<StateXorwow> state)
        {
            throw new System.Exception("DeviceOnly");
        }

        public static double UniformDouble(ref StateXorwow state)
        {
            // Takes two draws so the double gets 53 bits through UniformDoubleHQ. The earlier
            // draw, x, supplies the low bits.
            uint x = Rand(ref state);
            uint y = Rand(ref state);
            return UniformDoubleHQ(x, y);
        }

        [Alea.MapPtrToRef]
        public static double UniformDouble([Alea.PtrToRef()] deviceptr<StateXorwow> state)
        {
            throw new System.Exception("DeviceOnly");
        }

        public static float Uniform(ref StateMrg32k3a state)
        {
            // Unlike the StateXorwow and StatePhilox4_32_10 paths, no half-step offset is added
            // here. The scaled StateUpdate result is computed in double and then narrowed to
            // float.
            return (float)(DeviceMrg32k3a.StateUpdate(ref state) * MRG32K3A_NORM);
        }

        [Alea.MapPtrToRef]
        public static float Uniform([Alea.PtrToRef()] deviceptr<StateMrg32k3a> state)
        {
            throw new System.Exception("DeviceOnly");
        }

        public static double UniformDouble(ref StateMrg32k3a state)
        {
            // One StateUpdate per value, as in the float overload, but without narrowing.
            return DeviceMrg32k3a.StateUpdate(ref state) * MRG32K3A_NORM;
        }

        [Alea.MapPtrToRef]
        public static double UniformDouble([Alea.PtrToRef()] deviceptr<StateMrg32k3a> state)
        {
            throw new System.Exception("DeviceOnly");
        }

        public static float Uniform(ref StatePhilox4_32_10 state)
        {
            // One draw per float, the same as the StateXorwow overload.
            return Uniform(Rand(ref state));
        }

        [Alea.MapPtrToRef]
        public static float Uniform([Alea.PtrToRef()] deviceptr<StatePhilox4_32_10> state)
        {
            throw new System.Exception("DeviceOnly");
        }

        public static float4 Uniform4(ref StatePhilox4_32_10 state)
        {
            // Takes four draws through Rand4 and converts each lane on its own.
            return Uniform4(Rand4(ref state));
        }

        [Alea.MapPtrToRef]
        public static float4 Uniform4([Alea.PtrToRef()] deviceptr<StatePhilox4_32_10> state)
        {
            throw new System.Exception("DeviceOnly");
        }

        public static double UniformDouble(ref StatePhilox4_32_10 state)
        {
            // Rand returns uint, so this call binds to UniformDouble(uint), not the ulong
            // overload. It takes one draw and gives 32 bits of resolution, unlike the two-draw
            // StateXorwow version.
            return UniformDouble(Rand(ref state));
        }

        [Alea.MapPtrToRef]
        public static double UniformDouble([Alea.PtrToRef()] deviceptr<StatePhilox4_32_10> state)
        {
            throw new System.Exception("DeviceOnly");
        }

        public static double2 Uniform2Double(ref StatePhilox4_32_10 state)
        {
            // Four draws give two 53-bit doubles: (x, y) build the first and (z, w) the second.
            uint4 u = Rand4(ref state);
            var ret = new double2();
            ret.x = UniformDoubleHQ(u.x, u.y);
            ret.y = UniformDoubleHQ(u.z, u.w);
            return ret;
        }

        [Alea.MapPtrToRef]
        public static double2 Uniform2Double([Alea.PtrToRef()] deviceptr<StatePhilox4_32_10> state)
        {
            throw new System.Exception("DeviceOnly");
        }

        //--------------------
        // Device: BoxMuller
        //--------------------

        public static float2 BoxMuller(uint x, uint y)
        {
            // u feeds the radius and v the angle. Thanks to its offset, u is never 0, so log(u)
            // stays finite. Both outputs share the same radius s.
            float u = x * CURAND_2POW32_INV + (CURAND_2POW32_INV / 2.0f);
            float v = y * CURAND_2POW32_INV_2PI + (CURAND_2POW32_INV_2PI / 2.0f);
            // Example: x = 0 gives u ≈ 1.16e-10 and log(u) ≈ -22.87, so s ≈ 6.76. Because u grows
            // with x, this is the largest radius this overload can produce.
            float s = LibDevice.__nv_sqrtf(-2.0f * LibDevice.__nv_logf(u));
            // __nv_sincosf returns both trigonometric values of v at once, and the two results
            // become the outputs after scaling by s.
            float2 ret = LibDevice.__nv_sincosf(v);
            ret.x *= s;
            ret.y *= s;
            return ret;
        }

        public static double2 BoxMullerDouble(uint x0, uint x1, uint y0, uint y1)
        {
            // u is built the same way as in UniformDoubleHQ. The offset uses a float literal 2.0f,
            // which is widened to double.
            double u = ((x0 ^ ((ulong)x1 << 21))) * CURAND_2POW53_INV_DOUBLE + (CURAND_2POW53_INV_DOUBLE / 2.0f);
            // The angle input uses twice the 53-bit step plus one step, then multiplies by π. So n
            // = 0 gives π times CURAND_2POW53_INV_DOUBLE, and larger n move toward 2π.
            double v = (((y0 ^ ((ulong)y1 << 21))) * (CURAND_2POW53_INV_DOUBLE * 2.0) + CURAND_2POW53_INV_DOUBLE) * System.Math.PI;
            double s = LibDevice.__nv_sqrt(-2.0 * LibDevice.__nv_log(u));
            double2 ret = LibDevice.__nv_sincos(v);
            ret.x *= s;
            ret.y *= s;
            return ret;
        }

        public static float2 BoxMullerMrg(ref StateMrg32k3a state)
        {
            // Two StateUpdate-based uniforms are drawn: the first sets the radius and the second
            // the angle. The angle is scaled by CURAND_2PI after conversion to float.
            float u = Uniform(ref state);
            float v = Uniform(ref state) * CURAND_2PI;
            float s = LibDevice.__nv_sqrtf(-2.0f * LibDevice.__nv_logf(u));
            float2 ret = LibDevice.__nv_sincosf(v);
            ret.x *= s;
            ret.y *= s;
            return ret;
        }

        [Alea.MapPtrToRef]
        public static float2 BoxMullerMrg([Alea.PtrToRef()] deviceptr<StateMrg32k3a> state)
        {
            throw new System.Exception("DeviceOnly");
        }

        public static double2 BoxMullerMrgDouble(ref StateMrg32k3a state)
        {
            // Same order as the float version: radius first, then angle, each from one
            // StateUpdate, scaled by a full turn computed in double.
            double u = UniformDouble(ref state);
            double v = UniformDouble(ref state) * (2.0 * System.Math.PI);
            double s = LibDevice.__nv_sqrt(-2.0 * LibDevice.__nv_log(u));
            double2 ret = LibDevice.__nv_sincos(v);
            ret.x *= s;
            ret.y *= s;
            return ret;
        }

        [Alea.MapPtrToRef]
        public static double2 BoxMullerMrgDouble([Alea.PtrToRef()] deviceptr<StateMrg32k3a> state)
        {
            throw new System.Exception("DeviceOnly");
        }

        public static float2 BoxMuller(ref StatePhilox4_32_10 state)
        {
            // x, the radius input, is drawn before y, the angle input.
            uint x = Rand(ref state);
            uint y = Rand(ref state);
            return BoxMuller(x, y);
        }

        [Alea.MapPtrToRef]
        public static float2 BoxMuller([Alea.PtrToRef()] deviceptr<StatePhilox4_32_10> state)
        {
            throw new System.Exception("DeviceOnly");
        }

        public static double2 BoxMullerDouble(ref StatePhilox4_32_10 state)
        {
            // Four draws in order: x0 and x1 form the radius input, and y0 and y1 form the angle
            // input.
            uint x0 = Rand(ref state);
            uint x1 = Rand(ref state);
            uint y0 = Rand(ref state);
            uint y1 = Rand(ref state);
            return BoxMullerDouble(x0, x1, y0, y1);
        }

        [Alea.MapPtrToRef]
        public static double2 BoxMullerDouble([Alea.PtrToRef()] deviceptr<StatePhilox4_32_10> state)
        {
            throw new System.Exception("DeviceOnly");
        }

        public static float4 BoxMuller4(ref StatePhilox4_32_10 state)
        {
            // Both halves of one Rand4 go through the float BoxMuller, giving four normals from
            // four draws. Nothing is cached.
            uint4 u4 = Rand4(ref state);
            float2 ret;
            var ret4 = new float4();
            ret = BoxMuller(u4.x, u4.y);
            ret4.x = ret.x;
            ret4.y = ret.y;
            ret = BoxMuller(u4.z, u4.w);
            ret4.z = ret.x;
            ret4.w = ret.y;
            return ret4;
        }

        [Alea.MapPtrToRef]
        public static float4 BoxMuller4([Alea.PtrToRef()] deviceptr<StatePhilox4_32_10> state)
        {
            throw new System.Exception("DeviceOnly");
        }

        public static float Normal(ref StateXorwow state)
        {
            // Hands out a Box-Muller pair one value at a time. When the flag is not
            // EXTRA_FLAG_NORMAL, two draws make a pair, u.x is returned and u.y is cached. The
            // next call returns the cached u.y without drawing. So two successive calls cost two
            // draws in total.
            if (state.BoxmullerFlag != EXTRA_FLAG_NORMAL)
            {
                uint x = Rand(ref state);
                uint y = Rand(ref state);
                float2 u = BoxMuller(x, y);
                state.BoxmullerExtra = u.y;
                state.BoxmullerFlag = EXTRA_FLAG_NORMAL;
                return u.x;
            }
            // Clearing the flag before returning makes sure a cached value is handed out only
            // once.
            state.BoxmullerFlag = 0;
            return state.BoxmullerExtra;
        }

        [Alea.MapPtrToRef]
        public static float Normal([Alea.PtrToRef()] deviceptr<StateXorwow> state)
        {
            throw new System.Exception("DeviceOnly");
        }

        public static float2 Normal2(ref StateXorwow state)
        {
            // Normal2 neither reads nor writes the cache. A value cached by an earlier Normal call
            // survives and is still returned by the next Normal call.
            uint x = Rand(ref state);
            uint y = Rand(ref state);
            return BoxMuller(x, y);
        }

        [Alea.MapPtrToRef]
        public static float2 Normal2([Alea.PtrToRef()] deviceptr<StateXorwow> state)
        {
            throw new System.Exception("DeviceOnly");
        }

        public static double NormalDouble(ref StateXorwow state)
        {
            // The double cache has its own flag and slot, separate from the float cache, so
            // interleaved Normal and NormalDouble calls never return each other's spares. A fresh
            // pair costs four draws.
            if (state.BoxmullerFlagDouble != EXTRA_FLAG_NORMAL)
            {
                uint x0 = Rand(ref state);
                uint x1 = Rand(ref state);
                uint y0 = Rand(ref state);
                uint y1 = Rand(ref state);
                double2 u = BoxMullerDouble(x0, x1, y0, y1);
                state.BoxmullerExtraDouble = u.y;
                state.BoxmullerFlagDouble = EXTRA_FLAG_NORMAL;
                return u.x;
            }
            state.BoxmullerFlagDouble = 0;
            return state.BoxmullerExtraDouble;
        }

        [Alea.MapPtrToRef]
        public static double NormalDouble([Alea.PtrToRef()] deviceptr<StateXorwow> state)
        {
            throw new System.Exception("DeviceOnly");
        }

        public static double2 Normal2Double(ref StateXorwow state)
        {
            // Four draws with no caching, in the same order NormalDouble uses for a fresh pair.
            uint x0 = Rand(ref state);
            uint x1 = Rand(ref state);
            uint y0 = Rand(ref state);
            uint y1 = Rand(ref state);
            return BoxMullerDouble(x0, x1, y0, y1);
        }

        [Alea.MapPtrToRef]
        public static double2 Normal2Double([Alea.PtrToRef()] deviceptr<StateXorwow> state)
        {
            throw new System.Exception("DeviceOnly");
        }

        public static float Normal(ref StateMrg32k3a state)
        {
            // Same caching scheme as the StateXorwow overload, but a fresh pair comes from
            // BoxMullerMrg, which makes two StateUpdate calls.
            if (state.BoxmullerFlag != EXTRA_FLAG_NORMAL)
            {
                float2 u = BoxMullerMrg(ref state);
                state.BoxmullerExtra = u.y;
                state.BoxmullerFlag = EXTRA_FLAG_NORMAL;
                return u.x;
            }
            state.BoxmullerFlag = 0;
            return state.BoxmullerExtra;
        }

        [Alea.MapPtrToRef]
        public static float Normal([Alea.PtrToRef()] deviceptr<StateMrg32k3a> state)
        {
            throw new System.Exception("DeviceOnly");
        }

        public static float2 Normal2(ref StateMrg32k3a state)
        {
            // Returns both values of a fresh pair and leaves the float cache untouched.
            return BoxMullerMrg(ref state);
        }

        [Alea.MapPtrToRef]
        public static float2 Normal2([Alea.PtrToRef()] deviceptr<StateMrg32k3a> state)
        {
            throw new System.Exception("DeviceOnly");
        }

        public static double NormalDouble(ref StateMrg32k3a state)
        {
            // Double cache as in the StateXorwow overload. A fresh pair comes from
            // BoxMullerMrgDouble.
            if (state.BoxmullerFlagDouble != EXTRA_FLAG_NORMAL)
            {
                double2 u = BoxMullerMrgDouble(ref state);
                state.BoxmullerExtraDouble = u.y;
                state.BoxmullerFlagDouble = EXTRA_FLAG_NORMAL;
                return u.x;
            }
            state.BoxmullerFlagDouble = 0;
            return state.BoxmullerExtraDouble;
        }

        [Alea.MapPtrToRef]
        public static double NormalDouble([Alea.PtrToRef()] deviceptr<StateMrg32k3a> state)
        {
            throw new System.Exception("DeviceOnly");
        }

        public static double2 Normal2Double(ref StateMrg32k3a state)
        {
            // Fresh pair each call. The double cache is neither read nor written.
            return BoxMullerMrgDouble(ref state);
        }

        [Alea.MapPtrToRef]
        public static double2 Normal2Double([Alea.PtrToRef()] deviceptr<StateMrg32k3a> state)
        {
            throw new System.Exception("DeviceOnly");
        }

        public static float Normal(ref StatePhilox4_32_10 state)
        {
            // Same caching scheme as the StateXorwow overload: two Philox draws per fresh pair.
            if (state.BoxmullerFlag != EXTRA_FLAG_NORMAL)
            {
                uint x = Rand(ref state);
                uint y = Rand(ref state);
                float2 u = BoxMuller(x, y);
                state.BoxmullerExtra = u.y;
                state.BoxmullerFlag = EXTRA_FLAG_NORMAL;
                return u.x;
            }
            state.BoxmullerFlag = 0;
            return state.BoxmullerExtra;
        }

        [Alea.MapPtrToRef]
        public static float Normal([Alea.PtrToRef()] deviceptr<StatePhilox4_32_10> state)
        {
            throw new System.Exception("DeviceOnly");
        }

        public static float2 Normal2(ref StatePhilox4_32_10 state)
        {
            // Takes two draws and leaves the cache untouched.
            return BoxMuller(ref state);
        }

        [Alea.MapPtrToRef]
        public static float2 Normal2([Alea.PtrToRef()] deviceptr<StatePhilox4_32_10> state)
        {
            throw new System.Exception("DeviceOnly");
        }

        public static float4 Normal4(ref StatePhilox4_32_10 state)
        {
            // Four normals from one Rand4, taken without using either cache.
            return BoxMuller4(ref state);
        }

        [Alea.MapPtrToRef]
        public static float4 Normal4([Alea.PtrToRef()] deviceptr<StatePhilox4_32_10> state)
        {
            throw new System.Exception("DeviceOnly");
        }

        public static double NormalDouble(ref StatePhilox4_32_10 state)
        {
            if (state.BoxmullerFlagDouble != EXTRA_FLAG_NORMAL)
            {
                // Four draws feed one double pair, in the same order as Normal2Double, and the
                // second value is cached.
                uint4 u4 = Rand4(ref state);
                double2 u = BoxMullerDouble(u4.x, u4.y, u4.z, u4.w);
                state.BoxmullerExtraDouble = u.y;
                state.BoxmullerFlagDouble = EXTRA_FLAG_NORMAL;
                return u.x;
            }
            state.BoxmullerFlagDouble = 0;
            return state.BoxmullerExtraDouble;
        }

        [Alea.MapPtrToRef]
        public static double NormalDouble([Alea.PtrToRef()] deviceptr<StatePhilox4_32_10> state)
        {
            throw new System.Exception("DeviceOnly");
        }

        public static double2 Normal2Double(ref StatePhilox4_32_10 state)
        {
            // Same four-draw pairing as NormalDouble, but both values are returned and nothing is
            // cached.
            uint4 u4 = Rand4(ref state);
            return BoxMullerDouble(u4.x, u4.y, u4.z, u4.w);
        }

        [Alea.MapPtrToRef]
        public static double2 Normal2Double([Alea.PtrToRef()] deviceptr<StatePhilox4_32_10> state)
        {
            throw new System.Exception("DeviceOnly");
        }
    }
}
