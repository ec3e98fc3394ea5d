/*
 * Pairs a RelationshipName with a Relationship and a bool flag as one immutable value. create and
 * the name and relationship setters reject null, and the bool needs no check. Each setter copies
 * the other two fields into a new instance. Equality compares the name and the relationship
 * through their eq methods and the flag with ==. The hash is computed lazily and kept in hash.
 */
using System;
using System.Text;
using genrap.manip.impl.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap.odl.intf.types.expr;

namespace genrap.manip.impl.types {
    public class RelationshipWithName : ImmObject {
        private const int TYPE_HASH = 504439529;

        private int hash;
        private readonly RelationshipName name;
        private readonly Relationship relationship;
        /// <summary>
        /// Bool flag that takes part in equality, in the hash and in the text form.
        /// </summary>
        private readonly Boolean fwd;

        private RelationshipWithName(RelationshipName name, Relationship relationship, Boolean fwd) {
            //workarounds for Java
            this.hash = 0;//workaround for lack of initialization
            //normal constructor
            this.name = name;
            this.relationship = relationship;
            this.fwd = fwd;
        }

        public static RelationshipWithName create(RelationshipName name, Relationship relationship, Boolean fwd) {
            SchemaException.ensure(name != null);
            SchemaException.ensure(relationship != null);
            SchemaException.ensure(true);
            return new RelationshipWithName(name, relationship, fwd);
        }

        public virtual RelationshipName getName() {
            return this.name;
        }

        public virtual Relationship getRelationship() {
            return this.relationship;
        }

        public virtual Boolean getFwd() {
            return this.fwd;
        }

        public virtual RelationshipWithName setName(RelationshipName name) {
            SchemaException.ensure(name != null);
            return new RelationshipWithName(name, this.relationship, this.fwd);
        }

        public virtual RelationshipWithName setRelationship(Relationship relationship) {
            SchemaException.ensure(relationship != null);
            return new RelationshipWithName(this.name, relationship, this.fwd);
        }

        public virtual RelationshipWithName setFwd(Boolean fwd) {
            SchemaException.ensure(true);
            return new RelationshipWithName(this.name, this.relationship, fwd);
        }

        public override Boolean Equals(Object obj) {
            return obj is RelationshipWithName && eq((RelationshipWithName)obj);
        }

        /// <summary>
        /// Returns false for null and true for the same reference, then compares name, relationship
        /// and fwd in that order, stopping at the first mismatch.
        /// </summary>
        public virtual Boolean eq(RelationshipWithName obj) {
            if (obj == null) return false;
            if (this == obj) return true;
            return eqName(this, obj) && eqRelationship(this, obj) && eqFwd(this, obj);
        }

        private static Boolean eqName(RelationshipWithName o1, RelationshipWithName o2) {
            RelationshipName v1 = o1.getName();
            RelationshipName v2 = o2.getName();
            return (v1 == null && v2 == null || (v1 != null && v1.eq(v2)));
        }

        private static Boolean eqRelationship(RelationshipWithName o1, RelationshipWithName o2) {
            Relationship v1 = o1.getRelationship();
            Relationship v2 = o2.getRelationship();
            return (v1 == null && v2 == null || (v1 != null && v1.eq(v2)));
        }

        private static Boolean eqFwd(RelationshipWithName o1, RelationshipWithName o2) {
            Boolean v1 = o1.getFwd();
            Boolean v2 = o2.getFwd();
            // Plain value comparison of the two flags.
            return (v1 == v2);
        }

        public override String ToString() {
            StringBuilder buf = new StringBuilder();
            buf.Append("{");
            buf.Append("name=");
            buf.Append(getName());
            buf.Append(", ");
            buf.Append("relationship=");
            buf.Append(getRelationship());
            buf.Append(", ");
            buf.Append("fwd=");
            // Writes lowercase true or false; Boolean.ToString would give True or False.
            buf.Append(getFwd() ? "true" : "false");
            buf.Append("}");
            return buf.ToString();
        }

        /// <summary>
        /// XORs TYPE_HASH with the name and relationship hashes, each offset by a constant, and
        /// with one of two different constants chosen by fwd. Flipping fwd alone therefore changes
        /// the XOR result.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int h = TYPE_HASH;
                h ^= this.name.GetHashCode() + -605825061;
                h ^= this.relationship.GetHashCode() + 1305117576;
                h ^= (this.fwd ? 1227376227 : -1227376228);
                // A zero result is replaced with TYPE_HASH so the cache test does not treat it as
                // uncomputed.
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }

        /// <summary>
        /// Shallow copy through base.MemberwiseClone. The clone shares name and relationship and
        /// keeps the cached hash.
        /// </summary>
        new public virtual Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
// END-TYPES
