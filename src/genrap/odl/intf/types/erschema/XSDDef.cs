using java.lang;
namespace genrap.odl.intf.types.erschema {
    using System;
    using ocean.common;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    /// <summary> 
    /// Klasa reprezentujaca wartosc atrybutu definicja
    /// elementu schematu. Atrybut ten moze miec postac "nameSpace:Ident", np.
    /// xsd:element, lub "Ident" np. klient. <br />
    /// definicja elementu (zgodnie ze schematem):
    /// &lt;xsd:element name="elem1" type="td1" >
    /// z punktu widzenia modelu schematu definicja "skladatowa" opisuje element,
    /// dlatwgo powinna zostac przedstawiona jako obiekt tej klasy.
    /// definicja referencje jest to reguła identyfikuje inny element 
    /// np. &lt;xsd:element ref="klient" .
    /// </summary>
    public class XSDDef : ImmObject {
        /// <summary>
        /// Used as the fallback hash when the mixed value is 0. It is also mixed in when value is
        /// null, which the constructor never allows.
        /// </summary>
        private const int TYPE_HASH = -1696855396;
        private int hash;
        /// <summary>
        /// 0 marks a defined element holding an XSDDefElem, and 1 marks a reference holding a
        /// String. No other value is ever set by the factories.
        /// </summary>
        private readonly int variant;
        private readonly System.Object value;

        private XSDDef(int variant, System.Object value) {
            this.hash = 0;
            // Both variants need a value, so the null check is done once here rather than in each
            // factory.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        /// <summary> Tworzy obiekt stanowiacy składatową definicje schematu.
        /// Definiuje on element nazwą <B> name </B>, 
        /// typem <B> type </B> i nazwa przestrzeni nazwa <B> nameSpace</B>.
        /// e.g. &lt;xsd:element name="ta">
        /// </summary>
        public static XSDDef createDefined(XSDDefElem value) {
            // Variant 0 pairs with an XSDDefElem. asDefined casts to that type, so the tag and the
            // value type must stay in step.
            return new XSDDef(0, value);
        }

        /// <summary> Tworzy definicje referencyjną dla nazwy elementu <B> value </B>.
        /// </summary>
        public static XSDDef createRef(System.String value) {
            // Variant 1 pairs with a String. asRef casts to String.
            return new XSDDef(1, value);
        }

        /// <summary> Tworzy definicje skladatową elementu (nazwa)(przestrzen nazwa)(typ)
        /// i flagi multiused.
        /// </summary>
        public static XSDDef mkDefined(System.String name, System.String nameSpace, XSDType type, bool multiused) {
            return createDefined(XSDDefElem.create(name, nameSpace, type, multiused));
        }

        /// <returns> false gdy: Definicja schematu nie jest definicją składatową,
        /// (w szczególności gdy jest to definicja referencyjna).
        /// </returns>
        public virtual bool isDefined() {
            return (variant == 0);
        }

        /// <summary> Zwraca wartość atrybutu będącą definicją składatową.
        /// </summary>
        public virtual XSDDefElem asDefined() {
            // Calling this on a reference fails here instead of giving an invalid cast.
            SchemaException.ensure(isDefined());
            return ((XSDDefElem) value);
        }

        public virtual bool isRef() {
            return (variant == 1);
        }

        public virtual System.String asRef() {
            SchemaException.ensure(isRef());
            return ((System.String) value);
        }

        /// <exception cref="Exception"> .
        /// </exception>
        /// <exception cref="OceanException"> .
        /// </exception>
        public virtual void match() {
            if (isDefined()) {
                return;
            } else if (isRef()) {
                return;
            }
            // Reached only if the variant is neither 0 nor 1.
            throw Err.errM(this);
        }

        /// <exception cref="Exception"> .
        /// </exception>
        /// <exception cref="OceanException"> .
        /// </exception>
        public virtual void matchUnpack() {
            if (isDefined()) {
                XSDDefElem isDefinedValue = asDefined();
            } else if (isRef()) {
                System.String isRefValue = asRef();
            } else {
                throw Err.errM(this);
            }
        }

        public override string ToString() {
            if (isDefined())
                return new StringBuffer().append("defined(").append(asDefined()).append(")").ToString();
            else if (isRef())
                return new StringBuffer().append("ref(").append(asRef()).append(")").ToString();
            throw SchemaException.err();
        }

        public virtual bool eq(XSDDef obj) {
            // Equality requires the same variant and equal values. A ref and a defined element
            // never compare equal, even if their values happen to match.
            return obj != null && (this == obj || 
                (variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value))));
        }

        public override bool Equals(System.Object obj) {
            return ((obj is XSDDef) && (eq(((XSDDef) obj))));
        }

        public override int GetHashCode() {
            if (hash == 0) {
                // Variant 0 gives 1601 and variant 1 gives 1 * (-78) + 1601 = 1523, so the two
                // kinds start from different seeds.
                int h = variant * (variant - 79) + 1601;
                if (value != null) {
                    // Strings are hashed with the Java string hash so the result matches the J#
                    // hashing used for names elsewhere.
                    h = h ^ (value is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String) value) : (value).GetHashCode());
                } else {
                    h = h ^ TYPE_HASH;
                }

                // A cached 0 would mean "not computed", so a zero result is replaced by the type
                // hash.
                hash = (h != 0) ? h : TYPE_HASH;
            }

            return hash;
        }
    }
}
