/*
 * Pairs an order item with a planner expression in an immutable value built through create, which
 * rejects null for either part. The set methods never change the receiver; they return a fresh
 * instance with one field replaced, so callers must keep the returned value. Equality compares
 * both parts through their own eq methods, and the hash is computed once and cached.
 */
using System;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;
using com.ms.vjsharp.cor;
using System.Runtime.CompilerServices;
using genrap.odl.intf.types.query;namespace genrap.odl_sql.engine.planner.types {
    
    
    /// <summary>
    /// Enrichment of order item
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class CSortItem :   ImmObject {
        
        // Alias for type hash sum
        private const int TYPE_HASH = (int)885806900; // 0x34CC5734
        
        // Type hash code
        private int hash;

        /// <summary>
        /// The order item as passed in; it is never null, because the private constructor is
        /// reached only from create and the set methods, which all check their arguments.
        /// </summary>
        private readonly OrderExpr item;

        private readonly CExpr expr;

        /// <summary>
        /// Leaves hash at zero, the marker GetHashCode uses for a value not yet computed.
        /// </summary>
        private CSortItem(OrderExpr item, CExpr expr) {
            this.hash = 0;
            this.item = item;
            this.expr = expr;
        }

        public static CSortItem create(OrderExpr item, CExpr expr) {
            SchemaException.ensure(item != null);
            SchemaException.ensure(expr != null);
            return new CSortItem(item, expr);
        }

        public virtual OrderExpr getItem() {
            return this.item;
        }

        public virtual CExpr getExpr() {
            return this.expr;
        }

        /// <summary>
        /// Builds a new instance from the caller's item and this instance's expression; the new
        /// instance starts with an empty hash cache and computes its own.
        /// </summary>
        public virtual CSortItem setItem(OrderExpr item) {
            SchemaException.ensure(item != null);
            return new CSortItem(item, this.expr);
        }

        public virtual CSortItem setExpr(CExpr expr) {
            SchemaException.ensure(expr != null);
            return new CSortItem(this.item, expr);
        }

        public override bool Equals(System.Object obj) {
            return ((obj is CSortItem) && this.eq(((CSortItem) (obj))));
        }

        /// <summary>
        /// Null is never equal and the same reference always is; otherwise both the item and the
        /// expression must match.
        /// </summary>
        public virtual bool eq(CSortItem obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            return (eqItem(this, obj) 
                        && (eqExpr(this, obj)));
        }

        private static bool eqItem(CSortItem o1, CSortItem o2) {
            OrderExpr v1 = o1.getItem();
            OrderExpr v2 = o2.getItem();
            return ((v1 == null) ? (v2 == null) : ((v2 != null) 
                        && v1.eq(v2)));
        }

        private static bool eqExpr(CSortItem o1, CSortItem o2) {
            CExpr v1 = o1.getExpr();
            CExpr v2 = o2.getExpr();
            return ((v1 == null) ? (v2 == null) : ((v2 != null) 
                        && v1.eq(v2)));
        }

        public override System.String ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("item=");
            sb.append(this.getItem());
            sb.append(", ");
            sb.append("expr=");
            sb.append(this.getExpr());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Zero means not computed yet. Each field hash is offset by its own constant and XORed
        /// into TYPE_HASH. A result of exactly zero is stored as TYPE_HASH, so the cache never
        /// holds the marker value and later calls skip the work.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int hash = TYPE_HASH;
                hash = (int)(hash ^ (item.GetHashCode() + (int)-605955997));
                hash = (int)(hash ^ (expr.GetHashCode() + (int)-606070971));
                this.hash = (hash != 0) ? hash : TYPE_HASH;
            }
            return this.hash;
        }

        // Make this class cloneable
        [JavaFlags(0x408005)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone() {
            // base.MemberwiseClone returns a shallow copy, so the copy shares item and expr and
            // keeps any hash already cached.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
