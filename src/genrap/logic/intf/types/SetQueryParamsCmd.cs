/*
 * Holds an immutable command value that bundles a user id with an EntityParamChangesDict and a
 * ValueParamChangesDict. create and each setX method check their arguments for null through
 * SchemaException.ensure, and the setters return new instances that share the untouched fields.
 * Structural equality runs through eq and compares userId, qparams and vparams in that order.
 * GetHashCode folds all three fields into a value the first time it is asked and caches it.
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
    /// SetQueryParamsCmd 
    /// </summary>
    public class SetQueryParamsCmd : ImmObject {
        private const  int                       TYPE_HASH = 263534286;
        /// <summary>
        /// Lazily computed hash, 0 meaning not yet calculated. It stays valid because the three
        /// data fields are readonly.
        /// </summary>
        private        int                       hash;
        readonly       String                    userId;
        readonly       EntityParamChangesDict    qparams;
        readonly       ValueParamChangesDict     vparams;


        /// <summary>
        /// Private by default. It does no validation, so it is reached only after the checks in
        /// create or a setter.
        /// </summary>
        SetQueryParamsCmd(String userId,
                       EntityParamChangesDict    qparams,
                       ValueParamChangesDict     vparams ) {
            hash = 0;
            this.userId = userId;
            this.qparams  = qparams;
            this.vparams  = vparams;
        }


        /// <summary>
        /// All three arguments must be non-null, checked in order userId, qparams, vparams. The
        /// first null one makes SchemaException.ensure fail.
        /// </summary>
        public static  SetQueryParamsCmd create(String userId,
                                             EntityParamChangesDict    qparams,
                                             ValueParamChangesDict     vparams) {
            SchemaException.ensure(userId  != null);
            SchemaException.ensure(qparams  != null);
            SchemaException.ensure(vparams  != null);

            return new SetQueryParamsCmd(
                           userId,
                           qparams,
                           vparams );
        }


        public virtual  String getUserId() {
            return userId;
        }

        public virtual  EntityParamChangesDict getQparams() {
            return qparams;
        }

        public virtual  ValueParamChangesDict getVparams() {
            return vparams;
        }


        /// <summary> Zwraca watosc obiektu SetQueryParamsCmd z podstawionym atrybutem 'userId'.
        /// </summary>
        public virtual  SetQueryParamsCmd setUserId(String userId) {
            // Replaces userId in a new object. The two dictionaries are passed on as the same
            // references, not copied here.
            SchemaException.ensure(userId  != null);

            return new SetQueryParamsCmd(
                           userId,
                           qparams,
                           vparams );
        }


        /// <summary> Zwraca watosc obiektu SetQueryParamsCmd z podstawionym atrybutem 'qparams'.
        /// </summary>
        public virtual  SetQueryParamsCmd setQparams(EntityParamChangesDict    qparams) {
            // Checks only the new qparams. The new command shares userId and vparams with this
            // one.
            SchemaException.ensure(qparams  != null);

            return new SetQueryParamsCmd(
                           userId,
                           qparams,
                           vparams );
        }


        /// <summary> Zwraca watosc obiektu SetQueryParamsCmd z podstawionym atrybutem 'vparams'.
        /// </summary>
        public virtual  SetQueryParamsCmd setVparams(ValueParamChangesDict    vparams) {
            // Same pattern for vparams: it must be non-null, and the other fields are reused.
            SchemaException.ensure(vparams  != null);

            return new SetQueryParamsCmd(
                           userId,
                           qparams,
                           vparams );
        }


        public override  bool Equals(Object obj) {
            // Null and non-SetQueryParamsCmd arguments fail the is test and return false without
            // calling eq.
            return (obj is SetQueryParamsCmd) && eq((SetQueryParamsCmd)obj);
        }


        /// <summary> Dokonuje porownania strukturalnego dwoch reprezentacji typu schematycznego
        /// <CODE>SetQueryParamsCmd</CODE>.
        /// </summary>
        /// <param name="obj">Obiekt klasy <CODE>SetQueryParamsCmd</CODE>, nie moze byc null.
        /// </param>
        /// <returns>Wartosc <CODE>true</CODE> oznacza, ze obie reprezentacje opisuja taki sam
        /// element typu <CODE>SetQueryParamsCmd</CODE>.
        /// </returns>
        public virtual  bool eq(SetQueryParamsCmd obj) {
            if (obj == null) return false;
            // Returns true at once for the same reference. Otherwise the chain compares userId,
            // then qparams, then vparams, and stops at the first mismatch.
            if (this == obj) return true;

            return eqUserId(this, obj) &&
                   eqQparams(this, obj) &&
                   eqVparams(this, obj)   ;
        }


        /// <summary>
        /// Both null counts as equal and one null as unequal. Non-null ids are compared with
        /// StringImpl.equals.
        /// </summary>
        static  bool eqUserId(SetQueryParamsCmd o1, SetQueryParamsCmd o2) {
            String value1 = o1.getUserId();
            String value2 = o2.getUserId();
            return value1 == null ? value2 == null :
                                    value2 != null && StringImpl.equals(value1, value2);
        }

        /// <summary>
        /// The qparams dictionaries are compared through EntityParamChangesDict.eq rather than by
        /// reference.
        /// </summary>
        static  bool eqQparams(SetQueryParamsCmd o1, SetQueryParamsCmd o2) {
            EntityParamChangesDict    value1 = o1.getQparams();
            EntityParamChangesDict    value2 = o2.getQparams();
            return value1 == null ? value2 == null :
                                    value2 != null && value1.eq(value2);
        }

        /// <summary>
        /// The vparams dictionaries use ValueParamChangesDict.eq, with the same null rule.
        /// </summary>
        static  bool eqVparams(SetQueryParamsCmd o1, SetQueryParamsCmd o2) {
            ValueParamChangesDict     value1 = o1.getVparams();
            ValueParamChangesDict     value2 = o2.getVparams();
            return value1 == null ? value2 == null :
                                    value2 != null && value1.eq(value2);
        }


        /// <summary> Zwraca tekstowa reprezentacje typu schematycznego <CODE>SetQueryParamsCmd</CODE>, ktora
        /// wyswietlajac ją na konsoli reprezentuje wartosc tego typu umieszczona w pamieci.
        /// </summary>
        public override  String ToString() {
            // Builds text such as {userId=u1, qparams=..., vparams=...}.
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("userId=");
            buf.append(getUserId());
            buf.append(", ");
            buf.append("qparams=");
            // The Object cast selects append(Object), so each dictionary is written through its
            // own string conversion.
            buf.append((Object)getQparams());
            buf.append(", ");
            buf.append("vparams=");
            buf.append((Object)getVparams());
            buf.append("}");
            return buf.ToString();
        }


        public override  int GetHashCode() {
            if (hash == 0) {
                // XORs TYPE_HASH with each field's hash plus a fixed offset. qparams and vparams
                // are dereferenced directly and rely on the non-null checks at construction.
                int result = TYPE_HASH;

                result ^= StringImpl.hashCode(userId) + 2134472598;

                result ^= qparams.GetHashCode() + -1895431705;

                result ^= vparams.GetHashCode() + -1752880596;

                // A zero result would read as an empty cache, so TYPE_HASH is kept instead.
                hash = result != 0 ? result : TYPE_HASH;
            }
            return hash;
        }

        /// <summary>
        /// Returns the shallow copy made by base.MemberwiseClone. Both dictionaries are shared with
        /// the original, and the cached hash is copied too.
        /// </summary>
        public new virtual  Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }

}
