/*
 * Immutable ordered list of PropertyOwner values backed by an ObjectArray. Each change returns a
 * new list wrapping the array that the ObjectArray operation returns, so this instance keeps its
 * own array reference. add, put and insert refuse null elements through SchemaException.ensure,
 * while remove and move pass indexes straight to the array. Equality and hashing are delegated
 * wholly to the array, and nothing is cached here.
 */
using System;
namespace genrap.melvoro.impl.types {
    using System;
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class PropertyOwnersIndexWithNames : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Shared empty list on ObjectArray.ZERO. The public constructor builds further empty lists
        /// on the same ZERO array.
        /// </summary>
        public static readonly PropertyOwnersIndexWithNames EMPTY = new PropertyOwnersIndexWithNames();
        
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        
        private PropertyOwnersIndexWithNames(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }
        
        public PropertyOwnersIndexWithNames() : 
                this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }
        
        /// <summary>
        /// Equal when the backing arrays are equal as ObjectArray.Equals defines it.
        /// </summary>
        public virtual bool eq(PropertyOwnersIndexWithNames obj) {
            return this.arr.Equals(obj.arr);
        }
        
        public override bool Equals(object obj) {
            return ((bool)(((obj is PropertyOwnersIndexWithNames) && this.eq(((PropertyOwnersIndexWithNames)(obj)))) ? true : false));
        }
        
        public virtual int size() {
            return this.arr.size();
        }
        
        /// <summary>
        /// Appends a non-null owner and returns a new list one element longer.
        /// </summary>
        public virtual PropertyOwnersIndexWithNames add(PropertyOwner elem) {
            schema.runtime.err.SchemaException.ensure(((bool)((elem != null) ? (true) : (false))));
            return new PropertyOwnersIndexWithNames(this.arr.add(((object)(elem))));
        }
        
        /// <summary>
        /// Replaces the owner at index i in a new list; range handling is left to ObjectArray.put.
        /// </summary>
        public virtual PropertyOwnersIndexWithNames put(int i, PropertyOwner elem) {
            schema.runtime.err.SchemaException.ensure(((bool)((elem != null) ? (true) : (false))));
            return new PropertyOwnersIndexWithNames(this.arr.put(i, ((object)(elem))));
        }
        
        /// <summary>
        /// Inserts a non-null owner at pos in a new list; how pos is checked is up to
        /// ObjectArray.insert.
        /// </summary>
        public virtual PropertyOwnersIndexWithNames insert(int pos, PropertyOwner elem) {
            schema.runtime.err.SchemaException.ensure(((bool)((elem != null) ? (true) : (false))));
            return new PropertyOwnersIndexWithNames(this.arr.insert(pos, ((object)(elem))));
        }
        
        public virtual PropertyOwnersIndexWithNames remove(int index) {
            return new PropertyOwnersIndexWithNames(this.arr.remove(index));
        }
        
        public virtual PropertyOwnersIndexWithNames move(int oldpos, int newpos) {
            return new PropertyOwnersIndexWithNames(this.arr.move(oldpos, newpos));
        }
        
        /// <summary>
        /// Appends obj's owners one at a time in index order, so each add checks for null and
        /// builds an intermediate list. An empty obj returns this same instance.
        /// </summary>
        public virtual PropertyOwnersIndexWithNames concat(PropertyOwnersIndexWithNames obj) {
            PropertyOwnersIndexWithNames result = this;
            for (int i = 0; (i < obj.size()); i++) {
                result = result.add(obj.get(i));
            }
            return result;
        }
        
        /// <summary>
        /// Casts the array's element at ix to PropertyOwner; index checks happen in
        /// ObjectArray.get.
        /// </summary>
        public virtual PropertyOwner get(int ix) {
            return ((PropertyOwner)(this.arr.get(ix)));
        }
        
        /// <summary>
        /// The search and its result for an absent element are defined by ObjectArray.find.
        /// </summary>
        public virtual int find(PropertyOwner elem) {
            return this.arr.find(((object)(elem)));
        }
        
        /// <summary>
        /// Lists the owners in index order, separated by ", ", for example "[a, b]", or "[]" when
        /// empty.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer str = new java.lang.StringBuffer();
            str.append("[");
            for (int i = 0; (i < this.size()); i++) {
                str.append(((object)(this.get(i))));
                if ((i < (this.size() - 1))) {
                    str.append(", ");
                }
            }
            str.append("]");
            return str.ToString();
        }
        
        /// <summary>
        /// Uses the backing array's hash directly, in keeping with eq comparing the arrays.
        /// </summary>
        public override int GetHashCode() {
            return this.arr.GetHashCode();
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            // ObjectImpl.clone is called before the base shallow copy, with
            // CloneNotSupportedException declared. The copy shares the same backing array.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
