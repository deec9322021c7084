using System;
using Licensing;
using Microsoft.FSharp.Core;

namespace Alea.cuBLAS
{
    public static partial class Interop
    {
        /// <summary>
        /// Each entry point reads its Lazy from BlasClosures on every access. Nothing runs until
        /// .Value is read, so loading happens at the first call, not when this class is first
        /// touched. The numbered siblings share one delegate type, so the compiler accepts any of
        /// them in place of another. Check the name, not the signature, when choosing one.
        /// </summary>
        internal static Lazy<Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> MatrixMultiplyFirst => BlasClosures.c9702bec5417930b2e3607f8dbbe50151;

        internal static Lazy<Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> MatrixMultiplySecond => BlasClosures.c9df0212a3952a7dbf3f25a33d7e4282a;

        internal static Lazy<Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> MatrixMultiplyThird => BlasClosures.c0ba20d27e3f0043765136ae338f16b5f;

        internal static Lazy<Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> MatrixMultiplyFourth => BlasClosures.cbe486a0630123f07f1ea4d904d8bfaa8;

        internal static Lazy<Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> MatrixMultiplyFifth => BlasClosures.c09cd0ef9c70c7e725a1baa5bdfe5f968;

        /// <summary>
        /// This uses FuncEx rather than Func because the routine takes 17 arguments, and
        /// System.Func stops at 16 inputs. Each DataType goes right after the pointer it describes,
        /// one for each of the three matrix operands. Keep each DataType next to its pointer when
        /// adding or reordering arguments.
        /// </summary>
        internal static Lazy<FuncEx<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, DataType, int, IntPtr, DataType, int, IntPtr, IntPtr, DataType, int, Status>> MatrixMultiplyDataTyped => BlasClosures.c4413dc27bd527c2b03dc12fa30ab4f7d;

        /// <summary>
        /// The two ints after the FillMode and Operation are sizes. They share a type, so passing
        /// them in the wrong order still compiles.
        /// </summary>
        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, Status>> TriangularUpdateFirst => BlasClosures.ce283567736f48cdf0b771732c82800fc;

        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, Status>> TriangularUpdateSecond => BlasClosures.cdee987e66ddea96b6f738cbdebd3dada;

        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, Status>> TriangularUpdateThird => BlasClosures.c09a179239f2a02bdb74c96b0d33f1fe5;

        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, Status>> TriangularUpdateFourth => BlasClosures.c7c4ac68c55495806e533405a8c36a022;

        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, Status>> TriangularUpdateFifth => BlasClosures.c0c21fb8de2222ac3d5cb62d5a99dea43;

        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, Status>> TriangularUpdateSixth => BlasClosures.c1f680a787c38a50dbaf4f85505d4cc8d;

        /// <summary>
        /// This has the TriangularUpdate layout with one more int after the third pointer. The
        /// enums are still FillMode then Operation.
        /// </summary>
        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> TriangularSolveFirst => BlasClosures.cef5bd7f31d803459ff3f78ea60eb274a;

        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> TriangularSolveSecond => BlasClosures.cdbcbffed3e8aa71e184056bdffaaa261;

        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> TriangularSolveThird => BlasClosures.cf25fbcc2d363278119eb7a321c72d31b;

        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> TriangularSolveFourth => BlasClosures.c28376ebcfdf9049ea0498e98a06bd590;

        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> TriangularSolveFifth => BlasClosures.cea07fe103ac41938f607765f3674b948;

        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> TriangularSolveSixth => BlasClosures.cff5ac169fdaa8ba0c97102d8a1f92e07;

        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> TriangularSolveSeventh => BlasClosures.c8ec8ac0e0c413ccc809c6639263fa02d;

        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> TriangularSolveEighth => BlasClosures.cabc22121b86b5ad197b048acbed6e42f;

        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> TriangularSolveNinth => BlasClosures.c64c5f29cf643fd8f523d44667151cd85;

        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> TriangularSolveTenth => BlasClosures.cb42d5f185c1b240d0cfc7f70d9fdde8d;

        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> TriangularSolveEleventh => BlasClosures.c5c05b16d4fbf88ab7ea90d58ae5b8e52;

        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> TriangularSolveTwelfth => BlasClosures.c90d5681497e52c3693bb7acb3c43d4d6;

