/*
 * Holds an optional Length for each of the four margin sides as an immutable value, where null
 * means that side is unset. create and the four setters all go through the private constructor,
 * and each setter copies the other three sides unchanged, so a full change is built by chaining
 * setters on the returned objects. Equality checks left, right, top and bottom in that order,
 * using one null-aware helper per side. GetHashCode mixes all four sides into a value cached in
 * hash.
 */
namespace genrap.logic.intf.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class MarginModify : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 189580328;
        
        /// <summary>
        /// Lazily computed hash, where 0 marks it as not yet filled.
        /// </summary>
        private int hash;
        
        private readonly genrap.reportschema.@base.Length left;
        
        private readonly genrap.reportschema.@base.Length right;
        
        private readonly genrap.reportschema.@base.Length top;
        
        private readonly genrap.reportschema.@base.Length bottom;
        
        private MarginModify(genrap.reportschema.@base.Length left, genrap.reportschema.@base.Length right, genrap.reportschema.@base.Length top, genrap.reportschema.@base.Length bottom) {
            this.hash = 0;
            this.left = left;
            this.right = right;
            this.top = top;
            this.bottom = bottom;
        }
        
        /// <summary>
        /// Performs no null checks, so any side may be null and all four null is accepted.
        /// </summary>
        public static MarginModify create(genrap.reportschema.@base.Length leftOrNull, genrap.reportschema.@base.Length rightOrNull, genrap.reportschema.@base.Length topOrNull, genrap.reportschema.@base.Length bottomOrNull) {
            return new MarginModify(leftOrNull, rightOrNull, topOrNull, bottomOrNull);
        }
        
        /// <summary>
        /// Returns null when the left side is unset; the tryGet prefix marks every side getter here
        /// as possibly returning null.
        /// </summary>
        public virtual genrap.reportschema.@base.Length tryGetLeft() {
            return this.left;
        }
        
        public virtual genrap.reportschema.@base.Length tryGetRight() {
            return this.right;
        }
        
        public virtual genrap.reportschema.@base.Length tryGetTop() {
            return this.top;
        }
        
        public virtual genrap.reportschema.@base.Length tryGetBottom() {
            return this.bottom;
        }
        
        /// <summary>
        /// Returns a new instance with only the left side replaced, and passing null clears it; the
        /// receiver is unchanged because all side fields are readonly.
        /// </summary>
        public virtual MarginModify setLeft(genrap.reportschema.@base.Length leftOrNull) {
            return new MarginModify(leftOrNull, this.right, this.top, this.bottom);
        }
        
        public virtual MarginModify setRight(genrap.reportschema.@base.Length rightOrNull) {
            return new MarginModify(this.left, rightOrNull, this.top, this.bottom);
        }
        
        public virtual MarginModify setTop(genrap.reportschema.@base.Length topOrNull) {
            return new MarginModify(this.left, this.right, topOrNull, this.bottom);
        }
        
        public virtual MarginModify setBottom(genrap.reportschema.@base.Length bottomOrNull) {
            return new MarginModify(this.left, this.right, this.top, bottomOrNull);
        }
        
        public override bool Equals(object obj) {
            int result;
            bool temp4;
            if ((obj is MarginModify)) {
                temp4 = eq(((MarginModify)(obj)));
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
        
        /// <summary>
        /// Returns false on null and true on the same reference. Otherwise it is true only if all
        /// four side comparisons hold, and the chain stops at the first side that differs: a left
        /// mismatch, for example, skips the right, top and bottom checks.
        /// </summary>
        public virtual bool eq(MarginModify obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            int result;
            bool temp5;
            bool temp6;
            bool temp7;
            bool temp8;
            if (eqLeft(this, obj)) {
                temp8 = eqRight(this, obj);
            }
            else {
                temp8 = false;
            }
            // Each temp records whether every side so far has matched, and a false value carries
            // through unchanged to the result.
            if (temp8) {
                temp7 = eqTop(this, obj);
            }
            else {
                temp7 = false;
            }
            if (temp7) {
                temp6 = eqBottom(this, obj);
            }
            else {
                temp6 = false;
            }
            if (temp6) {
                temp5 = true;
            }
            else {
                temp5 = false;
            }
            if (temp5) {
                result = 1;
            }
            else {
                result = 0;
            }
            return (result != 0);
        }
        
        /// <summary>
        /// Null-aware comparison used by eq: both null counts as equal, exactly one null as
        /// different, and otherwise Length.eq decides. eqRight, eqTop and eqBottom repeat this
        /// shape for their own side.
        /// </summary>
        private static bool eqLeft(MarginModify o1, MarginModify o2) {
            genrap.reportschema.@base.Length left = o1.tryGetLeft();
            genrap.reportschema.@base.Length right = o2.tryGetLeft();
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
        
        private static bool eqRight(MarginModify o1, MarginModify o2) {
            genrap.reportschema.@base.Length left = o1.tryGetRight();
            genrap.reportschema.@base.Length right = o2.tryGetRight();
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
        
        private static bool eqTop(MarginModify o1, MarginModify o2) {
            genrap.reportschema.@base.Length left = o1.tryGetTop();
            genrap.reportschema.@base.Length right = o2.tryGetTop();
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
        
        private static bool eqBottom(MarginModify o1, MarginModify o2) {
            genrap.reportschema.@base.Length left = o1.tryGetBottom();
            genrap.reportschema.@base.Length right = o2.tryGetBottom();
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
        
        /// <summary>
        /// Prints the sides in the fixed order left, right, top, bottom, and StringBuffer.append
        /// writes an unset side as the text null.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer s = new java.lang.StringBuffer();
            s.append("{");
            s.append("left=");
            s.append(this.tryGetLeft());
            s.append(", ");
            s.append("right=");
            s.append(this.tryGetRight());
            s.append(", ");
            s.append("top=");
            s.append(this.tryGetTop());
            s.append(", ");
            s.append("bottom=");
            s.append(this.tryGetBottom());
            s.append("}");
            return s.ToString();
        }
        
        /// <summary>
        /// Each side is XORed in with its own offset, and a null side contributes the offset alone,
        /// so unset sides hash without error. With all four sides null, the hash is TYPE_HASH XORed
        /// with the four offsets, which is the same value for every such instance.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int hash = TYPE_HASH;
                hash = (hash ^ ((this.left != null)? (this.left.GetHashCode() + -605881001) : -605881001));
                hash = (hash ^ ((this.right != null)? (this.right.GetHashCode() + -1596780852) : -1596780852));
                hash = (hash ^ ((this.top != null)? (this.top.GetHashCode() + 1227389445) : 1227389445));
                hash = (hash ^ ((this.bottom != null)? (this.bottom.GetHashCode() + 1587274619) : 1587274619));
                // A result of 0 is replaced by TYPE_HASH, so the cache check above never sees 0
                // after the hash has been filled.
                this.hash = ((hash != 0)? hash : TYPE_HASH);
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            // Shallow copy: the four Length references and the cached hash are shared with the
            // original, and the hash stays valid because the fields are equal.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
