/*
 * Holds an immutable pair: a non-null item string and a non-null ListContent, built through create
 * and copied with one field changed by setItem or setContent. Equality compares the item by
 * ordinal string equality and the content by its own eq. The hash is mixed once from both fields
 * and cached.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace seeshell.list.intf.types {
    public class TrySetContentListCmd: ImmObject {
        private const int  TYPE_HASH = unchecked(1095072170);
        /// <summary>
        /// Hash cache, where zero means not yet computed; each construction resets it.
        /// </summary>
        private int hash;

        private readonly String item;
        private readonly ListContent content;
        private TrySetContentListCmd(String item, ListContent content): base() {
            hash = 0;
            this.item = item;
            this.content = content;
        }
        /// <summary>
        /// Rejects a null item or content through SchemaException.ensure before building.
        /// </summary>
        public static TrySetContentListCmd create(String item, ListContent content) {
            SchemaException.ensure(item != null);
            SchemaException.ensure(content != null);
            return new TrySetContentListCmd(item, content);
        }
        public virtual String getItem() {
            return item;
        }
        public virtual ListContent getContent() {
            return content;
        }
        /// <summary>
        /// Both setters return a new command and leave this one unchanged.
        /// </summary>
        public virtual TrySetContentListCmd setItem(String item) {
            SchemaException.ensure(item != null);
            return new TrySetContentListCmd(item, content);
        }
        public virtual TrySetContentListCmd setContent(ListContent content) {
            SchemaException.ensure(content != null);
            return new TrySetContentListCmd(item, content);
        }
        /// <summary>
        /// Only TrySetContentListCmd instances, subclasses included, can compare equal. A
        /// TrySetContentListLogicCmd holding the same item and content is a different type and
        /// gives false.
        /// </summary>
        public override bool Equals(Object obj) {
            return (obj is TrySetContentListCmd) && eq((TrySetContentListCmd) obj);
        }
        public virtual bool eq(TrySetContentListCmd obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            return eqItem(this, obj) && eqContent(this, obj);
        }
        private static bool eqItem(TrySetContentListCmd o1, TrySetContentListCmd o2) {
            String o1Val = o1.getItem();
            String o2Val = o2.getItem();
            // Ordinal comparison, so items that differ only in letter case are unequal.
            return (o1Val == null) ? (o2Val == null) : ((o2Val != null) && String.Equals(o1Val, (String) o2Val));
        }
        private static bool eqContent(TrySetContentListCmd o1, TrySetContentListCmd o2) {
            ListContent o1Val = o1.getContent();
            ListContent o2Val = o2.getContent();
            return (o1Val == null) ? (o2Val == null) : ((o2Val != null) && o1Val.eq(o2Val));
        }
        public override String ToString() {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("item=");
            buf.append(getItem());
            buf.append(", ");
            buf.append("content=");
            buf.append((Object) getContent());
            buf.append("}");
            return buf.ToString();
        }
        /// <summary>
        /// XORs the item's string hash and the content hash, each offset by a constant, into
        /// TYPE_HASH. A zero result is stored as TYPE_HASH so the zero test at the top still means
        /// not yet computed.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int theHash = TYPE_HASH;
                theHash ^= com.ms.vjsharp.lang.StringImpl.hashCode(item) + unchecked(-605955997);
                theHash ^= content.GetHashCode() + unchecked(-1452141271);
                hash = (theHash != 0)? theHash: TYPE_HASH;
            }
            return hash;
        }

    }
}
