/*
 * TblColAlias is an immutable triple of three non-null strings: tbl, col and alias. Instances are
 * made by create or by one of the three set methods. Each of these checks its argument and returns
 * a new object with one field replaced. Equality is an ordinal string comparison of tbl, then col,
 * then alias. The hash is built from the same three strings, is cached after the first call, and
 * never caches zero.
 */
using System;
namespace genrap.odl_sql.engine.planner.types {
    using com.ms.vjsharp.lang;

    
    using schema.runtime.err;
    
    
    /// <summary>
    /// Opisuje aliasy tabel i kolumn w podzapytaniu EXISTS
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class TblColAlias : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = -941931922;
        
        /// <summary>
        /// Cached hash, filled by the first GetHashCode call. Zero here means it has not been
        /// computed.
        /// </summary>
        private int hash = 0;
        
        private readonly string tbl;
        
        private readonly string col;
        
        private readonly string alias;
        
        /// <summary>
        /// Private; every path into it checks its arguments for null first.
        /// </summary>
        private TblColAlias(string tbl, string col, string alias) {
            this.tbl = tbl;
            this.col = col;
            this.alias = alias;
        }
        
        /// <summary>
        /// Each of the three strings is checked with SchemaException.ensure, and a failed check
        /// stops construction before the object exists.
        /// </summary>
        public static TblColAlias create(string tbl, string col, string alias) {
            SchemaException.ensure((tbl != null));
            SchemaException.ensure((col != null));
            SchemaException.ensure((alias != null));
            return new TblColAlias(tbl, col, alias);
        }
        
        public virtual string getTbl() {
            return this.tbl;
        }
        
        public virtual string getCol() {
            return this.col;
        }
        
        public virtual string getAlias() {
            return this.alias;
        }
        
        /// <summary>
        /// The three set methods copy the other two fields into a new object. For example,
        /// setCol("c2") on {tbl=t, col=c, alias=a} yields {tbl=t, col=c2, alias=a}, and the
        /// receiver keeps col=c.
        /// </summary>
        public virtual TblColAlias setTbl(string tbl) {
            SchemaException.ensure((tbl != null));
            return new TblColAlias(tbl, this.col, this.alias);
        }
        
        public virtual TblColAlias setCol(string col) {
            SchemaException.ensure((col != null));
            return new TblColAlias(this.tbl, col, this.alias);
        }
        
        public virtual TblColAlias setAlias(string alias) {
            SchemaException.ensure((alias != null));
            return new TblColAlias(this.tbl, this.col, alias);
        }
        
        public override bool Equals(object obj) {
            return ((obj is TblColAlias) 
                        && this.eq(((TblColAlias)(obj))));
        }
        
        /// <summary>
        /// Null gives false and the same reference gives true. Otherwise the fields are compared in
        /// the order tbl, col, alias, and the first difference ends the comparison.
        /// </summary>
        public virtual bool eq(TblColAlias obj) {
            if ((obj == null)) {
                return false;
            }
            else {
                if ((this == obj)) {
                    return true;
                }
                else {
                    return ((eqTbl(this, obj) 
                                && eqCol(this, obj)) 
                                && eqAlias(this, obj));
                }
            }
        }
        
        /// <summary>
        /// Two nulls count as equal, and non-null strings are compared ordinally and
        /// case-sensitively by string.Equals(object).
        /// </summary>
        private static bool eqTbl(TblColAlias o1, TblColAlias o2) {
            string v1 = o1.getTbl();
            string v2 = o2.getTbl();
            if ((v1 == null)) {
                return (v2 == null);
            }
            else {
                return ((v2 != null) 
                            && v1.Equals(((System.Object)(v2))));
            }
        }
        
        private static bool eqCol(TblColAlias o1, TblColAlias o2) {
            string v1 = o1.getCol();
            string v2 = o2.getCol();
            if ((v1 == null)) {
                return (v2 == null);
            }
            else {
                return ((v2 != null) 
                            && v1.Equals(((System.Object)(v2))));
            }
        }
        
        private static bool eqAlias(TblColAlias o1, TblColAlias o2) {
            string v1 = o1.getAlias();
            string v2 = o2.getAlias();
            if ((v1 == null)) {
                return (v2 == null);
            }
            else {
                return ((v2 != null) 
                            && v1.Equals(((System.Object)(v2))));
            }
        }
        
        /// <summary>
        /// For example, a value made from t, c and a prints as {tbl=t, col=c, alias=a}.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("tbl=");
            sb.append(this.getTbl());
            sb.append(", ");
            sb.append("col=");
            sb.append(this.getCol());
            sb.append(", ");
            sb.append("alias=");
            sb.append(this.getAlias());
            sb.append("}");
            return sb.ToString();
        }
        
        /// <summary>
        /// Each string's hash is offset by its own constant and XORed into TYPE_HASH, and the sums
        /// wrap on overflow. When the result is zero, TYPE_HASH is cached instead so the next call
        /// does not recompute it.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int h = TYPE_HASH;
                h = (h ^ (StringImpl.hashCode(this.tbl) + 1227389038));
                h = (h ^ (StringImpl.hashCode(this.col) + 1227373104));
                h = (h ^ (StringImpl.hashCode(this.alias) + -1612389632));
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            return this.hash;
        }
        
        /// <summary>
        /// Calls ObjectImpl.clone on this object, then returns the shallow copy from the base
        /// MemberwiseClone.
        /// </summary>
        public virtual System.Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
