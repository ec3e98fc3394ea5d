/*
 * Wraps a single non-null name string as an immutable value, which ArgNamesDict uses as its
 * element and as the source of its keys. Changing the name means calling setName, which returns a
 * new instance. Equality and hashing depend only on that name.
 */
using ocean.common;
using java.lang;
using java.util;
namespace genrap.logic.intf.types {

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ArgName : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 919463393;
        private int hash;
        private readonly string name;
    
        private ArgName( string name) {
            this.name = name;
        }
    
        public static ArgName create( string name) {
            schema.runtime.err.SchemaException.ensure(name != null);
            return new ArgName(name);
        }
    
        public virtual string getName() {
            return name;
        }
    
        /// <summary>
        /// Checks the new name is non-null before building the replacement; this instance keeps its
        /// old name.
        /// </summary>
        public virtual ArgName setName(string name) {
            schema.runtime.err.SchemaException.ensure(name != null);
            return new ArgName(name);
        }

    
        public override bool Equals(object obj) {
            return (obj is ArgName && eq((ArgName) obj));
        }
    
        public virtual bool eq(ArgName obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
    
            return eqName(this, obj);
        }
    
        private static bool eqName(ArgName o1, ArgName o2) {
            string v1 = o1.getName();
            string v2 = o2.getName();
            // Ordinal string equality; a null on one side only gives false.
            return (v1 == null ? v2 == null : (v2 != null && v1.Equals(v2)));
        }
    
        /// <summary>
        /// Renders as {name=...}, for example {name=x}.
        /// </summary>
        public override string ToString() {
            StringBuffer b = new StringBuffer();
            b.append("{");
            b.append("name" + "=");
            b.append(getName());
            b.append("}");
            return b.ToString();
        }

        public override int GetHashCode() {
            if (hash == 0) {
                int h = TYPE_HASH;
                // The name's Java string hash plus a constant is XORed into TYPE_HASH.
                h ^= (name == null ? 0 : com.ms.vjsharp.lang.StringImpl.hashCode(name)) + -605825061;
                // A zero result is cached as TYPE_HASH so the lazy cache stays valid.
                hash = (h == 0 ? TYPE_HASH : h);
            }
            return hash;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227077),
com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();

        }
    }
}
