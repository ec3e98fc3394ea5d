/*
 * Holds an immutable triple of entity, relationship and function mappings. Instances come only
 * from create or from the three set methods. Each of these checks its argument with
 * SchemaException.ensure and builds a new object, so an existing value is never changed. Equality
 * compares the three parts through their own eq methods. The hash code is computed once and kept
 * in the hash field.
 */
namespace genrap.odl.intf.types.erschema
{
    using System.Text;

    public class SQLMapping : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = -1988833472;
        /// <summary>
        /// Lazy hash cache where zero means not yet computed, which is why GetHashCode never stores
        /// zero.
        /// </summary>
        private int hash = 0;
        private readonly EntitiesSQLMapping entities;
        private readonly RelsSQLMapping rels;
        private readonly FunctionMapping functions;

        /// <summary>
        /// Private, so callers reach it only through create or a set method, both of which run the
        /// non-null checks first.
        /// </summary>
        private SQLMapping(EntitiesSQLMapping entities, RelsSQLMapping rels, FunctionMapping functions)
            : base()
        {
            this.entities = entities;
            this.rels = rels;
            this.functions = functions;
            return;
        }

        public static SQLMapping create(EntitiesSQLMapping entities, RelsSQLMapping rels, FunctionMapping functions) 
        {
            schema.runtime.err.SchemaException.ensure(entities != null);
            schema.runtime.err.SchemaException.ensure(rels != null);
            schema.runtime.err.SchemaException.ensure(functions != null);
            return new SQLMapping(entities, rels, functions);
        }

        public virtual EntitiesSQLMapping getEntities() 
        {
            return this.entities;
        }

        public virtual RelsSQLMapping getRels() 
        {
            return this.rels;
        }

        public virtual FunctionMapping getFunctions() 
        {
            return this.functions;
        }

        /// <summary>
        /// Returns a copy that differs only in entities and shares rels and functions with this
        /// instance; the receiver itself is left as it was.
        /// </summary>
        public virtual SQLMapping setEntities(EntitiesSQLMapping entities) 
        {
            schema.runtime.err.SchemaException.ensure(entities != null);
            return new SQLMapping(entities, rels, functions);
        }

        public virtual SQLMapping setRels(RelsSQLMapping rels) 
        {
            schema.runtime.err.SchemaException.ensure(rels != null);
            return new SQLMapping(entities, rels, functions);
        }

        public virtual SQLMapping setFunctions(FunctionMapping functions) 
        {
            schema.runtime.err.SchemaException.ensure(functions != null);
            return new SQLMapping(entities, rels, functions);
        }

        public override bool Equals(object obj) 
        {
            // Null and any object that is not a SQLMapping give false; otherwise the result comes
            // from eq.
            return ((((obj is SQLMapping)) && (this.eq(((SQLMapping)obj)))) ? true : false);
        }

        public virtual bool eq(SQLMapping obj) 
        {
            if (obj == null)
            {
                return false;
            }
            // Comparing a mapping with itself returns at once, without comparing the parts.
            if (this == obj)
            {
                return true;
            }
            // Parts are compared in the order entities, rels, functions, and && stops at the first
            // mismatch.
            return ((((eqEntities(this, obj)) && (eqRels(this, obj))) && (eqFunctions(this, obj))) ? true : false);
        }

        private static bool eqEntities(SQLMapping o1, SQLMapping o2) 
        {
            EntitiesSQLMapping o1_1 = o1.getEntities();
            EntitiesSQLMapping o2_1 = o2.getEntities();
            // Two null parts count as equal and a null on one side only counts as unequal;
            // otherwise the part's own eq decides.
            return ((((o1_1 == null))
            ? ((o2_1 == null) ? true : false)
            : (((o2_1 != null) && (o1_1.eq(o2_1))) ? true : false)) ? true : false);
        }

        private static bool eqRels(SQLMapping o1, SQLMapping o2) 
        {
            RelsSQLMapping o1_1 = o1.getRels();
            RelsSQLMapping o2_1 = o2.getRels();
            return ((((o1_1 == null))
            ? ((o2_1 == null) ? true : false)
            : (((o2_1 != null) && (o1_1.eq(o2_1))) ? true : false)) ? true : false);
        }

        private static bool eqFunctions(SQLMapping o1, SQLMapping o2) 
        {
            FunctionMapping o1_1 = o1.getFunctions();
            FunctionMapping o2_1 = o2.getFunctions();
            return ((((o1_1 == null))
            ? ((o2_1 == null) ? true : false)
            : (((o2_1 != null) && (o1_1.eq(o2_1))) ? true : false)) ? true : false);
        }

        public override string ToString() 
        {
            // Produces text like {entities=..., rels=..., functions=...}, with each part rendered
            // by its own ToString.
            StringBuilder result = new StringBuilder();
            result.Append("{");
            result.Append("entities=");
            result.Append(this.getEntities());
            result.Append(", ");
            result.Append("rels=");
            result.Append(this.getRels());
            result.Append(", ");
            result.Append("functions=");
            result.Append(this.getFunctions());
            result.Append("}");
            return result.ToString();
        }

        public override int GetHashCode() 
        {
            if (hash == 0)
            {
                // Starts from the type seed and XORs in each part's hash, shifted by a fixed
                // offset for that field.
                int result = TYPE_HASH;
                result ^= (this.entities).GetHashCode() + 693468433;
                result ^= (this.rels).GetHashCode() + -605702070;
                result ^= (this.functions).GetHashCode() + 623148107;
                // A computed zero is replaced by TYPE_HASH, since zero in the cache means not
                // computed and would cause recomputation on every call.
                hash = ((result != 0) ? result : TYPE_HASH);
            }
            return hash;
        }

        public virtual object MemberwiseClone() 
        {
            // Calls the runtime's ObjectImpl.clone hook before returning the shallow copy from
            // object.MemberwiseClone; the copy shares the three parts and the cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
