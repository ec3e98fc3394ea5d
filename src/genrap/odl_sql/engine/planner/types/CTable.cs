/*
 * Describes one table an SQL statement refers to: a key string, an entity reference, a source, the
 * list of its dependencies and a group-item flag. Instances come from create, which rejects null
 * for the four reference fields. Each set method returns a new instance with one field replaced
 * and leaves the receiver as it was. Equality compares all five fields, the key by string content
 * and the others through their own eq methods. GetHashCode mixes the same five fields into a value
 * cached after the first call.
 */
using System;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;
using com.ms.vjsharp.cor;
using System.Runtime.CompilerServices;using genrap.odl.intf.types.expr;namespace genrap.odl_sql.engine.planner.types {
    
    
    /// <summary>
    /// Table to be referenced by the SQL statement
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class CTable :   ImmObject {
        
        // Alias for type hash sum
        private const int TYPE_HASH = (int)1998716235; // 0x7721FD4B
        
        // Type hash code
        private int hash;

        private readonly string key;

        private readonly EntityRef ent;

        private readonly CTableSource source;

        /// <summary>
        /// Dependencies of this table as a CTableDeps sequence; this can be CTableDeps.EMPTY but is
        /// never null.
        /// </summary>
        private readonly CTableDeps dependants;

        private readonly bool isGroupItem;

        /// <summary>
        /// Stores the values without checks. It is called only from create and the set methods; the
        /// set methods validate their one new argument and reuse fields that were already checked.
        /// </summary>
        private CTable(string key, EntityRef ent, CTableSource source, CTableDeps dependants, bool isGroupItem) {
            this.hash = 0;
            this.key = key;
            this.ent = ent;
            this.source = source;
            this.dependants = dependants;
            this.isGroupItem = isGroupItem;
        }

        public static CTable create(string key, EntityRef ent, CTableSource source, CTableDeps dependants, bool isGroupItem) {
            SchemaException.ensure(key != null);
            SchemaException.ensure(ent != null);
            SchemaException.ensure(source != null);
            SchemaException.ensure(dependants != null);
            SchemaException.ensure(true);
            return new CTable(key, ent, source, dependants, isGroupItem);
        }

        public virtual string getKey() {
            return this.key;
        }

        public virtual EntityRef getEnt() {
            return this.ent;
        }

        public virtual CTableSource getSource() {
            return this.source;
        }

        public virtual CTableDeps getDependants() {
            return this.dependants;
        }

        public virtual bool getIsGroupItem() {
            return this.isGroupItem;
        }

        public virtual CTable setKey(string key) {
            SchemaException.ensure(key != null);
            return new CTable(key, this.ent, this.source, this.dependants, this.isGroupItem);
        }

        public virtual CTable setEnt(EntityRef ent) {
            SchemaException.ensure(ent != null);
            return new CTable(this.key, ent, this.source, this.dependants, this.isGroupItem);
        }

        public virtual CTable setSource(CTableSource source) {
            SchemaException.ensure(source != null);
            return new CTable(this.key, this.ent, source, this.dependants, this.isGroupItem);
        }

        public virtual CTable setDependants(CTableDeps dependants) {
            SchemaException.ensure(dependants != null);
            return new CTable(this.key, this.ent, this.source, dependants, this.isGroupItem);
        }

        /// <summary>
        /// New instance with only the flag changed; every other field is taken from this instance.
        /// </summary>
        public virtual CTable setIsGroupItem(bool isGroupItem) {
            SchemaException.ensure(true);
            return new CTable(this.key, this.ent, this.source, this.dependants, isGroupItem);
        }

        public override bool Equals(System.Object obj) {
            return ((obj is CTable) && this.eq(((CTable) (obj))));
        }

        /// <summary>
        /// Null is never equal and the same reference always is. Otherwise the checks run in the
        /// order key, entity, source, dependants, flag, and stop at the first mismatch.
        /// </summary>
        public virtual bool eq(CTable obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            return (eqKey(this, obj) 
                        && (eqEnt(this, obj) 
                        && (eqSource(this, obj) 
                        && (eqDependants(this, obj) 
                        && eqIsGroupItem(this, obj)))));
        }

        /// <summary>
        /// Compares the key text by content, so separately built strings with the same characters
        /// match.
        /// </summary>
        private static bool eqKey(CTable o1, CTable o2) {
            System.String v1 = o1.getKey();
            System.String v2 = o2.getKey();
            return ((v1 == null) ? (v2 == null) : ((v2 != null) 
                        && com.ms.vjsharp.lang.StringImpl.equals(v1, v2)));
        }

        private static bool eqEnt(CTable o1, CTable o2) {
            EntityRef v1 = o1.getEnt();
            EntityRef v2 = o2.getEnt();
            return ((v1 == null) ? (v2 == null) : ((v2 != null) 
                        && v1.eq(v2)));
        }

        private static bool eqSource(CTable o1, CTable o2) {
            CTableSource v1 = o1.getSource();
            CTableSource v2 = o2.getSource();
            return ((v1 == null) ? (v2 == null) : ((v2 != null) 
                        && v1.eq(v2)));
        }

        private static bool eqDependants(CTable o1, CTable o2) {
            CTableDeps v1 = o1.getDependants();
            CTableDeps v2 = o2.getDependants();
            return ((v1 == null) ? (v2 == null) : ((v2 != null) 
                        && v1.eq(v2)));
        }

        private static bool eqIsGroupItem(CTable o1, CTable o2) {
            System.Boolean v1 = o1.getIsGroupItem();
            System.Boolean v2 = o2.getIsGroupItem();
            return (v1 == v2);
        }

        /// <summary>
        /// Produces {key=..., ent=..., source=..., dependants=..., isGroupItem=...} from each
        /// field's own text.
        /// </summary>
        public override System.String ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("key=");
            sb.append(this.getKey());
            sb.append(", ");
            sb.append("ent=");
            sb.append(this.getEnt());
            sb.append(", ");
            sb.append("source=");
            sb.append(this.getSource());
            sb.append(", ");
            sb.append("dependants=");
            sb.append(this.getDependants());
            sb.append(", ");
            sb.append("isGroupItem=");
            sb.append(this.getIsGroupItem());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Each field hash gets its own offset before it is XORed in. The flag adds one of two
        /// different constants, so two tables that differ only in the flag get different hashes. A
        /// zero result is stored as TYPE_HASH, since zero marks an empty cache.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int hash = TYPE_HASH;
                hash = (int)(hash ^ (com.ms.vjsharp.lang.StringImpl.hashCode(key) + (int)1227380495));
                hash = (int)(hash ^ (ent.GetHashCode() + (int)1227375003));
                hash = (int)(hash ^ (source.GetHashCode() + (int)2073997675));
                hash = (int)(hash ^ (dependants.GetHashCode() + (int)-2120866520));
                hash = (int)(hash ^ (!isGroupItem ? (int)808527655 : (int)-808527656));
                this.hash = (hash != 0) ? hash : TYPE_HASH;
            }
            return this.hash;
        }

        // Make this class cloneable
        [JavaFlags(0x408005)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone() {
            // The shallow copy shares key, entity, source and dependants, and keeps the cached
            // hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
