/*
 * Wraps an ObjectArray as a list of EntityAttrOrExpr in which each editing method returns a new
 * wrapper around whatever the matching ObjectArray method returns. add, put and insert reject null
 * elements, so the cast in get only meets EntityAttrOrExpr values stored through this class.
 * Equality and hashing both delegate to the backing ObjectArray, which keeps the two consistent
 * with each other.
 */
namespace genrap.ui.appLogic.erschema.types {
    using System;
    using com.ms.vjsharp.lang;
    
    public class EntityAttrOrExprArray : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Shared empty instance, backed by ObjectArray.ZERO just like the public constructor.
        /// </summary>
        public static readonly EntityAttrOrExprArray EMPTY = 
            new EntityAttrOrExprArray();
        
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        
        private EntityAttrOrExprArray(schema.runtime.@internal.datatypes.ObjectArray arr) : 
                base() {
            this.arr = arr;
        }
        
        public EntityAttrOrExprArray() : 
                this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }
        
        /// <summary>
        /// Compares only the backing arrays, so element equality depends on how ObjectArray.Equals
        /// compares its elements.
        /// </summary>
        public virtual bool eq(EntityAttrOrExprArray obj) {
            return this.arr.Equals(obj.arr);
        }
        
        public override bool Equals(object obj) {
            return ((obj is EntityAttrOrExprArray) 
                        && eq(((EntityAttrOrExprArray)(obj))));
        }
        
        public virtual int size() {
            return this.arr.size();
        }
        
        /// <summary>
        /// Null is refused before the backing array is touched. Index handling for put, insert,
        /// remove and move is left entirely to ObjectArray.
        /// </summary>
        public virtual EntityAttrOrExprArray add(EntityAttrOrExpr elem) {
            schema.runtime.err.SchemaException.ensure((elem != null));
            return new EntityAttrOrExprArray(this.arr.add(elem));
        }
        
        public virtual EntityAttrOrExprArray put(int i, EntityAttrOrExpr elem) {
            schema.runtime.err.SchemaException.ensure((elem != null));
            return new EntityAttrOrExprArray(this.arr.put(i, elem));
        }
        
        public virtual EntityAttrOrExprArray insert(int pos, EntityAttrOrExpr elem) {
            schema.runtime.err.SchemaException.ensure((elem != null));
            return new EntityAttrOrExprArray(this.arr.insert(pos, elem));
        }
        
        public virtual EntityAttrOrExprArray remove(int index) {
            return new EntityAttrOrExprArray(this.arr.remove(index));
        }
        
        public virtual EntityAttrOrExprArray move(int oldpos, int newpos) {
            return new EntityAttrOrExprArray(this.arr.move(oldpos, newpos));
        }
        
        /// <summary>
        /// Folds add over every element of obj in order. For example, [a] concat [b, c] adds b and
        /// then c, giving [a, b, c]. An empty obj returns this same instance.
        /// </summary>
        public virtual EntityAttrOrExprArray concat(EntityAttrOrExprArray obj) {
            EntityAttrOrExprArray v = this;
            for (int i = 0; (i < obj.size()); i++) {
                v = v.add(((EntityAttrOrExpr)(obj.get(i))));
            }
            return v;
        }
        
        public virtual EntityAttrOrExpr get(int ix) {
            return ((EntityAttrOrExpr)(arr.get(ix)));
        }
        
        /// <summary>
        /// Returns whatever ObjectArray.find reports for the element, so the not-found result is
        /// ObjectArray's.
        /// </summary>
        public virtual int find(EntityAttrOrExpr elem) {
            return arr.find(elem);
        }
        
        /// <summary>
        /// Separates elements with ", " and wraps the whole in brackets, so two elements render as
        /// [x, y] and an empty array as [].
        /// </summary>
        public override string ToString() {
            System.Text.StringBuilder buf = new System.Text.StringBuilder();
            buf.Append("[");
            for (int i = 0; (i < this.size()); i++) {
                buf.Append(this.get(i));
                if ((i < (this.size() - 1))) {
                    buf.Append(", ");
                }
            }
            buf.Append("]");
            return buf.ToString();
        }
        
        public override int GetHashCode() {
            return arr.GetHashCode();
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
