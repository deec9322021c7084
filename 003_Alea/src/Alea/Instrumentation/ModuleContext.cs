/*
 * Prepares a Cecil module for instrumentation. The constructor finds the one referenced Alea
 * assembly and imports eight tracker methods into the module: six barrier variants and two
 * managed-flag accessors. `setup` then fills the method-access dictionaries, adds the instrumented
 * and parameter attributes to the assembly, applies per-type attributes, logs the module when
 * asked, and returns the methods to instrument. Access for a method is a pair of flags, which
 * `TryFindMethodAccess` looks up through a fixed order of precedence over the dictionaries. The
 * constructor must run before `setup`, because `setup` relies on the resolved Alea assembly.
 */
using System;
using System.Collections.Generic;
using Mono.Cecil;
using Mono.Cecil.Rocks;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

namespace Alea.Instrumentation
{
	[Serializable]
	internal class ModuleContext
	{
		internal Context context;
		internal ModuleDefinition moduleDefinition;
		internal AssemblyDefinition aleaAssemblyDefinition;
		/// <summary>
		/// Cache of Cecil references keyed by runtime Type, filled lazily by `importTypeReference`
		/// so that each Type is imported into the module only once.
		/// </summary>
		internal Dictionary<Type, TypeReference> typeReferences;
		internal Dictionary<string, Tuple<bool, bool>> methodAccessDynamic;
		/// <summary>
		/// Keyed by assembly full name or simple name. `TryFindMethodAccess` tries both forms
		/// against this one dictionary.
		/// </summary>
		internal Dictionary<string, Tuple<bool, bool>> methodAccessByAssemblies;
		/// <summary>
		/// Keyed by the declaring type's full name, for example "System.Console".
		/// </summary>
		internal Dictionary<string, Tuple<bool, bool>> methodAccessByTypes;
		/// <summary>
		/// Keyed by Cecil's full method signature, for example "System.Void
		/// NUnit.Framework.Assert::IsTrue(System.Boolean)".
		/// </summary>
		internal Dictionary<string, Tuple<bool, bool>> methodAccessByMethods;
		/// <summary>
		/// References already imported into `moduleDefinition`, so instrumented code in this module
		/// can emit calls to them directly.
		/// </summary>
		internal MethodReference ReadBarrierMethod;
		internal MethodReference WriteBarrierMethod;
		internal MethodReference ReadWriteBarrierMethod;
		internal MethodReference ReadBarrierAllMethod;
		internal MethodReference WriteBarrierAllMethod;
		internal MethodReference ReadWriteBarrierAllMethod;
		internal MethodReference GetInManagedFlagMethod;
		internal MethodReference SetInManagedFlagMethod;

