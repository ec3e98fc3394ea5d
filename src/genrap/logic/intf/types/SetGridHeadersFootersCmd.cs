/*
 * Holds an immutable command pairing a user id with a HeaderFooterModify value. create and the two
 * setters reject null arguments through SchemaException.ensure, and the setters return new
 * objects. Equality compares both fields structurally through eq. The hash code is built from both
 * fields on first request and then cached.
 */
namespace genrap.logic.intf.types {
    using System;

    using com.ms.vjsharp.util;
    using com.ms.vjsharp.lang;
    using com.ms.vjsharp;
    using schema.runtime.datatypes;
    using schema.runtime.err;

    /// <summary> DUMP tekstowy typu:
    /// 
    /// SetGridHeadersFootersCmd 
    /// </summary>
    public class SetGridHeadersFootersCmd : ImmObject {
        private const  int                 TYPE_HASH = -516592064;
        /// <summary>
        /// Hash cache. 0 means it has not been computed yet.
        /// </summary>
        private        int                 hash;
        readonly       String              userId;
        readonly       HeaderFooterModify  hf;


        /// <summary>
        /// Private, so instances come only from create or the setters, after their null checks.
        /// </summary>
        SetGridHeadersFootersCmd(String userId,
                       HeaderFooterModify  hf ) {
            hash = 0;
            this.userId = userId;
            this.hf  = hf;
        }


        /// <summary>
        /// Both arguments must be non-null, or SchemaException.ensure fails before anything is
        /// built.
        /// </summary>
        public static  SetGridHeadersFootersCmd create(String userId,
                                             HeaderFooterModify  hf) {
            SchemaException.ensure(userId  != null);
            SchemaException.ensure(hf  != null);

            return new SetGridHeadersFootersCmd(
                           userId,
                           hf );
        }


        public virtual  String getUserId() {
            return userId;
        }

        public virtual  HeaderFooterModify getHf() {
            return hf;
        }


        /// <summary> Zwraca watosc obiektu SetGridHeadersFootersCmd z podstawionym atrybutem 'userId'.
        /// </summary>
        public virtual  SetGridHeadersFootersCmd setUserId(String userId) {
            // Builds a new command with the new userId and the same hf reference. This object is
            // not changed.
            SchemaException.ensure(userId  != null);

            return new SetGridHeadersFootersCmd(
                           userId,
                           hf );
        }


        /// <summary> Zwraca watosc obiektu SetGridHeadersFootersCmd z podstawionym atrybutem 'hf'.
        /// </summary>
        public virtual  SetGridHeadersFootersCmd setHf(HeaderFooterModify  hf) {
            // Only the replacement hf is checked. userId is reused as it is.
            SchemaException.ensure(hf  != null);

            return new SetGridHeadersFootersCmd(
                           userId,
                           hf );
        }


        public override  bool Equals(Object obj) {
            // A null or foreign-typed argument fails the is test and yields false without calling
            // eq.
            return (obj is SetGridHeadersFootersCmd) && eq((SetGridHeadersFootersCmd)obj);
        }


        /// <summary> Dokonuje porownania strukturalnego dwoch reprezentacji typu schematycznego
        /// <CODE>SetGridHeadersFootersCmd</CODE>.
        /// </summary>
        /// <param name="obj">Obiekt klasy <CODE>SetGridHeadersFootersCmd</CODE>, nie moze byc null.
        /// </param>
        /// <returns>Wartosc <CODE>true</CODE> oznacza, ze obie reprezentacje opisuja taki sam
        /// element typu <CODE>SetGridHeadersFootersCmd</CODE>.
        /// </returns>
        public virtual  bool eq(SetGridHeadersFootersCmd obj) {
            if (obj == null) return false;
            // Identical references are equal at once. Otherwise userId is compared first and hf
            // only if the ids match.
            if (this == obj) return true;

            return eqUserId(this, obj) &&
                   eqHf(this, obj)   ;
        }


        /// <summary>
        /// Both null means equal and one null means unequal. Two non-null ids go to
        /// StringImpl.equals.
        /// </summary>
        static  bool eqUserId(SetGridHeadersFootersCmd o1, SetGridHeadersFootersCmd o2) {
            String value1 = o1.getUserId();
            String value2 = o2.getUserId();
            return value1 == null ? value2 == null :
                                    value2 != null && StringImpl.equals(value1, value2);
        }

        /// <summary>
        /// hf values are compared through HeaderFooterModify.eq, not by reference.
        /// </summary>
        static  bool eqHf(SetGridHeadersFootersCmd o1, SetGridHeadersFootersCmd o2) {
            HeaderFooterModify  value1 = o1.getHf();
            HeaderFooterModify  value2 = o2.getHf();
            return value1 == null ? value2 == null :
                                    value2 != null && value1.eq(value2);
        }


        /// <summary> Zwraca tekstowa reprezentacje typu schematycznego <CODE>SetGridHeadersFootersCmd</CODE>, ktora
        /// wyswietlajac ją na konsoli reprezentuje wartosc tego typu umieszczona w pamieci.
        /// </summary>
        public override  String ToString() {
            // Produces text such as {userId=u1, hf=...}.
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("userId=");
            buf.append(getUserId());
            buf.append(", ");
            buf.append("hf=");
            // The Object cast routes through append(Object), so hf appears as its own string form.
            buf.append((Object)getHf());
            buf.append("}");
            return buf.ToString();
        }


        public override  int GetHashCode() {
            if (hash == 0) {
                // XORs the type constant with each field's hash plus a fixed offset. hf is
                // dereferenced unguarded, which depends on construction having rejected null.
                int result = TYPE_HASH;

                result ^= StringImpl.hashCode(userId) + 2134472598;

                result ^= hf.GetHashCode() + -1345880498;

                // A zero result is replaced by TYPE_HASH, so 0 keeps meaning "not computed" only.
                hash = result != 0 ? result : TYPE_HASH;
            }
            return hash;
        }

        /// <summary>
        /// Returns the shallow copy from base.MemberwiseClone, which shares hf and copies the
        /// cached hash along with the fields.
        /// </summary>
        public new virtual  Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }

}
