/*
 * Carries a name string and a setPath flag as one immutable command value. create and setName
 * reject a null name. setName and setSetPath each return a fresh copy with one field changed.
 * Equality compares the name with string Equals and the flag with ==. The hash is built once from
 * both fields and cached.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;


namespace genrap.ui.appLogic.mgrs.types {
    public class SetODBCNameCmd: schema.runtime.datatypes.ImmObject {

        private readonly String name;
        private readonly bool setPath;
                    
        // ------------- constructor & factories ----------------
        SetODBCNameCmd(String name, bool setPath) {
            this.name = name;
            this.setPath = setPath;
        }
        /// <summary>
        /// The constructor does not check its arguments, so this null guard is what keeps name
        /// non-null for callers outside the class.
        /// </summary>
        public static SetODBCNameCmd create(String name, bool setPath) {
            SchemaException.ensure(!(name == null));
            SchemaException.ensure(true);
            return new SetODBCNameCmd(name, setPath);
        }
        // ------------- field support methods ----------------
        public virtual String getName() {
            return this.name;
        }
        public virtual bool getSetPath() {
            return this.setPath;
        }
        public virtual SetODBCNameCmd setName(String name) {
            SchemaException.ensure(!(name == null));
            return new SetODBCNameCmd(name, this.setPath);
        }
        public virtual SetODBCNameCmd setSetPath(bool setPath) {
            SchemaException.ensure(true);
            return new SetODBCNameCmd(this.name, setPath);
        }
        // ------------- equality methods ----------------
        public override bool Equals(object obj) {
            return ((obj is SetODBCNameCmd) && this.eq(((SetODBCNameCmd) obj)));
        }
        public virtual bool eq(SetODBCNameCmd obj) {
            if (obj == null) {
                return false;
            } else if (((object) this == (object) obj)) {
                return true;
            }
            return (eqName(this, obj) && eqSetPath(this, obj));
        }
        private static bool eqName(SetODBCNameCmd o1, SetODBCNameCmd o2) {
            // string Equals is ordinal and case-sensitive, so names that differ only in letter
            // case are unequal.
            return ((o1.getName() == null) ? (o2.getName() == null) : (((o2.getName() != null) && o1.getName().Equals(o2.getName()))));
        }
        private static bool eqSetPath(SetODBCNameCmd o1, SetODBCNameCmd o2) {
            return (o1.getSetPath() == o2.getSetPath());
        }
        // ------------- toString() ----------------
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("name=");
            sb.append(getName());
            sb.append(", ");
            sb.append("setPath=");
            sb.append(getSetPath());
            sb.append("}");
            return sb.ToString();
        }
        // ------------- hash code generator ----------------
        private int hash;

        public override int GetHashCode() {
            if (this.hash == 0) {
                int h = TYPE_HASH;
                // Hashes the name through StringImpl.hashCode with no null check, relying on
                // create and setName to keep name non-null.
                h ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.name) + -605825061;
                // The two flag constants are bitwise complements, so toggling setPath flips every
                // bit of its share of the hash.
                h ^= !this.setPath ? 418810792 : -418810793;
                // A zero result is replaced by TYPE_HASH, so the hash is computed only on the
                // first call.
                this.hash = h == 0 ? TYPE_HASH : h;
            }
            return this.hash;
        }

        private const int TYPE_HASH = -627275913;

        // ------------- (shallow) object cloning ----------------
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
            return base.MemberwiseClone();
        }
    }
}
