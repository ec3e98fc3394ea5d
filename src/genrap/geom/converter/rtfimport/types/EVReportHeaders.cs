/*
 * Holds a top and a bottom Length, a required normal EVHeaderFooter, and optional first and last
 * EVHeaderFooter values as one immutable value. Objects come from create or from one of the five
 * setters. Each setter copies the other four fields into a new object and leaves this one
 * unchanged. The top, bottom and normal fields are checked for null wherever they are set, while
 * first and last may be null and are read through their tryGet methods. Equality compares the five
 * fields in order with their eq methods, and the hash is computed once and cached.
 */
using System;

namespace genrap.geom.converter.rtfimport.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EVReportHeaders : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 1119600257;
        /// <summary>
        /// Cached hash, where 0 means not yet computed.
        /// </summary>
        private int hash;
        private readonly genrap.reportschema.@base.Length topSpace;
        private readonly genrap.reportschema.@base.Length bottomSpace;
        /// <summary>
        /// Optional and may be null; eq and GetHashCode both handle the null case.
        /// </summary>
        private readonly EVHeaderFooter first;
        private readonly EVHeaderFooter last;
        /// <summary>
        /// Required: create and setNormal refuse null, so getNormal never returns null.
        /// </summary>
        private readonly EVHeaderFooter normal;
        private EVReportHeaders(genrap.reportschema.@base.Length topSpace, genrap.reportschema.@base.Length bottomSpace, EVHeaderFooter first, EVHeaderFooter last, EVHeaderFooter normal) {
            this.hash = 0;
            this.topSpace = topSpace;
            this.bottomSpace = bottomSpace;
            this.first = first;
            this.last = last;
            this.normal = normal;
        }
        /// <summary>
        /// The three required fields are checked in the order top, bottom, normal, and the first
        /// null among them fails the call before any object is built.
        /// </summary>
        public static EVReportHeaders create(genrap.reportschema.@base.Length topSpace, genrap.reportschema.@base.Length bottomSpace, EVHeaderFooter firstOrNull, EVHeaderFooter lastOrNull, EVHeaderFooter normal) {
            schema.runtime.err.SchemaException.ensure((topSpace != null ? 1 : 0) != 0);
            schema.runtime.err.SchemaException.ensure((bottomSpace != null ? 1 : 0) != 0);
            schema.runtime.err.SchemaException.ensure((normal != null ? 1 : 0) != 0);
            return new EVReportHeaders(topSpace, bottomSpace, firstOrNull, lastOrNull, normal);
        }
        public virtual genrap.reportschema.@base.Length getTopSpace() {
            return this.topSpace;
        }
        public virtual genrap.reportschema.@base.Length getBottomSpace() {
            return this.bottomSpace;
        }
        public virtual EVHeaderFooter tryGetFirst() {
            return this.first;
        }
        public virtual EVHeaderFooter tryGetLast() {
            return this.last;
        }
        public virtual EVHeaderFooter getNormal() {
            return this.normal;
        }
        public virtual EVReportHeaders setTopSpace(genrap.reportschema.@base.Length topSpace) {
            schema.runtime.err.SchemaException.ensure((topSpace != null ? 1 : 0) != 0);
            return new EVReportHeaders(topSpace, this.bottomSpace, this.first, this.last, this.normal);
        }
        public virtual EVReportHeaders setBottomSpace(genrap.reportschema.@base.Length bottomSpace) {
            schema.runtime.err.SchemaException.ensure((bottomSpace != null ? 1 : 0) != 0);
            return new EVReportHeaders(this.topSpace, bottomSpace, this.first, this.last, this.normal);
        }
        /// <summary>
        /// There is no null check here, so passing null leaves the new object without a first
        /// value.
        /// </summary>
        public virtual EVReportHeaders setFirst(EVHeaderFooter firstOrNull) {
            return new EVReportHeaders(this.topSpace, this.bottomSpace, firstOrNull, this.last, this.normal);
        }
        public virtual EVReportHeaders setLast(EVHeaderFooter lastOrNull) {
            return new EVReportHeaders(this.topSpace, this.bottomSpace, this.first, lastOrNull, this.normal);
        }
        public virtual EVReportHeaders setNormal(EVHeaderFooter normal) {
            schema.runtime.err.SchemaException.ensure((normal != null ? 1 : 0) != 0);
            return new EVReportHeaders(this.topSpace, this.bottomSpace, this.first, this.last, normal);
        }
        
        public override bool Equals(System.Object obj) {
            return (obj is EVReportHeaders) && eq((EVReportHeaders)obj);
        }
        public virtual bool eq(EVReportHeaders obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // Fields are compared in declaration order, and && stops at the first difference, so
            // later fields are not read after a mismatch.
            return eqTopSpace(this, obj) && eqBottomSpace(this, obj) && eqFirst(this, obj) && eqLast(this, obj) && eqNormal(this, obj);
        }
        private static bool eqTopSpace(EVReportHeaders o1, EVReportHeaders o2) {
            genrap.reportschema.@base.Length var0 = o1.getTopSpace();
            genrap.reportschema.@base.Length var1 = o2.getTopSpace();
            return (var0 == null) ? (var1 == null) : (var1 != null && var0.eq(var1));
        }
        private static bool eqBottomSpace(EVReportHeaders o1, EVReportHeaders o2) {
            genrap.reportschema.@base.Length var0 = o1.getBottomSpace();
            genrap.reportschema.@base.Length var1 = o2.getBottomSpace();
            return (var0 == null) ? (var1 == null) : (var1 != null && var0.eq(var1));
        }
        private static bool eqFirst(EVReportHeaders o1, EVReportHeaders o2) {
            EVHeaderFooter var0 = o1.tryGetFirst();
            EVHeaderFooter var1 = o2.tryGetFirst();
            // Two missing first values count as equal, while a missing value and a present value
            // differ.
            return (var0 == null) ? (var1 == null) : (var1 != null && var0.eq(var1));
        }
        private static bool eqLast(EVReportHeaders o1, EVReportHeaders o2) {
            EVHeaderFooter var0 = o1.tryGetLast();
            EVHeaderFooter var1 = o2.tryGetLast();
            return (var0 == null) ? (var1 == null) : (var1 != null && var0.eq(var1));
        }
        private static bool eqNormal(EVReportHeaders o1, EVReportHeaders o2) {
            EVHeaderFooter var0 = o1.getNormal();
            EVHeaderFooter var1 = o2.getNormal();
            return (var0 == null) ? (var1 == null) : (var1 != null && var0.eq(var1));
        }
        
        public override string ToString() {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("topSpace=");
            buf.append((object)this.getTopSpace());
            buf.append(", ");
            buf.append("bottomSpace=");
            buf.append((object)this.getBottomSpace());
            buf.append(", ");
            buf.append("first=");
            buf.append((object)this.tryGetFirst());
            buf.append(", ");
            buf.append("last=");
            buf.append((object)this.tryGetLast());
            buf.append(", ");
            buf.append("normal=");
            buf.append((object)this.getNormal());
            buf.append("}");
            return buf.ToString();
        }
        
        public override int GetHashCode() {
            if (this.hash == 0) {
                int h = TYPE_HASH;
                // Each field hash is offset by its own constant before the XOR, so equal hashes in
                // two positions do not cancel out as a plain XOR would.
                h ^= (this.topSpace.GetHashCode() + 1818362369);
                h ^= (this.bottomSpace.GetHashCode() + -1123806645);
                // An absent optional value still XORs in the bare constant, so a missing first
                // changes h by a fixed amount instead of leaving it untouched.
                h ^= ((this.first != null ? (this.first.GetHashCode() + -1607852192) : -1607852192));
                h ^= ((this.last != null ? (this.last.GetHashCode() + -605884442) : -605884442));
                // The normal field needs no null test, because every construction path checks it.
                h ^= (this.normal.GetHashCode() + 1930757687);
                // A zero result is replaced by TYPE_HASH, so the 0 in the cache field keeps
                // meaning not yet computed. For example, if the five XORs cancel to 0, GetHashCode
                // returns TYPE_HASH.
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual new System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // Returns a shallow copy that shares all five field references and the cached hash.
            return base.MemberwiseClone();
        }
    }
}
