/*
 * Turns a compilation template into a PTX module in two steps: compileWithOptions produces an IR
 * module, and linkWithLibrariesAndArch links that IR module (its last parameter) with libraries
 * for a device architecture. Each step prints diagnostics to the console and returns the module
 * from a Success result. Any other result is printed and then raised as an exception.
 */
using System;
using System.IO;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Alea.CUDA.Utilities
{
  public static class Compiler
  {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Compilation.IRModule<T> compileWithOptions<T>(
      Alea.CUDA.Common.CompileOptions options,
      Compilation.Template<T> template)
    {
      var result = Compilation.Compiler.Compile(template, options);
      // Any result other than the Success case falls through to the error print and throw below.
      if (result is Compilation.CompileResult<T>.Success) // F# union Success
      {
        var success = (Compilation.CompileResult<T>.Success)result;
        // Warnings are printed only when present, and the module is returned either way.
        if (success.Warnings.Length > 0)
        {
          // %+A prints the whole result with F# structured formatting, warnings included.
          PrintfModule.PrintFormatLineToTextWriter(
            Console.Out,
            new PrintfFormat
              <FSharpFunc<Compilation.CompileResult<T>, Unit>, TextWriter, Unit, Unit, Compilation.CompileResult<T>>(
              "Compiling with warnings:\n%+A"))
            .Invoke(result);
        }

        return success.IRModule;
      }

      PrintfModule.PrintFormatLineToTextWriter(
        Console.Out,
        new PrintfFormat
          <FSharpFunc<Compilation.CompileResult<T>, Unit>, TextWriter, Unit, Unit, Compilation.CompileResult<T>>(
          "Compiling with errors:\n%+A"))
        .Invoke(result);
      // The details go only to the console, so the exception message carries none of them.
      throw new Exception("Compiling faied!");
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Compilation.PTXModule<T> linkWithLibrariesAndArch<T>(
      FSharpList<Compilation.IRModule> libraries,
      Alea.CUDA.Common.DeviceArch arch,
      Compilation.IRModule<T> irm)
    {
      // Link takes the IR module first, unlike this method's parameter order.
      var result = Compilation.Compiler.Link(irm, libraries, arch);
      if (result is Compilation.LinkResult<T>.Success)
      {
        var success = (Compilation.LinkResult<T>.Success) result;
        // A non-null log is printed but does not affect success.
        if (success.Log != null)
        {
          PrintfModule.PrintFormatLineToTextWriter(
            Console.Out,
            new PrintfFormat
              <FSharpFunc<Compilation.LinkResult<T>, Unit>, TextWriter, Unit, Unit, Compilation.LinkResult<T>>("Linking with results:\n%+A")).Invoke(result);
        }

        return success.PTXModule;
      }

      PrintfModule.PrintFormatLineToTextWriter(
        Console.Out,
        new PrintfFormat
          <FSharpFunc<Compilation.LinkResult<T>, Unit>, TextWriter, Unit, Unit, Compilation.LinkResult<T>>("Linking with error:\n%+A")).Invoke(result);
      throw new Exception("Linking failed!");
    }
  }
}
