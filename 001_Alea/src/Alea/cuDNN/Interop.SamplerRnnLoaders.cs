/*
 * Binds native cuDNN functions to typed .NET delegates, with one loader class per function. Each
 * loader is an F# function from Unit to a delegate. Its Invoke ignores the Unit, takes the shared
 * InteropUtil.Instance and reads the function name from Licensing.StringPool by a fixed index. It
 * then passes that name, the Status return type and a Type array of parameter types to
 * readCUDNNDllMethod and returns the result typed as the delegate. The Type array and the
 * delegate's generic arguments must list the same parameters in the same order. The Invoke methods
 * here keep no state, so every call repeats the string read and the resolution.
 */
namespace Alea.cuDNN
{
    public static partial class Interop
    {
        /// <summary>
        /// Deriving from FSharpFunc of Unit lets F# code hold this loader and apply it as a
        /// unit-taking function. The result type is FuncEx rather than System.Func because the
        /// native signature has 19 parameters, and System.Func accepts at most 16.
        /// </summary>
        [global::System.Serializable]
        internal class BatchNormalizationBackwardLoader : global::Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit,Alea.FuncEx<System.IntPtr,Alea.cuDNN.BatchNormMode,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,double,System.IntPtr,System.IntPtr,Alea.cuDNN.Status>>
        {
            /// <summary>
            /// Parameterless and internal. The class has no fields, so construction does nothing
            /// beyond the FSharpFunc base.
            /// </summary>
            internal BatchNormalizationBackwardLoader()
                : base()
            {
            }

            /// <summary>
            /// The Unit argument carries no data and is never read. The delegate returned depends
            /// only on the string-pool index and the type lists below.
            /// </summary>
            public override Alea.FuncEx<System.IntPtr,Alea.cuDNN.BatchNormMode,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,double,System.IntPtr,System.IntPtr,Alea.cuDNN.Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                // Every Invoke in this file resolves its function through this same shared
                // InteropUtil instance.
                InteropUtil arg0 = InteropUtil.Instance;
                // The function name comes from the string pool by a fixed index. All the indices
                // in this file differ, and changing one binds the delegate to whatever name the
                // new index yields.
                string arg1 = global::Licensing.StringPool.ReadString(31927);
                // This is the declared return type of the native function. It must agree with the
                // last generic argument of the delegate type requested below, which is also
                // Status.
                var arg2 = typeof(Status);
                // Nineteen parameter types in call order: a pointer, a BatchNormMode, fourteen
                // pointers, a double, then two pointers. Position matters. Counting from zero, the
                // double sits at index 16, matching the seventeenth generic argument of FuncEx,
                // and the enum sits at index 1.
                var arg3 = new global::System.Type[]
                {
                    typeof(System.IntPtr),
                    typeof(BatchNormMode),
                    typeof(System.IntPtr),
                    typeof(System.IntPtr),
                    typeof(System.IntPtr),
                    typeof(System.IntPtr),
                    typeof(System.IntPtr),
                    typeof(System.IntPtr),
                    typeof(System.IntPtr),
                    typeof(System.IntPtr),
                    typeof(System.IntPtr),
                    typeof(System.IntPtr),
                    typeof(System.IntPtr),
                    typeof(System.IntPtr),
                    typeof(System.IntPtr),
                    typeof(System.IntPtr),
                    typeof(double),
                    typeof(System.IntPtr),
                    typeof(System.IntPtr)
                };
                // The generic argument fixes the returned delegate type. Its 19 parameter slots
                // plus Status must line up one-to-one with arg3 and arg2, so adding, removing or
                // reordering a parameter means editing both descriptions together.
                return arg0.readCUDNNDllMethod<global::Alea.FuncEx<System.IntPtr,Alea.cuDNN.BatchNormMode,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,double,System.IntPtr,System.IntPtr,Alea.cuDNN.Status>>(arg1, arg2, arg3);
            }
        }

