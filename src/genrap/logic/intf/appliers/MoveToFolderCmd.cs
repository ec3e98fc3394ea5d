/*
 * Bundles four required references, a UFFolderArray, an AttrRefArray, a UFFolderOption and an
 * EntityRef, into an ImmObject value whose fields are readonly. create and each setter check the
 * incoming reference with SchemaException.ensure before building an instance, so a change produces
 * a fresh object rather than altering an existing one. Equality delegates to each field type's own
 * eq method. GetHashCode mixes the fields' hash codes once and caches the result, so the field
 * types must keep eq and GetHashCode consistent for the hash to agree with equality.
 */
using System;
using System.Linq;
using System.Text;

namespace genrap.logic.intf.appliers
{
    public class MoveToFolderCmd : schema.runtime.datatypes.ImmObject
    {

        /// <summary>
        /// Starting value of the hash mix, and the value stored when the mix comes out 0.
        /// </summary>
        private const int TYPE_HASH = 1298784512;

        /// <summary>
        /// Cached hash, where 0 means not computed. A copy made by a setter starts again at 0.
        /// </summary>
        private int hash;

        /// <summary>
        /// The four reference fields are set only by the private constructor, and create and every
        /// setter check them against null first. That check is what lets GetHashCode dereference
        /// them without tests.
        /// </summary>
        private readonly genrap.ufn.intf.types.UFFolderArray newFolders;
        private readonly genrap.ufn.intf.types.AttrRefArray elems;
        private readonly genrap.ufn.intf.types.UFFolderOption target;
        private readonly genrap.odl.intf.types.expr.EntityRef parent;

        /*
		 * Constructor. Do not use directly. Use create() instead.  
		 */
        private MoveToFolderCmd(genrap.ufn.intf.types.UFFolderArray newFolders, genrap.ufn.intf.types.AttrRefArray elems, genrap.ufn.intf.types.UFFolderOption target, genrap.odl.intf.types.expr.EntityRef parent)
        {
            hash = 0;
            this.newFolders = newFolders;
            this.elems = elems;
            this.target = target;
            this.parent = parent;
        }
        /*
		 * Create new instance of <code>MoveToFolderCmd</code>.
		 * @param {@link genrap.ufn.intf.types.UFFolderArray} newFolders
		 * @param {@link genrap.ufn.intf.types.AttrRefArray} elems
		 * @param {@link genrap.ufn.intf.types.UFFolderOption} target
		 * @param {@link genrap.odl.intf.types.expr.EntityRef} parent
         */
        public static MoveToFolderCmd create(genrap.ufn.intf.types.UFFolderArray newFolders, genrap.ufn.intf.types.AttrRefArray elems, genrap.ufn.intf.types.UFFolderOption target, genrap.odl.intf.types.expr.EntityRef parent)
        {
            // Arguments are checked in the order newFolders, elems, target, parent. The private
            // constructor performs no checks of its own, which is why it is reached only through
            // create and the setters.
            schema.runtime.err.SchemaException.ensure(newFolders != null);
            schema.runtime.err.SchemaException.ensure(elems != null);
            schema.runtime.err.SchemaException.ensure(target != null);
            schema.runtime.err.SchemaException.ensure(parent != null);
            return new MoveToFolderCmd(newFolders, elems, target, parent);
        }

        /*
         * @return {@link genrap.ufn.intf.types.UFFolderArray}
         */
        public virtual genrap.ufn.intf.types.UFFolderArray getNewFolders()
        {
            return newFolders;
        }

        /*
         * @return {@link genrap.ufn.intf.types.AttrRefArray}
         */
        public virtual genrap.ufn.intf.types.AttrRefArray getElems()
        {
            return elems;
        }

        /*
         * @return {@link genrap.ufn.intf.types.UFFolderOption}
         */
        public virtual genrap.ufn.intf.types.UFFolderOption getTarget()
        {
            return target;
        }

        /*
         * @return {@link genrap.odl.intf.types.expr.EntityRef}
         */
        public virtual genrap.odl.intf.types.expr.EntityRef getParent()
        {
            return parent;
        }

        /*
         * @param {@link genrap.ufn.intf.types.UFFolderArray}  
         * @return {@link MoveToFolderCmd}
         */
        public virtual MoveToFolderCmd setNewFolders(genrap.ufn.intf.types.UFFolderArray newFolders)
        {
            schema.runtime.err.SchemaException.ensure(newFolders != null);
            // Only newFolders changes. elems, target and parent are passed by reference to the new
            // instance, so both objects share them.
            return new MoveToFolderCmd(newFolders, elems, target, parent);
        }

        /*
         * @param {@link genrap.ufn.intf.types.AttrRefArray}  
         * @return {@link MoveToFolderCmd}
         */
        public virtual MoveToFolderCmd setElems(genrap.ufn.intf.types.AttrRefArray elems)
        {
            schema.runtime.err.SchemaException.ensure(elems != null);
            return new MoveToFolderCmd(newFolders, elems, target, parent);
        }