        /// <summary>
        /// SideMode comes before FillMode here, unlike the Triangular entries, where FillMode comes
        /// first.
        /// </summary>
        internal static Lazy<Func<IntPtr, SideMode, FillMode, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> SymmetricUpdateFirst => BlasClosures.ccc68646671c65608f6eeae36724d9cdc;

        internal static Lazy<Func<IntPtr, SideMode, FillMode, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> SymmetricUpdateSecond => BlasClosures.c75374dc064a5f883df680bbbf7172fc0;

        internal static Lazy<Func<IntPtr, SideMode, FillMode, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> SymmetricUpdateThird => BlasClosures.c2d11be57341e6a3905c994ae557501c4;

        internal static Lazy<Func<IntPtr, SideMode, FillMode, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> SymmetricUpdateFourth => BlasClosures.c8da22d33b9e067d749d9e698a05f95e8;

        internal static Lazy<Func<IntPtr, SideMode, FillMode, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> SymmetricUpdateFifth => BlasClosures.c10d47ab13ad30211f64f9052b75962f9;

        internal static Lazy<Func<IntPtr, SideMode, FillMode, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> SymmetricUpdateSixth => BlasClosures.c4ba0d57e903b0fd25aac7779e8e906a8;

        /// <summary>
        /// Like SymmetricRankUpdate and SideTriangular, this takes SideMode, FillMode, Operation
        /// and DiagType in that order before the sizes. The enum types keep these from being
        /// swapped, but the two ints that follow can be swapped without a compile error.
        /// </summary>
        internal static Lazy<Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, Status>> SymmetricSolveFirst => BlasClosures.c145dea23a22717791a83c320d5882bb0;

        internal static Lazy<Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, Status>> SymmetricSolveSecond => BlasClosures.cc5d11d4c6385d5db75087fd38d121064;

        internal static Lazy<Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, Status>> SymmetricSolveThird => BlasClosures.c75788e5433b371a1ef48beb8c11504a5;

        internal static Lazy<Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, Status>> SymmetricSolveFourth => BlasClosures.c8bea9faf06e21f0767a23cc94a2113de;

        /// <summary>
        /// This is the SymmetricSolve signature with one more IntPtr and int pair at the end. A
        /// call written for SymmetricSolve will not compile here until that pair is supplied.
        /// </summary>
        internal static Lazy<Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, int, Status>> SymmetricRankUpdateFirst => BlasClosures.cc8927f292211f54c89e9186a90c7e2ad;

        internal static Lazy<Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, int, Status>> SymmetricRankUpdateSecond => BlasClosures.cc2e74c2cc17da1c0ed73c4711c5c8710;

        internal static Lazy<Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, int, Status>> SymmetricRankUpdateThird => BlasClosures.ccd17a7d9d9a2539bd2459f2d30d91e54;

        internal static Lazy<Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, int, Status>> SymmetricRankUpdateFourth => BlasClosures.ccdb1bd310e013a23d554bc6451b09f02;

        /// <summary>
        /// This signature is the MatrixMultiply one plus one trailing int. Passing arguments in
        /// MatrixMultiply order still leaves that last int to fill, so a short call will not
        /// compile. A call with the ints shifted by one will compile, though, so count positions
        /// carefully.
        /// </summary>
        internal static Lazy<Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, int, Status>> BatchedMultiplyFirst => BlasClosures.ca9445f529fabbdfed794d047ec0fe710;

        internal static Lazy<Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, int, Status>> BatchedMultiplySecond => BlasClosures.c90af3272054ba042c2378f79662072b1;

        internal static Lazy<Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, int, Status>> BatchedMultiplyThird => BlasClosures.c5cba0882d25c9e669a304edcf5ea1d3f;

        internal static Lazy<Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, int, Status>> BatchedMultiplyFourth => BlasClosures.cf68dbbc9a6e2d50ab3d82be7a4bc0727;

        /// <summary>
        /// This has two size ints where BatchedMultiplyFirst has three, and a different pointer and
        /// int order after them. Don't copy argument lists across from the first four batched
        /// entries.
        /// </summary>
        internal static Lazy<Func<IntPtr, Operation, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>> BatchedMultiplyFifth => BlasClosures.ca476f57d82a44dfe0fcb8c46b10dd091;

        internal static Lazy<Func<IntPtr, Operation, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>> BatchedMultiplySixth => BlasClosures.c9e7fcc3a23feb2275cd1fd42c3de1756;

        internal static Lazy<Func<IntPtr, Operation, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>> BatchedMultiplySeventh => BlasClosures.ce295bd67530ce0b2ac483ef7c655a40a;

