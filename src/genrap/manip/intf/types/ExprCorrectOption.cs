/*
 * A two-case result type. ok carries no payload, while error carries an ExprErrorDescr. ok is a
 * single shared instance, so createOk always returns the same object; each error is built fresh
 * with a non-null payload. The class follows the same is/as/match/eq/hash pattern as the other
 * union types here.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;

namespace genrap.manip.intf.types {
    public class ExprCorrectOption: ImmObject {
        const int TYPE_HASH = 1751052650;
        int hash;

        readonly int variant;
        readonly Object value;

        /// <summary>
        /// The one ok instance; its value is null.
        /// </summary>
        static readonly ExprCorrectOption CONST_OK = new ExprCorrectOption(0);

        /// <summary>
        /// The payload-free constructor skips the null check and is used only to build the ok
        /// instance.
        /// </summary>
        private ExprCorrectOption(int variant) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// Used for the error case; the payload must be non-null.
        /// </summary>
        private ExprCorrectOption(int variant, Object value) {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static ExprCorrectOption createOk() {
            return CONST_OK;
        }

        /// <summary>
        /// Wyra1enie z pozycj edytora
        /// </summary>
        public static ExprCorrectOption createError(ExprErrorDescr value) {
            return new ExprCorrectOption(1, value);
        }

        /// <summary>
        /// Passes its four arguments to ExprErrorDescr.create and wraps the result as an error.
        /// </summary>
        public static ExprCorrectOption mkError(String expr, int ix, ExprErrorType errType, genrap.odl.intf.types.query.EnvStack stackOrNullOrNull) {
            return ExprCorrectOption.createError(ExprErrorDescr.create(expr, ix, errType, stackOrNullOrNull));
        }

        /// <summary>
        /// There is no asOk, because the ok case has no payload to return.
        /// </summary>
        public virtual bool isOk() {
            return this.variant == 0;
        }

        public virtual bool isError() {
            return this.variant == 1;
        }

        public virtual ExprErrorDescr asError() {
            SchemaException.ensure(this.isError());
            return (ExprErrorDescr)this.value;
        }

        public virtual void match() {
            if (this.isOk()) {
            }
            else if (this.isError()) {
            }
            else {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// ok has nothing to unpack, so only the error case calls its accessor.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isOk()) {
            }
            else if (this.isError()) {
                this.asError();
            }
            else {
                throw Err.errM(this);
            }
        }

        public override String ToString() {
            if (this.isOk()) {
                // ok prints as the bare word ok, while an error prints as error(...) around its
                // description.
                return "ok";
            }
            else if (this.isError()) {
                return new java.lang.StringBuffer().append("error(").append((object)this.asError()).append(")").ToString();
            }
            else {
                throw SchemaException.err();
            }
        }

        /* Metody eq(),Equals(),GetHashCode(),ToString() */

        public virtual bool eq(ExprCorrectOption obj) {
            if (obj == null) {
                return false;
            }
            else if (this == obj) {
                // Two ok results are normally both CONST_OK, so this identity test returns true
                // for them.
                return true;
            }
            else {
                return this.variant == obj.variant && (this.value != null? this.value.Equals(obj.value): obj.value == null)? true: false;
            }
        }

        public override bool Equals(Object obj) {
            return obj is ExprCorrectOption? this.eq((ExprCorrectOption)obj): false;
        }

        public override int GetHashCode() {
            if (this.hash == 0) {
                // For ok, the tag term 1601 is XORed with TYPE_HASH because value is null; for
                // error, the term 1523 is XORed with the payload hash.
                int res = (this.variant * (this.variant - 79) + 1601);
                if (this.value != null) {
                    Object t = this.value;
                    res ^= (t is String? ((String)t).GetHashCode(): t.GetHashCode());
                }
                else {
                    res ^= TYPE_HASH;
                }
                // Zero is replaced by TYPE_HASH so that the lazy cache check above stays valid.
                this.hash = (res != 0)? res: TYPE_HASH;
            }
            return this.hash;
        }

    }
}
