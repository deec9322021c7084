/*
 * Holds the parsed debug-info records of one compile unit and renders them as a Graphviz graph.
 * AddDebugEntry runs each text line through a chain of parsers and stores the first match in
 * diObjects under its parsed id, wrapped in a DIObject case such as Location, AutoVar, ArgVar or
 * GlobalVar. ScopeCollector and ParentScopeMatcher are callbacks over id/object pairs that group
 * objects into DIScope entries, and DOT writes whatever is in diScopes into one StringBuilder in
 * two passes. DumpDIObjects prints every stored entry to the console through DumpPrinter. The
 * small FSharpFunc subclasses at the end adapt curried functions for these iterations.
 */
using Microsoft.FSharp.Core;
using System.Diagnostics;
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.FSharp.Collections;
namespace Alea
{
  public static partial class DebugInfoViz
  {
    public abstract partial class DIObject
    {
      /// <summary>
      /// Union case wrapping a DILocation. Its tag is passed to the base constructor as a value
      /// read from embedded data, not as a literal. Tag checks elsewhere in this file compare
      /// against values obtained the same way.
      /// </summary>
      [Serializable]
      [SpecialName]
      [DebuggerTypeProxy(typeof(DIObject.LocationDebugProxy))]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class Location : DIObject
      {
        /// <summary>
        /// Hidden from the debugger so that only Item shows. LocationDebugProxy reads this field
        /// directly.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly DILocation item;
        /// <summary>
        /// Internal, so code outside this assembly cannot create a case directly.
        /// </summary>
        [DebuggerNonUserCode]
        internal Location(DILocation location) :
          base(Licensing.EmbeddedData.ReadInt32(124399))
        {
          this.item = location;
        }
        /// <summary>
        /// Sequence number 3 places this payload in the numbering shared by the cases and their
        /// proxies, from File at 0 through GlobalVar at 6.
        /// </summary>
        [DebuggerNonUserCode]
        [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
        public DILocation Item
        {
          [DebuggerNonUserCode]
          get
          {
            return this.item;
          }
        }
      }
      /// <summary>
      /// Union case wrapping a DIAutoVar, built the same way as Location. Its tag also comes from
      /// embedded data.
      /// </summary>
      [Serializable]
      [SpecialName]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      [DebuggerTypeProxy(typeof(DIObject.AutoVarDebugProxy))]
      public class AutoVar : DIObject
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly DIAutoVar item;
        [DebuggerNonUserCode]
        internal AutoVar(DIAutoVar autoVar) :
          base(Licensing.EmbeddedData.ReadInt32(124403))
        {
          this.item = autoVar;
        }
        /// <summary>
        /// Sequence number 4 matches AutoVarDebugProxy.Item.
        /// </summary>
        [DebuggerNonUserCode]
        [CompilationMapping(SourceConstructFlags.Field, 4, 0)]
        public DIAutoVar Item
        {
          [DebuggerNonUserCode]
          get
          {
            return this.item;
          }
        }
      }
      /// <summary>
      /// Union case wrapping a DIArgVar, built the same way as Location, with a tag read from
      /// embedded data.
      /// </summary>
      [Serializable]
      [SpecialName]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      [DebuggerTypeProxy(typeof(DIObject.ArgVarDebugProxy))]
      public class ArgVar : DIObject
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly DIArgVar item;
        [DebuggerNonUserCode]
        internal ArgVar(DIArgVar argVar) :
          base(Licensing.EmbeddedData.ReadInt32(124407))
        {
          this.item = argVar;
        }
        [DebuggerNonUserCode]
        [CompilationMapping(SourceConstructFlags.Field, 5, 0)]
        public DIArgVar Item
        {
          [DebuggerNonUserCode]
          get
          {
            return this.item;
          }
        }
      }
      /// <summary>
      /// Union case wrapping a DIGlobalVar. AddDebugEntry creates these from lines accepted by
      /// ParseGlobalVarLine.
      /// </summary>
      [Serializable]
      [SpecialName]
      [DebuggerTypeProxy(typeof(DIObject.GlobalVarDebugProxy))]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class GlobalVar : DIObject
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly DIGlobalVar item;
        [DebuggerNonUserCode]
        internal GlobalVar(DIGlobalVar globalVar) :
          base(Licensing.EmbeddedData.ReadInt32(124411))
        {
          this.item = globalVar;
        }
        [DebuggerNonUserCode]
        [CompilationMapping(SourceConstructFlags.Field, 6, 0)]
        public DIGlobalVar Item
        {
          [DebuggerNonUserCode]
          get
          {
            return this.item;
          }
        }
      }
      /// <summary>
      /// Debugger view for DIObject.File that exposes only the wrapped DIFile as Item. Because
      /// Source is hidden, the view shows a single row.
      /// </summary>
      [SpecialName]
      internal class FileDebugProxy
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal DIObject.File Source;
        [DebuggerNonUserCode]
        public FileDebugProxy(DIObject.File source)
        {
          Source = source;
        }
        [DebuggerNonUserCode]
        [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
        public DIFile Item
        {
          [DebuggerNonUserCode]
          get
          {
            return Source.item;
          }
        }
      }
      /// <summary>
      /// Debugger view for DIObject.SubProgram. It shows the DISubProgram payload as Item.
      /// </summary>
      [SpecialName]
      internal class SubProgramDebugProxy
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal DIObject.SubProgram Source;
        [DebuggerNonUserCode]
        public SubProgramDebugProxy(DIObject.SubProgram source)
        {
          Source = source;
        }
        [DebuggerNonUserCode]
        [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
        public DISubProgram Item
        {
          [DebuggerNonUserCode]
          get
          {
            return Source.item;
          }
        }
      }
      /// <summary>
      /// Debugger view for DIObject.Block. It shows the DIBlock payload as Item.
      /// </summary>
      [SpecialName]
      internal class BlockDebugProxy
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal DIObject.Block Source;
        [DebuggerNonUserCode]
        public BlockDebugProxy(DIObject.Block source)
        {
          Source = source;
        }
        [DebuggerNonUserCode]
        [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
        public DIBlock Item
        {
          [DebuggerNonUserCode]
          get
          {
            return Source.item;
          }
        }
      }
      /// <summary>
      /// Debugger view named in Location's DebuggerTypeProxy attribute. It shows the DILocation
      /// payload as Item.
      /// </summary>
      [SpecialName]
      internal class LocationDebugProxy
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal DIObject.Location Source;
        [DebuggerNonUserCode]
        public LocationDebugProxy(DIObject.Location source)
        {
          Source = source;
        }
        [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
        [DebuggerNonUserCode]
        public DILocation Item
        {
          [DebuggerNonUserCode]
          get
          {
            return Source.item;
          }
        }
      }
      /// <summary>
      /// Debugger view for AutoVar. It shows the DIAutoVar payload as Item.
      /// </summary>
      [SpecialName]
      internal class AutoVarDebugProxy
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal DIObject.AutoVar Source;
        [DebuggerNonUserCode]
        public AutoVarDebugProxy(DIObject.AutoVar source)
        {
          Source = source;
        }
        [CompilationMapping(SourceConstructFlags.Field, 4, 0)]
        [DebuggerNonUserCode]
        public DIAutoVar Item
        {
          [DebuggerNonUserCode]
          get
          {
            return Source.item;
          }
        }
      }
      /// <summary>
      /// Debugger view for ArgVar. It shows the DIArgVar payload as Item.
      /// </summary>
      [SpecialName]
      internal class ArgVarDebugProxy
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal DIObject.ArgVar Source;
        [DebuggerNonUserCode]
        public ArgVarDebugProxy(DIObject.ArgVar source)
        {
          Source = source;
        }
        [CompilationMapping(SourceConstructFlags.Field, 5, 0)]
        [DebuggerNonUserCode]
        public DIArgVar Item
        {
          [DebuggerNonUserCode]
          get
          {
            return Source.item;
          }
        }
      }
      /// <summary>
      /// Debugger view for GlobalVar. It shows the DIGlobalVar payload as Item.
      /// </summary>
      [SpecialName]
      internal class GlobalVarDebugProxy
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal DIObject.GlobalVar Source;
        [DebuggerNonUserCode]
        public GlobalVarDebugProxy(DIObject.GlobalVar source)
        {
          Source = source;
        }
        [CompilationMapping(SourceConstructFlags.Field, 6, 0)]
        [DebuggerNonUserCode]
        public DIGlobalVar Item
        {
          [DebuggerNonUserCode]
          get
          {
            return Source.item;
          }
        }
      }
    }
    /// <summary>
    /// Parsed debug records of one compile unit, together with the root scopes built from them for
    /// graph output.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public class CompileUnit
    {
      /// <summary>
      /// Maps each parsed record id to its wrapped object. The ids come from the parsers, and a
      /// repeated id makes Add throw ArgumentException.
      /// </summary>
      internal Dictionary<int, DIObject> diObjects;
      /// <summary>
      /// Root scopes in the order they were appended. DOT reads only this list, so objects in
      /// diObjects that are not in a scope here are never drawn.
      /// </summary>
      internal List<DIScope> diScopes;
      /// <summary>
      /// Prints one console line per entry, in dictionary enumeration order, through DumpPrinter.
      /// </summary>
      public void DumpDIObjects()
      {
        Dictionary<int, DIObject> dictionary = this.diObjects;
        FSharpFunc<KeyValuePair<int, DIObject>, Unit> func = new DumpPrinter();
        SeqModule.Iterate<KeyValuePair<int, DIObject>>(func, dictionary);
      }
      /// <summary>
      /// Tries the parsers in a fixed order: file, subprogram, block, location, auto var, arg var,
      /// then global var. Only the first one that returns Some is stored. A line that none of them
      /// recognise is dropped with no error. A null option is how F# represents None, which is why
      /// each result is checked against null.
      /// </summary>
      internal void AddDebugEntry(string line)
      {
        FSharpOption<Tuple<int, DIFile>> fsharpOption1 = DebugInfoViz.TryParseDIFile(line);
        if (fsharpOption1 != null)
        {
          FSharpOption<Tuple<int, DIFile>> fsharpOption2 = fsharpOption1;
          int num = fsharpOption2.Value.Item1;
          DIFile file = fsharpOption2.Value.Item2;
          // Uses Add, not the indexer, so a second record with the same id throws instead of
          // replacing the first one.
          this.diObjects.Add(num, DIObject.NewFile(file));
        }
        else
        {
          FSharpOption<Tuple<int, DISubProgram>> fsharpOption2 = DebugInfoViz.TryParseDISubProgram(line);
          if (fsharpOption2 != null)
          {
            FSharpOption<Tuple<int, DISubProgram>> fsharpOption3 = fsharpOption2;
            int num = fsharpOption3.Value.Item1;
            DISubProgram subProgram = fsharpOption3.Value.Item2;
            this.diObjects.Add(num, DIObject.NewSubProgram(subProgram));
          }
          else
          {
            FSharpOption<Tuple<int, DIBlock>> fsharpOption3 = DebugInfoViz.TryParseDIBlock(line);
            if (fsharpOption3 != null)
            {
              FSharpOption<Tuple<int, DIBlock>> fsharpOption4 = fsharpOption3;
              int num = fsharpOption4.Value.Item1;
              DIBlock block = fsharpOption4.Value.Item2;
              this.diObjects.Add(num, DIObject.NewBlock(block));
            }
            else
            {
              FSharpOption<Tuple<int, DILocation>> fsharpOption4 = DebugInfoViz.TryParseDILocation(line);
              if (fsharpOption4 != null)
              {
                FSharpOption<Tuple<int, DILocation>> fsharpOption5 = fsharpOption4;
                int num = fsharpOption5.Value.Item1;
                DILocation location = fsharpOption5.Value.Item2;
                this.diObjects.Add(num, DIObject.NewLocation(location));
              }
              else
              {
                FSharpOption<Tuple<int, DIAutoVar>> fsharpOption5 = DebugInfoViz.TryParseDIAutoVar(line);
                if (fsharpOption5 != null)
                {
                  FSharpOption<Tuple<int, DIAutoVar>> fsharpOption6 = fsharpOption5;
                  int num = fsharpOption6.Value.Item1;
                  DIAutoVar autoVar = fsharpOption6.Value.Item2;
                  this.diObjects.Add(num, DIObject.NewAutoVar(autoVar));
                }
                else
                {
                  FSharpOption<Tuple<int, DIArgVar>> fsharpOption6 = DebugInfoViz.TryParseDIArgVar(line);
                  if (fsharpOption6 != null)
                  {
                    FSharpOption<Tuple<int, DIArgVar>> fsharpOption7 = fsharpOption6;
                    int num = fsharpOption7.Value.Item1;
                    DIArgVar argVar = fsharpOption7.Value.Item2;
                    this.diObjects.Add(num, DIObject.NewArgVar(argVar));
                  }
                  else
                  {
                    // This is the last parser in the chain, so a line that an earlier parser
                    // accepted never reaches it.
                    FSharpOption<Tuple<int, DIGlobalVar>> fsharpOption7 = DebugInfoViz.ParseGlobalVarLine(line);
                    if (fsharpOption7 != null)
                    {
                      FSharpOption<Tuple<int, DIGlobalVar>> fsharpOption8 = fsharpOption7;
                      int num = fsharpOption8.Value.Item1;
                      DIGlobalVar globalVar = fsharpOption8.Value.Item2;
                      this.diObjects.Add(num, DIObject.NewGlobalVar(globalVar));
                    }
                  }
                }
              }
            }
          }
        }
      }
      /// <summary>
      /// Rebuilds the Graphviz text on every read. It writes a fixed header (compound clusters,
      /// filled Courier boxes, left-to-right ranks, orthogonal edges), then two passes over
      /// diScopes, then the closing brace. With no scopes the result is only the header and "}".
      /// </summary>
      public string DOT
      {
        get
        {
          StringBuilder stringBuilder1 = new StringBuilder();
          // AppendLine returns the builder it was called on. All the stringBuilderN locals
          // therefore point to stringBuilder1, and every writer appends to that one buffer.
          StringBuilder stringBuilder2 = stringBuilder1.AppendLine("digraph d {");
          StringBuilder stringBuilder3 = stringBuilder1.AppendLine("  compound=true");
          StringBuilder stringBuilder4 = stringBuilder1.AppendLine("  node [fontname = \"courier\" fontsize=14 shape=box width=0.4 height=0.5 style=filled]");
          StringBuilder stringBuilder5 = stringBuilder1.AppendLine("  edge [arrowsize=0.6]");
          StringBuilder stringBuilder6 = stringBuilder1.AppendLine(" rankdir=LR;");
          StringBuilder stringBuilder7 = stringBuilder1.AppendLine("  splines=ortho");
          // The first-pass writer is pointed at the shared builder before iteration begins.
          FSharpFunc<DIScope, Unit> func1 = new ScopeWriterFunc(stringBuilder7);
          StringBuilder stringBuilder8 = stringBuilder1;
          ((ScopeWriterFunc) func1).StringBuilder = stringBuilder8;
          // The second-pass writer is created without a builder and has its sb field set before
          // use. Calling it first would leave it with nothing to write to.
          FSharpFunc<DIScope, Unit> func2 = new DIScopeWriter(null);
          StringBuilder stringBuilder10 = stringBuilder1;
          ((DIScopeWriter) func2).sb = stringBuilder10;
          List<DIScope> diScopes = this.diScopes;
          // Both passes visit every scope in list order. All first-pass output comes before any
          // second-pass output.
          SeqModule.Iterate<DIScope>(func1, diScopes);
          List<DIScope> diScopes1 = this.diScopes;
          SeqModule.Iterate<DIScope>(func2, diScopes1);
          StringBuilder stringBuilder11 = stringBuilder1.AppendLine("}");
          return stringBuilder1.ToString();
        }
      }
    }

    /// <summary>
    /// Callback that runs once per id/object pair for one parent scope. A SubProgram whose fileId
    /// equals the parent's id, or a Block whose blockContextId equals it, goes to AddScope. Every
    /// other pair, including subprograms and blocks that point at other scopes, goes to
    /// AttachObjectToScope with a null final argument.
    /// </summary>
    [Serializable]
    internal class ParentScopeMatcher : FSharpFunc<KeyValuePair<int, DIObject>, Unit>
    {
      public DIScope parentScope;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public CompileUnit _this;
      internal ParentScopeMatcher(DIScope _parentScope, CompileUnit __this)
      {
        this.parentScope = _parentScope;
        this._this = __this;
      }

      public override Unit Invoke(KeyValuePair<int, DIObject> pair)
      {
        int key = pair.Key;
        DIObject value = pair.Value;

        // The cast below depends on this embedded value being the SubProgram case tag.
        if (value.Tag == Licensing.EmbeddedData.ReadInt32(124431))
        {
          DIObject.SubProgram subProgram = (DIObject.SubProgram) value;
          if (subProgram.item.fileId == this.parentScope.id)
          {
            AddScope(this._this, this.parentScope, key, value);
            // Returning here stops a matched child scope from also being attached as a plain
            // object.
            return null;
          }
        }

        // A SubProgram whose fileId did not match also reaches this check before falling through.
        if (value.Tag == Licensing.EmbeddedData.ReadInt32(124435))
        {
          DIObject.Block block = (DIObject.Block) value;
          if (block.item.blockContextId == this.parentScope.id)
          {
            AddScope(this._this, this.parentScope, key, value);
            return null;
          }
        }

        // This is the fallback for any pair not matched as a child scope above.
        AttachObjectToScope(this._this, this.parentScope, key, value, null);
        return null;
      }
    }

    /// <summary>
    /// Callback that turns each pair whose tag equals the embedded value into a root DIScope, using
    /// the pair's key as its id. Pairs with any other tag are skipped.
    /// </summary>
    [Serializable]
    internal class ScopeCollector : FSharpFunc<KeyValuePair<int, DIObject>, Unit>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public CompileUnit _this;
      public List<DIScope> diScopes;
      internal ScopeCollector(CompileUnit __this, List<DIScope> _diScopes)
      {
        this._this = __this;
        this.diScopes = _diScopes;
      }

      public override Unit Invoke(KeyValuePair<int, DIObject> pair)
      {
        int key = pair.Key;
        DIObject diObject = pair.Value;
        if (diObject.Tag == Licensing.EmbeddedData.ReadInt32(124439))
        {
          DIScope diScope = new DIScope(key, diObject);
          // Objects are attached before the scope is added, so every scope enters diScopes already
          // filled.
          AttachAllObjects(this._this, diScope);
          List<DIScope> diScopeList = this.diScopes;
          diScopeList.Add(diScope);
          return null;
        }

        return null;
      }
    }

    /// <summary>
    /// Adapter that passes a DIObject unchanged to the wrapped function and returns its result.
    /// </summary>
    [Serializable]
    internal class ObjectVisitor : FSharpFunc<DIObject, Unit>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<DIObject, Unit> InnerFunction;
      internal ObjectVisitor(FSharpFunc<DIObject, Unit> innerFunction)
      {
        this.InnerFunction = innerFunction;
      }

      public override Unit Invoke(DIObject arg20)
      {
        return this.InnerFunction.Invoke(arg20);
      }
    }

    /// <summary>
    /// Applies the wrapped curried function to the int first, then wraps the resulting one-argument
    /// function in an ObjectVisitor. This lets the int and the DIObject be supplied in two steps.
    /// </summary>
    [Serializable]
    internal class CurriedObjectVisitor : FSharpFunc<int, FSharpFunc<DIObject, Unit>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<int, FSharpFunc<DIObject, Unit>> InnerFunction;
      internal CurriedObjectVisitor(FSharpFunc<int, FSharpFunc<DIObject, Unit>> innerFunction)
      {
        this.InnerFunction = innerFunction;
      }

      public override FSharpFunc<DIObject, Unit> Invoke(int arg10)
      {
        FSharpFunc<DIObject, Unit> visitor = this.InnerFunction.Invoke(arg10);
        return new ObjectVisitor(visitor);
      }
    }

    /// <summary>
    /// Prints each pair as one line on Console.Out in the form "diObj[key] = value", with %A
    /// formatting the DIObject in F# structured style. For example, key 7 gives a line that begins
    /// "diObj[7] = ".
    /// </summary>
    [Serializable]
    internal class DumpPrinter : FSharpFunc<KeyValuePair<int, DIObject>, Unit>
    {
      internal DumpPrinter()
      {
      }

      public override Unit Invoke(KeyValuePair<int, DIObject> pair)
      {
        // The format object is built again for every entry, not shared between calls.
        PrintfFormat<FSharpFunc<int, FSharpFunc<DIObject, Unit>>, TextWriter, Unit, Unit> format = new PrintfFormat<FSharpFunc<int, FSharpFunc<DIObject, Unit>>, TextWriter, Unit, Unit, Tuple<int, DIObject>>("diObj[%d] = %A");
        FSharpFunc<int, FSharpFunc<DIObject, Unit>> printer = PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<int, FSharpFunc<DIObject, Unit>>>(Console.Out, format);
        // InvokeFast passes the key and the value to the curried printer in a single call.
        return FSharpFunc<int, DIObject>.InvokeFast<Unit>(new CurriedObjectVisitor(printer), pair.Key, pair.Value);
      }
    }

    [Serializable]
    internal partial class StringIdentity : FSharpFunc<string, string>
    {
      internal StringIdentity()
      {
      }

      /// <summary>
      /// Identity function on strings: returns its argument unchanged, including null.
      /// </summary>
      public override string Invoke(string x)
      {
        return x;
      }
    }
  }
}
