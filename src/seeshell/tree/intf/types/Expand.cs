/*
 * Holds an immutable pair of a FocusOpt and a Drag value stored as setDragStart, and both are
 * required to be non-null. create and both setters check their argument and return a new instance,
 * leaving the receiver unchanged. Equality compares both fields with their eq methods, and the
 * hash combines the two field hashes once and caches the result.
 */
namespace seeshell.tree.intf.types
{
    using schema.runtime.err;
    public class Expand : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 2089667258;
        private int hash;
        /// <summary>
        /// Either the focusedNode case or an explicit pointer, as FocusOpt defines.
        /// </summary>
        private readonly seeshell.tree.intf.types.FocusOpt foc;
        /// <summary>
        /// Kept under the name setDragStart; its accessors are getSetDragStart and setSetDragStart.
        /// </summary>
        private readonly seeshell.types.Drag setDragStart;
        private Expand(seeshell.tree.intf.types.FocusOpt foc, seeshell.types.Drag setDragStart)
        {
            this.hash = 0;
            this.foc = foc;
            this.setDragStart = setDragStart;
        }
        /// <summary>
        /// Both ensures run before construction; GetHashCode depends on this, calling GetHashCode
        /// on each field without a null check.
        /// </summary>
        public static seeshell.tree.intf.types.Expand create(seeshell.tree.intf.types.FocusOpt foc, seeshell.types.Drag setDragStart)
        {
            SchemaException.ensure((foc != null));
            SchemaException.ensure((setDragStart != null));
            return new seeshell.tree.intf.types.Expand(foc, setDragStart);
        }
        public virtual seeshell.tree.intf.types.FocusOpt getFoc()
        {
            return this.foc;
        }
        public virtual seeshell.types.Drag getSetDragStart()
        {
            return this.setDragStart;
        }
        public virtual seeshell.tree.intf.types.Expand setFoc(seeshell.tree.intf.types.FocusOpt foc)
        {
            SchemaException.ensure((foc != null));
            return new seeshell.tree.intf.types.Expand(foc, this.setDragStart);
        }
        /// <summary>
        /// The new instance keeps the current focus option.
        /// </summary>
        public virtual seeshell.tree.intf.types.Expand setSetDragStart(seeshell.types.Drag setDragStart)
        {
            SchemaException.ensure((setDragStart != null));
            return new seeshell.tree.intf.types.Expand(this.foc, setDragStart);
        }
        public override bool Equals(object obj)
        {
            return ((obj is seeshell.tree.intf.types.Expand) && this.eq(((seeshell.tree.intf.types.Expand)(obj))));
        }
        public virtual bool eq(seeshell.tree.intf.types.Expand obj)
        {
            if ((obj == null))
            {
                return false;
            }
            if ((this == obj))
            {
                return true;
            }
            return ((seeshell.tree.intf.types.Expand.eqFoc(this, obj) && seeshell.tree.intf.types.Expand.eqSetDragStart(this, obj)) != false);
        }
        private static bool eqFoc(seeshell.tree.intf.types.Expand o1, seeshell.tree.intf.types.Expand o2)
        {
            seeshell.tree.intf.types.FocusOpt v1 = o1.getFoc();
            seeshell.tree.intf.types.FocusOpt v2 = o2.getFoc();
            // Calls FocusOpt.eq, which compares the variant and the pointer payload.
            return   ((v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2))) ;
        }
        private static bool eqSetDragStart(seeshell.tree.intf.types.Expand o1, seeshell.tree.intf.types.Expand o2)
        {
            seeshell.types.Drag v1 = o1.getSetDragStart();
            seeshell.types.Drag v2 = o2.getSetDragStart();
            // The null branches stay even though the factories reject null.
            return   ((v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2))) ;
        }
        public override string ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("foc="); sb.append((object)this.getFoc());
            sb.append(", ");
            sb.append("setDragStart="); sb.append((object)this.getSetDragStart());
            sb.append("}");
            return sb.ToString();
        }
        public override int GetHashCode()
        {
            if ((this.hash == 0))
            {
                int h = 2089667258;
                // Each field hash gets its own offset before the XOR, with no null check because
                // construction guarantees both fields.
                h = (h ^ (this.foc.GetHashCode() + 1227375978));
                h = (h ^ (this.setDragStart.GetHashCode() + -1510996324));
                // A zero result is replaced by the seed, so the cache test keeps meaning
                // uncomputed.
                this.hash = ((h != 0) ? h : 2089667258);
            }
            return this.hash;
        }
        
        public new virtual object MemberwiseClone()
        {
            // Calls the runtime ObjectImpl.clone on this, then returns the .NET shallow copy,
            // which shares both field references.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
