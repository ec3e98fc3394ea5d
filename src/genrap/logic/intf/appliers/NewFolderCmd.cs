/*
 * Holds a required name string and a parent EntityRef as an immutable ImmObject value. create and
 * the two setters check both for null and return a new instance, leaving the original untouched.
 * Equality compares the name with string.Equals and the parent with EntityRef.eq. The hash mixes
 * StringImpl.hashCode of the name with the parent's GetHashCode and is cached after the first
 * call.
 */
using System;
using System.Linq;
using System.Text;

namespace genrap.logic.intf.appliers
{
    public class NewFolderCmd : schema.runtime.datatypes.ImmObject
    {

        private const int TYPE_HASH = 996215884;

        private int hash;

        private readonly string name;
        private readonly genrap.odl.intf.types.expr.EntityRef parent;

        /*
		 * Constructor. Do not use directly. Use create() instead.  
		 */
        private NewFolderCmd(string name, genrap.odl.intf.types.expr.EntityRef parent)
        {
            hash = 0;
            this.name = name;
            this.parent = parent;
        }
        /*
		 * Create new instance of <code>NewFolderCmd</code>.
		 * @param <code>string<code> name
		 * @param {@link genrap.odl.intf.types.expr.EntityRef} parent
         */
        public static NewFolderCmd create(string name, genrap.odl.intf.types.expr.EntityRef parent)
        {
            // Checks name before parent. An empty string passes, since only null is tested.
            schema.runtime.err.SchemaException.ensure(name != null);
            schema.runtime.err.SchemaException.ensure(parent != null);
            return new NewFolderCmd(name, parent);
        }

        /*
         * @return <code>string</code>
         */
        public virtual string getName()
        {
            return name;
        }

        /*
         * @return {@link genrap.odl.intf.types.expr.EntityRef}
         */
        public virtual genrap.odl.intf.types.expr.EntityRef getParent()
        {
            return parent;
        }

        /*
         * @param <code>string</code>  
         * @return {@link NewFolderCmd}
         */
        public virtual NewFolderCmd setName(string name)
        {
            schema.runtime.err.SchemaException.ensure(name != null);
            // The new instance shares the same parent reference and starts with hash 0, so its
            // hash is computed afresh on first use.
            return new NewFolderCmd(name, parent);
        }

        /*
         * @param {@link genrap.odl.intf.types.expr.EntityRef}  
         * @return {@link NewFolderCmd}
         */
        public virtual NewFolderCmd setParent(genrap.odl.intf.types.expr.EntityRef parent)
        {
            schema.runtime.err.SchemaException.ensure(parent != null);
            return new NewFolderCmd(name, parent);
        }

        public override Boolean Equals(Object obj)
        {
            return (obj is NewFolderCmd) && this.eq((NewFolderCmd)obj);
        }

        public virtual Boolean eq(NewFolderCmd obj)
        {
            if (obj == null) return false;
            if ((object)this == obj) return true;
            return (eqName(this, obj) && eqParent(this, obj));
        }

        /*
         * @param o1 <code>NewFolderCmd</code>  
         * @param o2 <code>NewFolderCmd</code>  
         * @return <code>boolean</code>
         */
        private static Boolean eqName(NewFolderCmd o1, NewFolderCmd o2)
        {
            string f1 = o1.getName();
            string f2 = o2.getName();
            // string.Equals here is ordinal and case-sensitive, so the names Docs and docs make
            // two commands unequal. Two null names would count as equal.
            return f1 == null ? f2 == null : (f2 != null && f1.Equals(f2));
        }

        /*
         * @param o1 {@link NewFolderCmd}  
         * @param o2 {@link NewFolderCmd}  
         * @return <code>boolean</code>
         */
        private static Boolean eqParent(NewFolderCmd o1, NewFolderCmd o2)
        {
            genrap.odl.intf.types.expr.EntityRef f1 = o1.getParent();
            genrap.odl.intf.types.expr.EntityRef f2 = o2.getParent();
            // Null handling matches eqName, and a non-null pair is compared with EntityRef.eq
            // rather than by reference identity.
            return f1 == null ? f2 == null : (f2 != null && f1.eq(f2));
        }

        public override String ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("{");
            sb.Append("name=");
            // The name is written as is, giving text such as {name=Docs, parent=...}, with the
            // parent rendered by its own ToString.
            sb.Append(getName());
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
                // The name is hashed through StringImpl.hashCode rather than string.GetHashCode.
                // The call has no null test, so it depends on the non-null check in create and
                // setName.
                h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
                h ^= parent.GetHashCode() + 1975079418;
                // A mix of exactly 0 is replaced by TYPE_HASH, so the 0 test above does not keep
                // recomputing.
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }

        public new virtual Object MemberwiseClone()
        {
            // Calls ObjectImpl.clone on this, then returns base.MemberwiseClone's shallow copy,
            // which shares name and parent with this instance.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
