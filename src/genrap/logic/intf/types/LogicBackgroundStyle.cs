/*
 * Wraps one report-schema BackgroundStyle in an immutable value object whose equality, hash and
 * text form all come from that style. Instances come only from create or setStyle. Both check that
 * the style is non-null with SchemaException.ensure and then call the private constructor. Apart
 * from the lazily filled hash cache, no field is reassigned after construction. Equals defers to
 * eq, which returns early on null and on the same reference before comparing the two styles
 * through BackgroundStyle.eq.
 */
namespace genrap.logic.intf.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class LogicBackgroundStyle : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 1793161733;
        
        /// <summary>
        /// Cached hash code, where 0 means not yet computed; GetHashCode never stores 0, so once
        /// the cache is filled it is not recomputed.
        /// </summary>
        private int hash;
        
        private readonly genrap.reportschema.document.BackgroundStyle style;
        
        private LogicBackgroundStyle(genrap.reportschema.document.BackgroundStyle style) {
            this.hash = 0;
            this.style = style;
        }
        
        public static LogicBackgroundStyle create(genrap.reportschema.document.BackgroundStyle style) {
            int result = ((style != null)? 1 : 0);
            schema.runtime.err.SchemaException.ensure((result != 0));
            return new LogicBackgroundStyle(style);
        }
        
        public virtual genrap.reportschema.document.BackgroundStyle getStyle() {
            return this.style;
        }
        
        /// <summary>
        /// Ignores the receiver's style and returns a new instance, so callers must use the return
        /// value; the current object is left unchanged.
        /// </summary>
        public virtual LogicBackgroundStyle setStyle(genrap.reportschema.document.BackgroundStyle style) {
            int result = ((style != null)? 1 : 0);
            schema.runtime.err.SchemaException.ensure((result != 0));
            return new LogicBackgroundStyle(style);
        }
        
        public override bool Equals(object obj) {
            int result;
            bool temp4;
            if ((obj is LogicBackgroundStyle)) {
                temp4 = eq(((LogicBackgroundStyle)(obj)));
            }
            else {
                temp4 = false;
            }
            if (temp4) {
                result = 1;
            }
            else {
                result = 0;
            }
            return (result != 0);
        }
        
        public virtual bool eq(LogicBackgroundStyle obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            return eqStyle(this, obj);
        }
        
        /// <summary>
        /// Two null styles count as equal and exactly one null counts as different; otherwise
        /// BackgroundStyle.eq decides.
        /// </summary>
        private static bool eqStyle(LogicBackgroundStyle o1, LogicBackgroundStyle o2) {
            genrap.reportschema.document.BackgroundStyle left = o1.getStyle();
            genrap.reportschema.document.BackgroundStyle right = o2.getStyle();
            int result;
            if ((left == null)) {
                if ((right == null)) {
                    result = 1;
                }
                else {
                    result = 0;
                }
            }
            else if (((right != null) 
                        && left.eq(right))) {
                result = 1;
            }
            else {
                result = 0;
            }
            return (result != 0);
        }
        
        public override string ToString() {
            java.lang.StringBuffer s = new java.lang.StringBuffer();
            s.append("{");
            s.append("style=");
            s.append(this.getStyle());
            s.append("}");
            return s.ToString();
        }
        
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int hash = TYPE_HASH;
                // There is no null check on style here, because both construction paths pass its
                // non-null test to ensure first.
                hash = (hash ^ (this.style.GetHashCode() + -1595512223));
                this.hash = ((hash != 0)? hash : TYPE_HASH);
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            // The result of ObjectImpl.clone is discarded. The returned object is a shallow copy
            // from base.MemberwiseClone, which carries the cached hash along; that hash stays
            // valid because the copied style is the same reference.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
