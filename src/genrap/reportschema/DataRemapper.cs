/*
 * Bundles a RemapperKey, a type name, a RefKind and a RemapperActionArray into an immutable record
 * in which all four parts are required. create and the set* methods check their input for null and
 * return a new instance that copies the other parts, so existing objects never change. Equality
 * compares the parts in order through their own eq or Equals. The hash is built from all four
 * parts and cached after its first use.
 */
namespace genrap.reportschema
{

	using ImmObject = schema.runtime.datatypes.ImmObject;
	using SchemaException = schema.runtime.err.SchemaException;

    public class DataRemapper : ImmObject
    {
        /// <summary>
        /// The class name hash. Hashing of a constructor based class uses a different method than a
        /// value class, such that both an object with no value and a constructor of this class will not
        /// share the same hash.
        /// </summary>
        private const int TYPE_HASH = 965638174;
        /// <summary>
        /// Hash cache field.
        /// </summary>
        private int hash;

        private readonly RemapperKey key;
        private readonly string typeName;
        private readonly RefKind refKind;
        private readonly RemapperActionArray actions;

        /// <summary>
        /// Performs no checks itself; create and the set* methods validate first, which is what
        /// lets GetHashCode skip null tests.
        /// </summary>
        private DataRemapper(RemapperKey key, string typeName, RefKind refKind, RemapperActionArray actions)
        {
            this.hash = 0;
            this.key = key;
            this.typeName = typeName;
            this.refKind = refKind;
            this.actions = actions;
        }

        /// <summary>
        /// Every argument must be non-null; the first null one fails through
        /// SchemaException.ensure, and no instance is made.
        /// </summary>
        public static DataRemapper create(RemapperKey key, string typeName, RefKind refKind, RemapperActionArray actions)
        {
            SchemaException.ensure(key != null);
            SchemaException.ensure(typeName != null);
            SchemaException.ensure(refKind != null);
            SchemaException.ensure(actions != null);
            return new DataRemapper(key, typeName, refKind, actions);
        }

        public virtual RemapperKey getKey()
        {
            return this.key;
        }

        public virtual string getTypeName()
        {
            return this.typeName;
        }

        public virtual RefKind getRefKind()
        {
            return this.refKind;
        }

        public virtual RemapperActionArray getActions()
        {
            return this.actions;
        }

        /// <summary>
        /// Returns a copy with only the key replaced; the caller must use the returned object, and
        /// the other set* methods follow the same pattern.
        /// </summary>
        public virtual DataRemapper setKey(RemapperKey key)
        {
            SchemaException.ensure(key != null);
            return new DataRemapper(key, this.typeName, this.refKind, this.actions);
        }

        public virtual DataRemapper setTypeName(string typeName)
        {
            SchemaException.ensure(typeName != null);
            return new DataRemapper(this.key, typeName, this.refKind, this.actions);
        }

        public virtual DataRemapper setRefKind(RefKind refKind)
        {
            SchemaException.ensure(refKind != null);
            return new DataRemapper(this.key, this.typeName, refKind, this.actions);
        }

        public virtual DataRemapper setActions(RemapperActionArray actions)
        {
            SchemaException.ensure(actions != null);
            return new DataRemapper(this.key, this.typeName, this.refKind, actions);
        }

        public override bool Equals(object obj)
        {
            return (obj is DataRemapper) && this.eq((DataRemapper)obj);
        }

        public virtual bool eq(DataRemapper obj)
        {
        if (obj == null)
        {
            return false;
        }
        if (this == obj)
        {
            return true;
        }
            // Stops at the first mismatch, checking key, typeName, refKind and then actions. The
            // nested types are compared with their own eq, so equal contents match even when the
            // references differ.
            return DataRemapper.eqKey(this, obj) && DataRemapper.eqTypeName(this, obj) && DataRemapper.eqRefKind(this, obj) && DataRemapper.eqActions(this, obj);
        }

        private static bool eqKey(DataRemapper o1, DataRemapper o2)
        {
            RemapperKey v1 = o1.getKey();
            RemapperKey v2 = o2.getKey();
            return (v1 == null) ? (v2 == null) : (v2 != null && v1.eq(v2));
        }

        private static bool eqTypeName(DataRemapper o1, DataRemapper o2)
        {
            string v1 = o1.getTypeName();
            string v2 = o2.getTypeName();
            // Type names are compared ordinally and case-sensitively through string Equals.
            return (v1 == null) ? (v2 == null) : (v2 != null && v1.Equals(v2));
        }

        private static bool eqRefKind(DataRemapper o1, DataRemapper o2)
        {
            RefKind v1 = o1.getRefKind();
            RefKind v2 = o2.getRefKind();
            return (v1 == null) ? (v2 == null) : (v2 != null && v1.eq(v2));
        }

        private static bool eqActions(DataRemapper o1, DataRemapper o2)
        {
            RemapperActionArray v1 = o1.getActions();
            RemapperActionArray v2 = o2.getActions();
            return (v1 == null) ? (v2 == null) : (v2 != null && v1.eq(v2));
        }

        /// <summary>
        /// Prints {key=..., typeName=..., refKind=..., actions=...}, using each part's own
        /// ToString.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("key=");
            sb.append((object)this.getKey());
            sb.append(", ");
            sb.append("typeName=");
            sb.append(this.getTypeName());
            sb.append(", ");
            sb.append("refKind=");
            sb.append((object)this.getRefKind());
            sb.append(", ");
            sb.append("actions=");
            sb.append((object)this.getActions());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Computed once and cached; all four parts are readonly, so the cached value stays valid.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int hash = TYPE_HASH;
                // Each part contributes its hash plus a distinct constant, so equal hashes in two
                // parts do not cancel under XOR. The calls need no null checks because create
                // guarantees that every part is non-null.
                hash ^= (this.key.GetHashCode() + 1227380495);
                hash ^= (com.ms.vjsharp.lang.StringImpl.hashCode(this.typeName) + 2119075381);
                hash ^= (this.refKind.GetHashCode() + -1319385225);
                hash ^= (this.actions.GetHashCode() + 729491885);
                // Zero is reserved as the empty-cache marker, so a zero result is stored as
                // TYPE_HASH.
                this.hash = (hash != 0) ? hash : TYPE_HASH;
            }
            return this.hash;
        }

        public new virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    } // class DataRemapper

}