		/// <summary>
		/// The module must reference exactly one Alea assembly of this version. The barrier methods
		/// are taken from its GlobalImplicitMemoryTracker and imported into the module.
		/// </summary>
		internal ModuleContext(Context context)
		{
			this.context = context;
			moduleDefinition = context.Module;
			// All references to Alea assemblies of this module are collected, and exactly one is
			// expected.
			AssemblyNameReference[] aleaRefNames = Common.findAleaAssemblyNameReferences(moduleDefinition);
			// When the count isn't one, the format "Found %d references to Alea %O, expected one."
			// is filled with the count and the executing assembly's version. It is passed to
			// `ThrowingAssemblyFunc`, whose result is used as the reference.
			AssemblyNameReference aleaRefName = aleaRefNames.Length == 1 ? aleaRefNames[0] : FSharpFunc<int, Version>.InvokeFast(new InstrumentationHelpers.IntVersionAssemblyFunc(PrintfModule.PrintFormatToStringThen<AssemblyNameReference, FSharpFunc<int, FSharpFunc<Version, AssemblyNameReference>>>(new InstrumentationHelpers.ThrowingAssemblyFunc(), new PrintfFormat<FSharpFunc<int, FSharpFunc<Version, AssemblyNameReference>>, Unit, string, AssemblyNameReference, Tuple<int, Version>>("Found %d references to Alea %O, expected one."))), aleaRefNames.Length, System.Reflection.Assembly.GetExecutingAssembly().GetName().Version);
			// The module's own resolver loads the full definition, so its types and methods can be
			// searched below.
			aleaAssemblyDefinition = moduleDefinition.AssemblyResolver.Resolve(aleaRefName);
			typeReferences = new Dictionary<Type, TypeReference>();
			methodAccessDynamic = new Dictionary<string, Tuple<bool, bool>>();
			methodAccessByAssemblies = new Dictionary<string, Tuple<bool, bool>>();
			methodAccessByTypes = new Dictionary<string, Tuple<bool, bool>>();
			methodAccessByMethods = new Dictionary<string, Tuple<bool, bool>>();
			IEnumerable<MethodDefinition> trackerMethods = aleaAssemblyDefinition.MainModule.GetType("Alea.GlobalImplicitMemoryTracker").Methods;
			// `Seq.find` raises `KeyNotFoundException` when no tracker method matches, so each
			// matcher must match a method of `GlobalImplicitMemoryTracker`. The first match wins.
			ReadBarrierMethod = moduleDefinition.Import(SeqModule.Find(new InstrumentationHelpers.HostReadBarrierMatcher(), trackerMethods));
			WriteBarrierMethod = moduleDefinition.Import(SeqModule.Find(new InstrumentationHelpers.HostWriteBarrierMatcher(), trackerMethods));
			ReadWriteBarrierMethod = moduleDefinition.Import(SeqModule.Find(new InstrumentationHelpers.HostReadWriteBarrierMatcher(), trackerMethods));
			ReadBarrierAllMethod = moduleDefinition.Import(SeqModule.Find(new InstrumentationHelpers.HostReadBarrierAllMatcher(), trackerMethods));
			WriteBarrierAllMethod = moduleDefinition.Import(SeqModule.Find(new InstrumentationHelpers.HostWriteBarrierAllMatcher(), trackerMethods));
			ReadWriteBarrierAllMethod = moduleDefinition.Import(SeqModule.Find(new InstrumentationHelpers.HostReadWriteBarrierAllMatcher(), trackerMethods));
			GetInManagedFlagMethod = moduleDefinition.Import(SeqModule.Find(new InstrumentationHelpers.GetInManagedFlagMatcher(), trackerMethods));
			SetInManagedFlagMethod = moduleDefinition.Import(SeqModule.Find(new InstrumentationHelpers.SetInManagedFlagMatcher(), trackerMethods));
		}

		/// <summary>
		/// Read-only views of the references set in the constructor. They are never reassigned
		/// after construction.
		/// </summary>
		internal MethodReference MethodGlobalHostReadBarrier
		{
			get { return ReadBarrierMethod; }
		}

		internal MethodReference MethodGlobalHostWriteBarrier
		{
			get { return WriteBarrierMethod; }
		}

		internal MethodReference MethodGlobalHostReadWriteBarrier
		{
			get { return ReadWriteBarrierMethod; }
		}

		internal MethodReference MethodGlobalHostReadBarrierAll
		{
			get { return ReadBarrierAllMethod; }
		}

		internal MethodReference MethodGlobalHostWriteBarrierAll
		{
			get { return WriteBarrierAllMethod; }
		}

		internal MethodReference MethodGlobalHostReadWriteBarrierAll
		{
			get { return ReadWriteBarrierAllMethod; }
		}

		internal MethodReference MethodGlobalGetInManagedFlag
		{
			get { return GetInManagedFlagMethod; }
		}

		internal MethodReference MethodGlobalSetInManagedFlag
		{
			get { return SetInManagedFlagMethod; }
		}

		internal ModuleDefinition ModuleDefinition
		{
			get { return moduleDefinition; }
		}

		internal Context Context
		{
			get { return context; }
		}

