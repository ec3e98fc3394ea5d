/*
 * Represents an xsd:key definition as an immutable pair of an XPathSelector and XPathFields.
 * create and the two setters refuse null parts. They return new instances that reuse the part that
 * was not replaced. Equality compares selector and then fields through their eq methods. The hash
 * is computed from both parts on first use and cached.
 */
using java.lang;
namespace genrap.odl.intf.types.erschema {
    using System;
    using ocean.common;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    /// <summary> Klasa reprezentujaca definicje klucza xsd:key
    /// (selector i fields) jako obiekt immutable.
    /// </summary>
    public class XSDKey : ImmObject {
        /// <summary>
        /// Starting value of the hash; also stored when the computed hash is 0.
        /// </summary>
        private const int TYPE_HASH = -1696848650;
        /// <summary>
        /// Cached hash; 0 means not computed. Both parts are readonly, so it never goes stale.
        /// </summary>
        private int hash;
        private readonly XPathSelector selector;
        private readonly XPathFields fields;

        /// <summary>
        /// No checks here; create and the setters have already rejected nulls.
        /// </summary>
        private XSDKey(XPathSelector selector, XPathFields fields) {
            this.hash = 0;
            this.selector = selector;
            this.fields = fields;
        }

        public static XSDKey create(XPathSelector selector, XPathFields fields) {
            SchemaException.ensure(selector != null);
            SchemaException.ensure(fields != null);
            return new XSDKey(selector, fields);
        }

        public virtual XPathSelector getSelector() {
            return selector;
        }

        /// <summary> Podaje właściwość identyfikującą element.
        /// </summary>
        public virtual XPathFields getFields() {
            return fields;
        }

        /// <summary> ustawia wartosc atrybutu xsd:key/xsd:selector.
        /// </summary>
        public virtual XSDKey setSelector(XPathSelector selector) {
            // The returned copy keeps this instance's fields object.
            SchemaException.ensure(selector != null);
            return new XSDKey(selector, fields);
        }

        /// <summary> ustawia wartosc atrybutu xsd:key{xsd:field}.
        /// </summary>
        public virtual XSDKey setFields(XPathFields fields) {
            SchemaException.ensure(fields != null);
            return new XSDKey(selector, fields);
        }

        public override bool Equals(System.Object obj) {
            return ((obj is XSDKey) && (eq(((XSDKey) obj))));
        }

        public virtual bool eq(XSDKey obj) {
            if (obj == null)
                return false;
            if (this == obj)
                return true;
            // The selector is compared first, and the fields only when the selectors match.
            return eqSelector(this, obj) && eqFields(this, obj);
        }

        private static bool eqSelector(XSDKey o1, XSDKey o2) {
            XPathSelector x1 = o1.getSelector();
            XPathSelector x2 = o2.getSelector();
            return x1 == null ? x2 == null : x2 != null && x1.eq(x2);
        }

        private static bool eqFields(XSDKey o1, XSDKey o2) {
            XPathFields x1 = o1.getFields();
            XPathFields x2 = o2.getFields();
            return x1 == null ? x2 == null : x2 != null && x1.eq(x2);
        }

        public override string ToString() {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("selector=");
            buf.append(getSelector());
            buf.append(", ");
            buf.append("fields=");
            buf.append(getFields());
            buf.append("}");
            return buf.ToString();
        }

        public override int GetHashCode() {
            if (hash == 0) {
                int h = TYPE_HASH;
                // Each part's hash is offset by its own constant and XORed into the seed.
                h = h ^ (selector.GetHashCode() + -307812049);
                h = h ^ (fields.GetHashCode() + 1695795209);
                // A result of 0 is replaced by TYPE_HASH so the zero test above keeps meaning "not
                // computed".
                hash = (h != 0) ? h : TYPE_HASH;
            }

            return hash;
        }
    }
}
