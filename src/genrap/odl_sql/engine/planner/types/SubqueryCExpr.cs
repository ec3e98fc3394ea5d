/*
 * SubqueryCExpr is an immutable pair of a Core, called nest, and a CExpr, and both are required to
 * be non-null. It is built through create or one of the two set methods, and each returns a fresh
 * object after checking its argument. Equality compares nest first and then expr with the types'
 * own eq. The hash is built from the same two fields and cached after the first call.
 */
using System;
namespace genrap.odl_sql.engine.planner.types {
    using com.ms.vjsharp.lang;

    using schema.runtime.err;
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SubqueryCExpr : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = -862808272;
        
        /// <summary>
        /// Zero means the hash has not been computed; GetHashCode writes it once and never stores
        /// zero.
        /// </summary>
        private int hash = 0;
        
        private readonly Core nest;
        
        private readonly CExpr expr;
        
        private SubqueryCExpr(Core nest, CExpr expr) {
            this.nest = nest;
            this.expr = expr;
        }
        
        /// <summary>
        /// Both arguments go through SchemaException.ensure, so a stored field is never null.
        /// </summary>
        public static SubqueryCExpr create(Core nest, CExpr expr) {
            SchemaException.ensure((nest != null));
            SchemaException.ensure((expr != null));
            return new SubqueryCExpr(nest, expr);
        }
        
        public virtual Core getNest() {
            return this.nest;
        }
        
        public virtual CExpr getExpr() {
            return this.expr;
        }
        
        /// <summary>
        /// Returns a new instance with only nest replaced; the readonly fields of the receiver stay
        /// as they were.
        /// </summary>
        public virtual SubqueryCExpr setNest(Core nest) {
            SchemaException.ensure((nest != null));
            return new SubqueryCExpr(nest, this.expr);
        }
        
        public virtual SubqueryCExpr setExpr(CExpr expr) {
            SchemaException.ensure((expr != null));
            return new SubqueryCExpr(this.nest, expr);
        }
        
        public override bool Equals(object obj) {
            return ((obj is SubqueryCExpr) 
                        && this.eq(((SubqueryCExpr)(obj))));
        }
        
        /// <summary>
        /// Returns false for null and true for the same reference. Otherwise it compares nest and
        /// then expr, and expr is only examined when nest matches.
        /// </summary>
        public virtual bool eq(SubqueryCExpr obj) {
            if ((obj == null)) {
                return false;
            }
            else {
                if ((this == obj)) {
                    return true;
                }
                else {
                    return (eqNest(this, obj) && eqExpr(this, obj));
                }
            }
        }
        
        private static bool eqNest(SubqueryCExpr o1, SubqueryCExpr o2) {
            Core v1 = o1.getNest();
            Core v2 = o2.getNest();
            if ((v1 == null)) {
                return (v2 == null);
            }
            else {
                return ((v2 != null) 
                            && v1.eq(v2));
            }
        }
        
        /// <summary>
        /// Compares with CExpr.eq, and two nulls count as equal.
        /// </summary>
        private static bool eqExpr(SubqueryCExpr o1, SubqueryCExpr o2) {
            CExpr v1 = o1.getExpr();
            CExpr v2 = o2.getExpr();
            if ((v1 == null)) {
                return (v2 == null);
            }
            else {
                return ((v2 != null) 
                            && v1.eq(v2));
            }
        }
        
        /// <summary>
        /// For example, it produces {nest=N, expr=E}, where N and E are the string forms of the two
        /// fields.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("nest=");
            sb.append(this.getNest());
            sb.append(", ");
            sb.append("expr=");
            sb.append(this.getExpr());
            sb.append("}");
            return sb.ToString();
        }
        
        /// <summary>
        /// XORs each field's hash, offset by its own constant, into TYPE_HASH; the additions wrap
        /// on overflow. If the result is zero, TYPE_HASH is cached instead so the cache never looks
        /// empty.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int h = TYPE_HASH;
                h = (h ^ (this.nest.GetHashCode() + -605821016));
                h = (h ^ (this.expr.GetHashCode() + -606070971));
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            return this.hash;
        }
        
        public virtual System.Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
