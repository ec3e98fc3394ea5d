/*
 * Represents a link destination as a tagged value with two cases, kept in a variant number and one
 * value field. Variant 0 holds a RepositoryLink and variant 1 holds an Expr. createRepository and
 * createExternal wrap a ready payload, while mkRepository and mkExternal first build the payload
 * from its parts. Callers test the case with isRepository or isExternal before calling the
 * matching as accessor, which checks the variant again and then casts. Equality and hashing use
 * both the variant and the payload.
 */
using System;
using schema.runtime.@internal.datatypes;
using schema.runtime.@internal;
using ocean.common;
using java.lang;
using schema.runtime.err;
using schema.runtime.datatypes;
namespace genrap.reportschema.document {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSContentLinkDest: schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Used as a literal in GetHashCode to replace a computed zero.
        /// </summary>
        private const int TYPE_HASH = -1797035820;

        private int hash;

        /// <summary>
        /// Case tag: 0 means repository and 1 means external. The factories here pass only these
        /// two values to the private constructor.
        /// </summary>
        private readonly int variant;

        private readonly object value;

        /// <summary>
        /// Checks that the payload is non-null with SchemaException.ensure, so value is set in
        /// every instance built here.
        /// </summary>
        private RSContentLinkDest(int variant, object value) {
            this.hash = 0;
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static genrap.reportschema.document.RSContentLinkDest createRepository(genrap.reportschema.document.RepositoryLink value) {
            return new genrap.reportschema.document.RSContentLinkDest(0, value);
        }

        public static genrap.reportschema.document.RSContentLinkDest createExternal(genrap.reportschema.document.Expr value) {
            return new genrap.reportschema.document.RSContentLinkDest(1, value);
        }

        /// <summary>
        /// Builds the RepositoryLink with RepositoryLink.create from the path and parameters, then
        /// wraps it as variant 0. mkExternal does the same with Expr.create and variant 1.
        /// </summary>
        public static genrap.reportschema.document.RSContentLinkDest mkRepository(genrap.reportschema.document.ReposedReportPath destRep, genrap.reportschema.document.RSLinkParams @params) {
            return genrap.reportschema.document.RSContentLinkDest.createRepository(genrap.reportschema.document.RepositoryLink.create(destRep, @params));
        }

        public static genrap.reportschema.document.RSContentLinkDest mkExternal(string id, genrap.reportschema.document.ExprKind expr) {
            return genrap.reportschema.document.RSContentLinkDest.createExternal(genrap.reportschema.document.Expr.create(id, expr));
        }

        public virtual bool isRepository() {
            return this.variant == 0;
        }

        /// <summary>
        /// SchemaException.ensure checks for variant 0 first, so the cast below runs only on a
        /// RepositoryLink payload.
        /// </summary>
        public virtual genrap.reportschema.document.RepositoryLink asRepository() {
            schema.runtime.err.SchemaException.ensure(this.isRepository());
            return (genrap.reportschema.document.RepositoryLink) this.value;
        }

        public virtual bool isExternal() {
            return this.variant == 1;
        }

        public virtual genrap.reportschema.document.Expr asExternal() {
            schema.runtime.err.SchemaException.ensure(this.isExternal());
            return (genrap.reportschema.document.Expr) this.value;
        }

        /// <summary>
        /// Returns nothing; it only confirms that the variant is one of the two known cases. Any
        /// other variant reaches Err.errM.
        /// </summary>
        public virtual void match() {
            if (this.isRepository()) {
            }
            else {
                if (this.isExternal()) {
                    return;
                }
                throw ocean.common.Err.errM((object) this);
            }
        }

        /// <summary>
        /// Works like match, but also calls the accessor for the case, which repeats the variant
        /// check and performs the cast.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isRepository()) {
                this.asRepository();
            }
            else {
                if (this.isExternal()) {
                    this.asExternal();
                    return;
                }
                throw ocean.common.Err.errM((object) this);
            }
        }

        /// <summary>
        /// Wraps the payload's own text as repository(…) or external(…).
        /// </summary>
        public override string ToString() {
            if (this.isRepository()) {
                return new java.lang.StringBuffer().append("repository(").append((object) this.asRepository()).append(")").ToString();
            }
            if (this.isExternal()) {
                return new java.lang.StringBuffer().append("external(").append((object) this.asExternal()).append(")").ToString();
            }
            throw schema.runtime.err.SchemaException.err();
        }

        public virtual bool eq(genrap.reportschema.document.RSContentLinkDest obj) {
            if (obj == null) {
                return false;
            }
            if ((object) this == obj) {
                return true;
            }
            // Equal only when the two tags match and the payloads are equal by their Equals. The
            // null arms cover a null value, which the constructor rules out.
            return this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
        }

        public override bool Equals(object obj) {
            return obj is genrap.reportschema.document.RSContentLinkDest && this.eq((genrap.reportschema.document.RSContentLinkDest) obj);
        }

        public override int GetHashCode() {
            if (this.hash == 0) {
                // Seeds the hash from the variant. Variant 0 gives 0*(0-79)+1601 = 1601, and
                // variant 1 gives 1*(1-79)+1601 = 1523, so the two cases start from different
                // values.
                int result = this.variant * (this.variant - 79) + 1601;
                object current = this.value;
                if (current != null) {
                    // String payloads are hashed with the Java string hash and other payloads with
                    // the vjsharp object hash. The result is then XORed into the seed.
                    result ^= current is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) current) : com.ms.vjsharp.lang.ObjectImpl.hashCode(current);
                }
                else {
                    result ^= -1797035820;
                }
                // A zero result is replaced by the type constant, so a stored 0 keeps meaning "not
                // computed yet".
                this.hash = result != 0 ? result : -1797035820;
            }
            return this.hash;
        }

        /// <summary>
        /// The returned copy comes from base.MemberwiseClone, a shallow copy that shares the
        /// payload and the cached hash.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
            return base.MemberwiseClone();
        }
    }

}