        /// <summary>
        /// Six loaders in this file, this one included, resolve to Func&lt;IntPtr, Status&gt;.
        /// Because their type lists are identical, a wrong string-pool index among them would still
        /// compile and still produce a delegate of the right shape.
        /// </summary>
        [global::System.Serializable]
        internal class CreateSpatialTransformerDescriptorLoader : global::Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit,global::System.Func<System.IntPtr,Status>>
        {
            /// <summary>
            /// Stateless construction; the FSharpFunc base constructor does all the work.
            /// </summary>
            internal CreateSpatialTransformerDescriptorLoader()
                : base()
            {
            }

            /// <summary>
            /// Returns a one-argument delegate whose result is the native Status value.
            /// </summary>
            public override global::System.Func<System.IntPtr,Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil arg0 = InteropUtil.Instance;
                // The string-pool index alone selects which one-pointer function is bound here.
                string arg1 = global::Licensing.StringPool.ReadString(31990);
                var arg2 = typeof(Status);
                // One-element type list. Its length must equal the delegate's parameter count,
                // which is 1 here.
                var arg3 = new global::System.Type[]
                {
                    typeof(System.IntPtr)
                };
                // The requested delegate type repeats the single IntPtr and the Status return
                // already given in arg3 and arg2.
                return arg0.readCUDNNDllMethod<global::System.Func<System.IntPtr,Status>>(arg1, arg2, arg3);
            }
        }

        /// <summary>
        /// Five parameters in the order pointer, SamplerType, DataType, int, pointer. The two enum
        /// types are named as types in their own right in both descriptions, not as int.
        /// </summary>
        [global::System.Serializable]
        internal class SetSpatialTransformerNdDescriptorLoader : global::Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit,global::System.Func<System.IntPtr,SamplerType,DataType,int,System.IntPtr,Status>>
        {
            /// <summary>
            /// Stateless constructor, like every loader here.
            /// </summary>
            internal SetSpatialTransformerNdDescriptorLoader()
                : base()
            {
            }

            /// <summary>
            /// The Unit argument is ignored. The delegate's shape mixes enum, int and pointer
            /// parameters.
            /// </summary>
            public override global::System.Func<System.IntPtr,SamplerType,DataType,int,System.IntPtr,Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil arg0 = InteropUtil.Instance;
                // A fixed string-pool index names the function to bind.
                string arg1 = global::Licensing.StringPool.ReadString(32069);
                var arg2 = typeof(Status);
                // Positions 1 and 2 are the enums and position 3 is the int. Swapping SamplerType
                // and DataType here without doing the same in the delegate type would leave the
                // two descriptions disagreeing.
                var arg3 = new global::System.Type[]
                {
                    typeof(System.IntPtr),
                    typeof(SamplerType),
                    typeof(DataType),
                    typeof(int),
                    typeof(System.IntPtr)
                };
                // The delegate's generic arguments follow the same five-parameter order as arg3,
                // with Status last.
                return arg0.readCUDNNDllMethod<global::System.Func<System.IntPtr,SamplerType,DataType,int,System.IntPtr,Status>>(arg1, arg2, arg3);
            }
        }

        /// <summary>
        /// Same one-pointer shape as CreateSpatialTransformerDescriptorLoader. Only the index on the next line
        /// distinguishes which entry point it resolves.
        /// </summary>
        [global::System.Serializable]
        internal class DestroySpatialTransformerDescriptorLoader : global::Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit,global::System.Func<System.IntPtr,Status>>
        {
            /// <summary>
            /// Stateless constructor.
            /// </summary>
            internal DestroySpatialTransformerDescriptorLoader()
                : base()
            {
            }

            /// <summary>
            /// Same delegate shape as the other one-pointer loaders. Only the result of the lookup
            /// differs.
            /// </summary>
            public override global::System.Func<System.IntPtr,Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil arg0 = InteropUtil.Instance;
                // This index is the only thing that separates this loader's binding from the
                // create loader above.
                string arg1 = global::Licensing.StringPool.ReadString(32146);
                var arg2 = typeof(Status);
                var arg3 = new global::System.Type[]
                {
                    typeof(System.IntPtr)
                };
                // Resolved through the same shared helper with an identical type list.
                return arg0.readCUDNNDllMethod<global::System.Func<System.IntPtr,Status>>(arg1, arg2, arg3);
            }
        }

        /// <summary>
        /// All four parameters are pointers, so neither the type list nor the delegate type can
        /// catch an argument passed in the wrong position. Callers depend on order alone.
        /// </summary>
        [global::System.Serializable]
        internal class SpatialTfGridGeneratorForwardLoader : global::Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit,global::System.Func<System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,Status>>
        {
            /// <summary>
            /// Stateless constructor.
            /// </summary>
            internal SpatialTfGridGeneratorForwardLoader()
                : base()
            {
            }

            /// <summary>
            /// Returns a four-pointer delegate that yields Status.
            /// </summary>
            public override global::System.Func<System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil arg0 = InteropUtil.Instance;
                // The function name is read by index from the string pool.
                string arg1 = global::Licensing.StringPool.ReadString(32227);
                var arg2 = typeof(Status);
                // Four IntPtr entries, matching the four IntPtr generic arguments before Status.
                var arg3 = new global::System.Type[]
                {
                    typeof(System.IntPtr),
                    typeof(System.IntPtr),
                    typeof(System.IntPtr),
                    typeof(System.IntPtr)
                };
                // arg2 and arg3 describe the same signature as the generic argument. Keep all
                // three consistent when editing.
                return arg0.readCUDNNDllMethod<global::System.Func<System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,Status>>(arg1, arg2, arg3);
            }
        }

        /// <summary>
        /// Same four-pointer signature as SpatialTfGridGeneratorForwardLoader, bound to a different name through
        /// index 32296.
        /// </summary>
        [global::System.Serializable]
        internal class SpatialTfGridGeneratorBackwardLoader : global::Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit,global::System.Func<System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,Status>>
        {
            /// <summary>
            /// Stateless constructor.
            /// </summary>
            internal SpatialTfGridGeneratorBackwardLoader()
                : base()
            {
            }

            /// <summary>
            /// Identical delegate shape to the forward loader. The bound function is chosen only by
            /// the name read below.
            /// </summary>
            public override global::System.Func<System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil arg0 = InteropUtil.Instance;
                // The string-pool index for this loader's function name.
                string arg1 = global::Licensing.StringPool.ReadString(32296);
                var arg2 = typeof(Status);
                var arg3 = new global::System.Type[]
                {
                    typeof(System.IntPtr),
                    typeof(System.IntPtr),
                    typeof(System.IntPtr),
                    typeof(System.IntPtr)
                };
                // Same resolution call and delegate type as the grid-generator forward loader.
                return arg0.readCUDNNDllMethod<global::System.Func<System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,Status>>(arg1, arg2, arg3);
            }
        }

        /// <summary>
        /// Nine pointer parameters and a Status result. This fits within System.Func's limit, so a
        /// plain Func is used.
        /// </summary>
        [global::System.Serializable]
        internal class SpatialTfSamplerForwardLoader : global::Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit,global::System.Func<System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,Status>>
        {
            /// <summary>
            /// Stateless constructor.
            /// </summary>
            internal SpatialTfSamplerForwardLoader()
                : base()
            {
            }

            /// <summary>
            /// The Unit argument is ignored. The delegate takes nine IntPtr values.
            /// </summary>
            public override global::System.Func<System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil arg0 = InteropUtil.Instance;
                // Fixed string-pool index for the function name.
                string arg1 = global::Licensing.StringPool.ReadString(32367);
                var arg2 = typeof(Status);
                // Nine pointers. This count must equal the nine IntPtr generic arguments that
                // precede Status in the delegate type.
                var arg3 = new global::System.Type[]
                {
                    typeof(System.IntPtr),
                    typeof(System.IntPtr),
                    typeof(System.IntPtr),
                    typeof(System.IntPtr),
                    typeof(System.IntPtr),
                    typeof(System.IntPtr),
                    typeof(System.IntPtr),
                    typeof(System.IntPtr),
                    typeof(System.IntPtr)
                };
                // Returns the resolved function typed as a nine-pointer Func.
                return arg0.readCUDNNDllMethod<global::System.Func<System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,Status>>(arg1, arg2, arg3);
            }
        }
        
        /// <summary>
        /// Fourteen pointer parameters still fit within System.Func's 16-parameter limit. So,
        /// unlike BatchNormalizationBackwardLoader, this loader needs no FuncEx.
        /// </summary>
        [global::System.Serializable]
        internal class SpatialTfSamplerBackwardLoader : global::Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit,global::System.Func<System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,Status>>
        {
            /// <summary>
            /// Stateless constructor.
            /// </summary>
            internal SpatialTfSamplerBackwardLoader()
                : base()
            {
            }

            /// <summary>
            /// Returns a fourteen-pointer delegate that yields Status.
            /// </summary>
            public override global::System.Func<System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil arg0 = InteropUtil.Instance;
                // Fixed string-pool index for the function name.
                string arg1 = global::Licensing.StringPool.ReadString(32424);
                var arg2 = typeof(Status);
                // Fourteen entries, all IntPtr. Adding two more would still fit Func, but a
                // seventeenth parameter would require a FuncEx-style type.
                var arg3 = new global::System.Type[]
                {
                    typeof(System.IntPtr),
                    typeof(System.IntPtr),
                    typeof(System.IntPtr),
                    typeof(System.IntPtr),
                    typeof(System.IntPtr),
                    typeof(System.IntPtr),
                    typeof(System.IntPtr),
                    typeof(System.IntPtr),
                    typeof(System.IntPtr),
                    typeof(System.IntPtr),
                    typeof(System.IntPtr),
                    typeof(System.IntPtr),
                    typeof(System.IntPtr),
                    typeof(System.IntPtr)
                };
                // The generic argument lists the same fourteen IntPtr values followed by Status.
                return arg0.readCUDNNDllMethod<global::System.Func<System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,Status>>(arg1, arg2, arg3);
            }
        }

        /// <summary>
        /// Another of the six one-pointer loaders that differ only by index.
        /// </summary>
        [global::System.Serializable]
        internal class CreateDropoutDescriptorLoader : global::Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit,global::System.Func<System.IntPtr,Status>>
        {
            /// <summary>
            /// Stateless constructor.
            /// </summary>
            internal CreateDropoutDescriptorLoader()
                : base()
            {
            }

            /// <summary>
            /// The Unit argument is ignored. It returns Func&lt;IntPtr, Status&gt;.
            /// </summary>
            public override global::System.Func<System.IntPtr,Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil arg0 = InteropUtil.Instance;
                // The string-pool index selects the function name.
                string arg1 = global::Licensing.StringPool.ReadString(32483);
                var arg2 = typeof(Status);
                var arg3 = new global::System.Type[]
                {
                    typeof(System.IntPtr)
                };
                // Same type list and delegate type as the other one-pointer loaders.
                return arg0.readCUDNNDllMethod<global::System.Func<System.IntPtr,Status>>(arg1, arg2, arg3);
            }
        }
        
        /// <summary>
        /// One-pointer loader bound through its own string-pool index.
        /// </summary>
        [global::System.Serializable]
        internal class DestroyDropoutDescriptorLoader : global::Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit,global::System.Func<System.IntPtr,Status>>
        {
            /// <summary>
            /// Stateless constructor.
            /// </summary>
            internal DestroyDropoutDescriptorLoader()
                : base()
            {
            }

            public override global::System.Func<System.IntPtr,Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil arg0 = InteropUtil.Instance;
                // The string-pool index for this loader's function name.
                string arg1 = global::Licensing.StringPool.ReadString(32540);
                var arg2 = typeof(Status);
                var arg3 = new global::System.Type[]
                {
                    typeof(System.IntPtr)
                };
                // Resolved with the one-element type list above.
                return arg0.readCUDNNDllMethod<global::System.Func<System.IntPtr,Status>>(arg1, arg2, arg3);
            }
        }
        
        /// <summary>
        /// Two pointer parameters. The type list records only their order and type, not what each
        /// one points to.
        /// </summary>
        [global::System.Serializable]
        internal class DropoutGetStatesSizeLoader : global::Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit,global::System.Func<System.IntPtr,System.IntPtr,Status>>
        {
            /// <summary>
            /// Stateless constructor.
            /// </summary>
            internal DropoutGetStatesSizeLoader()
                : base()
            {
            }

            /// <summary>
            /// Returns a two-pointer delegate that yields Status.
            /// </summary>
            public override global::System.Func<System.IntPtr,System.IntPtr,Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil arg0 = InteropUtil.Instance;
                // Fixed string-pool index for the function name.
                string arg1 = global::Licensing.StringPool.ReadString(32599);
                var arg2 = typeof(Status);
                // Two IntPtr entries, matching the delegate's two parameters.
                var arg3 = new global::System.Type[]
                {
                    typeof(System.IntPtr),
                    typeof(System.IntPtr)
                };
                // The delegate type mirrors arg3 plus the Status return in arg2.
                return arg0.readCUDNNDllMethod<global::System.Func<System.IntPtr,System.IntPtr,Status>>(arg1, arg2, arg3);
            }
        }
        
        /// <summary>
        /// Second two-pointer loader. It has the same signature as DropoutGetStatesSizeLoader and a
        /// different string-pool index.
        /// </summary>
        [global::System.Serializable]
        internal class PairHandleLoaderTwo : global::Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit,global::System.Func<System.IntPtr,System.IntPtr,Status>>
        {
            /// <summary>
            /// Stateless constructor.
            /// </summary>
            internal PairHandleLoaderTwo()
                : base()
            {
            }

            /// <summary>
            /// The Unit argument is ignored. The delegate shape matches the loader above.
            /// </summary>
            public override global::System.Func<System.IntPtr,System.IntPtr,Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil arg0 = InteropUtil.Instance;
                // This index is the only difference from DropoutGetStatesSizeLoader.
                string arg1 = global::Licensing.StringPool.ReadString(32650);
                var arg2 = typeof(Status);
                var arg3 = new global::System.Type[]
                {
                    typeof(System.IntPtr),
                    typeof(System.IntPtr)
                };
                // Same resolution call and delegate type as DropoutGetStatesSizeLoader.
                return arg0.readCUDNNDllMethod<global::System.Func<System.IntPtr,System.IntPtr,Status>>(arg1, arg2, arg3);
            }
        }

        /// <summary>
        /// The only loader here with a float and a UInt64 parameter. float is 32-bit and UInt64 is
        /// 64-bit unsigned, so both lists must keep these exact types. Writing double or long in
        /// either list would describe a different signature.
        /// </summary>
        [global::System.Serializable]
        internal class SetDropoutDescriptorLoader : global::Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit,global::System.Func<System.IntPtr,System.IntPtr,float,System.IntPtr,System.IntPtr,System.UInt64,Status>>
        {
            /// <summary>
            /// Stateless constructor.
            /// </summary>
            internal SetDropoutDescriptorLoader()
                : base()
            {
            }

            /// <summary>
            /// Returns a six-parameter delegate that yields Status.
            /// </summary>
            public override global::System.Func<System.IntPtr,System.IntPtr,float,System.IntPtr,System.IntPtr,System.UInt64,Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil arg0 = InteropUtil.Instance;
                // Fixed string-pool index for the function name.
                string arg1 = global::Licensing.StringPool.ReadString(32713);
                var arg2 = typeof(Status);
                // Order: pointer, pointer, float at index 2, pointer, pointer, UInt64 at index 5.
                // The delegate's generic arguments below follow the same positions.
                var arg3 = new global::System.Type[]
                {
                    typeof(System.IntPtr),
                    typeof(System.IntPtr),
                    typeof(float),
                    typeof(System.IntPtr),
                    typeof(System.IntPtr),
                    typeof(System.UInt64)
                };
                // The generic argument repeats the float and UInt64 positions from arg3.
                return arg0.readCUDNNDllMethod<global::System.Func<System.IntPtr,System.IntPtr,float,System.IntPtr,System.IntPtr,System.UInt64,Status>>(arg1, arg2, arg3);
            }
        }

        /// <summary>
        /// Eight pointer parameters. The same delegate type is used by DropoutBackwardLoader.
        /// </summary>
        [global::System.Serializable]
        internal class DropoutForwardLoader : global::Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit,global::System.Func<System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,Status>>
        {
            /// <summary>
            /// Stateless constructor.
            /// </summary>
            internal DropoutForwardLoader()
                : base()
            {
            }

            /// <summary>
            /// The Unit argument is ignored. It returns an eight-pointer delegate.
            /// </summary>
            public override global::System.Func<System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil arg0 = InteropUtil.Instance;
                // The string-pool index for this loader's function name.
                string arg1 = global::Licensing.StringPool.ReadString(32764);
                var arg2 = typeof(Status);
                // Eight IntPtr entries, equal in count to the IntPtr generic arguments before
                // Status.
                var arg3 = new global::System.Type[]
                {
                    typeof(System.IntPtr),
                    typeof(System.IntPtr),
                    typeof(System.IntPtr),
                    typeof(System.IntPtr),
                    typeof(System.IntPtr),
                    typeof(System.IntPtr),
                    typeof(System.IntPtr),
                    typeof(System.IntPtr)
                };
                // Resolves and returns the eight-pointer Func.
                return arg0.readCUDNNDllMethod<global::System.Func<System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,Status>>(arg1, arg2, arg3);
            }
        }
        
        /// <summary>
        /// Second eight-pointer loader. It has the same shape as DropoutForwardLoader and differs
        /// only by index 32803.
        /// </summary>
        [global::System.Serializable]
        internal class DropoutBackwardLoader : global::Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit,global::System.Func<System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,Status>>
        {
            /// <summary>
            /// Stateless constructor.
            /// </summary>
            internal DropoutBackwardLoader()
                : base()
            {
            }

            /// <summary>
            /// The same eight-pointer delegate shape as the forward loader.
            /// </summary>
            public override global::System.Func<System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil arg0 = InteropUtil.Instance;
                string arg1 = global::Licensing.StringPool.ReadString(32803);
                var arg2 = typeof(Status);
                // An identical type list to the forward loader, so only the name read above
                // decides the binding.
                var arg3 = new global::System.Type[]
                {
                    typeof(System.IntPtr),
                    typeof(System.IntPtr),
                    typeof(System.IntPtr),
                    typeof(System.IntPtr),
                    typeof(System.IntPtr),
                    typeof(System.IntPtr),
                    typeof(System.IntPtr),
                    typeof(System.IntPtr)
                };
                // Same resolution call as DropoutForwardLoader.
                return arg0.readCUDNNDllMethod<global::System.Func<System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,System.IntPtr,Status>>(arg1, arg2, arg3);
            }
        }
        
        /// <summary>
        /// One-pointer loader, the fifth of the six sharing Func&lt;IntPtr, Status&gt;.
        /// </summary>
        [global::System.Serializable]
        internal class CreateRNNDescriptorLoader : global::Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit,global::System.Func<System.IntPtr,Status>>
        {
            /// <summary>
            /// Stateless constructor.
            /// </summary>
            internal CreateRNNDescriptorLoader()
                : base()
            {
            }

            public override global::System.Func<System.IntPtr,Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil arg0 = InteropUtil.Instance;
                // The string-pool index for the function name.
                string arg1 = global::Licensing.StringPool.ReadString(32844);
                var arg2 = typeof(Status);
                var arg3 = new global::System.Type[]
                {
                    typeof(System.IntPtr)
                };
                // Resolved with a one-element type list.
                return arg0.readCUDNNDllMethod<global::System.Func<System.IntPtr,Status>>(arg1, arg2, arg3);
            }
        }
        
        /// <summary>
        /// The last of the six one-pointer loaders.
        /// </summary>
        [global::System.Serializable]
        internal class DestroyRNNDescriptorLoader : global::Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit,global::System.Func<System.IntPtr,Status>>
        {
            /// <summary>
            /// Stateless constructor.
            /// </summary>
            internal DestroyRNNDescriptorLoader()
                : base()
            {
            }

            public override global::System.Func<System.IntPtr,Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil arg0 = InteropUtil.Instance;
                // The string-pool index for the function name.
                string arg1 = global::Licensing.StringPool.ReadString(32893);
                var arg2 = typeof(Status);
                var arg3 = new global::System.Type[]
                {
                    typeof(System.IntPtr)
                };
                // Same type list and delegate type as CreateRNNDescriptorLoader.
                return arg0.readCUDNNDllMethod<global::System.Func<System.IntPtr,Status>>(arg1, arg2, arg3);
            }
        }
        
        /// <summary>
        /// Eight parameters: a pointer, two ints, a pointer, then four enum types. The two ints are
        /// adjacent and share a type, so only their position tells them apart.
        /// </summary>
        [global::System.Serializable]
        internal class SetRNNDescriptorLoader : global::Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit,global::System.Func<System.IntPtr,int,int,System.IntPtr,RNNInputMode,DirectionMode,RNNMode,DataType,Status>>
        {
            /// <summary>
            /// Stateless constructor.
            /// </summary>
            internal SetRNNDescriptorLoader()
                : base()
            {
            }

            /// <summary>
            /// Returns an eight-parameter delegate that yields Status.
            /// </summary>
            public override global::System.Func<System.IntPtr,int,int,System.IntPtr,RNNInputMode,DirectionMode,RNNMode,DataType,Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil arg0 = InteropUtil.Instance;
                // Fixed string-pool index for the function name.
                string arg1 = global::Licensing.StringPool.ReadString(32944);
                var arg2 = typeof(Status);
                // Order: IntPtr, int, int, IntPtr, RNNInputMode, DirectionMode, RNNMode, DataType.
                // The enums fill positions 4 to 7, and the delegate type below lists them in the
                // same order.
                var arg3 = new global::System.Type[]
                {
                    typeof(System.IntPtr),
                    typeof(int),
                    typeof(int),
                    typeof(System.IntPtr),
                    typeof(RNNInputMode),
                    typeof(DirectionMode),
                    typeof(RNNMode),
                    typeof(DataType)
                };
                // The generic argument must match arg3 position by position, with Status last.
                return arg0.readCUDNNDllMethod<global::System.Func<System.IntPtr,int,int,System.IntPtr,RNNInputMode,DirectionMode,RNNMode,DataType,Status>>(arg1, arg2, arg3);
            }
        }
        
        /// <summary>
        /// Five parameters with an int in the middle: pointer, pointer, int, pointer, pointer.
        /// </summary>
        [global::System.Serializable]
        internal class GetRNNWorkspaceSizeLoader : global::Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit,global::System.Func<System.IntPtr,System.IntPtr,int,System.IntPtr,System.IntPtr,Status>>
        {
            /// <summary>
            /// Stateless constructor.
            /// </summary>
            internal GetRNNWorkspaceSizeLoader()
                : base()
            {
            }

            /// <summary>
            /// Returns a five-parameter delegate that yields Status.
            /// </summary>
            public override global::System.Func<System.IntPtr,System.IntPtr,int,System.IntPtr,System.IntPtr,Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil arg0 = InteropUtil.Instance;
                // The string-pool index for the function name.
                string arg1 = global::Licensing.StringPool.ReadString(32987);
                var arg2 = typeof(Status);
                // The int sits at index 2. Every other entry is IntPtr.
                var arg3 = new global::System.Type[]
                {
                    typeof(System.IntPtr),
                    typeof(System.IntPtr),
                    typeof(int),
                    typeof(System.IntPtr),
                    typeof(System.IntPtr)
                };
                // Resolves and returns the Func, whose generic arguments mirror arg3 followed by
                // Status.
                return arg0.readCUDNNDllMethod<global::System.Func<System.IntPtr,System.IntPtr,int,System.IntPtr,System.IntPtr,Status>>(arg1, arg2, arg3);
            }
        }
        
        [global::System.Serializable]
        internal partial class GetRNNTrainingReserveSizeLoader : global::Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit,global::System.Func<System.IntPtr,System.IntPtr,int,System.IntPtr,System.IntPtr,Status>>
        {
            /// <summary>
            /// GetRNNTrainingReserveSizeLoader has the same signature as GetRNNWorkspaceSizeLoader. The
            /// class is partial, so its Invoke override and string-pool index are defined elsewhere
            /// in the class.
            /// </summary>
            internal GetRNNTrainingReserveSizeLoader()
                : base()
            {
            }
        }
    }
}
