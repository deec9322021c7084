/*
 * Builds and prints a tree of debug-info scopes from a compile unit's parsed objects.
 * ParseGlobalVarLine turns one regex-matched text line into an id paired with a DIGlobalVar, and
 * CompareGlobalVars2 gives such variables a total order. AddScope and AttachAllObjects recurse
 * into each other: every new scope is filled by scanning all of compileUnit.diObjects again.
 * WriteScopeTree then walks the finished tree depth-first and emits one line per parent-child
 * edge.
 */
namespace Alea
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Text.RegularExpressions;
    
    using Alea;
    
    using Microsoft.FSharp.Core;
    using Microsoft.FSharp.Collections;


    ///<summary>Parsing of debug info metadata into a tree of scopes.</summary>
    public static partial class DebugInfoViz
    {
        /// <summary>
        /// Orders lexicographically by contextId, then ordinal name, then fileId, then lineNumber,
        /// returning at the first key that differs; e.g. (3,"a",…) against (3,"b",…) is negative
        /// whatever the file and line.
        /// </summary>
        internal static int CompareGlobalVars2(DebugInfoViz.DIGlobalVar left, DebugInfoViz.DIGlobalVar right, Unit unit)
        {
          int leftContext = left.contextId;
          int rightContext = right.contextId;
          int result;
          if (leftContext < rightContext) {
            result = -1; }
          else {
            result = leftContext > rightContext ? 1 : 0; }
          if (result < 0) {
            return result; }
          if (result > 0) {
            return result; }
          result = string.CompareOrdinal(left.name, right.name);
          if (result < 0) {
            return result; }
          if (result > 0) {
            return result; }
          int leftFile = left.fileId;
          int rightFile = right.fileId;
          if (leftFile < rightFile) {
            result = -1; }
          else {
            result = leftFile > rightFile ? 1 : 0; }
          if (result < 0) {
            return result; }
          if (result > 0) {
            return result; }
          int leftLine = left.lineNumber;
          int rightLine = right.lineNumber;
          if (leftLine < rightLine) {
            return -1; }
          return leftLine > rightLine ? 1 : 0;
        }

        /// <summary>
        /// Both properties forward to Licensing.DebugTagPatterns on every read; nothing is cached
        /// here.
        /// </summary>
        public static uint tagDIGlobalVar { get {
          return Licensing.DebugTagPatterns.GlobalVarTag; } }

        public static Regex regexDIGlobalVar { get {
          return Licensing.DebugTagPatterns.GlobalVarPattern; } }

        /// <summary>
        /// A line that does not match yields null, which F# treats as None; a matched numeric group
        /// that is not a valid int makes int.Parse throw instead.
        /// </summary>
        public static FSharpOption<Tuple<int, DebugInfoViz.DIGlobalVar>> ParseGlobalVarLine(string line)
        {
          Match match = regexDIGlobalVar.Match(line);
          if (match.Success) {
            int id = int.Parse(match.Groups[Licensing.EmbeddedData.ReadInt32(123167)].Value);
            int contextId = int.Parse(match.Groups[Licensing.EmbeddedData.ReadInt32(123171)].Value);
            string name = match.Groups[Licensing.EmbeddedData.ReadInt32(123175)].Value;
            int fileId = int.Parse(match.Groups[Licensing.EmbeddedData.ReadInt32(123187)].Value);
            int lineNumber = int.Parse(match.Groups[Licensing.EmbeddedData.ReadInt32(123191)].Value);
            // The id is not stored in the DIGlobalVar itself; it is returned beside it in the
            // tuple so callers can key by it.
            DebugInfoViz.DIGlobalVar globalVar = new DebugInfoViz.DIGlobalVar(contextId, name, fileId, lineNumber);
            return FSharpOption<Tuple<int, DebugInfoViz.DIGlobalVar>>.Some(new Tuple<int, DebugInfoViz.DIGlobalVar>(id, globalVar));
          }
          return null;
        }

        internal static void AddScope(DebugInfoViz.CompileUnit compileUnit, DebugInfoViz.DIScope parentScope, int id, DebugInfoViz.DIObject diObject)
        {
          DebugInfoViz.DIScope scope = new DebugInfoViz.DIScope(id, diObject);
          // The parent link is set before recursing, so the child is fully linked when its own
          // objects are attached.
          scope.parent = FSharpOption<DebugInfoViz.DIScope>.Some(parentScope);
          parentScope.children.Add(scope);
          // Recursion step: the new scope's id becomes the context that further objects are
          // matched against.
          AttachAllObjects(compileUnit, scope);
        }

        /// <summary>
        /// Only Location, AutoVar, ArgVar and GlobalVar objects can become child scopes; any other
        /// kind, or one whose id field differs from parentScope.id, is left unattached. Each kind
        /// is tested through its own field.
        /// </summary>
        internal static void AttachObjectToScope(DebugInfoViz.CompileUnit compileUnit, DebugInfoViz.DIScope parentScope, int id, DebugInfoViz.DIObject diObject, Unit unit)
        {
          DebugInfoViz.DIObject.Location location = diObject as DebugInfoViz.DIObject.Location;
          if (location != null) {
            if (location.item.locationScopeId == parentScope.id) {
              AddScope(compileUnit, parentScope, id, diObject);
              return;
              }
            }
          DebugInfoViz.DIObject.AutoVar autoVar = diObject as DebugInfoViz.DIObject.AutoVar;
          if (autoVar != null) {
            if (autoVar.item.autoVarContextId == parentScope.id) {
              AddScope(compileUnit, parentScope, id, diObject);
              return;
              }
            }
          DebugInfoViz.DIObject.ArgVar argVar = diObject as DebugInfoViz.DIObject.ArgVar;
          if (argVar != null) {
            if (argVar.item.contextId == parentScope.id) {
              AddScope(compileUnit, parentScope, id, diObject);
              return;
              }
            }
          DebugInfoViz.DIObject.GlobalVar globalVar = diObject as DebugInfoViz.DIObject.GlobalVar;
          if (globalVar != null) {
            if (globalVar.item.contextId == parentScope.id) {
              AddScope(compileUnit, parentScope, id, diObject);
              return;
              }
            }
        }

        internal static void AttachAllObjects(DebugInfoViz.CompileUnit compileUnit, DebugInfoViz.DIScope scope)
        {
          // Each id/object pair is handed to a ParentScopeMatcher holding this scope and the
          // compile unit, so the cost of a scope is a full scan of the dictionary.
          Dictionary<int, DebugInfoViz.DIObject> diObjects = compileUnit.diObjects;
          SeqModule.Iterate<KeyValuePair<int, DebugInfoViz.DIObject>>(new DebugInfoViz.ParentScopeMatcher(scope, compileUnit), diObjects);
        }

        /// <summary>
        /// Pre-order walk: the scope passed in gets no line of its own, and a scope without
        /// children writes nothing.
        /// </summary>
        internal static void WriteScopeTree(StringBuilder builder, DebugInfoViz.DIScope scope)
        {
          foreach (DebugInfoViz.DIScope child in scope.children) {
            FSharpFunc<int, FSharpFunc<int, string>> format = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, FSharpFunc<int, string>>>(new DebugInfoViz.StringIdentity(), new PrintfFormat<FSharpFunc<int, FSharpFunc<int, string>>, Unit, string, string, Tuple<int, int>>(Licensing.StringPool.ReadString(83119)));
            // The format takes two ints: the parent's id first, then the child's.
            builder.AppendLine(FSharpFunc<int, int>.InvokeFast<string>(new DebugInfoViz.IntToIntToStringFactoryFirst(format), scope.id, child.id));
            WriteScopeTree(builder, child);
            }
        }
    }
}