        internal static Lazy<Func<IntPtr, Operation, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>> BatchedMultiplyEighth => BlasClosures.c9960ca2adbe697541ae05a64719dedeb;

        /// <summary>
        /// The int that follows each IntPtr is passed by position only. A wrong pairing of pointer
        /// and int still compiles, so keep each pair together as in the signature.
        /// </summary>
        internal static Lazy<Func<IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> VectorScaleFirst => BlasClosures.c3aa03f3b00136a08f1fb0ca81a7832fb;

        internal static Lazy<Func<IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> VectorScaleSecond => BlasClosures.c5ef7ee63a09f2d964d9d20085d9b35b4;

        internal static Lazy<Func<IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> VectorScaleThird => BlasClosures.ca96060b9826c8801e282b33ab386f123;

        internal static Lazy<Func<IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> VectorScaleFourth => BlasClosures.c865afc5a4f57bd128b7527483897cf7a;

        /// <summary>
        /// This is the VectorScale signature with one more IntPtr and int pair added.
        /// </summary>
        internal static Lazy<Func<IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>> VectorTransformFirst => BlasClosures.c20c5a966184dee434f43b9aa1dc04f99;

        internal static Lazy<Func<IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>> VectorTransformSecond => BlasClosures.c069b74640165eb2f826914f5a3500c7f;

        internal static Lazy<Func<IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>> VectorTransformThird => BlasClosures.c2a1cab2f7abc5e3c7db2767078c26d3d;

        internal static Lazy<Func<IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>> VectorTransformFourth => BlasClosures.cdffd73cb136a2b8b97d6e73d6a1412b5;

        /// <summary>
        /// There is one Operation and then two size ints. This is the only entry point here where
        /// an Operation appears without a FillMode or a second Operation.
        /// </summary>
        internal static Lazy<Func<IntPtr, Operation, int, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>> VectorOperationFirst => BlasClosures.c3e623b9d8ee85c9179eba7d020279e0a;

        internal static Lazy<Func<IntPtr, Operation, int, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>> VectorOperationSecond => BlasClosures.c0ba18ea8ba7502e6db011222d6c6ff2f;

        internal static Lazy<Func<IntPtr, Operation, int, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>> VectorOperationThird => BlasClosures.c81321c2dd3904726fa7fc07991be4c29;

        internal static Lazy<Func<IntPtr, Operation, int, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>> VectorOperationFourth => BlasClosures.cd320a85790a9ea4e5bb2685898c02e9f;

        /// <summary>
        /// This is the SymmetricSolve signature with one more int at the end. Because the extra
        /// value is an int and not a pointer, it is easy to drop or misplace.
        /// </summary>
        internal static Lazy<Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, int, Status>> SideTriangularFirst => BlasClosures.c98f061e25d009d314587a760f90f7fe1;

        internal static Lazy<Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, int, Status>> SideTriangularSecond => BlasClosures.c9d0b52acbcde7393bede851f5154a621;

        internal static Lazy<Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, int, Status>> SideTriangularThird => BlasClosures.c3abd1ee1ea79d040c6f30f86eec1edf9;

        internal static Lazy<Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, int, Status>> SideTriangularFourth => BlasClosures.cd18d4804c73528b75f00cc65ec534025;

        /// <summary>
        /// There are four IntPtr and int pairs in alternating order, so there are no enums to catch
        /// a misplaced argument.
        /// </summary>
        internal static Lazy<Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, int, Status>> DotProductFirst => BlasClosures.c9c1069b4ff637b05c75edaacd4e9f480;

        internal static Lazy<Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, int, Status>> DotProductSecond => BlasClosures.cc405ccda8d136c9d3df3bc257a6e4049;

        internal static Lazy<Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, int, Status>> DotProductThird => BlasClosures.cf5e58a3dfdd0526122c61416e0bfb236;

        internal static Lazy<Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, int, Status>> DotProductFourth => BlasClosures.cbeb86d71cdbc5966a95fa7d9d1dfc0c5;

        /// <summary>
        /// This is the only entry point with two ints in a row straight after the first IntPtr. Its
        /// shape differs from every other one here.
        /// </summary>
        internal static Lazy<Func<IntPtr, int, int, IntPtr, int, IntPtr, IntPtr, int, Status>> ReductionProduct => BlasClosures.cefc75c3ff3c570c739b5b3b2a1c7803b;
    }
}
