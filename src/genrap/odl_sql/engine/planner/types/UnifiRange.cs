/*
 * UnifiRange is an immutable pair of ints, from and to. Neither create nor the set methods check
 * the values or their order, so from may be greater than to and either may be negative. Each set
 * method returns a new instance with one end replaced. Equality compares both ints with ==, and
 * the hash combines them and is cached after the first call.
 */
using System;
namespace genrap.odl_sql.engine.planner.types {
    using com.ms.vjsharp.lang;

    using schema.runtime.err;
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UnifiRange : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = 952067946;
        
        /// <summary>
        /// Cached hash; zero means it has not been computed.
        /// </summary>
        private int hash = 0;
        
        private readonly int from;
        
        private readonly int to;
        
        private UnifiRange(int from, int to) {
            this.from = from;
            this.to = to;
        }
        
        /// <summary>
        /// Both ensure calls always pass, so any pair of ints is accepted. For example, create(5,
        /// 2) succeeds even though from is greater than to.
        /// </summary>
        public static UnifiRange create(int from, int to) {
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            return new UnifiRange(from, to);
        }
        
        public virtual int getFrom() {
            return this.from;
        }
        
        public virtual int getTo() {
            return this.to;
        }
        
        /// <summary>
        /// Returns a new range with from replaced and to kept; the receiver does not change.
        /// </summary>
        public virtual UnifiRange setFrom(int from) {
            SchemaException.ensure(true);
            return new UnifiRange(from, this.to);
        }
        
        public virtual UnifiRange setTo(int to) {
            SchemaException.ensure(true);
            return new UnifiRange(this.from, to);
        }
        
        public override bool Equals(object obj) {
            return ((obj is UnifiRange) 
                        && this.eq(((UnifiRange)(obj))));
        }
        
        /// <summary>
        /// Returns false for null and true for the same reference. Otherwise from and to must both
        /// be equal, and to is only compared when from matches.
        /// </summary>
        public virtual bool eq(UnifiRange obj) {
            if ((obj == null)) {
                return false;
            }
            else {
                if ((this == obj)) {
                    return true;
                }
                else {
                    return (eqFrom(this, obj) && eqTo(this, obj));
                }
            }
        }
        
        private static bool eqFrom(UnifiRange o1, UnifiRange o2) {
            int v1 = o1.getFrom();
            int v2 = o2.getFrom();
            return (v1 == v2);
        }
        
        private static bool eqTo(UnifiRange o1, UnifiRange o2) {
            int v1 = o1.getTo();
            int v2 = o2.getTo();
            return (v1 == v2);
        }
        
        /// <summary>
        /// For example, a range from 2 to 7 prints as {from=2, to=7}.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("from=");
            sb.append(this.getFrom());
            sb.append(", ");
            sb.append("to=");
            sb.append(this.getTo());
            sb.append("}");
            return sb.ToString();
        }
        
        /// <summary>
        /// Adds each bound to its own constant and XORs the sums into TYPE_HASH; the additions wrap
        /// on overflow. A zero result is replaced by TYPE_HASH before caching.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int h = TYPE_HASH;
                h = (h ^ (this.from + -606046982));
                h = (h ^ (this.to + -1345880117));
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            return this.hash;
        }
        
        /// <summary>
        /// Calls ObjectImpl.clone on this object, then returns the base class's shallow copy.
        /// </summary>
        public virtual System.Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
