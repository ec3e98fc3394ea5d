/*
 * Pairs a column name with an entity column name, both required to be non-null strings, as an
 * immutable value. It is the element type of UnionRelatedCols, which keys each element by colName.
 * The setters return new instances, equality compares both names ordinally, and the hash is cached
 * after first use.
 */
namespace genrap.odl.intf.types.erschema
{
    using System;
    using System.Text;

    public class UnionRelatedCol : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 1872850276;
        private int hash = 0;
        private readonly string colName;
        private readonly string entColName;

        private UnionRelatedCol(string colName, string entColName)
            : base()
        {
            this.colName = colName;
            this.entColName = entColName;
            return;
        }

        /// <summary>
        /// Both names are checked through ensure before the private constructor runs.
        /// </summary>
        public static UnionRelatedCol create(string colName, string entColName) 
        {
            schema.runtime.err.SchemaException.ensure(colName != null);
            schema.runtime.err.SchemaException.ensure(entColName != null);
            return new UnionRelatedCol(colName, entColName);
        }

        public virtual string getColName() 
        {
            return this.colName;
        }

        public virtual string getEntColName() 
        {
            return this.entColName;
        }

        /// <summary>
        /// Changing colName also changes the key under which UnionRelatedCols stores the element.
        /// </summary>
        public virtual UnionRelatedCol setColName(string colName) 
        {
            schema.runtime.err.SchemaException.ensure(colName != null);
            return new UnionRelatedCol(colName, entColName);
        }

        public virtual UnionRelatedCol setEntColName(string entColName) 
        {
            schema.runtime.err.SchemaException.ensure(entColName != null);
            return new UnionRelatedCol(colName, entColName);
        }

        public override bool Equals(object obj) 
        {
            return ((((obj is UnionRelatedCol)) && (this.eq(((UnionRelatedCol)obj)))) ? true : false);
        }

        public virtual bool eq(UnionRelatedCol obj) 
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // Equal only when both names match ordinally; for example, (a, x) and (a, X) differ on
            // entColName.
            return (((((eqColName(this, obj)) && (eqEntColName(this, obj)))
            ? true
            : false)));
        }

        private static bool eqColName(UnionRelatedCol o1, UnionRelatedCol o2) 
        {
            string o1_1 = o1.getColName();
            string o2_1 = o2.getColName();
            // Two null names count as equal; otherwise both must be present and ordinally
            // identical.
            return ((((o1_1 == null))
            ? ((o2_1 == null) ? true : false)
            : (((o2_1 != null) && (String.CompareOrdinal((o1_1), (o2_1)) == 0)) ? true : false)) ? true : false);
        }

        private static bool eqEntColName(UnionRelatedCol o1, UnionRelatedCol o2) 
        {
            string o1_1 = o1.getEntColName();
            string o2_1 = o2.getEntColName();
            return ((((o1_1 == null))
            ? ((o2_1 == null) ? true : false)
            : (((o2_1 != null) && (String.CompareOrdinal((o1_1), (o2_1)) == 0)) ? true : false)) ? true : false);
        }

        public override string ToString() 
        {
            // Produces text like {colName=a, entColName=b}.
            StringBuilder result = new StringBuilder();
            result.Append("{");
            result.Append("colName=");
            result.Append(this.getColName());
            result.Append(", ");
            result.Append("entColName=");
            result.Append(this.getEntColName());
            result.Append("}");
            return result.ToString();
        }

        public override int GetHashCode() 
        {
            if (hash == 0)
            {
                int result = TYPE_HASH;
                // Each name's StringImpl hash gets its own offset before the XOR, so the same two
                // strings swapped between the fields need not hash alike.
                result ^= (com.ms.vjsharp.lang.StringImpl.hashCode(this.colName)) + -1455124261;
                result ^= (com.ms.vjsharp.lang.StringImpl.hashCode(this.entColName)) + 1196757520;
                // Zero would read as not yet computed, so TYPE_HASH is stored in its place.
                hash = ((result != 0) ? result : TYPE_HASH);
            }
            return hash;
        }

        public virtual object MemberwiseClone() 
        {
            // Calls the ObjectImpl.clone hook, then returns a shallow copy that shares both
            // strings and the cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
