/*
 * Subcore is an immutable record that holds a Core, a table-alias string, a TblColAliases list and
 * a ValAliases value. Every instance comes from create or from one of the set methods, and each of
 * these rejects a null argument with SchemaException.ensure, so no stored field is ever null.
 * Equality compares the four fields in order, using eq on the nested types and string equality for
 * the alias. The hash mixes the same four fields, is computed on first use and is then cached.
 */
using System;
namespace genrap.odl_sql.engine.planner.types {
    using com.ms.vjsharp.lang;

    using schema.runtime.err;
    
    
    /// <summary>
    /// Core z podzapytaniem(EXISTS).
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Subcore : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Seed for GetHashCode. It is also stored in place of a computed hash of zero, because
        /// zero in the hash field means the hash has not been computed yet.
        /// </summary>
        private const int TYPE_HASH = -203430465;
        
        /// <summary>
        /// Lazy cache for GetHashCode and the only field written after construction.
        /// </summary>
        private int hash = 0;
        
        private readonly Core core;
        
        private readonly string tableAlias;
        
        private readonly TblColAliases aliases;
        
        private readonly ValAliases valAliases;
        
        /// <summary>
        /// Private, so all construction passes through create or the set methods and their null
        /// checks.
        /// </summary>
        private Subcore(Core core, string tableAlias, TblColAliases aliases, ValAliases valAliases) {
            this.core = core;
            this.tableAlias = tableAlias;
            this.aliases = aliases;
            this.valAliases = valAliases;
        }
        
        /// <summary>
        /// All four arguments are checked before the constructor runs, so a null in any position
        /// fails here and never produces an object.
        /// </summary>
        public static Subcore create(Core core, string tableAlias, TblColAliases aliases, ValAliases valAliases) {
            SchemaException.ensure((core != null));
            SchemaException.ensure((tableAlias != null));
            SchemaException.ensure((aliases != null));
            SchemaException.ensure((valAliases != null));
            return new Subcore(core, tableAlias, aliases, valAliases);
        }
        
        public virtual Core getCore() {
            return this.core;
        }
        
        public virtual string getTableAlias() {
            return this.tableAlias;
        }
        
        public virtual TblColAliases getAliases() {
            return this.aliases;
        }
        
        public virtual ValAliases getValAliases() {
            return this.valAliases;
        }
        
        /// <summary>
        /// The fields are readonly, so the set methods never change the receiver. For example,
        /// setTableAlias("t2") on {core=c, tableAlias=t1, ...} returns a new {core=c,
        /// tableAlias=t2, ...}, and the receiver still holds t1.
        /// </summary>
        public virtual Subcore setCore(Core core) {
            SchemaException.ensure((core != null));
            return new Subcore(core, this.tableAlias, this.aliases, this.valAliases);
        }
        
        public virtual Subcore setTableAlias(string tableAlias) {
            SchemaException.ensure((tableAlias != null));
            return new Subcore(this.core, tableAlias, this.aliases, this.valAliases);
        }
        
        public virtual Subcore setAliases(TblColAliases aliases) {
            SchemaException.ensure((aliases != null));
            return new Subcore(this.core, this.tableAlias, aliases, this.valAliases);
        }
        
        public virtual Subcore setValAliases(ValAliases valAliases) {
            SchemaException.ensure((valAliases != null));
            return new Subcore(this.core, this.tableAlias, this.aliases, valAliases);
        }
        
        /// <summary>
        /// The is check rejects null and every other type before the cast, and eq then does the
        /// field comparison.
        /// </summary>
        public override bool Equals(object obj) {
            return ((obj is Subcore) 
                        && this.eq(((Subcore)(obj))));
        }
        
        /// <summary>
        /// Returns false for null and true at once for the same reference. Otherwise it compares
        /// core, table alias, aliases and value aliases in that order and stops at the first
        /// mismatch.
        /// </summary>
        public virtual bool eq(Subcore obj) {
            if ((obj == null)) {
                return false;
            }
            else {
                if ((this == obj)) {
                    return true;
                }
                else {
                    return ((((eqCore(this, obj) 
                                && eqTableAlias(this, obj)) 
                                && eqAliases(this, obj)) 
                                && eqValAliases(this, obj)));
                }
            }
        }
        
        /// <summary>
        /// Two nulls count as equal and one null as unequal. Non-null values are compared with the
        /// nested type's eq rather than Equals.
        /// </summary>
        private static bool eqCore(Subcore o1, Subcore o2) {
            Core v1 = o1.getCore();
            Core v2 = o2.getCore();
            if ((v1 == null)) {
                return (v2 == null);
            }
            else {
                return ((v2 != null) 
                            && v1.eq(v2));
            }
        }
        
        /// <summary>
        /// string.Equals(object) compares the text ordinally and is case-sensitive.
        /// </summary>
        private static bool eqTableAlias(Subcore o1, Subcore o2) {
            string v1 = o1.getTableAlias();
            string v2 = o2.getTableAlias();
            if ((v1 == null)) {
                return (v2 == null);
            }
            else {
                return ((v2 != null) 
                            && v1.Equals(((System.Object)(v2))));
            }
        }
        
        private static bool eqAliases(Subcore o1, Subcore o2) {
            TblColAliases v1 = o1.getAliases();
            TblColAliases v2 = o2.getAliases();
            if ((v1 == null)) {
                return (v2 == null);
            }
            else {
                return ((v2 != null) 
                            && v1.eq(v2));
            }
        }
        
        private static bool eqValAliases(Subcore o1, Subcore o2) {
            ValAliases v1 = o1.getValAliases();
            ValAliases v2 = o2.getValAliases();
            if ((v1 == null)) {
                return (v2 == null);
            }
            else {
                return ((v2 != null) 
                            && v1.eq(v2));
            }
        }
        
        /// <summary>
        /// Produces text of the form {core=..., tableAlias=..., aliases=..., valAliases=...} from
        /// each field's own string form.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("core=");
            sb.append(this.getCore());
            sb.append(", ");
            sb.append("tableAlias=");
            sb.append(this.getTableAlias());
            sb.append(", ");
            sb.append("aliases=");
            sb.append(this.getAliases());
            sb.append(", ");
            sb.append("valAliases=");
            sb.append(this.getValAliases());
            sb.append("}");
            return sb.ToString();
        }
        
        /// <summary>
        /// Starts from TYPE_HASH and XORs in each field's hash plus that field's own constant; the
        /// additions wrap on overflow. A zero result is replaced by TYPE_HASH so that later calls
        /// return the cached value and do not recompute it.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int h = TYPE_HASH;
                h = (h ^ (this.core.GetHashCode() + -606139153));
                h = (h ^ (StringImpl.hashCode(this.tableAlias) + 668122226));
                h = (h ^ (this.aliases.GetHashCode() + 976760750));
                h = (h ^ (this.valAliases.GetHashCode() + 1252403693));
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            return this.hash;
        }
        
        /// <summary>
        /// Hides the inherited MemberwiseClone. It calls ObjectImpl.clone on this object, then
        /// returns the shallow copy made by the base method.
        /// </summary>
        public virtual System.Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
