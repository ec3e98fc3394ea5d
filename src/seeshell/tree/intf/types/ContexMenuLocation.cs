/*
 * Holds an immutable pair of an optional tree node pointer and an optional point, and either one
 * may be null. Instances come from create or from the two setters, and each of these builds a new
 * object instead of changing the current one, so a value can be shared without copying. Equality
 * compares both fields with null checks, using each field's own eq method, and GetHashCode caches
 * its result in the one field that is not readonly.
 */
namespace seeshell.tree.intf.types
{
    using schema.runtime.err;
    using ocean.common;
    public class ContexMenuLocation : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 948118105;
        /// <summary>
        /// Cached hash code, where zero means not yet computed; GetHashCode never stores zero, so
        /// the cache is filled at most once per instance.
        /// </summary>
        private int hash;
        private readonly seeshell.tree.intf.types.TreeNodePtr nodePtr;
        private readonly seeshell.types.Point location;
        private ContexMenuLocation(seeshell.tree.intf.types.TreeNodePtr nodePtr, seeshell.types.Point location)
        {
            this.hash = 0;
            this.nodePtr = nodePtr;
            this.location = location;
        }
        /// <summary>
        /// Neither argument is checked, so both may be null; the types here that require their
        /// fields call ensure on them.
        /// </summary>
        public static seeshell.tree.intf.types.ContexMenuLocation create(seeshell.tree.intf.types.TreeNodePtr nodePtrOrNull, seeshell.types.Point locationOrNull)
        {
            return new seeshell.tree.intf.types.ContexMenuLocation(nodePtrOrNull, locationOrNull);
        }
        public virtual seeshell.tree.intf.types.TreeNodePtr tryGetNodePtr()
        {
            return this.nodePtr;
        }
        public virtual seeshell.types.Point tryGetLocation()
        {
            return this.location;
        }
        /// <summary>
        /// Builds a new instance with the given pointer and the current location; the receiver does
        /// not change, so callers must keep the returned value.
        /// </summary>
        public virtual seeshell.tree.intf.types.ContexMenuLocation setNodePtr(seeshell.tree.intf.types.TreeNodePtr nodePtrOrNull)
        {
            return new seeshell.tree.intf.types.ContexMenuLocation(nodePtrOrNull, this.location);
        }
        public virtual seeshell.tree.intf.types.ContexMenuLocation setLocation(seeshell.types.Point locationOrNull)
        {
            return new seeshell.tree.intf.types.ContexMenuLocation(this.nodePtr, locationOrNull);
        }
        public override bool Equals(object obj)
        {
            return ((obj is seeshell.tree.intf.types.ContexMenuLocation) && this.eq(((seeshell.tree.intf.types.ContexMenuLocation)(obj))));
        }
        public virtual bool eq(seeshell.tree.intf.types.ContexMenuLocation obj)
        {
            if ((obj == null))
            {
                return false;
            }
            if ((this == obj))
            {
                return true;
            }
            // Reached only for two distinct non-null instances; both fields must match, and a null
            // field matches only another null.
            return ((seeshell.tree.intf.types.ContexMenuLocation.eqNodePtr(this, obj) && seeshell.tree.intf.types.ContexMenuLocation.eqLocation(this, obj)) != false);
        }
        private static bool eqNodePtr(seeshell.tree.intf.types.ContexMenuLocation o1, seeshell.tree.intf.types.ContexMenuLocation o2)
        {
            seeshell.tree.intf.types.TreeNodePtr v1 = o1.tryGetNodePtr();
            seeshell.tree.intf.types.TreeNodePtr v2 = o2.tryGetNodePtr();
            // Two nulls are equal, a null and a non-null pointer are not, and two non-null
            // pointers are compared with TreeNodePtr.eq.
            return   ((v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2))) ;
        }
        private static bool eqLocation(seeshell.tree.intf.types.ContexMenuLocation o1, seeshell.tree.intf.types.ContexMenuLocation o2)
        {
            seeshell.types.Point v1 = o1.tryGetLocation();
            seeshell.types.Point v2 = o2.tryGetLocation();
            return   ((v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2))) ;
        }
        public override string ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("nodePtr="); sb.append((object)this.tryGetNodePtr());
            sb.append(", ");
            sb.append("location="); sb.append((object)this.tryGetLocation());
            sb.append("}");
            return sb.ToString();
        }
        public override int GetHashCode()
        {
            if ((this.hash == 0))
            {
                int h = 948118105;
                // A null field adds only its bare offset, so with both fields null h is the seed
                // XORed with the two offsets.
                h = (h ^ ((this.nodePtr != null) ? (this.nodePtr.GetHashCode() + -289237444) : -289237444));
                h = (h ^ ((this.location != null) ? (this.location.GetHashCode() + 401659141) : 401659141));
                // If the XOR comes out as zero, the seed is stored instead, so the zero sentinel
                // still means uncomputed.
                this.hash = ((h != 0) ? h : 948118105);
            }
            return this.hash;
        }
        
        public new virtual object MemberwiseClone()
        {
            // Calls the runtime ObjectImpl.clone on this, then returns the .NET shallow copy,
            // which also carries over the cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
