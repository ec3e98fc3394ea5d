/*
 * Holds an immutable pair of a point and a set of draw commands, and both are required. create and
 * each setter check that their argument is not null and return a new instance, so every DrawHelper
 * built through them has two non-null fields. Equality compares both fields with their eq methods,
 * and the hash is computed once and then cached.
 */
namespace seeshell.tree.intf.types
{
    using schema.runtime.err;
    public class DrawHelper : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 1576141362;
        /// <summary>
        /// Zero means not yet computed; the value stored here is never zero.
        /// </summary>
        private int hash;
        private readonly seeshell.types.Point loc;
        private readonly seeshell.types.SSDrawCmds drawCmds;
        private DrawHelper(seeshell.types.Point loc, seeshell.types.SSDrawCmds drawCmds)
        {
            this.hash = 0;
            this.loc = loc;
            this.drawCmds = drawCmds;
        }
        /// <summary>
        /// Both ensures run before construction; GetHashCode depends on this, since it calls
        /// GetHashCode on both fields without checking for null.
        /// </summary>
        public static seeshell.tree.intf.types.DrawHelper create(seeshell.types.Point loc, seeshell.types.SSDrawCmds drawCmds)
        {
            SchemaException.ensure((loc != null));
            SchemaException.ensure((drawCmds != null));
            return new seeshell.tree.intf.types.DrawHelper(loc, drawCmds);
        }
        public virtual seeshell.types.Point getLoc()
        {
            return this.loc;
        }
        public virtual seeshell.types.SSDrawCmds getDrawCmds()
        {
            return this.drawCmds;
        }
        /// <summary>
        /// Returns a new instance that shares the current draw commands; the receiver does not
        /// change.
        /// </summary>
        public virtual seeshell.tree.intf.types.DrawHelper setLoc(seeshell.types.Point loc)
        {
            SchemaException.ensure((loc != null));
            return new seeshell.tree.intf.types.DrawHelper(loc, this.drawCmds);
        }
        public virtual seeshell.tree.intf.types.DrawHelper setDrawCmds(seeshell.types.SSDrawCmds drawCmds)
        {
            SchemaException.ensure((drawCmds != null));
            return new seeshell.tree.intf.types.DrawHelper(this.loc, drawCmds);
        }
        public override bool Equals(object obj)
        {
            return ((obj is seeshell.tree.intf.types.DrawHelper) && this.eq(((seeshell.tree.intf.types.DrawHelper)(obj))));
        }
        public virtual bool eq(seeshell.tree.intf.types.DrawHelper obj)
        {
            if ((obj == null))
            {
                return false;
            }
            if ((this == obj))
            {
                return true;
            }
            return ((seeshell.tree.intf.types.DrawHelper.eqLoc(this, obj) && seeshell.tree.intf.types.DrawHelper.eqDrawCmds(this, obj)) != false);
        }
        private static bool eqLoc(seeshell.tree.intf.types.DrawHelper o1, seeshell.tree.intf.types.DrawHelper o2)
        {
            seeshell.types.Point v1 = o1.getLoc();
            seeshell.types.Point v2 = o2.getLoc();
            // Handles nulls here even though the factories reject them, so the comparison gives a
            // result for any field value.
            return   ((v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2))) ;
        }
        private static bool eqDrawCmds(seeshell.tree.intf.types.DrawHelper o1, seeshell.tree.intf.types.DrawHelper o2)
        {
            seeshell.types.SSDrawCmds v1 = o1.getDrawCmds();
            seeshell.types.SSDrawCmds v2 = o2.getDrawCmds();
            return   ((v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2))) ;
        }
        public override string ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("loc="); sb.append((object)this.getLoc());
            sb.append(", ");
            sb.append("drawCmds="); sb.append((object)this.getDrawCmds());
            sb.append("}");
            return sb.ToString();
        }
        public override int GetHashCode()
        {
            if ((this.hash == 0))
            {
                int h = 1576141362;
                // Each field hash is offset by its own constant before the XOR, and the fields are
                // used directly because the non-null checks at construction guarantee them.
                h = (h ^ (this.loc.GetHashCode() + 1227381744));
                h = (h ^ (this.drawCmds.GetHashCode() + 1968192301));
                // A zero result is replaced by the seed, so the cache test above stays valid.
                this.hash = ((h != 0) ? h : 1576141362);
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