		/// <summary>
		/// Thin public-facing wrappers over the lower-case implementations below.
		/// </summary>
		internal TypeReference ImportReference(Type ty)
		{
			return importTypeReference(ty);
		}

		internal MethodDefinition[] Setup()
		{
			return setup();
		}

		internal Tuple<bool, bool> GetMethodAccess(MethodDefinition methodDefinition)
		{
			return getMethodAccess(methodDefinition);
		}

		/// <summary>
		/// Logs each assembly reference of the module as "Reference -&gt; name".
		/// </summary>
		internal void dumpReferences()
		{
			foreach (AssemblyNameReference reference in moduleDefinition.AssemblyReferences)
			{
				context.LogInfo(string.Format("Reference -> {0}", reference));
			}
		}

		/// <summary>
		/// Logs the module, then its assembly references, type references and types, each under its
		/// own separator line.
		/// </summary>
		internal void dump()
		{
			context.LogInfo("===========================");
			context.LogInfo(string.Format("{0}", moduleDefinition));
			context.LogInfo("-------- Assembly References --------");
			SeqModule.Iterate<AssemblyNameReference>(new InstrumentationHelpers.AssemblyNameLogger(this), moduleDefinition.AssemblyReferences);
			context.LogInfo("-------- Type References --------");
			SeqModule.Iterate<TypeReference>(new InstrumentationHelpers.TypeReferenceLogger(this), moduleDefinition.GetTypeReferences());
			context.LogInfo("-------- Types -------");
			SeqModule.Iterate<TypeDefinition>(new InstrumentationHelpers.TypeDefinitionLogger(this), moduleDefinition.Types);
			context.LogInfo("===========================");
		}

		/// <summary>
		/// On the first call for a Type, the reference is imported and stored. Later calls return
		/// the stored reference without importing again.
		/// </summary>
		internal TypeReference importTypeReference(Type ty)
		{
			TypeReference cached;
			if (typeReferences.TryGetValue(ty, out cached))
			{
				return cached;
			}
			TypeReference imported = moduleDefinition.Import(ty);
			typeReferences.Add(ty, imported);
			return imported;
		}

		/// <summary>
		/// Lookup stops at the first hit: virtual or abstract methods get (true, true); delegate
		/// constructors get (false, false); then exact method, declaring type, assembly full name
		/// and assembly simple name are tried in turn. For example, a `System.Console` method
		/// absent from the method dictionary is resolved by the type entry as (false, false). An F#
		/// None, which is null here, means no rule applies.
		/// </summary>
		internal FSharpOption<Tuple<bool, bool>> TryFindMethodAccess(MethodDefinition methodDefinition)
		{
			if (InstrumentationHelpers.TryGetVirtualOrAbstract(methodDefinition) != null)
			{
				return FSharpOption<Tuple<bool, bool>>.Some(new Tuple<bool, bool>(true, true));
			}
			if (InstrumentationHelpers.TryGetDelegateConstructor(methodDefinition) != null)
			{
				return FSharpOption<Tuple<bool, bool>>.Some(new Tuple<bool, bool>(false, false));
			}
			FSharpOption<Tuple<bool, bool>> byMethod = InstrumentationHelpers.CreateAccessLookup<MethodDefinition>(methodAccessByMethods, methodDefinition.FullName).Invoke(methodDefinition);
			if (byMethod != null)
			{
				return FSharpOption<Tuple<bool, bool>>.Some(byMethod.Value);
			}
			FSharpOption<Tuple<bool, bool>> byType = InstrumentationHelpers.CreateAccessLookup<MethodDefinition>(methodAccessByTypes, methodDefinition.DeclaringType.FullName).Invoke(methodDefinition);
			if (byType != null)
			{
				return FSharpOption<Tuple<bool, bool>>.Some(byType.Value);
			}
			// The full name includes version and culture, so an entry keyed that way is tried
			// before a broader simple-name entry.
			FSharpOption<Tuple<bool, bool>> byAssemblyFullName = InstrumentationHelpers.CreateAccessLookup<MethodDefinition>(methodAccessByAssemblies, methodDefinition.Module.Assembly.FullName).Invoke(methodDefinition);
			if (byAssemblyFullName != null)
			{
				return FSharpOption<Tuple<bool, bool>>.Some(byAssemblyFullName.Value);
			}
			FSharpOption<Tuple<bool, bool>> byAssemblyName = InstrumentationHelpers.CreateAccessLookup<MethodDefinition>(methodAccessByAssemblies, methodDefinition.Module.Assembly.Name.Name).Invoke(methodDefinition);
			if (byAssemblyName != null)
			{
				return FSharpOption<Tuple<bool, bool>>.Some(byAssemblyName.Value);
			}
			return null;
		}

