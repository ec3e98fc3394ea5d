/*
 * Wraps an ObjectArray as a list of EntityRel values, for example the relationships of one entity.
 * Every editing method returns a new wrapper around the ObjectArray that the matching ObjectArray
 * method returns. add, put and insert reject null, so get's cast only sees EntityRel values added
 * through this class. Equality and hashing are both taken from the backing array.
 */
namespace genrap.ui.appLogic.erschema.types {
    using System;
    using com.ms.vjsharp.lang;
    
    public class EntityRelArray : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Shared empty instance over ObjectArray.ZERO, the same backing value that the public
        /// constructor uses.
        /// </summary>
        public static readonly EntityRelArray EMPTY = new EntityRelArray();
        
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        
        private EntityRelArray(schema.runtime.@internal.datatypes.ObjectArray arr) : 
                base() {
            this.arr = arr;
        }
        
        public EntityRelArray() : 
                this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }
        
        /// <summary>
        /// Relies on ObjectArray.Equals, which in turn decides how the EntityRel elements are
        /// compared.
        /// </summary>
        public virtual bool eq(EntityRelArray obj) {
            return this.arr.Equals(obj.arr);
        }
        
        public override bool Equals(object obj) {
            return ((obj is EntityRelArray) 
                        && eq(((EntityRelArray)(obj))));
        }
        
        public virtual int size() {
            return this.arr.size();
        }
        
        /// <summary>
        /// Rejects null with SchemaException.ensure before delegating. Index checks for put,
        /// insert, remove and move belong to ObjectArray.
        /// </summary>
        public virtual EntityRelArray add(EntityRel elem) {
            schema.runtime.err.SchemaException.ensure((elem != null));
            return new EntityRelArray(this.arr.add(elem));
        }
        
        public virtual EntityRelArray put(int i, EntityRel elem) {
            schema.runtime.err.SchemaException.ensure((elem != null));
            return new EntityRelArray(this.arr.put(i, elem));
        }
        
        public virtual EntityRelArray insert(int pos, EntityRel elem) {
            schema.runtime.err.SchemaException.ensure((elem != null));
            return new EntityRelArray(this.arr.insert(pos, elem));
        }
        
        public virtual EntityRelArray remove(int index) {
            return new EntityRelArray(this.arr.remove(index));
        }
        
        public virtual EntityRelArray move(int oldpos, int newpos) {
            return new EntityRelArray(this.arr.move(oldpos, newpos));
        }
        
        /// <summary>
        /// Appends each element of obj in order through add. For example, [r1] concat [r2] gives
        /// [r1, r2], and an empty obj returns this instance unchanged.
        /// </summary>
        public virtual EntityRelArray concat(EntityRelArray obj) {
            EntityRelArray v = this;
            for (int i = 0; (i < obj.size()); i++) {
                v = v.add(((EntityRel)(obj.get(i))));
            }
            return v;
        }
        
        public virtual EntityRel get(int ix) {
            return ((EntityRel)(arr.get(ix)));
        }
        
        public virtual int find(EntityRel elem) {
            return arr.find(elem);
        }
        
        /// <summary>
        /// Renders elements between brackets with ", " between them: [] when empty, [x] for one,
        /// [x, y] for two.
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
