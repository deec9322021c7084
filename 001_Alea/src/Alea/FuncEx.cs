/*
 * Declares generic delegate types for more arguments than System.Func allows, which is sixteen:
 * 17, 19, 21 and 27. In each, the last type parameter is the return type and the others are the
 * argument types in order, with parameter names starting at p0. Because the declarations differ in
 * their number of type parameters, all four can share the one name FuncEx.
 */
using System;
using Microsoft.FSharp.Core;

namespace Alea {
    /// <summary>
    /// Has eighteen type parameters: arguments p0 through p16 use T1 to T17, and T18 is the result.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public delegate T18 FuncEx<T1,T2,T3,T4,T5,T6,T7,T8,T9,T10,T11,T12,T13,T14,T15,T16,T17,T18>(T1 p0, T2 p1, T3 p2, T4 p3, T5 p4, T6 p5, T7 p6, T8 p7, T9 p8, T10 p9, T11 p10, T12 p11, T13 p12, T14 p13, T15 p14, T16 p15, T17 p16);

    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public delegate T20 FuncEx<T1,T2,T3,T4,T5,T6,T7,T8,T9,T10,T11,T12,T13,T14,T15,T16,T17,T18,T19,T20>(T1 p0, T2 p1, T3 p2, T4 p3, T5 p4, T6 p5, T7 p6, T8 p7, T9 p8, T10 p9, T11 p10, T12 p11, T13 p12, T14 p13, T15 p14, T16 p15, T17 p16, T18 p17, T19 p18);

    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public delegate T22 FuncEx<T1,T2,T3,T4,T5,T6,T7,T8,T9,T10,T11,T12,T13,T14,T15,T16,T17,T18,T19,T20,T21,T22>(T1 p0, T2 p1, T3 p2, T4 p3, T5 p4, T6 p5, T7 p6, T8 p7, T9 p8, T10 p9, T11 p10, T12 p11, T13 p12, T14 p13, T15 p14, T16 p15, T17 p16, T18 p17, T19 p18, T20 p19, T21 p20);

    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public delegate T28 FuncEx<T1,T2,T3,T4,T5,T6,T7,T8,T9,T10,T11,T12,T13,T14,T15,T16,T17,T18,T19,T20,T21,T22,T23,T24,T25,T26,T27,T28>(T1 p0, T2 p1, T3 p2, T4 p3, T5 p4, T6 p5, T7 p6, T8 p7, T9 p8, T10 p9, T11 p10, T12 p11, T13 p12, T14 p13, T15 p14, T16 p15, T17 p16, T18 p17, T19 p18, T20 p19, T21 p20, T22 p21, T23 p22, T24 p23, T25 p24, T26 p25, T27 p26);
}
