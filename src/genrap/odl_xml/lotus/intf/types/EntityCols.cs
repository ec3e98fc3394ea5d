/*
 * Holds one view's name, an ordered list of wanted column names and a row-id flag as an immutable
 * value. Instances come only from create or from the setters, which check for null and then copy
 * the other fields into a new object. Equality and hashing both run over all three fields, so
 * instances can serve as keys or be compared by value; the hash is computed on first use and then
 * cached in the instance.
 */
using System;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.odl_xml.lotus.intf.types
{

    /// <summary>
    /// One view's wanted columns plus whether the row id is requested; immutable, setters copy.
    /// </summary>
    public class EntityCols : ImmObject
    {
        const int TYPE_HASH = 509950358;
        /// <summary>
        /// Not readonly because GetHashCode fills it on first call; the constructor starts it at
        /// zero for every new instance.
        /// </summary>
        int hash;
        private readonly String viewName;
        private readonly LotusColNames attrs;
        private readonly Boolean idWanted;

        /// <summary>
        /// Performs no checks itself, so viewName and attrs are non-null only because create and
        /// the setters check them before calling here; GetHashCode relies on that.
        /// </summary>
        EntityCols(String viewName, LotusColNames attrs, Boolean idWanted) : base()
        {
            this.hash = 0;
            this.viewName = viewName;
            this.attrs = attrs;
            this.idWanted = idWanted;
        }

        public static EntityCols create(String viewName, LotusColNames attrs, Boolean idWanted)
        {
            SchemaException.ensure(viewName != null);
            SchemaException.ensure(attrs != null);
            // Always true; idWanted is a value type and needs no null check.
            SchemaException.ensure(true);
            return new EntityCols(viewName, attrs, idWanted);
        }

        public virtual String getViewName()
        {
            return viewName;
        }

        public virtual LotusColNames getAttrs()
        {
            return attrs;
        }

        public virtual Boolean getIdWanted()
        {
            return idWanted;
        }

        public virtual EntityCols setViewName(String viewName)
        {
            SchemaException.ensure(viewName != null);
            return new EntityCols(viewName, attrs, idWanted);
        }

        public virtual EntityCols setAttrs(LotusColNames attrs)
        {
            SchemaException.ensure(attrs != null);
            return new EntityCols(viewName, attrs, idWanted);
        }

        public virtual EntityCols setIdWanted(Boolean idWanted)
        {
            // Like the check in create, this always passes; any flag value is accepted, and
            // viewName and attrs carry over unchanged.
            SchemaException.ensure(true);
            return new EntityCols(viewName, attrs, idWanted);
        }

        public override Boolean Equals(Object obj)
        {
            return ((obj is EntityCols) && eq((EntityCols)obj));
        }

        public virtual Boolean eq(EntityCols obj)
        {
            if (obj == null)
            {
                return false;
            }
            if ((object)this == (object)obj)
            {
                return true;
            }
            // Ordered cheapest-to-reject first is not guaranteed; all three fields must match for
            // equality.
            return ((eqViewName(this, obj)) && ((eqAttrs(this, obj)) && (eqIdWanted(this, obj))));
        }

        private static Boolean eqViewName(EntityCols o1, EntityCols o2)
        {
            String v1 = o1.getViewName();
            String v2 = o2.getViewName();
            // Exact ordinal comparison through the J# string helper, so names that differ only in
            // case are unequal.
            return (v1 == null) ? v2 == null : (v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, (object)v2));
        }

        private static Boolean eqAttrs(EntityCols o1, EntityCols o2)
        {
            LotusColNames v1 = o1.getAttrs();
            LotusColNames v2 = o2.getAttrs();
            // Delegates to LotusColNames.eq, so the same names in a different order make the
            // instances unequal.
            return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
        }

        private static Boolean eqIdWanted(EntityCols o1, EntityCols o2)
        {
            Boolean v1 = o1.getIdWanted();
            Boolean v2 = o2.getIdWanted();
            // Value comparison of the two flags.
            return v1 == v2;
        }

        public override string ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("viewName=");
            // Appended as a string, so the view name prints without quotes.
            sb.append(getViewName());
            sb.append(", ");
            sb.append("attrs=");
            sb.append((object)getAttrs());
            sb.append(", ");
            sb.append("idWanted=");
            // The flag is written through the J# buffer's boolean append.
            sb.append(getIdWanted());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// The two idWanted constants are bitwise complements (~2048128773 is -2048128774), so
        /// instances differing only in that flag get hashes that are exact complements of each
        /// other, unless one mix hits the zero fallback.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = TYPE_HASH;
                h ^= com.ms.vjsharp.lang.StringImpl.hashCode(viewName) + -303725536;
                h ^= attrs.GetHashCode() + -1612140206;
                // The two flag values contribute distinct constants, so otherwise equal instances
                // differing only in idWanted hash apart.
                h ^= !idWanted ? 2048128773 : -2048128774;
                // Zero means "not cached", so a zero mix falls back to TYPE_HASH.
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }

        public virtual Object MemberwiseClone()
        {
            // Shallow copy: the clone shares viewName and attrs with this instance and keeps any
            // cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }

}
