using System;
using System.Collections;
using System.Collections.Generic;
using Brimeto.Types.Devices;

namespace Brimeto.Types
{
    /// <summary>
    /// Base interface for any item that is part of a resolvable collection.
    /// </summary>
    public interface ICollectableBase
    {
        ICollectableBase Parent { get; set; }

        object TheObject { get; }

        string PascalName { get; }

        /// <summary>
        /// Pushes name parts onto the stack and returns an int; opts may drop the protocol or top
        /// namespaces.
        /// </summary>
        int GetNameStack(ref Stack<string> stack, ResolveOptions opts);

        void ChildModified();
    }

    public enum PrepareOptions
    {
        None = 0
    }

    /// <summary>
    /// Options used when resolving names.
    /// </summary>
    [Flags]
    public enum ResolveOptions
    {
        /// <summary>
        /// These are bit flags, so values combine; for example 5 means SkipProtocol together with
        /// SkipTopNamespaces.
        /// </summary>
        None = 0,
        SkipProtocol = 1,
        ValidationTypeOnly = 2,
        SkipTopNamespaces = 4
    }
}
