/*
 * Stores four optional margin lengths (left, right, top, bottom) as an immutable value, where null
 * means a side is unset. create and the set methods do no null checks, so equality, hashing and
 * ToString each handle null per side. Two margins are equal when every side is either null in both
 * or eq in both.
 */
using System.Text;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap.reportschema.@base;
using System.Runtime.CompilerServices;

namespace genrap.logic.intf.types {
    public class CommonMargin : ImmObject {
        private const int TYPE_HASH = 93426585;
        private int hash;
        private readonly Length left;
        private readonly Length right;
        private readonly Length top;
        private readonly Length bottom;
        private CommonMargin(Length left, Length right, Length top, Length bottom){
            hash = 0;
            this.left = left;
            this.right = right;
            this.top = top;
            this.bottom = bottom;
        }
        /// <summary>
        /// The OrNull names mark that any mix of sides may be missing, including all four.
        /// </summary>
        public static CommonMargin create(Length leftOrNull, Length rightOrNull, Length topOrNull, Length bottomOrNull){
            return new CommonMargin(leftOrNull, rightOrNull, topOrNull, bottomOrNull);
        }
        /// <summary>
        /// May return null; callers must test the result before using the length.
        /// </summary>
        public virtual Length tryGetLeft(){
            return left;
        }
        public virtual Length tryGetRight(){
            return right;
        }
        public virtual Length tryGetTop(){
            return top;
        }
        public virtual Length tryGetBottom(){
            return bottom;
        }
        /// <summary>
        /// Copies the other three sides unchanged and replaces only the left, which may become
        /// null.
        /// </summary>
        public virtual CommonMargin setLeft(Length leftOrNull){
            return new CommonMargin(leftOrNull, this.right, this.top, this.bottom);
        }
        public virtual CommonMargin setRight(Length rightOrNull){
            return new CommonMargin(this.left, rightOrNull, this.top, this.bottom);
        }
        public virtual CommonMargin setTop(Length topOrNull){
            return new CommonMargin(this.left, this.right, topOrNull, this.bottom);
        }
        public virtual CommonMargin setBottom(Length bottomOrNull){
            return new CommonMargin(this.left, this.right, this.top, bottomOrNull);
        }
        public override bool Equals(object obj){
            return obj is CommonMargin && eq((CommonMargin)obj);
        }
        public virtual bool eq(CommonMargin obj){
            if (obj == null){
                return false;
            }
            if (this==obj){
                return true;
            }
            // Short-circuits on the first side that differs, checking in left, right, top, bottom
            // order.
            return eqLeft(this, obj) && eqRight(this, obj) && eqTop(this, obj) && eqBottom(this, obj);
        }
        private static bool eqLeft(CommonMargin o1, CommonMargin o2){
            Length f1 = o1.tryGetLeft();
            Length f2 = o2.tryGetLeft();
            // A null side matches only another null side; otherwise Length.eq decides.
            return f1 == null?f2 == null:(f2 != null && f1.eq(f2));
        }
        private static bool eqRight(CommonMargin o1, CommonMargin o2){
            Length f1 = o1.tryGetRight();
            Length f2 = o2.tryGetRight();
            return f1 == null?f2 == null:(f2 != null && f1.eq(f2));
        }
        private static bool eqTop(CommonMargin o1, CommonMargin o2){
            Length f1 = o1.tryGetTop();
            Length f2 = o2.tryGetTop();
            return f1 == null?f2 == null:(f2 != null && f1.eq(f2));
        }
        private static bool eqBottom(CommonMargin o1, CommonMargin o2){
            Length f1 = o1.tryGetBottom();
            Length f2 = o2.tryGetBottom();
            return f1 == null?f2 == null:(f2 != null && f1.eq(f2));
        }
        /// <summary>
        /// Null sides print as the word null, e.g. a margin with only top set gives {left=null,
        /// right=null, top=..., bottom=null}.
        /// </summary>
        public override string ToString(){
            StringBuilder str = new StringBuilder();
            str.Append("{");
            str.Append("left=");
            str.Append((object)this.tryGetLeft() ?? "null");
            str.Append(", ");
            str.Append("right=");
            str.Append((object)this.tryGetRight() ?? "null");
            str.Append(", ");
            str.Append("top=");
            str.Append((object)this.tryGetTop() ?? "null");
            str.Append(", ");
            str.Append("bottom=");
            str.Append((object)this.tryGetBottom() ?? "null");
            str.Append("}");
            return str.ToString();
        }
        /// <summary>
        /// Computed once, with a stored 0 meaning not yet computed. A null side contributes only
        /// its constant, while a set side adds that constant to the length's hash. A margin with
        /// all sides null therefore hashes to TYPE_HASH XOR the four constants. A result of 0 is
        /// swapped for TYPE_HASH so the cache check holds next time.
        /// </summary>
        public override int GetHashCode(){
            if (hash == 0){
                int h = TYPE_HASH;
                h = h ^ (left != null?left.GetHashCode() + -605881001:-605881001);
                h = h ^ (right != null?right.GetHashCode() + -1596780852:-1596780852);
                h = h ^ (top != null?top.GetHashCode() + 1227389445:1227389445);
                h = h ^ (bottom != null?bottom.GetHashCode() + 1587274619:1587274619);
                hash = h != 0?h:TYPE_HASH;
            }
            return hash;
        }
        public new virtual object MemberwiseClone(){
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
