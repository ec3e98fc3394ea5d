/*
 * Holds a paragraph element, an expression dictionary and an identifier string together as one
 * immutable result. create rejects any null argument, and so does each setter, so every instance
 * has all three fields set. A setter returns a new instance with one field replaced and leaves the
 * receiver unchanged. Equality covers all three fields. The hash also covers all three, is
 * computed on the first request and is kept in the hash field.
 */
using System;
using System.Text;
using genrap.manip.impl.types;
using genrap.odl.intf.types.query;
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap.reportschema.document;

namespace genrap.manip.impl.types {
    public class PrepareGrpElemRes : ImmObject {
        private const int TYPE_HASH = -1323971021;

        /// <summary>
        /// Cached hash, where 0 means not yet computed. That is why GetHashCode never stores 0.
        /// </summary>
        private int hash;
        private readonly RSParElem parElem;
        private readonly ExprDict dict;
        private readonly string ident;

        private PrepareGrpElemRes(RSParElem parElem, ExprDict dict, string ident) {
            //workarounds for Java
            this.hash = 0;//workaround for lack of initialization
            //normal constructor
            this.parElem = parElem;
            this.dict = dict;
            this.ident = ident;
        }

        /// <summary>
        /// The only way to build an instance from outside. A null argument makes
        /// SchemaException.ensure fail before the constructor runs.
        /// </summary>
        public static PrepareGrpElemRes create(RSParElem parElem, ExprDict dict, string ident) {
            SchemaException.ensure(parElem != null);
            SchemaException.ensure(dict != null);
            SchemaException.ensure(ident != null);
            return new PrepareGrpElemRes(parElem, dict, ident);
        }

        public virtual RSParElem getParElem() {
            return this.parElem;
        }

        public virtual ExprDict getDict() {
            return this.dict;
        }

        public virtual string getIdent() {
            return this.ident;
        }

        public virtual PrepareGrpElemRes setParElem(RSParElem parElem) {
            SchemaException.ensure(parElem != null);
            return new PrepareGrpElemRes(parElem, this.dict, this.ident);
        }

        public virtual PrepareGrpElemRes setDict(ExprDict dict) {
            SchemaException.ensure(dict != null);
            return new PrepareGrpElemRes(this.parElem, dict, this.ident);
        }

        public virtual PrepareGrpElemRes setIdent(string ident) {
            SchemaException.ensure(ident != null);
            return new PrepareGrpElemRes(this.parElem, this.dict, ident);
        }

        public override Boolean Equals(Object obj) {
            return obj is PrepareGrpElemRes && eq((PrepareGrpElemRes)obj);
        }

        public virtual Boolean eq(PrepareGrpElemRes obj) {
            if (obj == null) return false;
            if (this == obj) return true;
            // The && chain stops at the first differing field, so dict and ident are compared only
            // when the paragraph elements match.
            return eqParElem(this, obj) && eqDict(this, obj) && eqIdent(this, obj);
        }

        private static Boolean eqParElem(PrepareGrpElemRes o1, PrepareGrpElemRes o2) {
            RSParElem v1 = o1.getParElem();
            RSParElem v2 = o2.getParElem();
            return (v1 == null && v2 == null || (v1 != null && v1.eq(v2)));
        }

        private static Boolean eqDict(PrepareGrpElemRes o1, PrepareGrpElemRes o2) {
            ExprDict v1 = o1.getDict();
            ExprDict v2 = o2.getDict();
            return (v1 == null && v2 == null || (v1 != null && v1.eq(v2)));
        }

        private static Boolean eqIdent(PrepareGrpElemRes o1, PrepareGrpElemRes o2) {
            String v1 = o1.getIdent();
            String v2 = o2.getIdent();
            // String.Equals compares ordinally, so identifiers that differ only in letter case are
            // unequal.
            return (v1 == null && v2 == null || (v1 != null && v1.Equals(v2)));
        }

        public override String ToString() {
            StringBuilder buf = new StringBuilder();
            buf.Append("{");
            buf.Append("parElem=");
            buf.Append(getParElem());
            buf.Append(", ");
            buf.Append("dict=");
            buf.Append(getDict());
            buf.Append(", ");
            buf.Append("ident=");
            buf.Append(getIdent());
            buf.Append("}");
            return buf.ToString();
        }

        /// <summary>
        /// XORs each field's hash, offset by its own constant, into TYPE_HASH. A result of exactly
        /// 0 is replaced by TYPE_HASH, so the cache test above never mistakes a computed hash for
        /// an empty cache.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int h = TYPE_HASH;
                h ^= this.parElem.GetHashCode() + 1096964224;
                h ^= this.dict.GetHashCode() + -606115578;
                // The identifier is hashed through StringImpl.hashCode rather than
                // String.GetHashCode, the same way RelationshipName hashes its string case.
                h ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.ident) + -1605243232;
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }

        /// <summary>
        /// Hides Object.MemberwiseClone with a public virtual method. The copy from
        /// base.MemberwiseClone is shallow: it shares parElem and dict with the original and keeps
        /// any cached hash.
        /// </summary>
        new public virtual Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
// END-TYPES
