/*
 * Models a choice among the four margin sides as an integer variant from 0 to 3, with one shared
 * instance per side handed out by the create methods. The is methods test the variant. match and
 * ToString are built on the is methods, while eq and GetHashCode use the variant directly.
 */
namespace genrap.logic.intf.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class MarginSide : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = -330355643;
        
        /// <summary>
        /// Variant numbers are left 0, right 1, top 2 and bottom 3; the is methods and GetHashCode
        /// all rely on this mapping.
        /// </summary>
        private static readonly MarginSide CONST_LEFT = new MarginSide(0);
        
        private static readonly MarginSide CONST_RIGHT = new MarginSide(1);
        
        private static readonly MarginSide CONST_TOP = new MarginSide(2);
        
        private static readonly MarginSide CONST_BOTTOM = new MarginSide(3);
        
        private readonly int variant;
        
        private MarginSide(int variant) {
            this.variant = variant;
        }
        
        public static MarginSide createLeft() {
            return CONST_LEFT;
        }
        
        public static MarginSide createRight() {
            return CONST_RIGHT;
        }
        
        public static MarginSide createTop() {
            return CONST_TOP;
        }
        
        public static MarginSide createBottom() {
            return CONST_BOTTOM;
        }
        
        /// <summary>
        /// Returns normally for each of the four variants and raises the error from Err.errM only
        /// for a variant outside 0 to 3, which none of the four constants has.
        /// </summary>
        public virtual void match() {
            if (this.isLeft()) {
                return;
            }
            if (this.isRight()) {
                return;
            }
            if (this.isTop()) {
                return;
            }
            if (this.isBottom()) {
                return;
            }
            throw ocean.common.Err.errM(this);
        }
        
        public virtual bool isLeft() {
            int result;
            if ((this.variant == 0)) {
                result = 1;
            }
            else {
                result = 0;
            }
            return (result != 0);
        }
        
        public virtual bool isRight() {
            return (this.variant == 1);
        }
        
        public virtual bool isTop() {
            return (this.variant == 2);
        }
        
        public virtual bool isBottom() {
            return (this.variant == 3);
        }
        
        public override string ToString() {
            if (this.isLeft()) {
                return "left";
            }
            if (this.isRight()) {
                return "right";
            }
            if (this.isTop()) {
                return "top";
            }
            if (this.isBottom()) {
                return "bottom";
            }
            // Reached only for a variant outside the four known ones.
            throw schema.runtime.err.SchemaException.err();
        }
        
        /// <summary>
        /// Compares variants rather than references, so any two instances with the same variant are
        /// equal; a null argument gives false.
        /// </summary>
        public virtual bool eq(MarginSide obj) {
            if ((obj == null)) {
                return false;
            }
            return (this.variant == obj.variant);
        }
        
        public override bool Equals(object obj) {
            int result;
            bool temp1;
            if ((obj is MarginSide)) {
                temp1 = eq(((MarginSide)(obj)));
            }
            else {
                temp1 = false;
            }
            if (temp1) {
                result = 1;
            }
            else {
                result = 0;
            }
            return (result != 0);
        }
        
        /// <summary>
        /// Not cached, since it is cheap to compute. The quadratic term gives 1601, 1523, 1447 and
        /// 1373 for left, right, top and bottom, and XOR with TYPE_HASH keeps these four values
        /// distinct.
        /// </summary>
        public override int GetHashCode() {
            return (((this.variant * (this.variant - 79)) 
                        + 1601) 
                        ^ TYPE_HASH);
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
