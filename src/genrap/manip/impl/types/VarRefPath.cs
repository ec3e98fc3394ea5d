/*
 * Pairs an EnvRef with a StringArray path as one immutable value. create and both setters reject
 * null parts, and each setter returns a new instance rather than changing this one. Equality
 * delegates to the eq methods of the two parts, and the hash is built from both parts once and
 * then cached.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl.intf.types.expr;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.manip.impl.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class VarRefPath : ImmObject {
        /// <summary>
        /// The hash seed. It is also stored when the mixed hash comes out as 0, because 0 in hash
        /// marks the hash as not yet computed.
        /// </summary>
        private const int TYPE_HASH = 616280657;
        private int hash;
        private readonly EnvRef envRef;
        private readonly StringArray path;
        private VarRefPath(EnvRef envRef, StringArray path) {
            this.hash = 0;
            this.envRef = envRef;
            this.path = path;
        }
        /// <summary>
        /// This is the only public way to build an instance. The null checks here and in the
        /// setters let GetHashCode call into both parts without testing for null.
        /// </summary>
        public static VarRefPath create(EnvRef envRef, StringArray path) {
            SchemaException.ensure(envRef != null);
            SchemaException.ensure(path != null);
            return new VarRefPath(envRef, path);
        }
        public virtual EnvRef getEnvRef() {
            return envRef;
        }
        public virtual StringArray getPath() {
            return path;
        }
        public virtual VarRefPath setEnvRef(EnvRef envRef) {
            SchemaException.ensure(envRef != null);
            return new VarRefPath(envRef, path);
        }
        public virtual VarRefPath setPath(StringArray path) {
            SchemaException.ensure(path != null);
            return new VarRefPath(envRef, path);
        }
        public override System.Boolean Equals(System.Object obj) {
            return obj is VarRefPath && eq((VarRefPath) obj);
        }
        /// <summary>
        /// Identical references return true at once. Otherwise both the env reference and the path
        /// must match through their own eq methods.
        /// </summary>
        public virtual System.Boolean eq(VarRefPath obj) {
            if (obj == null) {
                return false;
            }
            if (((object) this) == ((object) obj)) {
                return true;
            }
            return eqEnvRef(this, obj) && eqPath(this, obj);
        }
        private static System.Boolean eqEnvRef(VarRefPath o1, VarRefPath o2) {
            var c = o1.getEnvRef();
            var c1 = o2.getEnvRef();
            if (c == null) {
                return c1 == null;
            }
            return c1 != null && c.eq(c1);
        }
        private static System.Boolean eqPath(VarRefPath o1, VarRefPath o2) {
            var c = o1.getPath();
            var c1 = o2.getPath();
            if (c == null) {
                return c1 == null;
            }
            return c1 != null && c.eq(c1);
        }
        /// <summary>
        /// Produces text of the form {envRef=..., path=...} using each part's own string form.
        /// </summary>
        public override System.String ToString() {
            var c = new java.lang.StringBuffer();
            c.append("{");
            c.append("envRef=");
            c.append((System.Object) getEnvRef());
            c.append(", ");
            c.append("path=");
            c.append((System.Object) getPath());
            c.append("}");
            return (System.String) c.ToString();
        }
        /// <summary>
        /// XORs each part's hash, offset by a constant of its own, into TYPE_HASH. The result is
        /// computed on the first call and reused afterwards.
        /// </summary>
        public override System.Int32 GetHashCode() {
            if (hash == 0) {
                var i = TYPE_HASH;
                i ^= envRef.GetHashCode() + 1672265142;
                i ^= path.GetHashCode() + -605765259;
                hash = i != 0 ? i : TYPE_HASH;
            }
            return hash;
        }
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone() {
            ObjectImpl.clone((System.Object) this);
            return base.MemberwiseClone();
        }
    }
}
