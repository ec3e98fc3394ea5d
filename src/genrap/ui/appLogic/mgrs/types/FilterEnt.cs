/*
 * A FilterEnt is a record of five settings: a name, a base name, a ValueExpr filter and two copy
 * flags. create and every setter run non-null checks on the reference fields and build a new
 * FilterEnt: one field changes and the rest are copied from this instance, whose readonly fields
 * stay as they were. eq compares the records field by field through one private helper per field.
 * GetHashCode XORs per-field contributions into TYPE_HASH and caches the result in the hash field.
 */
namespace genrap.ui.appLogic.mgrs.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class FilterEnt : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 1122570803;
        /// <summary>
        /// Hash cache; 0 means not computed yet.
        /// </summary>
        private int hash;
        private readonly string name;
        private readonly string baseName;
        private readonly genrap.odl.intf.types.expr.ValueExpr filterExpr;
        private readonly bool copyProperties;
        private readonly bool copyRelations;
        private FilterEnt(string name, string baseName, genrap.odl.intf.types.expr.ValueExpr filterExpr, bool copyProperties, bool copyRelations)
        {
            hash = 0;
            this.name = name;
            this.baseName = baseName;
            this.filterExpr = filterExpr;
            this.copyProperties = copyProperties;
            this.copyRelations = copyRelations;
        }

        /// <summary>
        /// Only name, baseName and filterExpr are checked for null. The two ensure(true) calls for
        /// the flags always pass, since a bool cannot be null.
        /// </summary>
        public static genrap.ui.appLogic.mgrs.types.FilterEnt create(string name, string baseName, genrap.odl.intf.types.expr.ValueExpr filterExpr, bool copyProperties, bool copyRelations)
        {
            int a;
            if (name == null)
            {
                a = 0;
            }
            else
            {
                a = 1;
            }
            schema.runtime.err.SchemaException.ensure(a != 0);
            int b;
            if (baseName == null)
            {
                b = 0;
            }
            else
            {
                b = 1;
            }
            schema.runtime.err.SchemaException.ensure(b != 0);
            int c;
            if (filterExpr == null)
            {
                c = 0;
            }
            else
            {
                c = 1;
            }
            schema.runtime.err.SchemaException.ensure(c != 0);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            return new genrap.ui.appLogic.mgrs.types.FilterEnt(name, baseName, filterExpr, copyProperties, copyRelations);
        }

        public virtual string getName()
        {
            return name;
        }

        public virtual string getBaseName()
        {
            return baseName;
        }

        public virtual genrap.odl.intf.types.expr.ValueExpr getFilterExpr()
        {
            return filterExpr;
        }

        public virtual bool getCopyProperties()
        {
            return copyProperties;
        }

        public virtual bool getCopyRelations()
        {
            return copyRelations;
        }

        /// <summary>
        /// Returns a copy carrying the new name, while this instance keeps its own. A null name
        /// fails the ensure check.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.types.FilterEnt setName(string name)
        {
            int a;
            if (name == null)
            {
                a = 0;
            }
            else
            {
                a = 1;
            }
            schema.runtime.err.SchemaException.ensure(a != 0);
            return new genrap.ui.appLogic.mgrs.types.FilterEnt(name, baseName, filterExpr, copyProperties, copyRelations);
        }

        /// <summary>
        /// Copy with a new baseName, with the same null check as setName.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.types.FilterEnt setBaseName(string baseName)
        {
            int a;
            if (baseName == null)
            {
                a = 0;
            }
            else
            {
                a = 1;
            }
            schema.runtime.err.SchemaException.ensure(a != 0);
            return new genrap.ui.appLogic.mgrs.types.FilterEnt(name, baseName, filterExpr, copyProperties, copyRelations);
        }

        /// <summary>
        /// Copy with a new filter expression; a null ValueExpr fails the ensure check.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.types.FilterEnt setFilterExpr(genrap.odl.intf.types.expr.ValueExpr filterExpr)
        {
            int a;
            if (filterExpr == null)
            {
                a = 0;
            }
            else
            {
                a = 1;
            }
            schema.runtime.err.SchemaException.ensure(a != 0);
            return new genrap.ui.appLogic.mgrs.types.FilterEnt(name, baseName, filterExpr, copyProperties, copyRelations);
        }

        /// <summary>
        /// A bool has nothing to validate; the result differs from this only in copyProperties.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.types.FilterEnt setCopyProperties(bool copyProperties)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new genrap.ui.appLogic.mgrs.types.FilterEnt(name, baseName, filterExpr, copyProperties, copyRelations);
        }

        /// <summary>
        /// Copy that differs only in copyRelations.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.types.FilterEnt setCopyRelations(bool copyRelations)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new genrap.ui.appLogic.mgrs.types.FilterEnt(name, baseName, filterExpr, copyProperties, copyRelations);
        }

        /// <summary>
        /// Anything that is not a FilterEnt, null included, is unequal without eq being called.
        /// </summary>
        public override bool Equals(object obj)
        {
            int a;
            if (!(obj is genrap.ui.appLogic.mgrs.types.FilterEnt) || !eq((genrap.ui.appLogic.mgrs.types.FilterEnt)obj))
            {
                a = 0;
            }
            else
            {
                a = 1;
            }
            return a != 0;
        }

        /// <summary>
        /// Identity gives a quick true. Otherwise the five checks run in order (name, baseName,
        /// filterExpr, copyProperties, copyRelations) and stop at the first mismatch.
        /// </summary>
        public virtual bool eq(genrap.ui.appLogic.mgrs.types.FilterEnt obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (((object)this) == ((object)obj))
            {
                return true;
            }
            int a;
            if (!eqName(this, obj) || !eqBaseName(this, obj) || !eqFilterExpr(this, obj) || !eqCopyProperties(this, obj) || !eqCopyRelations(this, obj))
            {
                a = 0;
            }
            else
            {
                a = 1;
            }
            return a != 0;
        }

        /// <summary>
        /// Null-aware comparison using Java string equality: two nulls match, one null does not.
        /// create and setName keep name non-null in practice.
        /// </summary>
        private static bool eqName(genrap.ui.appLogic.mgrs.types.FilterEnt o1, genrap.ui.appLogic.mgrs.types.FilterEnt o2)
        {
            string a = o1.getName();
            string b = o2.getName();
            int c;
            if (a == null)
            {
                if (b != null)
                {
                    c = 0;
                }
                else
                {
                    c = 1;
                }
            }
            else if (b == null || !com.ms.vjsharp.lang.StringImpl.equals(a, b))
            {
                c = 0;
            }
            else
            {
                c = 1;
            }
            return c != 0;
        }

        /// <summary>
        /// Same comparison as eqName, applied to baseName.
        /// </summary>
        private static bool eqBaseName(genrap.ui.appLogic.mgrs.types.FilterEnt o1, genrap.ui.appLogic.mgrs.types.FilterEnt o2)
        {
            string a = o1.getBaseName();
            string b = o2.getBaseName();
            int c;
            if (a == null)
            {
                if (b != null)
                {
                    c = 0;
                }
                else
                {
                    c = 1;
                }
            }
            else if (b == null || !com.ms.vjsharp.lang.StringImpl.equals(a, b))
            {
                c = 0;
            }
            else
            {
                c = 1;
            }
            return c != 0;
        }

        /// <summary>
        /// Non-null filters are compared with ValueExpr.eq rather than Equals; two nulls count as
        /// equal and one null as different.
        /// </summary>
        private static bool eqFilterExpr(genrap.ui.appLogic.mgrs.types.FilterEnt o1, genrap.ui.appLogic.mgrs.types.FilterEnt o2)
        {
            genrap.odl.intf.types.expr.ValueExpr a = o1.getFilterExpr();
            genrap.odl.intf.types.expr.ValueExpr b = o2.getFilterExpr();
            int c;
            if (a == null)
            {
                if (b != null)
                {
                    c = 0;
                }
                else
                {
                    c = 1;
                }
            }
            else if (b == null || !a.eq(b))
            {
                c = 0;
            }
            else
            {
                c = 1;
            }
            return c != 0;
        }

        /// <summary>
        /// Plain equality of the two flags.
        /// </summary>
        private static bool eqCopyProperties(genrap.ui.appLogic.mgrs.types.FilterEnt o1, genrap.ui.appLogic.mgrs.types.FilterEnt o2)
        {
            bool a = o1.getCopyProperties();
            bool b = o2.getCopyProperties();
            return ((a == b) ? 1 : 0) != 0;
        }

        private static bool eqCopyRelations(genrap.ui.appLogic.mgrs.types.FilterEnt o1, genrap.ui.appLogic.mgrs.types.FilterEnt o2)
        {
            bool a = o1.getCopyRelations();
            bool b = o2.getCopyRelations();
            return ((a == b) ? 1 : 0) != 0;
        }

        /// <summary>
        /// Produces text such as {name=a, baseName=b, filterExpr=..., copyProperties=true,
        /// copyRelations=false}, where the filter uses its own string form.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer a = new java.lang.StringBuffer();
            a.append("{");
            a.append("name=");
            a.append(getName());
            a.append(", ");
            a.append("baseName=");
            a.append(getBaseName());
            a.append(", ");
            a.append("filterExpr=");
            a.append(getFilterExpr());
            a.append(", ");
            a.append("copyProperties=");
            a.append(getCopyProperties());
            a.append(", ");
            a.append("copyRelations=");
            a.append(getCopyRelations());
            a.append("}");
            return a.ToString();
        }

        /// <summary>
        /// Each field's hash plus a fixed offset is XORed into TYPE_HASH, and the string fields use
        /// the Java string hash. The calls on name, baseName and filterExpr need those fields set,
        /// which the create and setter checks are there to guarantee.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int a = TYPE_HASH;
                a ^= (com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061);
                a ^= (com.ms.vjsharp.lang.StringImpl.hashCode(baseName) + 1073896012);
                a ^= (filterExpr.GetHashCode() + 647012061);
                // Each flag's two constants are bitwise complements (~1562182616 equals
                // -1562182617), so flipping a flag inverts every bit of its contribution.
                a ^= (!copyProperties ? -1562182617 : 1562182616);
                a ^= (!copyRelations ? 204478797 : -204478798);
                // A combined value of 0 is replaced by TYPE_HASH, so the cache test above still
                // treats it as computed.
                hash = ((a != 0) ? a : TYPE_HASH);
            }
            return hash;
        }

        /// <summary>
        /// Shallow copy from base.MemberwiseClone; it shares the field references and carries the
        /// current hash cache.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
