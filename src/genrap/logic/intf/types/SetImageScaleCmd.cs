/*
 * Holds an immutable command of a user id and a ManipImageScale value. Instances are made through
 * create or by the two setters, which null-check their argument with SchemaException.ensure and
 * return a new object. eq compares the two fields structurally, and Equals uses it. GetHashCode
 * mixes both field hashes once and caches the result.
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
    /// SetImageScaleCmd 
    /// </summary>
    public class SetImageScaleCmd : ImmObject {
        private const  int                  TYPE_HASH = 977333481;
        /// <summary>
        /// Cached hash, left at 0 until GetHashCode first computes it.
        /// </summary>
        private        int                  hash;
        readonly       String               userId;
        readonly       genrap.manip.intf.types.ManipImageScale    scale;


        /// <summary>
        /// Private constructor without checks. Callers reach it only through create and the
        /// setters.
        /// </summary>
        SetImageScaleCmd(String userId,
                       genrap.manip.intf.types.ManipImageScale    scale ) {
            hash = 0;
            this.userId = userId;
            this.scale  = scale;
        }


        /// <summary>
        /// userId and scale must both be non-null, which SchemaException.ensure enforces before
        /// construction.
        /// </summary>
        public static  SetImageScaleCmd create(String userId,
                                             genrap.manip.intf.types.ManipImageScale    scale) {
            SchemaException.ensure(userId  != null);
            SchemaException.ensure(scale  != null);

            return new SetImageScaleCmd(
                           userId,
                           scale );
        }


        public virtual  String getUserId() {
            return userId;
        }

        public virtual  genrap.manip.intf.types.ManipImageScale getScale() {
            return scale;
        }


        /// <summary> Zwraca watosc obiektu SetImageScaleCmd z podstawionym atrybutem 'userId'.
        /// </summary>
        public virtual  SetImageScaleCmd setUserId(String userId) {
            // Returns a new command with userId replaced, keeping the same scale reference. The
            // receiver stays unchanged.
            SchemaException.ensure(userId  != null);

            return new SetImageScaleCmd(
                           userId,
                           scale );
        }


        /// <summary> Zwraca watosc obiektu SetImageScaleCmd z podstawionym atrybutem 'scale'.
        /// </summary>
        public virtual  SetImageScaleCmd setScale(genrap.manip.intf.types.ManipImageScale    scale) {
            // Checks only the new scale. The existing userId is carried over.
            SchemaException.ensure(scale  != null);

            return new SetImageScaleCmd(
                           userId,
                           scale );
        }


        public override  bool Equals(Object obj) {
            // Fails with false for null or for another type, because the is test runs before the
            // cast to eq.
            return (obj is SetImageScaleCmd) && eq((SetImageScaleCmd)obj);
        }


        /// <summary> Dokonuje porownania strukturalnego dwoch reprezentacji typu schematycznego
        /// <CODE>SetImageScaleCmd</CODE>.
        /// </summary>
        /// <param name="obj">Obiekt klasy <CODE>SetImageScaleCmd</CODE>, nie moze byc null.
        /// </param>
        /// <returns>Wartosc <CODE>true</CODE> oznacza, ze obie reprezentacje opisuja taki sam
        /// element typu <CODE>SetImageScaleCmd</CODE>.
        /// </returns>
        public virtual  bool eq(SetImageScaleCmd obj) {
            if (obj == null) return false;
            // Same-reference comparisons return true at once. Otherwise userId, then scale, must
            // both match.
            if (this == obj) return true;

            return eqUserId(this, obj) &&
                   eqScale(this, obj)   ;
        }


        /// <summary>
        /// Null-safe string comparison: both null is equal, one null is unequal, and otherwise
        /// StringImpl.equals decides.
        /// </summary>
        static  bool eqUserId(SetImageScaleCmd o1, SetImageScaleCmd o2) {
            String value1 = o1.getUserId();
            String value2 = o2.getUserId();
            return value1 == null ? value2 == null :
                                    value2 != null && StringImpl.equals(value1, value2);
        }

        /// <summary>
        /// Scales are compared by ManipImageScale.eq, so distinct objects can match.
        /// </summary>
        static  bool eqScale(SetImageScaleCmd o1, SetImageScaleCmd o2) {
            genrap.manip.intf.types.ManipImageScale    value1 = o1.getScale();
            genrap.manip.intf.types.ManipImageScale    value2 = o2.getScale();
            return value1 == null ? value2 == null :
                                    value2 != null && value1.eq(value2);
        }


        /// <summary> Zwraca tekstowa reprezentacje typu schematycznego <CODE>SetImageScaleCmd</CODE>, ktora
        /// wyswietlajac ją na konsoli reprezentuje wartosc tego typu umieszczona w pamieci.
        /// </summary>
        public override  String ToString() {
            // Produces text such as {userId=u1, scale=...}.
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("userId=");
            buf.append(getUserId());
            buf.append(", ");
            buf.append("scale=");
            // The cast chooses the append(Object) overload, so the scale's own string conversion
            // is used.
            buf.append((Object)getScale());
            buf.append("}");
            return buf.ToString();
        }


        public override  int GetHashCode() {
            if (hash == 0) {
                // Begins at TYPE_HASH and XORs in each field's hash plus its fixed offset. scale
                // is dereferenced without a check and needs the non-null guarantee from
                // construction.
                int result = TYPE_HASH;

                result ^= StringImpl.hashCode(userId) + 2134472598;

                result ^= scale.GetHashCode() + -1596041734;

                // Substitutes TYPE_HASH for a zero result, so a computed hash is never mistaken
                // for an empty cache.
                hash = result != 0 ? result : TYPE_HASH;
            }
            return hash;
        }

        /// <summary>
        /// Returns base.MemberwiseClone's shallow copy, so the clone shares scale and inherits the
        /// cached hash.
        /// </summary>
        public new virtual  Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }

}
