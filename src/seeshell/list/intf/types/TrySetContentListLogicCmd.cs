/*
 * Holds an immutable pair of a non-null item string and a non-null ListContent, with the same
 * checks, copying setters and equality rules as TrySetContentListCmd but as a separate type.
 * create and both setters reject nulls, and each setter returns a new instance. The hash is
 * computed from both fields on first use and cached.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace seeshell.list.intf.types {
    public class TrySetContentListLogicCmd: ImmObject {
        private const int  TYPE_HASH = unchecked(2049000076);
        /// <summary>
        /// Hash cache, where zero means not yet computed.
        /// </summary>
        private int hash;

        private readonly String item;
        private readonly ListContent content;
        private TrySetContentListLogicCmd(String item, ListContent content): base() {
            hash = 0;
            this.item = item;
            this.content = content;
        }
        /// <summary>
        /// Both fields must be non-null, so GetHashCode can use them without null checks.
        /// </summary>
        public static TrySetContentListLogicCmd create(String item, ListContent content) {
            SchemaException.ensure(item != null);
            SchemaException.ensure(content != null);
            return new TrySetContentListLogicCmd(item, content);
        }
        public virtual String getItem() {
            return item;
        }
        public virtual ListContent getContent() {
            return content;
        }
        /// <summary>
        /// Returns a copy with the new item; the receiver keeps its old one.
        /// </summary>
        public virtual TrySetContentListLogicCmd setItem(String item) {
            SchemaException.ensure(item != null);
            return new TrySetContentListLogicCmd(item, content);
        }
        public virtual TrySetContentListLogicCmd setContent(ListContent content) {
            SchemaException.ensure(content != null);
            return new TrySetContentListLogicCmd(item, content);
        }
        /// <summary>
        /// Equal only to another TrySetContentListLogicCmd. A TrySetContentListCmd holding the same
        /// values fails the is test and compares unequal.
        /// </summary>
        public override bool Equals(Object obj) {
            return (obj is TrySetContentListLogicCmd) && eq((TrySetContentListLogicCmd) obj);
        }
        public virtual bool eq(TrySetContentListLogicCmd obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            return eqItem(this, obj) && eqContent(this, obj);
        }
        private static bool eqItem(TrySetContentListLogicCmd o1, TrySetContentListLogicCmd o2) {
            String o1Val = o1.getItem();
            String o2Val = o2.getItem();
            // Ordinal comparison, so items that differ only in letter case are unequal.
            return (o1Val == null) ? (o2Val == null) : ((o2Val != null) && String.Equals(o1Val, (String) o2Val));
        }
        private static bool eqContent(TrySetContentListLogicCmd o1, TrySetContentListLogicCmd o2) {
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
        /// Mixes the same two fields with the same constants as TrySetContentListCmd, but from a
        /// different TYPE_HASH. Two commands of the two classes with equal fields therefore differ
        /// in hash by exactly the XOR of the two seeds, unless one result was zero and got
        /// replaced.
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