		internal Tuple<bool, bool> getMethodAccess(MethodDefinition methodDefinition)
		{
			// Delegates the resolution to `InstrumentationHelpers`, passing this context and 0 as
			// its integer argument.
			return InstrumentationHelpers.GetMethodAccess(this, 0, methodDefinition);
		}

		internal void setupHostMethodAccessDictionaries()
		{
			// Clearing first makes a repeated call safe. Otherwise `Dictionary.Add` would throw on
			// the duplicate built-in keys below.
			methodAccessByMethods.Clear();
			methodAccessByTypes.Clear();
			methodAccessByAssemblies.Clear();
			Common.Param param = Common.Param.Get(moduleDefinition.Assembly);
			// The built-in (false, false) entries for test assertions, F# array creation,
			// reflection, quotations, timing and console output are added only when the depth
			// limit is non-negative.
			if (param.depthLimit >= 0)
			{
				methodAccessByMethods.Add("System.Void NUnit.Framework.Assert::IsTrue(System.Boolean)", new Tuple<bool, bool>(false, false));
				methodAccessByMethods.Add("System.Void NUnit.Framework.Assert::AreEqual(System.Int32,System.Int32)", new Tuple<bool, bool>(false, false));
				methodAccessByMethods.Add("T[] Microsoft.FSharp.Collections.ArrayModule::ZeroCreate(System.Int32)", new Tuple<bool, bool>(false, false));
				methodAccessByTypes.Add("System.Type", new Tuple<bool, bool>(false, false));
				methodAccessByTypes.Add("Microsoft.FSharp.Quotations.FSharpExpr", new Tuple<bool, bool>(false, false));
				methodAccessByTypes.Add("System.Diagnostics.Stopwatch", new Tuple<bool, bool>(false, false));
				methodAccessByTypes.Add("System.Console", new Tuple<bool, bool>(false, false));
			}
			// Hints from attributes are loaded after the built-in entries, into the dictionary
			// matching their granularity.
			InstrumentationHelpers.LoadAttributeAccess(this, "Alea.GpuManagedMethodAccessHintByAssemblyAttribute", methodAccessByAssemblies);
			InstrumentationHelpers.LoadAttributeAccess(this, "Alea.GpuManagedMethodAccessHintByTypeAttribute", methodAccessByTypes);
			InstrumentationHelpers.LoadAttributeAccess(this, "Alea.GpuManagedMethodAccessHintByMethodAttribute", methodAccessByMethods);
		}

		internal CustomAttribute setupIsInstrumentedAttribute()
		{
			// An attribute already on the assembly is returned unchanged, so running `setup` again
			// never adds a second one.
			FSharpOption<CustomAttribute> existing = Common.FindAssemblyAttribute("Alea.__GpuManagedInstrumentedAttribute", moduleDefinition.Assembly);
			if (existing != null)
			{
				return existing.Value;
			}
			TypeDefinition attributeType = aleaAssemblyDefinition.MainModule.GetType("Alea.__GpuManagedInstrumentedAttribute");
			// The parameterless constructor is located and imported, because a custom attribute in
			// this module must refer to a constructor reference local to the module.
			MethodDefinition constructor = SeqModule.Find<MethodDefinition>(new InstrumentationHelpers.CtorWithoutParamsMatcher(), attributeType.GetConstructors());
			MethodReference constructorReference = moduleDefinition.Import(constructor);
			CustomAttribute attribute = new CustomAttribute(constructorReference);
			moduleDefinition.Assembly.CustomAttributes.Add(attribute);
			return attribute;
		}

