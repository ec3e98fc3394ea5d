/*
 * Holds a tree view's state as an immutable record: a node pointer (TreeNodePtr), the nodes
 * (TreeViewNodes) and the set of expanded nodes (TreeNodePtrSet). create and the three setters
 * reject null fields and return new instances, so every instance they build has all three fields
 * set. Equality compares the fields in order through each type's eq. The hash combines the three
 * field hashes once and caches the result.
 */
using System;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime;
using schema.runtime.err;

namespace genrap.ui.compLib.types
{
	// Logiczny odpowiednik typu rekordowego :
	// type TreeView =
	//	{nodePtr : TreeNodePtr,
	//	nodes : TreeViewNodes,
	//  expandedNodes : TreeNodePtrSet}
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class TreeView : schema.runtime.datatypes.ImmObject
    {
        // Tag do przechowywania hasha przypisywanego typowi.
        private const int TYPE_HASH = 1450870659 /* dec.value of type.md5-hash-int */;

        /// <summary>
        /// Cached hash, where 0 means not computed yet; GetHashCode never stores 0.
        /// </summary>
        private int hash;
        private readonly TreeNodePtr nodePtr;
        private readonly TreeViewNodes nodes;
        private readonly TreeNodePtrSet expandedNodes;

        private TreeView(TreeNodePtr nodePtr, TreeViewNodes nodes, TreeNodePtrSet expandedNodes)
        {
            hash = 0;
            this.nodePtr = nodePtr;
            this.nodes = nodes;
            this.expandedNodes = expandedNodes;
        }

        /// <summary>
        /// The only public way to build a TreeView from scratch; each field is checked before the
        /// private constructor runs.
        /// </summary>
        public static TreeView create(TreeNodePtr nodePtr, TreeViewNodes nodes, TreeNodePtrSet expandedNodes)
        {
            SchemaException.ensure(nodePtr != null);
            SchemaException.ensure(nodes != null);
            SchemaException.ensure(expandedNodes != null);
            return new TreeView(nodePtr, nodes, expandedNodes);
        }

        public virtual TreeNodePtr getNodePtr()
        {
            return nodePtr;
        }

        public virtual TreeViewNodes getNodes()
        {
            return nodes;
        }

        public virtual TreeNodePtrSet getExpandedNodes()
        {
            return expandedNodes;
        }
        
        
        /// <summary>
        /// Returns a copy with the new pointer and the other two fields shared with this instance;
        /// setNodes and setExpandedNodes follow the same pattern.
        /// </summary>
        public virtual TreeView setNodePtr(TreeNodePtr nodePtr)
        {
            SchemaException.ensure(nodePtr != null);
            return new TreeView(nodePtr, nodes, expandedNodes);
        }

        public virtual TreeView setNodes(TreeViewNodes nodes)
        {
            SchemaException.ensure(nodes != null);
            return new TreeView(nodePtr, nodes, expandedNodes);
        }

        public virtual TreeView setExpandedNodes(TreeNodePtrSet expandedNodes)
        {
            SchemaException.ensure(expandedNodes != null);
            return new TreeView(nodePtr, nodes, expandedNodes);
        }

        override public bool Equals(Object obj)
        {
            return (obj is TreeView) && eq((TreeView) obj);
        }

        /// <summary>
        /// Identity short-circuits to true. Otherwise nodePtr, nodes and expandedNodes are compared
        /// in that order, stopping at the first mismatch.
        /// </summary>
        public virtual bool eq(TreeView obj)
        {
            if (obj == null) return false;
            if (this == obj) return true;
            return eqNodePtr(this, obj) && eqNodes(this, obj) && eqExpandedNodes(this, obj);
        }

        private static bool eqNodePtr(TreeView o1, TreeView o2)
        {
            TreeNodePtr v1 = o1.getNodePtr();
            TreeNodePtr v2 = o2.getNodePtr();
            return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
        }

        private static bool eqNodes(TreeView o1, TreeView o2)
        {
            TreeViewNodes v1 = o1.getNodes();
            TreeViewNodes v2 = o2.getNodes();
            return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
        }

        private static bool eqExpandedNodes(TreeView o1, TreeView o2)
        {
            TreeNodePtrSet v1 = o1.getExpandedNodes();
            TreeNodePtrSet v2 = o2.getExpandedNodes();
            // Two null fields count as equal; a null on one side only counts as unequal.
            return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
        }

        override public String ToString()
        {
            var result = new java.lang.StringBuffer();
            result.append("{");
            result.append("nodePtr=");
            result.append(getNodePtr());
            result.append(", ");
            result.append("nodes=");
            result.append(getNodes());
            result.append(", ");
            result.append("expandedNodes=");
            result.append(getExpandedNodes());
            result.append("}");
            return result.ToString();
        }

        /// <summary>
        /// Worked form: TYPE_HASH ^ (nodePtr hash - 289237444) ^ (nodes hash - 1600299167) ^
        /// (expandedNodes hash - 1886708184), with 0 replaced by TYPE_HASH. The expandedNodes hash
        /// recurses through the whole TreeNodePtrSet tree, so the first call can be costly and
        /// later calls return the cache.
        /// </summary>
        override public int GetHashCode()
        {
            if (hash == 0)
            {
                int arg0 = TYPE_HASH;
                arg0 ^= nodePtr.GetHashCode() + -289237444;
                arg0 ^= nodes.GetHashCode() + -1600299167;
                arg0 ^= expandedNodes.GetHashCode() + -1886708184;
                hash = arg0 != 0 ? arg0 : TYPE_HASH;
            }
            return hash;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
