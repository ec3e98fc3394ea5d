/*
 * Describes one defined schema element as an immutable value: its name, namespace, required
 * XSDType and a multiused flag. create and the set* methods require non-null name, namespace and
 * type, while the flag accepts any value. Each of these methods returns a new instance and leaves
 * the source unchanged. Equality checks name, namespace, type and multiused in that order and
 * stops at the first difference. The hash is built from all four fields once and then cached.
 */
using java.lang;
namespace genrap.odl.intf.types.erschema {
    using System;
    using ocean.common;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    /// <summary> Klasa reprezentujaca wartosc atrybutu definicja
    /// elementu schematu. Atrybut ten moze miec postac "nameSpace:Ident", np.
    /// xsd:element, lub "Ident" np. klient. <br />
    /// definicja elementu (zgodnie ze schematem):
    /// &lt;xsd:element name="elem1" type="td1" >
    /// z punktu widzenia modelu schematu definicja "skladatowa" opisuje element,
    /// dlatwgo powinna zostac przedstawiona jako obiekt tej klasy.
    /// </summary>
    public class XSDDefElem : ImmObject {
        /// <summary>
        /// Starting value of the hash, and its replacement when the XOR of the fields comes out as
        /// 0.
        /// </summary>
        private const int TYPE_HASH = 1652448331;
        /// <summary>
        /// Cached hash; 0 means not computed. Every field it depends on is readonly.
        /// </summary>
        private int hash;
        private readonly System.String name;
        private readonly System.String nameSpace;
        private readonly XSDType type;
        private readonly bool multiused;

        /// <summary>
        /// No validation here; every caller in this class has already checked name, namespace and
        /// type.
        /// </summary>
        private XSDDefElem(System.String name, System.String nameSpace, XSDType type, bool multiused) {
            this.hash = 0;
            this.name = name;
            this.nameSpace = nameSpace;
            this.type = type;
            this.multiused = multiused;
        }

        public static XSDDefElem create(System.String name, System.String nameSpace, XSDType type, bool multiused) {
            SchemaException.ensure(name != null);
            SchemaException.ensure(nameSpace != null);
            SchemaException.ensure(type != null);
            // This check always passes, since any bool is accepted for multiused.
            SchemaException.ensure(true);
            return new XSDDefElem(name, nameSpace, type, multiused);
        }

        /// <summary> Zwraca nazwę elementu.
        /// </summary>
        public virtual System.String getName() {
            return name;
        }

        /// <summary> Zwraca przestrzeń nazw elementu.
        /// </summary>
        public virtual System.String getNameSpace() {
            return nameSpace;
        }

        /// <summary> Zwraca wymagany typ elementu.
        /// </summary>
        public virtual XSDType getType() {
            return type;
        }

        /// <summary> Podaje czy aktualnie zdefiniwowny element moze wystepowac
        /// w róznych modelach stworzonych dla danego schematu (opisywanego przez ten schemat).
        /// </summary>
        public virtual bool getMultiused() {
            return multiused;
        }

        /// <summary> ustawia nazwe elementu.
        /// </summary>
        public virtual XSDDefElem setName(System.String name) {
            // The returned copy keeps this instance's namespace, type and flag; only the name
            // differs.
            SchemaException.ensure(name != null);
            return new XSDDefElem(name, nameSpace, type, multiused);
        }

        /// <summary> ustawia przestrzen nazw elementu.
        /// </summary>
        public virtual XSDDefElem setNameSpace(System.String nameSpace) {
            SchemaException.ensure(nameSpace != null);
            return new XSDDefElem(name, nameSpace, type, multiused);
        }

        /// <summary> ustawia typ elementu.
        /// </summary>
        public virtual XSDDefElem setType(XSDType type) {
            SchemaException.ensure(type != null);
            return new XSDDefElem(name, nameSpace, type, multiused);
        }

        /// <summary> ustawia flage multiused.
        /// </summary>
        public virtual XSDDefElem setMultiused(bool multiused) {
            // Any flag value is accepted. A new instance is returned even when the value equals
            // the current one.
            SchemaException.ensure(true);
            return new XSDDefElem(name, nameSpace, type, multiused);
        }

        public override bool Equals(System.Object obj) {
            return ((obj is XSDDefElem) && (eq(((XSDDefElem) obj))));
        }

        public virtual bool eq(XSDDefElem obj) {
            if (obj == null)
                return false;
            if (this == obj)
                return true;
            // Names and namespaces are compared with string Equals, which is case-sensitive and
            // ordinal. The type is compared with XSDType.eq, so type equality is whatever that
            // method defines.
            return eqName(this, obj) && eqNameSpace(this, obj) && eqType(this, obj) && eqMultiused(this, obj);
        }

        private static bool eqName(XSDDefElem o1, XSDDefElem o2) {
            System.String x1 = o1.getName();
            System.String x2 = o2.getName();
            // Name is never null for instances from create, so in practice this reduces to
            // x1.Equals(x2).
            return x1 == null ? x2 == null : x2 != null && x1.Equals(x2);
        }

        private static bool eqNameSpace(XSDDefElem o1, XSDDefElem o2) {
            System.String x1 = o1.getNameSpace();
            System.String x2 = o2.getNameSpace();
            return x1 == null ? x2 == null : x2 != null && x1.Equals(x2);
        }

        private static bool eqType(XSDDefElem o1, XSDDefElem o2) {
            XSDType x1 = o1.getType();
            XSDType x2 = o2.getType();
            // Uses XSDType.eq rather than Equals, so this follows the type's own notion of
            // equality.
            return x1 == null ? x2 == null : x2 != null && x1.eq(x2);
        }

        private static bool eqMultiused(XSDDefElem o1, XSDDefElem o2) {
            bool x1 = o1.getMultiused();
            bool x2 = o2.getMultiused();
            return x1 == x2;
        }

        /// <summary>
        /// Produces text like {name=elem1, nameSpace=xsd, type=..., multiused=true}; the type part
        /// is whatever XSDType.ToString returns.
        /// </summary>
        public override string ToString() {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("name=");
            buf.append(getName());
            buf.append(", ");
            buf.append("nameSpace=");
            buf.append(getNameSpace());
            buf.append(", ");
            buf.append("type=");
            buf.append(getType());
            buf.append(", ");
            buf.append("multiused=");
            buf.append(getMultiused());
            buf.append("}");
            return buf.ToString();
        }

        /// <summary>
        /// Strings are hashed with the J# StringImpl.hashCode routine rather than
        /// String.GetHashCode. Each field's hash is shifted by its own constant before being XORed
        /// in.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int h = TYPE_HASH;
                h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061);
                h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(nameSpace) + 1986386411);
                h = h ^ (type.GetHashCode() + -605623158);
                // True and false contribute different constants, so the flag always affects the
                // result.
                h = h ^ (multiused ? -442240730 : 442240729);
                // A result of 0 would look uncomputed, so TYPE_HASH is stored instead.
                hash = (h != 0) ? h : TYPE_HASH;
            }

            return hash;
        }
    }
}
