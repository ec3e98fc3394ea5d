/*
 * Holds an immutable command value made of a user id, a Length indent, an int position and a
 * report container pointer. Instances come only from create or from the setX methods, which check
 * their arguments with SchemaException.ensure and return a fresh object instead of changing this
 * one. Equality is structural: Equals hands off to eq, which compares the four fields in order
 * through the static eqX helpers. GetHashCode derives a value from all four fields on first use
 * and keeps it in the one mutable field.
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
    /// SetChartIndentCmd 
    /// </summary>
    public class SetChartIndentCmd : ImmObject {
        private const  int       TYPE_HASH = 261226386;
        /// <summary>
        /// Cached hash code, where 0 means not yet computed. GetHashCode fills it lazily and
        /// nothing resets it, which holds because every other field is readonly.
        /// </summary>
        private        int       hash;
        readonly       String    userId;
        readonly       genrap.reportschema.@base.Length    indent;
        readonly       int       pos;
        readonly       genrap.reportschema.selAndPtrs.RSReportContPtr    contPtr;


        /// <summary>
        /// Private by default, so code outside the class must use create or a setter. It does no
        /// checks itself and starts with an empty hash cache.
        /// </summary>
        SetChartIndentCmd(String userId,
                       genrap.reportschema.@base.Length    indent,
                       int       pos,
                       genrap.reportschema.selAndPtrs.RSReportContPtr    contPtr  ) {
            hash = 0;
            this.userId = userId;
            this.indent  = indent;
            this.pos = pos;
            this.contPtr  = contPtr;
        }


        /// <summary>
        /// Rejects a null userId, indent or contPtr through SchemaException.ensure before building.
        /// pos is an int, so it has no null case, and no range is checked, so negative values are
        /// accepted too.
        /// </summary>
        public static  SetChartIndentCmd create(String userId,
                                             genrap.reportschema.@base.Length    indent,
                                             int       pos,
                                             genrap.reportschema.selAndPtrs.RSReportContPtr    contPtr) {
            SchemaException.ensure(userId  != null);
            SchemaException.ensure(indent  != null);
                     SchemaException.ensure(true);
            SchemaException.ensure(contPtr  != null);

            return new SetChartIndentCmd(
                           userId,
                           indent,
                           pos,
                           contPtr );
        }


        public virtual  String getUserId() {
            return userId;
        }

        public virtual  genrap.reportschema.@base.Length getIndent() {
            return indent;
        }

        public virtual  int getPos() {
            return pos;
        }

        public virtual  genrap.reportschema.selAndPtrs.RSReportContPtr getContPtr() {
            return contPtr;
        }


        /// <summary> Zwraca watosc obiektu SetChartIndentCmd z podstawionym atrybutem 'userId'.
        /// </summary>
        public virtual  SetChartIndentCmd setUserId(String userId) {
            // Each setter checks only the value it replaces. The other fields were checked when
            // this instance was built and are passed on as the same references, so the new object
            // shares them with this one.
            SchemaException.ensure(userId  != null);

            return new SetChartIndentCmd(
                           userId,
                           indent,
                           pos,
                           contPtr );
        }


        /// <summary> Zwraca watosc obiektu SetChartIndentCmd z podstawionym atrybutem 'indent'.
        /// </summary>
        public virtual  SetChartIndentCmd setIndent(genrap.reportschema.@base.Length indent) {
            SchemaException.ensure(indent  != null);

            return new SetChartIndentCmd(
                           userId,
                           indent,
                           pos,
                           contPtr );
        }


        /// <summary> Zwraca watosc obiektu SetChartIndentCmd z podstawionym atrybutem 'pos'.
        /// </summary>
        public virtual  SetChartIndentCmd setPos(int pos) {
            SchemaException.ensure(true);

            return new SetChartIndentCmd(
                           userId,
                           indent,
                           pos,
                           contPtr );
        }


        /// <summary> Zwraca watosc obiektu SetChartIndentCmd z podstawionym atrybutem 'contPtr'.
        /// </summary>
        public virtual  SetChartIndentCmd setContPtr(genrap.reportschema.selAndPtrs.RSReportContPtr contPtr) {
            SchemaException.ensure(contPtr  != null);

            return new SetChartIndentCmd(
                           userId,
                           indent,
                           pos,
                           contPtr );
        }


        public override  bool Equals(Object obj) {
            // The is test is false for null and for unrelated types, so those give false without
            // reaching eq. Instances of subclasses pass the test.
            return (obj is SetChartIndentCmd) && eq((SetChartIndentCmd)obj);
        }


        /// <summary> Dokonuje porownania strukturalnego dwoch reprezentacji typu schematycznego
        /// <CODE>SetChartIndentCmd</CODE>.
        /// </summary>
        /// <param name="obj">Obiekt klasy <CODE>SetChartIndentCmd</CODE>, nie moze byc null.
        /// </param>
        /// <returns>Wartosc <CODE>true</CODE> oznacza, ze obie reprezentacje opisuja taki sam
        /// element typu <CODE>SetChartIndentCmd</CODE>.
        /// </returns>
        public virtual  bool eq(SetChartIndentCmd obj) {
            // The identity check skips the field work when an object is compared with itself.
            // Otherwise the && chain stops at the first field that differs.
            if (obj == null) return false;
            if (this == obj) return true;

            return eqUserId(this, obj) &&
                   eqIndent(this, obj) &&
                   eqPos(this, obj) &&
                   eqContPtr(this, obj)   ;
        }


        /// <summary>
        /// Two null ids count as equal and one null counts as unequal, which keeps the comparison
        /// symmetric. Non-null strings are compared with StringImpl.equals.
        /// </summary>
        static  bool eqUserId(SetChartIndentCmd o1, SetChartIndentCmd o2) {
            String value1 = o1.getUserId();
            String value2 = o2.getUserId();
            return value1 == null ? value2 == null :
                                    value2 != null && StringImpl.equals(value1, value2);
        }

        /// <summary>
        /// Length values are compared through their own eq method, not with ==, so two distinct
        /// Length objects can still make the commands equal.
        /// </summary>
        static  bool eqIndent(SetChartIndentCmd o1, SetChartIndentCmd o2) {
            genrap.reportschema.@base.Length value1 = o1.getIndent();
            genrap.reportschema.@base.Length value2 = o2.getIndent();
            return value1 == null ? value2 == null :
                                    value2 != null && value1.eq(value2);
        }

        /// <summary>
        /// pos is a plain int, so it is compared directly with no null case.
        /// </summary>
        static  bool eqPos(SetChartIndentCmd o1, SetChartIndentCmd o2) {
            int value1 = o1.getPos();
            int value2 = o2.getPos();
            return  (value1 == value2);
        }

        static  bool eqContPtr(SetChartIndentCmd o1, SetChartIndentCmd o2) {
            genrap.reportschema.selAndPtrs.RSReportContPtr value1 = o1.getContPtr();
            genrap.reportschema.selAndPtrs.RSReportContPtr value2 = o2.getContPtr();
            return value1 == null ? value2 == null :
                                    value2 != null && value1.eq(value2);
        }


        /// <summary> Zwraca tekstowa reprezentacje typu schematycznego <CODE>SetChartIndentCmd</CODE>, ktora
        /// wyswietlajac ją na konsoli reprezentuje wartosc tego typu umieszczona w pamieci.
        /// </summary>
        public override  String ToString() {
            // Builds text such as {userId=u1, indent=..., pos=3, contPtr=...}, with the fields in
            // declaration order.
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("userId=");
            buf.append(getUserId());
            buf.append(", ");
            buf.append("indent=");
            // The cast to Object selects StringBuffer's append(Object) overload, so the Length is
            // rendered through its own string conversion.
            buf.append((Object)getIndent());
            buf.append(", ");
            buf.append("pos=");
            buf.append(getPos());
            buf.append(", ");
            buf.append("contPtr=");
            buf.append((Object)getContPtr());
            buf.append("}");
            return buf.ToString();
        }


        public override  int GetHashCode() {
            if (hash == 0) {
                // Starts from the per-type constant and XORs in each field's hash plus a fixed
                // per-field offset. indent and contPtr are dereferenced without a null check, so
                // this depends on create and the setters having rejected null.
                int result = TYPE_HASH;

                result ^= StringImpl.hashCode(userId) + 2134472598;

                result ^= indent.GetHashCode() + 1786264060;

                // pos is used as its own hash. For example, pos 5 contributes 5 + 1227385604 =
                // 1227385609 before the XOR. In the default unchecked context, a large pos wraps
                // instead of throwing.
                result ^= pos + 1227385604;

                result ^= contPtr.GetHashCode() + -1452161268;

                // A computed result of 0 would look like "not yet computed", so TYPE_HASH is
                // stored in its place and later calls still hit the cache.
                hash = result != 0 ? result : TYPE_HASH;
            }
            return hash;
        }

        /// <summary>
        /// Hides Object.MemberwiseClone with a public virtual method. The object returned is the
        /// shallow copy from base.MemberwiseClone, which shares the field references and carries
        /// over the cached hash.
        /// </summary>
        public new virtual  Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }

}
