/*
 * Holds an immutable command value pairing a non-null item string with a non-null ListContent,
 * where ListContent is whichever type that name resolves to in this namespace and its usings.
 * Construction goes through create, and each set method null-checks its argument and returns a new
 * instance. Equality compares item and then content, and the hash is cached after its first
 * computation.
 */
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;
using StringImpl = com.ms.vjsharp.lang.StringImpl;

namespace genrap.ui.compLib.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class TrySetContentListCmd : ImmObject {
        /// <summary>
        /// Hash seed and zero substitute; because the per-field constants match TrySetContentLiCmd,
        /// this seed alone separates the hashes of the two types.
        /// </summary>
        private const int TYPE_HASH = 1095072170;
        private int hash;

        private readonly string item;
        /// <summary>
        /// Unqualified, so the ListContent meant here is decided by name resolution in this file,
        /// not by the seeshell type named in TrySetContentLiCmd.
        /// </summary>
        private readonly ListContent content;

        private TrySetContentListCmd(string item, ListContent content) {
            this.item = item;
            this.content = content;
        }

        public static TrySetContentListCmd create(string item, ListContent content) {
            SchemaException.ensure(item != null);
            SchemaException.ensure(content != null);
            return new TrySetContentListCmd(item, content);
        }

        public virtual string getItem() {
            return item;
        }

        public virtual ListContent getContent() {
            return content;
        }

        /// <summary>
        /// The item parameter shadows the field, so the new value is stored, while content is read
        /// from the current instance.
        /// </summary>
        public virtual TrySetContentListCmd setItem(string item) {
            SchemaException.ensure(item != null);
            return new TrySetContentListCmd(item, content);
        }

        public virtual TrySetContentListCmd setContent(ListContent content) {
            SchemaException.ensure(content != null);
            return new TrySetContentListCmd(this.item, content);
        }

        /// <summary>
        /// A TrySetContentLiCmd with the same item and content is still not equal to this command,
        /// because the type test comes first.
        /// </summary>
        public override bool Equals(object obj) {
            return (obj is TrySetContentListCmd) && eq((TrySetContentListCmd)obj);
        }

        public virtual bool eq(TrySetContentListCmd obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // Item is compared first, by string content, and content is compared only if the items
            // match.
            return eqItem(this, obj) && eqContent(this, obj);
        }

        private static bool eqItem(TrySetContentListCmd o1, TrySetContentListCmd o2) {
            string x1 = o1.getItem();
            string x2 = o2.getItem();
            if (x1 == null) {
                if (x2 != null) {
                    return false;
                }
            }
            else {
                if ((x2 == null) || !StringImpl.equals(x1, x2)) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Defers to ListContent.eq once both sides are non-null; a single null means not equal.
        /// </summary>
        private static bool eqContent(TrySetContentListCmd o1, TrySetContentListCmd o2) {
            ListContent x1 = o1.getContent();
            ListContent x2 = o2.getContent();
            if (x1 == null) {
                if (x2 != null) {
                    return false;
                }
            }
            else {
                if ((x2 == null) || !x1.eq(x2)) {
                    return false;
                }
            }
            return true;
        }

        public override string ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("item=");
            sb.append(this.getItem());
            sb.append(", ");
            sb.append("content=");
            sb.append(this.getContent());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Computed on the first call and cached; a zero XOR result is stored as TYPE_HASH instead,
        /// which keeps zero free as the not-yet-computed marker.
        /// </summary>
        public override int GetHashCode() {
            int h = this.hash;
            if (h != 0) {
                return h;
            }
            h = TYPE_HASH;
            {
                h ^= StringImpl.hashCode(this.item) + -605955997;
                h ^= this.content.GetHashCode() + -1452141271;
            }
            this.hash = (h != 0) ? h : TYPE_HASH;
            return this.hash;
        }

        /// <summary>
        /// Shallow copy that shares both field references and carries over any cached hash.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
