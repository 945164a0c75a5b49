using System.Collections.Generic;
using System.Linq;
using Brimeto.Types;
using Xunit;

namespace Tests.Types
{
    public class RelationListTests
    {
        private class Node : ICollectableBase
        {
            public ICollectableBase Parent { get; set; }
            public object TheObject { get { return this; } }
            public string PascalName { get { return "Node"; } }
            public int GetNameStack(ref Stack<string> stack, ResolveOptions opts) { return 0; }
            public void ChildModified() { }
        }

        [Fact]
        public void ItemsGivenToTheListGetItsParent()
        {
            var owner = new Node();
            var first = new Node();
            var list = new RelationList<Node>(owner, new[] { first });
            Assert.Same(owner, first.Parent);

            // A sequence that makes new items each time it is read: the stored items get the parent.
            list.AddRange(Enumerable.Range(0, 2).Select(i => new Node()), null);
            list.InsertRange(0, Enumerable.Range(0, 2).Select(i => new Node()), null);
            Assert.Equal(5, list.Count);
            Assert.All(list, n => Assert.Same(owner, n.Parent));
        }
    }
}
