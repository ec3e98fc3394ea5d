/*
 * Wraps a single non-null FunctionRef as an immutable value. create and setRef both check the
 * reference and build a new instance, and equality and hashing are passed on to the FunctionRef.
 */
using java.lang;
using genrap.odl.intf.types.expr;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.util;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.reportschema {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class FunctionAction : ImmObject {
        /// <summary>
        /// Cached hash; zero means it has not been computed yet.
        /// </summary>
        int hash;

        const int TYPE_HASH = 1657432142;

        readonly FunctionRef @ref;

        FunctionAction(FunctionRef @ref) {
            this.hash = 0;
            this.@ref = @ref;
        }

        public static FunctionAction create(FunctionRef @ref) {
            SchemaException.ensure(@ref != null);
            return new FunctionAction(@ref);
        }

        public virtual FunctionRef getRef() {
            return this.@ref;
        }

        /// <summary>
        /// Nothing from the receiver is carried over, since ref is the only field, so the result is
        /// the same as create(ref).
        /// </summary>
        public virtual FunctionAction setRef(FunctionRef @ref) {
            SchemaException.ensure(@ref != null);
            return new FunctionAction(@ref);
        }

        public override bool Equals(object obj) {
            return obj is FunctionAction && this.eq((FunctionAction) obj);
        }

        /// <summary>
        /// A null argument gives false and the same instance gives true; otherwise FunctionRef.eq
        /// decides.
        /// </summary>
        public virtual bool eq(FunctionAction obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            return eqRef(this, obj);
        }

        static bool eqRef(FunctionAction o1, FunctionAction o2) {
            FunctionRef ref1 = o1.getRef();
            FunctionRef ref2 = o2.getRef();
            return (ref1 == null) ? (ref2 == null) : ref1.eq(ref2);
        }

        public override string ToString() {
            StringBuffer b = new StringBuffer();
            b.append("{");
            b.append("ref=");
            b.append(this.getRef());
            b.append("}");
            return b.ToString();
        }

        /// <summary>
        /// Adds a fixed offset to the reference's hash and XORs it into TYPE_HASH; a zero result is
        /// kept as TYPE_HASH so that zero still means "not computed". Through create and setRef the
        /// field is never null, so no null check is made here.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int h = TYPE_HASH;
                h ^= this.@ref.GetHashCode() + 1227387203;
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            return this.hash;
        }

        [JavaFlags(0x408005)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            // Returns the base memberwise copy, which shares the same FunctionRef and cached hash.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
