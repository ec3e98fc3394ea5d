/*
 * Holds an immutable description of a union entity: its name, a distinct flag and the related
 * entities it combines. create and the set methods check their arguments with
 * SchemaException.ensure and build new instances. SQLTableDef.mkUnionEnt uses create to build its
 * case 3 payload. Equality compares the name ordinally, then the flag, then the related entities
 * through their eq method, and the hash is cached after first use.
 */
namespace genrap.odl.intf.types.erschema
{
    using System;
    using System.Text;

    public class UnionEnt : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = -231901252;
        private int hash = 0;
        private readonly string entName;
        private readonly bool distinct;
        private readonly UnionRelatedEnts unionEnts;

        private UnionEnt(string entName, bool distinct, UnionRelatedEnts unionEnts)
            : base()
        {
            this.entName = entName;
            this.distinct = distinct;
            this.unionEnts = unionEnts;
            return;
        }

        /// <summary>
        /// entName and unionEnts must be non-null; distinct is a bool and has no null case.
        /// </summary>
        public static UnionEnt create(string entName, bool distinct, UnionRelatedEnts unionEnts) 
        {
            schema.runtime.err.SchemaException.ensure(entName != null);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(unionEnts != null);
            return new UnionEnt(entName, distinct, unionEnts);
        }

        public virtual string getEntName() 
        {
            return this.entName;
        }

        public virtual bool getDistinct() 
        {
            return this.distinct;
        }

        public virtual UnionRelatedEnts getUnionEnts() 
        {
            return this.unionEnts;
        }

        /// <summary>
        /// Each setter copies the other two fields into a new instance, so a UnionEnt never changes
        /// after it is created.
        /// </summary>
        public virtual UnionEnt setEntName(string entName) 
        {
            schema.runtime.err.SchemaException.ensure(entName != null);
            return new UnionEnt(entName, distinct, unionEnts);
        }

        public virtual UnionEnt setDistinct(bool distinct) 
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new UnionEnt(entName, distinct, unionEnts);
        }

        public virtual UnionEnt setUnionEnts(UnionRelatedEnts unionEnts) 
        {
            schema.runtime.err.SchemaException.ensure(unionEnts != null);
            return new UnionEnt(entName, distinct, unionEnts);
        }

        public override bool Equals(object obj) 
        {
            return ((((obj is UnionEnt)) && (this.eq(((UnionEnt)obj)))) ? true : false);
        }

        public virtual bool eq(UnionEnt obj) 
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // Fields are compared in the order name, flag, related entities, and && stops at the
            // first mismatch.
            return ((((eqEntName(this, obj)) && (eqDistinct(this, obj))) && (eqUnionEnts(this, obj)))
            ? true
            : false);
        }

        private static bool eqEntName(UnionEnt o1, UnionEnt o2) 
        {
            string o1_1 = o1.getEntName();
            string o2_1 = o2.getEntName();
            // Names are compared with String.CompareOrdinal, so the check is case-sensitive and
            // culture-independent: "Orders" and "orders" differ.
            return ((((o1_1 == null))
            ? ((o2_1 == null) ? true : false)
            : (((o2_1 != null) && (String.CompareOrdinal((o1_1), (o2_1)) == 0)) ? true : false)) ? true : false);
        }

        private static bool eqDistinct(UnionEnt o1, UnionEnt o2) 
        {
            bool o1_1 = o1.getDistinct();
            bool o2_1 = o2.getDistinct();
            return (((o1_1 == o2_1)
            ? true
            : false));
        }

        private static bool eqUnionEnts(UnionEnt o1, UnionEnt o2) 
        {
            UnionRelatedEnts o1_1 = o1.getUnionEnts();
            UnionRelatedEnts o2_1 = o2.getUnionEnts();
            // Two null sets count as equal; otherwise both must be present and equal by their own
            // eq.
            return ((((o1_1 == null))
            ? ((o2_1 == null) ? true : false)
            : (((o2_1 != null) && (o1_1.eq(o2_1))) ? true : false)) ? true : false);
        }

        public override string ToString() 
        {
            StringBuilder result = new StringBuilder();
            result.Append("{");
            result.Append("entName=");
            result.Append(this.getEntName());
            result.Append(", ");
            result.Append("distinct=");
            // The flag is written as the word true or false, giving text like {entName=U,
            // distinct=true, unionEnts=...}.
            result.Append(this.getDistinct() ? "true" : "false");
            result.Append(", ");
            result.Append("unionEnts=");
            result.Append(this.getUnionEnts());
            result.Append("}");
            return result.ToString();
        }

        public override int GetHashCode() 
        {
            if (hash == 0)
            {
                int result = TYPE_HASH;
                result ^= (com.ms.vjsharp.lang.StringImpl.hashCode(this.entName)) + 298642118;
                // The two flag constants differ, so values that differ only in distinct get
                // different hashes before the zero check.
                result ^= ((this.distinct) ? -1210686388 : 1210686387);
                result ^= (this.unionEnts).GetHashCode() + 160748807;
                // Zero is replaced by TYPE_HASH because zero marks an empty cache.
                hash = ((result != 0) ? result : TYPE_HASH);
            }
            return hash;
        }

        public virtual object MemberwiseClone() 
        {
            // Calls the ObjectImpl.clone hook, then returns a shallow copy that shares the name,
            // the related entities and the cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
