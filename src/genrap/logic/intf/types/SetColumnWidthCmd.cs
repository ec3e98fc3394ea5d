/*
 * Holds an immutable command value of a user id, a report container pointer, an int position and a
 * TableHDims widths value. Construction goes through create or the setX methods, each of which
 * validates non-null input with SchemaException.ensure and returns a new instance. Equals and eq
 * compare the fields structurally in declaration order. GetHashCode combines all four fields once
 * and caches the result in the only non-readonly field.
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
    /// SetColumnWidthCmd 
    /// </summary>
    public class SetColumnWidthCmd : ImmObject {
        private const  int     TYPE_HASH = 439858156;
        /// <summary>
        /// Lazily filled hash cache, 0 until GetHashCode first runs. It never needs clearing,
        /// because the fields it is derived from are readonly.
        /// </summary>
        private        int     hash;
        readonly       String  userId;
        readonly       genrap.reportschema.selAndPtrs.RSReportContPtr  ptr;
        readonly       int     pos;
        readonly       genrap.reportschema.TableHDims    widths;


        /// <summary>
        /// Implicitly private, so outside callers cannot skip the null checks in create and the
        /// setters. hash starts at 0 so the first GetHashCode call computes it.
        /// </summary>
        SetColumnWidthCmd(String  userId,
                       genrap.reportschema.selAndPtrs.RSReportContPtr  ptr,
                       int     pos,
                       genrap.reportschema.TableHDims    widths ) {
            hash = 0;
            this.userId = userId;
            this.ptr  = ptr;
            this.pos = pos;
            this.widths  = widths;
        }


        /// <summary>
        /// userId, ptr and widths must be non-null, or SchemaException.ensure stops construction.
        /// Any int is accepted for pos, since nothing bounds it.
        /// </summary>
        public static  SetColumnWidthCmd create(String  userId,
                                             genrap.reportschema.selAndPtrs.RSReportContPtr  ptr,
                                             int     pos,
                                             genrap.reportschema.TableHDims    widths) {
            SchemaException.ensure(userId  != null);
            SchemaException.ensure(ptr  != null);
                     SchemaException.ensure(true);
            SchemaException.ensure(widths  != null);

            return new SetColumnWidthCmd(
                           userId,
                           ptr,
                           pos,
                           widths );
        }


        public virtual  String  getUserId() {
            return userId;
        }

        public virtual  genrap.reportschema.selAndPtrs.RSReportContPtr  getPtr() {
            return ptr;
        }

        public virtual  int     getPos() {
            return pos;
        }

        public virtual  genrap.reportschema.TableHDims    getWidths() {
            return widths;
        }


        /// <summary> Zwraca watosc obiektu SetColumnWidthCmd z podstawionym atrybutem 'userId'.
        /// </summary>
        public virtual  SetColumnWidthCmd setUserId(String  userId) {
            // Returns a copy with only userId replaced and leaves this instance untouched. Only
            // the new value is checked, and ptr, pos and widths carry over unchanged.
            SchemaException.ensure(userId  != null);

            return new SetColumnWidthCmd(
                           userId,
                           ptr,
                           pos,
                           widths );
        }


        /// <summary> Zwraca watosc obiektu SetColumnWidthCmd z podstawionym atrybutem 'ptr'.
        /// </summary>
        public virtual  SetColumnWidthCmd setPtr(genrap.reportschema.selAndPtrs.RSReportContPtr  ptr) {
            // Same pattern for ptr: the new pointer must be non-null, and the other three fields
            // are reused as they are.
            SchemaException.ensure(ptr  != null);

            return new SetColumnWidthCmd(
                           userId,
                           ptr,
                           pos,
                           widths );
        }


        /// <summary> Zwraca watosc obiektu SetColumnWidthCmd z podstawionym atrybutem 'pos'.
        /// </summary>
        public virtual  SetColumnWidthCmd setPos(int     pos) {
            SchemaException.ensure(true);

            return new SetColumnWidthCmd(
                           userId,
                           ptr,
                           pos,
                           widths );
        }


        /// <summary> Zwraca watosc obiektu SetColumnWidthCmd z podstawionym atrybutem 'widths'.
        /// </summary>
        public virtual  SetColumnWidthCmd setWidths(genrap.reportschema.TableHDims    widths) {
            // widths must be non-null. The result shares userId and ptr with this object.
            SchemaException.ensure(widths  != null);

            return new SetColumnWidthCmd(
                           userId,
                           ptr,
                           pos,
                           widths );
        }


        public override  bool Equals(Object obj) {
            // Returns false for null or for non-SetColumnWidthCmd arguments, because the is test
            // fails before the cast. Otherwise it defers to eq.
            return (obj is SetColumnWidthCmd) && eq((SetColumnWidthCmd)obj);
        }


        /// <summary> Dokonuje porownania strukturalnego dwoch reprezentacji typu schematycznego
        /// <CODE>SetColumnWidthCmd</CODE>.
        /// </summary>
        /// <param name="obj">Obiekt klasy <CODE>SetColumnWidthCmd</CODE>, nie moze byc null.
        /// </param>
        /// <returns>Wartosc <CODE>true</CODE> oznacza, ze obie reprezentacje opisuja taki sam
        /// element typu <CODE>SetColumnWidthCmd</CODE>.
        /// </returns>
        public virtual  bool eq(SetColumnWidthCmd obj) {
            if (obj == null) return false;
            // Reference equality is a shortcut. The && chain then compares userId, ptr, pos and
            // widths in turn and stops at the first difference.
            if (this == obj) return true;

            return eqUserId(this, obj) &&
                   eqPtr(this, obj) &&
                   eqPos(this, obj) &&
                   eqWidths(this, obj)   ;
        }


        /// <summary>
        /// Treats both-null as equal and exactly-one-null as unequal, then uses StringImpl.equals
        /// for two non-null ids.
        /// </summary>
        static  bool eqUserId(SetColumnWidthCmd o1, SetColumnWidthCmd o2) {
            String value1 = o1.getUserId();
            String value2 = o2.getUserId();
            return value1 == null ? value2 == null :
                                    value2 != null && StringImpl.equals(value1, value2);
        }

        /// <summary>
        /// Pointers are compared with their eq method, so two separate pointer objects that eq
        /// considers equal make this field match.
        /// </summary>
        static  bool eqPtr(SetColumnWidthCmd o1, SetColumnWidthCmd o2) {
            genrap.reportschema.selAndPtrs.RSReportContPtr value1 = o1.getPtr();
            genrap.reportschema.selAndPtrs.RSReportContPtr value2 = o2.getPtr();
            return value1 == null ? value2 == null :
                                    value2 != null && value1.eq(value2);
        }

        static  bool eqPos(SetColumnWidthCmd o1, SetColumnWidthCmd o2) {
            int value1 = o1.getPos();
            int value2 = o2.getPos();
            return  (value1 == value2);
        }

        /// <summary>
        /// The TableHDims comparison follows the same null rule and delegates to TableHDims.eq.
        /// </summary>
        static  bool eqWidths(SetColumnWidthCmd o1, SetColumnWidthCmd o2) {
            genrap.reportschema.TableHDims    value1 = o1.getWidths();
            genrap.reportschema.TableHDims    value2 = o2.getWidths();
            return value1 == null ? value2 == null :
                                    value2 != null && value1.eq(value2);
        }


        /// <summary> Zwraca tekstowa reprezentacje typu schematycznego <CODE>SetColumnWidthCmd</CODE>, ktora
        /// wyswietlajac ją na konsoli reprezentuje wartosc tego typu umieszczona w pamieci.
        /// </summary>
        public override  String ToString() {
            // Output looks like {userId=u1, ptr=..., pos=2, widths=...}.
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("userId=");
            buf.append(getUserId());
            buf.append(", ");
            buf.append("ptr=");
            // Casting to Object picks the append(Object) overload, so the pointer and widths are
            // written through their own string conversion.
            buf.append((Object)getPtr());
            buf.append(", ");
            buf.append("pos=");
            buf.append(getPos());
            buf.append(", ");
            buf.append("widths=");
            buf.append((Object)getWidths());
            buf.append("}");
            return buf.ToString();
        }


        public override  int GetHashCode() {
            if (hash == 0) {
                // Seeds with TYPE_HASH, then XORs in each field's hash plus a per-field offset.
                // ptr and widths are dereferenced directly, so this relies on the non-null checks
                // at construction.
                int result = TYPE_HASH;

                result ^= StringImpl.hashCode(userId) + 2134472598;

                result ^= ptr.GetHashCode() + 1227385758;

                // pos goes in as its own value. For example, pos 2 adds 2 + 1227385604 =
                // 1227385606 before the XOR.
                result ^= pos + 1227385604;

                result ^= widths.GetHashCode() + -2112498499;

                // If the mix comes out as 0, TYPE_HASH is stored instead, so the cache never holds
                // the "not computed" marker after a call.
                hash = result != 0 ? result : TYPE_HASH;
            }
            return hash;
        }

        /// <summary>
        /// Public hiding override of MemberwiseClone. It returns base.MemberwiseClone's shallow
        /// copy, which shares ptr and widths and keeps the cached hash.
        /// </summary>
        public new virtual  Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }

}
