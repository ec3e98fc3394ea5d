/*
 * Immutable record of three required strings and an optional Integer position. create and every
 * setter return new instances; the three strings are checked for null there, and the position may
 * be null. Equality compares the strings with StringImpl.equals and the position with
 * Integer.Equals, treating two nulls as equal. The hash is computed once, cached, and never left
 * at zero once computed.
 */
using System;
using java.lang;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using com.ms.vjsharp.cor;
using genrap.ui.appLogic.dialog.types;
using genrap.odl.intf.types.erschema;
using com.ms.vjsharp.lang;
using ocean.common;
using genrap.odl.intf.types.expr;
namespace genrap.ui.appLogic.metadataEditor.types {
    
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class AttrSQLMapping : ImmObject {
        
        private const int TYPE_HASH = -1065714671;
        
        private int hash;
        
        private readonly string attrName;
        
        private readonly string sqlColumn;
        
        private readonly string sqlType;
        
        /// <summary>
        /// The only optional field: null means no position is set. Both create and setOrdinalPos
        /// accept null here.
        /// </summary>
        private readonly Integer ordinalPos;
        
        private AttrSQLMapping(string attrName, string sqlColumn, string sqlType, Integer ordinalPos) {
            this.hash = 0;
            this.attrName = attrName;
            this.sqlColumn = sqlColumn;
            this.sqlType = sqlType;
            this.ordinalPos = ordinalPos;
        }
        
        /// <summary>
        /// The parameter name marks the position as nullable; only the three strings are checked.
        /// </summary>
        public static AttrSQLMapping create(string attrName, string sqlColumn, string sqlType, Integer ordinalPosOrNull) {
            SchemaException.ensure(attrName != null);
            SchemaException.ensure(sqlColumn != null);
            SchemaException.ensure(sqlType != null);
            return new AttrSQLMapping(attrName, sqlColumn, sqlType, ordinalPosOrNull);
        }
        
        public virtual string getAttrName() {
            return this.attrName;
        }
        
        public virtual string getSqlColumn() {
            return this.sqlColumn;
        }
        
        public virtual string getSqlType() {
            return this.sqlType;
        }
        
        /// <summary>
        /// May return null, so callers must test the result before unboxing it.
        /// </summary>
        public virtual Integer tryGetOrdinalPos() {
            return this.ordinalPos;
        }
        
        public virtual AttrSQLMapping setAttrName(string attrName) {
            SchemaException.ensure(attrName != null);
            return new AttrSQLMapping(attrName, this.sqlColumn, this.sqlType, this.ordinalPos);
        }
        
        public virtual AttrSQLMapping setSqlColumn(string sqlColumn) {
            SchemaException.ensure(sqlColumn != null);
            return new AttrSQLMapping(this.attrName, sqlColumn, this.sqlType, this.ordinalPos);
        }
        
        public virtual AttrSQLMapping setSqlType(string sqlType) {
            SchemaException.ensure(sqlType != null);
            return new AttrSQLMapping(this.attrName, this.sqlColumn, sqlType, this.ordinalPos);
        }
        
        /// <summary>
        /// Has no null check, so passing null clears a previously set position in the returned
        /// copy.
        /// </summary>
        public virtual AttrSQLMapping setOrdinalPos(Integer ordinalPosOrNull) {
            return new AttrSQLMapping(this.attrName, this.sqlColumn, this.sqlType, ordinalPosOrNull);
        }
        
        public override bool Equals(object obj) {
            if ((obj is AttrSQLMapping) 
                        && this.eq(((AttrSQLMapping)(obj)))) {
                return true;
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// Reference identity short-circuits. Otherwise attrName, sqlColumn, sqlType and then the
        /// position are compared, stopping at the first mismatch.
        /// </summary>
        public virtual bool eq(AttrSQLMapping obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            if ((((AttrSQLMapping.eqAttrName(this, obj) && AttrSQLMapping.eqSqlColumn(this, obj)) 
                        && AttrSQLMapping.eqSqlType(this, obj)) 
                        && AttrSQLMapping.eqOrdinalPos(this, obj))) {
                return true;
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// The same null-aware pattern is used for all three string helpers: two nulls are equal,
        /// one null is unequal, and otherwise StringImpl.equals decides.
        /// </summary>
        private static bool eqAttrName(AttrSQLMapping o1, AttrSQLMapping o2) {
            string a = o1.getAttrName();
            string b = o2.getAttrName();
            if (a == null) {
                if (b != null) {
                    return false;
                }
                else {
                    return true;
                }
            }
            else {
                if ((b == null) 
                            || !StringImpl.equals(a, b)) {
                    return false;
                }
                else {
                    return true;
                }
            }
        }
        
        private static bool eqSqlColumn(AttrSQLMapping o1, AttrSQLMapping o2) {
            string a = o1.getSqlColumn();
            string b = o2.getSqlColumn();
            if (a == null) {
                if (b != null) {
                    return false;
                }
                else {
                    return true;
                }
            }
            else {
                if ((b == null) 
                            || !StringImpl.equals(a, b)) {
                    return false;
                }
                else {
                    return true;
                }
            }
        }
        
        private static bool eqSqlType(AttrSQLMapping o1, AttrSQLMapping o2) {
            string a = o1.getSqlType();
            string b = o2.getSqlType();
            if (a == null) {
                if (b != null) {
                    return false;
                }
                else {
                    return true;
                }
            }
            else {
                if ((b == null) 
                            || !StringImpl.equals(a, b)) {
                    return false;
                }
                else {
                    return true;
                }
            }
        }
        
        /// <summary>
        /// Two missing positions count as equal. Position 3 against a missing position gives false,
        /// and 3 against 3 gives true through Integer.Equals.
        /// </summary>
        private static bool eqOrdinalPos(AttrSQLMapping o1, AttrSQLMapping o2) {
            Integer a = o1.tryGetOrdinalPos();
            Integer b = o2.tryGetOrdinalPos();
            if (a == null) {
                if (b != null) {
                    return false;
                }
                else {
                    return true;
                }
            }
            else {
                if ((b == null) 
                            || !a.Equals(b)) {
                    return false;
                }
                else {
                    return true;
                }
            }
        }
        
        /// <summary>
        /// Produces "{attrName=…, sqlColumn=…, sqlType=…, ordinalPos=…}" in field order, whether or
        /// not the position is set.
        /// </summary>
        public override string ToString() {
            StringBuffer a = new StringBuffer();
            a.append("{");
            a.append("attrName=");
            a.append(this.getAttrName());
            a.append(", ");
            a.append("sqlColumn=");
            a.append(this.getSqlColumn());
            a.append(", ");
            a.append("sqlType=");
            a.append(this.getSqlType());
            a.append(", ");
            a.append("ordinalPos=");
            a.append(this.tryGetOrdinalPos());
            a.append("}");
            return a.ToString();
        }
        
        /// <summary>
        /// XORs each string's hash plus a per-field offset into the seed. A missing position
        /// contributes the bare offset, which is the same term as a position whose own hash is 0.
        /// That only produces a hash collision, because eq still separates the two.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int a = -1065714671;
                a = (a ^ (StringImpl.hashCode(this.attrName) + -945578644));
                a = (a ^ (StringImpl.hashCode(this.sqlColumn) + 1819074420));
                a = (a ^ (StringImpl.hashCode(this.sqlType) + -82507048));
                a = (a ^ ((this.ordinalPos != null) 
                                ? (this.ordinalPos.GetHashCode() + 2099036019) 
                                : 2099036019));
                // A zero result is swapped for TYPE_HASH so that hash == 0 keeps meaning "not
                // computed" and the value is cached after the first call.
                this.hash = (a != 0) ? a : TYPE_HASH;
            }
            return this.hash;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
