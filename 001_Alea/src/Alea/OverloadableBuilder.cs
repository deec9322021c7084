using Microsoft.FSharp.Collections;
using System.Collections.Generic;

namespace Alea
{
    public static partial class Builders
    {
        [System.Serializable]
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
        public class OverloadableBuilder<K, CB>
        {
            public OverloadableBuilder()
            {
                customBuilders = new Dictionary<K, FSharpList<CB>>();
                // A marker only: BuilderRegistry and MarshalerRegistry force it once they have
                // filled the tables.
                activated = new System.Lazy<Microsoft.FSharp.Core.Unit>(() => null);
            }

            /// <summary>
            /// Marks the builder as in use; done before each build. Before the first, the shared
            /// registries are made, which fill the tables with the built-in builders.
            /// </summary>
            internal void CheckActivation()
            {
                if (!activated.IsValueCreated)
                {
                    BuilderRegistry.Initialize();
                    MarshalerRegistry.Initialize();
                }
                var _ = activated.Value;
            }

            public void Register(K key, CB customBuilder)
            {
                // Newer builders are consed onto the head, so each list runs from latest to
                // earliest registration. An unseen key starts a one-element list.
                if (customBuilders.ContainsKey(key))
                    customBuilders[key] = FSharpList<CB>.Cons(customBuilder, customBuilders[key]);
                else
                    customBuilders.Add(key, FSharpList<CB>.Cons(customBuilder, FSharpList<CB>.Empty));
            }
            internal System.Lazy<Microsoft.FSharp.Core.Unit> activated;
            internal Dictionary<K, FSharpList<CB>> customBuilders;
        }
    }
}
