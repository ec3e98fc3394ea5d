/*
 * Holds an immutable command value that pairs a non-null item string with a non-null seeshell list
 * ListContent. create and both set methods check for null and return a new instance, so a built
 * command never holds a null field. Equality compares item by string content and then content
 * through its eq, and the hash is computed once and cached.
 */
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using StringImpl = com.ms.vjsharp.lang.StringImpl;

namespace genrap.ui.compLib.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class TrySetContentLiCmd : ImmObject {
        /// <summary>
        /// Hash seed and zero substitute; the per-field constants below match TrySetContentListCmd,
        /// so this seed is what separates the hashes of the two types.
        /// </summary>
        private const int TYPE_HASH = -1782145045;
        private int hash;

        private readonly string item;
        /// <summary>
        /// Typed with the fully qualified seeshell ListContent, which fixes the type regardless of
        /// other ListContent names in scope.
        /// </summary>
        private readonly seeshell.list.intf.types.ListContent content;

        private TrySetContentLiCmd(string item, seeshell.list.intf.types.ListContent content) {
            this.item = item;
            this.content = content;
        }

        /// <summary>
        /// Checks item first and then content; the first null one fails in SchemaException.ensure.
        /// </summary>
        public static TrySetContentLiCmd create(string item, seeshell.list.intf.types.ListContent content) {
            SchemaException.ensure(item != null);
            SchemaException.ensure(content != null);
            return new TrySetContentLiCmd(item, content);
        }

        public virtual string getItem() {
            return item;
        }

        public virtual seeshell.list.intf.types.ListContent getContent() {
            return content;
        }

        /// <summary>
        /// Returns a new command with the item replaced, and its hash cache starts at zero.
        /// </summary>
        public virtual TrySetContentLiCmd setItem(string item) {
            SchemaException.ensure(item != null);
            return new TrySetContentLiCmd(item, this.content);
        }

        public virtual TrySetContentLiCmd setContent(seeshell.list.intf.types.ListContent content) {
            SchemaException.ensure(content != null);
            return new TrySetContentLiCmd(this.item, content);
        }

        public override bool Equals(object obj) {
            return (obj is TrySetContentLiCmd) && eq((TrySetContentLiCmd)obj);
        }

        /// <summary>
        /// Null is never equal and the same reference always is; otherwise item is compared before
        /// content, and the check stops at the first difference.
        /// </summary>
        public virtual bool eq(TrySetContentLiCmd obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            return eqItem(this, obj) && eqContent(this, obj);
        }

        /// <summary>
        /// Two nulls count as equal and a single null as unequal; otherwise strings are compared by
        /// content through StringImpl.equals.
        /// </summary>
        private static bool eqItem(TrySetContentLiCmd o1, TrySetContentLiCmd o2) {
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

        private static bool eqContent(TrySetContentLiCmd o1, TrySetContentLiCmd o2) {
            seeshell.list.intf.types.ListContent x1 = o1.getContent();
            seeshell.list.intf.types.ListContent x2 = o2.getContent();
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
        /// Lazy, cached hash: TYPE_HASH XOR (item hash + constant) XOR (content hash + constant). A
        /// zero result is stored as TYPE_HASH so that zero keeps meaning "not computed".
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
        /// Returns a shallow copy that shares item, content and any cached hash with the original.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