		internal CustomAttribute setupParamAttribute()
		{
			// An existing attribute is returned as it is, even if the current parameters differ
			// from the values it stores.
			FSharpOption<CustomAttribute> existing = Common.FindAssemblyAttribute("Alea.GpuManagedParamAttribute", moduleDefinition.Assembly);
			if (existing != null)
			{
				return existing.Value;
			}
			TypeDefinition attributeType = aleaAssemblyDefinition.MainModule.GetType("Alea.GpuManagedParamAttribute");
			MethodDefinition constructor = SeqModule.Find<MethodDefinition>(new InstrumentationHelpers.CtorThreeParamsMatcher(), attributeType.GetConstructors());
			MethodReference constructorReference = moduleDefinition.Import(constructor);
			CustomAttribute attribute = new CustomAttribute(constructorReference);
			Common.Param param = Common.Param.Get(moduleDefinition.Assembly);
			// The arguments are added in constructor order: depth limit as Int32, then the dump
			// flag and the debug flag as Booleans. This order must match the three-parameter
			// constructor found above.
			attribute.ConstructorArguments.Add(new CustomAttributeArgument(moduleDefinition.TypeSystem.Int32, param.depthLimit));
			attribute.ConstructorArguments.Add(new CustomAttributeArgument(moduleDefinition.TypeSystem.Boolean, param.dumpModuleFlag));
			attribute.ConstructorArguments.Add(new CustomAttributeArgument(moduleDefinition.TypeSystem.Boolean, param.debugFlag));
			moduleDefinition.Assembly.CustomAttributes.Add(attribute);
			return attribute;
		}

		internal void setupMethodAttributes()
		{
			// The property-list pass runs over all top-level types before the type-level pass
			// starts.
			SeqModule.Iterate<TypeDefinition>(new InstrumentationHelpers.PropertyListApplier(), moduleDefinition.Types);
			SeqModule.Iterate<TypeDefinition>(new InstrumentationHelpers.GpuManagedTypeApplier(), moduleDefinition.Types);
		}

		/// <summary>
		/// If any collected method matches ExclusiveMethodMatcher, the result is narrowed with
		/// ExclusiveMethodFilter; otherwise every collected method is returned.
		/// </summary>
		internal MethodDefinition[] getMethodsForInstrumentation()
		{
			// The per-type method sequences are flattened into an array, because the result is
			// scanned twice: once by `Exists` and then by `Filter`.
			MethodDefinition[] methods = SeqModule.ToArray<MethodDefinition>(
				SeqModule.Collect<TypeDefinition, IEnumerable<MethodDefinition>, MethodDefinition>(
					new InstrumentationHelpers.MethodsWithParamFilter(), moduleDefinition.Types));
			if (ArrayModule.Exists<MethodDefinition>(new InstrumentationHelpers.ExclusiveMethodMatcher(), methods))
			{
				return ArrayModule.Filter<MethodDefinition>(new InstrumentationHelpers.ExclusiveMethodFilter(), methods);
			}
			return methods;
		}

		internal MethodDefinition[] setup()
		{
			// The order matters: access dictionaries first, then assembly attributes, then method
			// attributes. The dump therefore shows the module with everything added, and method
			// selection runs last on the finished module.
			setupHostMethodAccessDictionaries();
			setupIsInstrumentedAttribute();
			setupParamAttribute();
			setupMethodAttributes();
			Common.Param param = Common.Param.Get(moduleDefinition.Assembly);
			if (param.dumpModuleFlag)
			{
				dump();
			}
			return getMethodsForInstrumentation();
		}
	}
}
