/*
 * Wraps a single required name string as an immutable value, with equality and a cached hash based
 * on that string alone.
 */
namespace genrap.reportschema
{

	using ImmObject = schema.runtime.datatypes.ImmObject;
	using SchemaException = schema.runtime.err.SchemaException;

    public class CondSelName : ImmObject
    {
        /// <summary>
        /// The class name hash. Hashing of a constructor based class uses a different method than a
        /// value class, such that both an object with no value and a constructor of this class will not
        /// share the same hash.
        /// </summary>
        private const int TYPE_HASH = 103126115;
        /// <summary>
        /// Hash cache field.
        /// </summary>
        private int hash;

        private readonly string name;

        private CondSelName(string name)
        {
            this.hash = 0;
            this.name = name;
        }

        /// <summary>
        /// Rejects a null name, so every instance holds a non-null string and GetHashCode can hash
        /// it without a null check.
        /// </summary>
        public static CondSelName create(string name)
        {
            SchemaException.ensure(name != null);
            return new CondSelName(name);
        }

        public virtual string getName()
        {
            return this.name;
        }

        /// <summary>
        /// Builds a fresh instance from the argument alone, since name is the only field; the
        /// receiver is unchanged.
        /// </summary>
        public virtual CondSelName setName(string name)
        {
            SchemaException.ensure(name != null);
            return new CondSelName(name);
        }

        public override bool Equals(object obj)
        {
            return (obj is CondSelName) && this.eq((CondSelName)obj);
        }

        public virtual bool eq(CondSelName obj)
        {
        if (obj == null)
        {
            return false;
        }
        if (this == obj)
        {
            return true;
        }
            // The reference check above has already settled the case where both sides are the same
            // object.
            return CondSelName.eqName(this, obj);
        }

        private static bool eqName(CondSelName o1, CondSelName o2)
        {
            string v1 = o1.getName();
            string v2 = o2.getName();
            // Uses string Equals, so names that differ only in case are distinct.
            return (v1 == null) ? (v2 == null) : (v2 != null && v1.Equals(v2));
        }

        public override string ToString()
        {
            // Produces text of the form {name=...}.
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("name=");
            sb.append(this.getName());
            sb.append("}");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int hash = TYPE_HASH;
                // Computes TYPE_HASH XOR (name hash plus a constant); a zero result is swapped for
                // TYPE_HASH below, so the cache marker is never stored.
                hash ^= (com.ms.vjsharp.lang.StringImpl.hashCode(this.name) + -605825061);
                this.hash = (hash != 0) ? hash : TYPE_HASH;
            }
            return this.hash;
        }

        public new virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    } // class CondSelName

}
