/*
 * Represents one keyed entry of a schema model. It holds a string key, an XSDDef that either
 * defines the element or refers to another one, and an ElemQty describing its occurrences.
 * XSDElemMap files these entries by their own key, and XSDElems keeps them in order. Like its
 * sibling types it is immutable: create and the set* methods reject null parts and return new
 * instances. Equality checks key, then definition, then quantity. The hash is derived from all
 * three once and cached.
 */
using java.lang;
namespace genrap.odl.intf.types.erschema {
    using System;
    using ocean.common;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    /// <summary> <B>key</B> to właściwość wymagana.
    /// Właściwość tego elementu służy do jego jednoznacznej identyfikacji.
    /// Dlatego właściwość ta powinna być unikatowa.
    /// NABYWCA produktu ma
    /// &lt;xsd:element name="prod" type="od:abs_prod" maxOccurs="unbounded">
    /// &lt;xsd:element name="dostawa" type="od:dostawa" maxOccurs="unbounded">
    /// 
    /// gdzie "prod" i "dostawa" są kluczami tych elementów.
    /// 
    /// Str 8: key jest jednoznaczny przydatny w schemacie ale jest nieobowiazkowy.
    /// </summary>
    public class XSDElem : ImmObject {
        private const int TYPE_HASH = -1062873128;
        /// <summary>
        /// Cached hash; 0 means not computed. It stays valid because key, def and quantity are
        /// readonly.
        /// </summary>
        private int hash;
        private readonly System.String key;
        private readonly XSDDef def;
        private readonly ElemQty quantity;

        /// <summary>
        /// Does no checks; create and the setters guarantee non-null parts.
        /// </summary>
        private XSDElem(System.String key, XSDDef def, ElemQty quantity) {
            this.hash = 0;
            this.key = key;
            this.def = def;
            this.quantity = quantity;
        }

        /// <summary>
        /// All three parts are required. The key must be non-null because XSDElemMap.put uses it as
        /// the map key.
        /// </summary>
        public static XSDElem create(System.String key, XSDDef def, ElemQty quantity) {
            SchemaException.ensure(key != null);
            SchemaException.ensure(def != null);
            SchemaException.ensure(quantity != null);
            return new XSDElem(key, def, quantity);
        }

        /// <summary> Zwraca klucz definiowanego elementu.
        /// </summary>
        public virtual System.String getKey() {
            return key;
        }

        public virtual XSDDef getDef() {
            return def;
        }

        /// <summary> podaje ilosc wystapien definiowanego elementu.
        /// </summary>
        public virtual ElemQty getQuantity() {
            return quantity;
        }

        /// <summary> 
        /// Ustawia klucz elementu.
        /// </summary>
        public virtual XSDElem setKey(System.String key) {
            SchemaException.ensure(key != null);
            return new XSDElem(key, def, quantity);
        }

        public virtual XSDElem setDef(XSDDef def) {
            SchemaException.ensure(def != null);
            return new XSDElem(key, def, quantity);
        }

        public virtual XSDElem setQuantity(ElemQty quantity) {
            SchemaException.ensure(quantity != null);
            return new XSDElem(key, def, quantity);
        }

        public override bool Equals(System.Object obj) {
            return ((obj is XSDElem) && (eq(((XSDElem) obj))));
        }

        public virtual bool eq(XSDElem obj) {
            if (obj == null)
                return false;
            if (this == obj)
                return true;
            // Checks the cheap string key first, then the definition, then the quantity. It
            // returns false at the first mismatch.
            return eqKey(this, obj) && eqDef(this, obj) && eqQuantity(this, obj);
        }

        private static bool eqKey(XSDElem o1, XSDElem o2) {
            System.String x1 = o1.getKey();
            System.String x2 = o2.getKey();
            return x1 == null ? x2 == null : x2 != null && x1.Equals(x2);
        }

        private static bool eqDef(XSDElem o1, XSDElem o2) {
            XSDDef x1 = o1.getDef();
            XSDDef x2 = o2.getDef();
            // XSDDef.eq requires the same variant, defined or reference, and equal values. So a
            // reference and a definition never compare equal, even with the same name.
            return x1 == null ? x2 == null : x2 != null && x1.eq(x2);
        }

        private static bool eqQuantity(XSDElem o1, XSDElem o2) {
            ElemQty x1 = o1.getQuantity();
            ElemQty x2 = o2.getQuantity();
            return x1 == null ? x2 == null : x2 != null && x1.eq(x2);
        }

        public override string ToString() {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("key=");
            buf.append(getKey());
            buf.append(", ");
            buf.append("def=");
            buf.append(getDef());
            buf.append(", ");
            buf.append("quantity=");
            buf.append(getQuantity());
            buf.append("}");
            return buf.ToString();
        }

        public override int GetHashCode() {
            if (hash == 0) {
                int h = TYPE_HASH;
                // The key string uses the J# StringImpl.hashCode routine. Each part's hash is
                // offset by its own constant and then XORed in.
                h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(key) + 1227380495);
                h = h ^ (def.GetHashCode() + 1227373749);
                h = h ^ (quantity.GetHashCode() + 1510578651);
                // Stores TYPE_HASH when the XOR yields 0, so the cache test at the top stays
                // meaningful.
                hash = (h != 0) ? h : TYPE_HASH;
            }

            return hash;
        }
    }
}
