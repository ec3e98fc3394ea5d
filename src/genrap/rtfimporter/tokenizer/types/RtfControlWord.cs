/*
 * Immutable wrapper around the name of an RTF control word, with the name checked for null. create
 * and setName both run the null check. setName returns a new instance rather than changing this
 * one. Equality compares names with StringImpl.equals, and the hash comes from StringImpl.hashCode
 * of the name and is cached.
 */
namespace genrap.rtfimporter.tokenizer.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RtfControlWord : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = 2053094691;
        
        /// <summary>
        /// Cached hash code; zero means not yet computed.
        /// </summary>
        private int hash;
        
        private readonly string name;
        
        private RtfControlWord(string name) {
            this.hash = 0;
            this.name = name;
        }
        
        /// <summary>
        /// Only null is tested, so an empty name passes the check.
        /// </summary>
        public static RtfControlWord create(string name) {
            int tmp1;
            if ((name == null)) {
                tmp1 = 0;
            }
            else {
                tmp1 = 1;
            }
            schema.runtime.err.SchemaException.ensure((tmp1 != 0));
            return new RtfControlWord(name);
        }
        
        public virtual string getName() {
            return this.name;
        }
        
        /// <summary>
        /// Builds a new instance from the new name alone, since name is the only field.
        /// </summary>
        public virtual RtfControlWord setName(string name) {
            int tmp2;
            if ((name == null)) {
                tmp2 = 0;
            }
            else {
                tmp2 = 1;
            }
            schema.runtime.err.SchemaException.ensure((tmp2 != 0));
            return new RtfControlWord(name);
        }
        
        public override bool Equals(object obj) {
            int tmp3;
            if ((!(obj is RtfControlWord) 
                        || !this.eq(((RtfControlWord)(obj))))) {
                tmp3 = 0;
            }
            else {
                tmp3 = 1;
            }
            return (tmp3 != 0);
        }
        
        public virtual bool eq(RtfControlWord obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            return genrap.rtfimporter.tokenizer.types.RtfControlWord.eqName(this, obj);
        }
        
        /// <summary>
        /// Null-aware: two null names match, a single null does not, otherwise the strings are
        /// compared with StringImpl.equals.
        /// </summary>
        private static bool eqName(RtfControlWord o1, RtfControlWord o2) {
            string x1 = o1.getName();
            string x2 = o2.getName();
            int tmp4;
            if ((x1 == null)) {
                if ((x2 != null)) {
                    tmp4 = 0;
                }
                else {
                    tmp4 = 1;
                }
            }
            else {
                if (((x2 == null) 
                            || !com.ms.vjsharp.lang.StringImpl.equals(x1, x2))) {
                    tmp4 = 0;
                }
                else {
                    tmp4 = 1;
                }
            }
            return (tmp4 != 0);
        }
        
        /// <summary>
        /// Formats as {name=...} with the raw name text.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer buffer = new java.lang.StringBuffer();
            buffer.append("{");
            buffer.append("name=");
            buffer.append(this.getName());
            buffer.append("}");
            return buffer.ToString();
        }
        
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int h = TYPE_HASH;
                // The name's hash is shifted by a fixed offset and XORed into TYPE_HASH; name is
                // passed without a null test, relying on the checks in create and setName.
                h = (h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.name) + -605825061));
                // A zero result is replaced by TYPE_HASH so the zero marker still means not yet
                // computed.
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            object clone = com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return ((RtfControlWord)(base.MemberwiseClone()));
        }
    }
}
