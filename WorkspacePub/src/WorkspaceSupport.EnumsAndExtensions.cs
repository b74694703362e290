using System.Collections;
using System.Collections.Generic;
using System.Linq;
using PropertyGridHelper;
using STATISTICADataMiner;
using YamlDotNet.Serialization;
using YamlDotNet.Serialization.NamingConventions;

namespace WorkspacePub
    {
    // Support for workspace functionality independent of VB style logic
    // Needed especially for true support of nested structures such as arrays of arrays
    // and structures as entries in structure arrays

    internal partial class WorkspaceSupport
        {
        enum StructureType { Empty, Mask, Parameters };
        enum NodeType { Unknown, SVB, WPF, GCN };
        }

    /// Extension methods to support cloning of stacks
    /// Standalone stacks also need to be reversible to allow for direct instantiation
    /// of the underlying variables (that are copied by references)
    public static class ExtensionMethods
        {
        /// <summary>
        /// Copying twice keeps the order: Stack&lt;T&gt;(IEnumerable) pushes items in enumeration
        /// order, top first, so one copy reverses and the second restores it. For {3,2,1} with 3 on
        /// top, the result again pops 3 first. A null stack gives null.
        /// </summary>
        public static Stack<T> Clone<T>(this Stack<T> stack)
            {
            // check for null
            if (stack == null) return null;
            // clone by instantiating a new stack from the original stack
            // NOTE: no guarantees here. Only the item references are copied.
            return new Stack<T>(new Stack<T>(stack));
            }

        /// <summary>
        /// One copy only, so the order is reversed: the old top ends at the bottom. For 3 on top of
        /// 2 and 1, the clone pops 1 first. A null stack gives null.
        /// </summary>
        public static Stack<T> ReversedClone<T>(this Stack<T> stack)
            {
            // check for null
            if (stack == null) return null;
            // clone by instantiating a new stack from the original stack
            // NOTE: no guarantees here. Only the item references are copied.
            return new Stack<T>(stack);
            }
        }
    }
