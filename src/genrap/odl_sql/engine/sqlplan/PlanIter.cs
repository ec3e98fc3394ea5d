/*
 * Pairs a non-null string key with a non-null PlanNode as an immutable value. create and both set
 * methods enforce the non-null rule and return new instances, so the hash, computed from both
 * fields on first use, can be cached. Equality compares the key as an ordinal string and the node
 * through PlanNode.eq.
 */
using System;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using ocean.common;

namespace genrap.odl_sql.engine.sqlplan
{
    /// <summary>
    /// Description of a relational operation: a combination of a key and the PlanNode associated with that specific key value. 
    /// </summary>
    public class PlanIter : ImmObject
    {
        /// <summary>
        /// Seed for the hash mix, and the fallback stored when the mix is zero.
        /// </summary>
        private static readonly int TYPE_HASH = 1932927489;

        /// <summary>
        /// Zero means not computed; it is never stored as a result.
        /// </summary>
        private int hash = 0;

        private readonly string key;
        private readonly PlanNode node;

        private PlanIter(string key, PlanNode node)
        {
            this.key = key;
            this.node = node;
        }

        public static PlanIter create(string key, PlanNode node)
        {
            SchemaException.ensure(key != null);
            SchemaException.ensure(node != null);
            return new PlanIter(key, node);
        }

        public string getKey()
        {
            return this.key;
        }

        public PlanNode getNode()
        {
            return this.node;
        }

        public PlanIter setKey(string key)
        {
            SchemaException.ensure(key != null);
            return new PlanIter(key, this.node);
        }

        public PlanIter setNode(PlanNode node)
        {
            SchemaException.ensure(node != null);
            return new PlanIter(this.key, node);
        }

        /// <summary>
        /// A null argument is never equal and the same reference always is; otherwise both the key
        /// and the node must match.
        /// </summary>
        public bool eq(PlanIter obj)
        {
            if (obj == null)
                return false;
            else if (object.ReferenceEquals(this, obj))
                return true;
            else
                return eqKey(this, obj) && eqNode(this, obj);
        }

        public override bool Equals(object obj)
        {
            return obj is PlanIter && eq((PlanIter)obj);
        }

        private static bool eqKey(PlanIter o1, PlanIter o2)
        {
            string v1 = o1.getKey(), v2 = o2.getKey();
            return v1 == null ? v2 == null : (v2 != null && v1.Equals(v2));
        }

        /// <summary>
        /// Compares nodes with PlanNode.eq, which checks every field of the node, not just its
        /// reference.
        /// </summary>
        private static bool eqNode(PlanIter o1, PlanIter o2)
        {
            PlanNode v1 = o1.getNode(), v2 = o2.getNode();
            return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
        }

        /// <summary>
        /// For key "k1" this yields {key=k1, node=...}, with the node's full ToString embedded.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("{");
            sb.Append("key=");
            sb.Append(getKey());
            sb.Append(", ");
            sb.Append("node=");
            sb.Append(getNode());
            sb.Append("}");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int result = TYPE_HASH;
                // Each field is offset by its own constant before the XOR, so the hash follows the
                // same fields that eq compares.
                result ^= key.GetHashCode() + 1227380495;
                result ^= node.GetHashCode() + -605811886;
                // A zero result is replaced by the seed, so the cache test above succeeds on later
                // calls.
                hash = result != 0 ? result : TYPE_HASH;
            }

            return hash;
        }
    }
}