        /*
         * @param {@link genrap.ufn.intf.types.UFFolderOption}  
         * @return {@link MoveToFolderCmd}
         */
        public virtual MoveToFolderCmd setTarget(genrap.ufn.intf.types.UFFolderOption target)
        {
            schema.runtime.err.SchemaException.ensure(target != null);
            return new MoveToFolderCmd(newFolders, elems, target, parent);
        }

        /*
         * @param {@link genrap.odl.intf.types.expr.EntityRef}  
         * @return {@link MoveToFolderCmd}
         */
        public virtual MoveToFolderCmd setParent(genrap.odl.intf.types.expr.EntityRef parent)
        {
            schema.runtime.err.SchemaException.ensure(parent != null);
            return new MoveToFolderCmd(newFolders, elems, target, parent);
        }

        public override Boolean Equals(Object obj)
        {
            return (obj is MoveToFolderCmd) && this.eq((MoveToFolderCmd)obj);
        }

        public virtual Boolean eq(MoveToFolderCmd obj)
        {
            if (obj == null) return false;
            if ((object)this == obj) return true;
            // Compares fields in declaration order and stops at the first mismatch. A difference
            // in newFolders therefore skips the three remaining eq calls.
            return (eqNewFolders(this, obj) && eqElems(this, obj) && eqTarget(this, obj) && eqParent(this, obj));
        }

        /*
         * @param o1 {@link MoveToFolderCmd}  
         * @param o2 {@link MoveToFolderCmd}  
         * @return <code>boolean</code>
         */
        private static Boolean eqNewFolders(MoveToFolderCmd o1, MoveToFolderCmd o2)
        {
            genrap.ufn.intf.types.UFFolderArray f1 = o1.getNewFolders();
            genrap.ufn.intf.types.UFFolderArray f2 = o2.getNewFolders();
            // Two nulls count as equal, and a null against a non-null counts as unequal. Otherwise
            // the result is whatever UFFolderArray.eq decides.
            return f1 == null ? f2 == null : (f2 != null && f1.eq(f2));
        }

        /*
         * @param o1 {@link MoveToFolderCmd}  
         * @param o2 {@link MoveToFolderCmd}  
         * @return <code>boolean</code>
         */
        private static Boolean eqElems(MoveToFolderCmd o1, MoveToFolderCmd o2)
        {
            genrap.ufn.intf.types.AttrRefArray f1 = o1.getElems();
            genrap.ufn.intf.types.AttrRefArray f2 = o2.getElems();
            return f1 == null ? f2 == null : (f2 != null && f1.eq(f2));
        }

        /*
         * @param o1 {@link MoveToFolderCmd}  
         * @param o2 {@link MoveToFolderCmd}  
         * @return <code>boolean</code>
         */
        private static Boolean eqTarget(MoveToFolderCmd o1, MoveToFolderCmd o2)
        {
            genrap.ufn.intf.types.UFFolderOption f1 = o1.getTarget();
            genrap.ufn.intf.types.UFFolderOption f2 = o2.getTarget();
            return f1 == null ? f2 == null : (f2 != null && f1.eq(f2));
        }

        /*
         * @param o1 {@link MoveToFolderCmd}  
         * @param o2 {@link MoveToFolderCmd}  
         * @return <code>boolean</code>
         */
        private static Boolean eqParent(MoveToFolderCmd o1, MoveToFolderCmd o2)
        {
            genrap.odl.intf.types.expr.EntityRef f1 = o1.getParent();
            genrap.odl.intf.types.expr.EntityRef f2 = o2.getParent();
            return f1 == null ? f2 == null : (f2 != null && f1.eq(f2));
        }

        public override String ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("{");
            sb.Append("newFolders=");
            // Append(object) uses each field's ToString, so the text for the arrays, the option
            // and the parent comes from those types.
            sb.Append(getNewFolders());
            sb.Append(", ");
            sb.Append("elems=");
            sb.Append(getElems());
            sb.Append(", ");
            sb.Append("target=");
            sb.Append(getTarget());
            sb.Append(", ");
            sb.Append("parent=");
            sb.Append(getParent());
            sb.Append("}");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                //compound
                int h = TYPE_HASH;
                // Each field's hash is shifted by its own constant before being XORed in. As a
                // result, the same hash value placed in different fields contributes a different
                // term to h.
                h ^= newFolders.GetHashCode() + 2111991125;
                h ^= elems.GetHashCode() + -1608699020;
                h ^= target.GetHashCode() + 2089597665;
                h ^= parent.GetHashCode() + 1975079418;
                // If the XOR comes out exactly 0, TYPE_HASH is stored instead, so the cache test
                // at the top does not keep recomputing.
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }

        public new virtual Object MemberwiseClone()
        {
            // Calls ObjectImpl.clone on this first, then returns the shallow copy from
            // base.MemberwiseClone, which shares all four field references with this instance.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
