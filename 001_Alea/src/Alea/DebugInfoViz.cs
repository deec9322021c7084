/*
 * Parses single text lines of debug metadata into small records keyed by their metadata reference
 * number. Each TryParse method matches one regex from Licensing.DebugTagPatterns and reads the
 * captured groups. On a match it returns an F# option holding (reference number, record);
 * otherwise it returns null, which F# treats as None. The tag and regex properties read their
 * values from Licensing.DebugTagPatterns on every access and store nothing here. The Compare
 * functions put parsed records in a fixed field-by-field order, comparing strings ordinally.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.FSharp.Core;
namespace Alea
{
	[CompilationMapping(SourceConstructFlags.Module)]
	public static partial class DebugInfoViz
	{
		/// <summary>
		/// <para> pattern, it is used to reconstruct a DebugFile object from LLVM IR debug information</para>
		/// </summary>
		[CompilationMapping(SourceConstructFlags.Value)]
		public static uint tagDIFile
		{
			// Returns whatever Licensing.DebugTagPatterns holds at the time of the call, so
			// changes there show up here at once.
			get
			{
				return Licensing.DebugTagPatterns.FileTag;
			}
		}
		[CompilationMapping(SourceConstructFlags.Value)]
		public static System.Text.RegularExpressions.Regex regexDIFile
		{
			get
			{
				// TryParseDIFile relies on this pattern capturing the reference number in group 1,
				// the path in group 2 and the directory in group 3.
				return Licensing.DebugTagPatterns.FilePattern;
			}
		}
		/// <summary>
		/// int.Parse is not guarded here, so a group 1 that is not a valid int throws
		/// FormatException or OverflowException to the caller instead of returning null.
		/// </summary>
		public static FSharpOption<Tuple<int, DebugInfoViz.DIFile>> TryParseDIFile(string line)
		{
			Match match = DebugInfoViz.regexDIFile.Match(line);
			if (match.Success)
			{
				int metaref = int.Parse(match.Groups[1].Value);
				// First collapses each doubled backslash to one, then turns the text \22 into a
				// backslash, then keeps only the last path segment. For example, C:\\src\\k.cu
				// becomes C:\src\k.cu and then k.cu on Windows; on other platforms
				// Path.GetFileName splits only at '/'.
				string name = Path.GetFileName(match.Groups[2].Value.Replace("\\\\", "\\").Replace("\\22", "\\"));
				// The directory is kept as raw captured text, without the unescaping applied to
				// the name.
				string dir = match.Groups[3].Value;
				DebugInfoViz.DIFile file = new DebugInfoViz.DIFile(name, dir);
				return new FSharpOption<Tuple<int, DebugInfoViz.DIFile>>(new Tuple<int, DebugInfoViz.DIFile>(metaref, file));
			}
			return null;
		}

		/// <summary>
		/// <para> pattern, it is used to reconstruct a DISubProgram object from LLVM IR debug information</para>
		/// </summary>
		[CompilationMapping(SourceConstructFlags.Value)]
		public static uint tagDISubProgram
		{
			get
			{
				return Licensing.DebugTagPatterns.SubProgramTag;
			}
		}
		[CompilationMapping(SourceConstructFlags.Value)]
		public static System.Text.RegularExpressions.Regex regexDISubProgram
		{
			get
			{
				return Licensing.DebugTagPatterns.SubProgramPattern;
			}
		}
		/// <summary>
		/// Eight groups are parsed, but only the name (group 3), line number (group 6) and flags
		/// (group 7) reach the DISubProgram. Groups 2 and 8 must still parse as integers, or
		/// int.Parse throws.
		/// </summary>
		public static FSharpOption<Tuple<int, DebugInfoViz.DISubProgram>> TryParseDISubProgram(string line)
		{
			Match match = DebugInfoViz.regexDISubProgram.Match(line);
			if (match.Success)
			{
				int metaref = int.Parse(match.Groups[1].Value);
				int contextref = int.Parse(match.Groups[2].Value);
				string name = match.Groups[3].Value;
				string displayname = match.Groups[4].Value;
				string linkagename = match.Groups[5].Value;
				int lineNumber = int.Parse(match.Groups[6].Value);
				int flags = int.Parse(match.Groups[7].Value);
				int unused = int.Parse(match.Groups[8].Value);
				DebugInfoViz.DISubProgram proc = new DebugInfoViz.DISubProgram(name, lineNumber, flags);
				return new FSharpOption<Tuple<int, DebugInfoViz.DISubProgram>>(new Tuple<int, DebugInfoViz.DISubProgram>(metaref, proc));
			}
			return null;
		}

		/// <summary>
		/// <para> lexical block is indicating the scope</para>
		/// </summary>
		[CompilationMapping(SourceConstructFlags.Value)]
		public static uint tagDIBlock
		{
			get
			{
				return Licensing.DebugTagPatterns.BlockTag;
			}
		}
		[CompilationMapping(SourceConstructFlags.Value)]
		public static System.Text.RegularExpressions.Regex regexDIBlock
		{
			get
			{
				return Licensing.DebugTagPatterns.BlockPattern;
			}
		}
		/// <summary>
		/// All five groups must be integers. Every group except the reference number is passed to
		/// the DIBlock, with the context reference first.
		/// </summary>
		public static FSharpOption<Tuple<int, DebugInfoViz.DIBlock>> TryParseDIBlock(string line)
		{
			Match match = DebugInfoViz.regexDIBlock.Match(line);
			if (match.Success)
			{
				int metaref = int.Parse(match.Groups[1].Value);
				int contextref = int.Parse(match.Groups[2].Value);
				int lineNumber = int.Parse(match.Groups[3].Value);
				int column = int.Parse(match.Groups[4].Value);
				int unused = int.Parse(match.Groups[5].Value);
				DebugInfoViz.DIBlock block = new DebugInfoViz.DIBlock(contextref, lineNumber, column, unused);
				return new FSharpOption<Tuple<int, DebugInfoViz.DIBlock>>(new Tuple<int, DebugInfoViz.DIBlock>(metaref, block));
			}
			return null;
		}

		/// <summary>
		/// <para> to set the location based on the associated debug IR</para>
		/// </summary>
		[CompilationMapping(SourceConstructFlags.Value)]
		public static System.Text.RegularExpressions.Regex regexDILocation
		{
			get
			{
				// There is no tag property for locations; only the regex read from MetadataPattern
				// decides whether a line is accepted.
				return Licensing.DebugTagPatterns.MetadataPattern;
			}
		}
		/// <summary>
		/// Unlike the other parsers, this one catches every exception from parsing, so malformed
		/// numbers give null instead of throwing. A location is also rejected when its line number
		/// fails the mask check below.
		/// </summary>
		public static FSharpOption<Tuple<int, DebugInfoViz.DILocation>> TryParseDILocation(string line)
		{
			Match match = DebugInfoViz.regexDILocation.Match(line);
			if (match.Success)
			{
				try
				{
					int metaref = int.Parse(match.Groups[1].Value);
					int lineno = int.Parse(match.Groups[2].Value);
					int scopeno = int.Parse(match.Groups[3].Value);
					int discrimno = int.Parse(match.Groups[4].Value);
					// Masks the line number with a value read at run time from
					// Licensing.EmbeddedData. The location is returned only when none of the line
					// number's bits overlap that value; any overlap gives null.
					switch (lineno & Licensing.EmbeddedData.ReadInt32(122895))
					{
						case 0:
							return new FSharpOption<Tuple<int, DebugInfoViz.DILocation>>(new Tuple<int, DebugInfoViz.DILocation>(metaref, new DebugInfoViz.DILocation(lineno, scopeno, discrimno)));
						default:
							return null;
					}
				}
				catch
				{
					// This also covers failures thrown by EmbeddedData.ReadInt32, not just parse
					// errors.
					return null;
				}
			}
			return null;
		}
		/// <summary>
		/// Orders auto variables by context id, then name (ordinal), then file id, then line
		/// number, and returns the first nonzero comparison. For example, two variables in context
		/// 3 named "a" and "b" compare negative without looking at file or line. The Unit argument
		/// is ignored.
		/// </summary>
		internal static int CompareAutoVars(DebugInfoViz.DIAutoVar left, DebugInfoViz.DIAutoVar right, Unit unit)
		{
			int result = left.autoVarContextId.CompareTo(right.autoVarContextId);
			if (result < 0)
			{
				return result;
			}
			if (result > 0)
			{
				return result;
			}
			result = string.CompareOrdinal(left.autoVarName, right.autoVarName);
			if (result < 0)
			{
				return result;
			}
			if (result > 0)
			{
				return result;
			}
			result = left.autoVarFileId.CompareTo(right.autoVarFileId);
			if (result < 0)
			{
				return result;
			}
			if (result > 0)
			{
				return result;
			}
			return left.autoVarLineNumber.CompareTo(right.autoVarLineNumber);
		}
		/// <summary>
		/// Uses the same four keys in the same order as CompareAutoVars, so both give the same sign
		/// for any pair.
		/// </summary>
		internal static int CompareAutoVarsFast(DebugInfoViz.DIAutoVar left, DebugInfoViz.DIAutoVar right, Unit unit)
		{
			int result = left.autoVarContextId.CompareTo(right.autoVarContextId);
			if (result < 0)
			{
				return result;
			}
			if (result > 0)
			{
				return result;
			}
			result = string.CompareOrdinal(left.autoVarName, right.autoVarName);
			if (result < 0)
			{
				return result;
			}
			if (result > 0)
			{
				return result;
			}
			result = left.autoVarFileId.CompareTo(right.autoVarFileId);
			if (result < 0)
			{
				return result;
			}
			if (result > 0)
			{
				return result;
			}
			return left.autoVarLineNumber.CompareTo(right.autoVarLineNumber);
		}

		/// <summary>
		/// <para> to reconstruct the local var based on the associated debug IR</para>
		/// </summary>
		[CompilationMapping(SourceConstructFlags.Value)]
		public static uint tagDIAutoVar
		{
			get
			{
				return Licensing.DebugTagPatterns.AutoVarTag;
			}
		}
		[CompilationMapping(SourceConstructFlags.Value)]
		public static System.Text.RegularExpressions.Regex regexDIAutoVar
		{
			get
			{
				return Licensing.DebugTagPatterns.AutoVarPattern;
			}
		}
		/// <summary>
		/// Group 5 is passed to the constructor as the type. All groups except the name must parse
		/// as integers, or int.Parse throws.
		/// </summary>
		public static FSharpOption<Tuple<int, DebugInfoViz.DIAutoVar>> TryParseDIAutoVar(string line)
		{
			Match match = DebugInfoViz.regexDIAutoVar.Match(line);
			if (match.Success)
			{
				int metaref = int.Parse(match.Groups[1].Value);
				int contextref = int.Parse(match.Groups[2].Value);
				string name = match.Groups[3].Value;
				int lineNumber = int.Parse(match.Groups[4].Value);
				int @type = int.Parse(match.Groups[5].Value);
				DebugInfoViz.DIAutoVar local = new DebugInfoViz.DIAutoVar(contextref, name, lineNumber, @type);
				return new FSharpOption<Tuple<int, DebugInfoViz.DIAutoVar>>(new Tuple<int, DebugInfoViz.DIAutoVar>(metaref, local));
			}
			return null;
		}
		/// <summary>
		/// Unlike the auto-variable order, this one starts with the name and has no context key.
		/// Ties then go to file id, argument order and line number.
		/// </summary>
		internal static int CompareArgVars(DebugInfoViz.DIArgVar left, DebugInfoViz.DIArgVar right, Unit unit)
		{
			int result = string.CompareOrdinal(left.name, right.name);
			if (result < 0)
			{
				return result;
			}
			if (result > 0)
			{
				return result;
			}
			result = left.fileId.CompareTo(right.fileId);
			if (result < 0)
			{
				return result;
			}
			if (result > 0)
			{
				return result;
			}
			result = left.argOrder.CompareTo(right.argOrder);
			if (result < 0)
			{
				return result;
			}
			if (result > 0)
			{
				return result;
			}
			return left.lineNumber.CompareTo(right.lineNumber);
		}
		/// <summary>
		/// Uses the same key order as CompareArgVars, so both give the same sign for any pair.
		/// </summary>
		internal static int CompareArgVarsFast(DebugInfoViz.DIArgVar left, DebugInfoViz.DIArgVar right, Unit unit)
		{
			int result = string.CompareOrdinal(left.name, right.name);
			if (result < 0)
			{
				return result;
			}
			if (result > 0)
			{
				return result;
			}
			result = left.fileId.CompareTo(right.fileId);
			if (result < 0)
			{
				return result;
			}
			if (result > 0)
			{
				return result;
			}
			result = left.argOrder.CompareTo(right.argOrder);
			if (result < 0)
			{
				return result;
			}
			if (result > 0)
			{
				return result;
			}
			return left.lineNumber.CompareTo(right.lineNumber);
		}

		/// <summary>
		/// <para> To reconstruct info about the dbg.declared functional argument</para>
		/// </summary>
		[CompilationMapping(SourceConstructFlags.Value)]
		public static uint tagDIArgVar
		{
			get
			{
				return Licensing.DebugTagPatterns.ArgVarTag;
			}
		}
		[CompilationMapping(SourceConstructFlags.Value)]
		public static System.Text.RegularExpressions.Regex regexDIArgVar
		{
			get
			{
				return Licensing.DebugTagPatterns.ArgVarPattern;
			}
		}
		public static FSharpOption<Tuple<int, DebugInfoViz.DIArgVar>> TryParseDIArgVar(string line)
		{
			Match match = DebugInfoViz.regexDIArgVar.Match(line);
			if (match.Success)
			{
				int metaref = int.Parse(match.Groups[1].Value);
				int contextref = int.Parse(match.Groups[2].Value);
				string name = match.Groups[3].Value;
				int lineNumber = int.Parse(match.Groups[4].Value);
				int argdatas = int.Parse(match.Groups[5].Value);
				// Group 5 packs two values into one integer. The argument number is taken by
				// masking with one run-time value and shifting right by another. The type is taken
				// by masking with a third value, all read from Licensing.EmbeddedData.
				int num = (Licensing.EmbeddedData.ReadInt32(123083) & argdatas) >> Licensing.EmbeddedData.ReadInt32(123087);
				int @type = Licensing.EmbeddedData.ReadInt32(123091) & argdatas;
				DebugInfoViz.DIArgVar arg = new DebugInfoViz.DIArgVar(contextref, name, lineNumber, num, @type);
				return new FSharpOption<Tuple<int, DebugInfoViz.DIArgVar>>(new Tuple<int, DebugInfoViz.DIArgVar>(metaref, arg));
			}
			return null;
		}
		/// <summary>
		/// Orders global variables by context id, then name (ordinal), then file id, then line
		/// number. Equal keys give 0, so two globals that differ only in other fields compare as
		/// equal.
		/// </summary>
		internal static int CompareGlobalVars(DebugInfoViz.DIGlobalVar left, DebugInfoViz.DIGlobalVar right, Unit unit)
		{
			int result = left.contextId.CompareTo(right.contextId);
			if (result < 0)
			{
				return result;
			}
			if (result > 0)
			{
				return result;
			}
			result = string.CompareOrdinal(left.name, right.name);
			if (result < 0)
			{
				return result;
			}
			if (result > 0)
			{
				return result;
			}
			result = left.fileId.CompareTo(right.fileId);
			if (result < 0)
			{
				return result;
			}
			if (result > 0)
			{
				return result;
			}
			return left.lineNumber.CompareTo(right.lineNumber);
		}
	}
}
