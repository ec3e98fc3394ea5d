/*
 * Holds an immutable ordered sequence of CondSelItem values on top of an ObjectArray. Every change
 * (add, put, insert, remove, move, concat) returns a new CondSelItems wrapping the array that the
 * ObjectArray call returns. The receiver keeps its old contents. EMPTY and the public constructor
 * both start from ObjectArray.ZERO.
 */
using System;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.@internal;
using schema.runtime.@internal.datatypes;
using ocean.common;
using java.lang;
using com.ms.vjsharp.lang;

namespace genrap.logic.intf.appliers {



    public class CondSelItems : schema.runtime.datatypes.ImmObject {
    
        
        public static readonly CondSelItems EMPTY = new CondSelItems();


        private readonly ObjectArray/*<CondSelItem>*/ arr;
        
        
        private CondSelItems(ObjectArray/*<CondSelItem>*/ arr) {
            this.arr = arr;
        }
        
        
        public CondSelItems() : this(ObjectArray.ZERO) {
        }
    
    
        /// <summary>
        /// Reads obj.arr directly, so obj must not be null. Both equality and the hash are
        /// delegated to the ObjectArray.
        /// </summary>
        public virtual  bool eq(CondSelItems obj) {
            return arr.Equals(obj.arr);
        }
    
     
        public override bool Equals(object obj) {
            return (obj is CondSelItems) && eq((CondSelItems)obj);
        }
        
        
    
        
        public virtual int  size() {
            return arr.size();
        }
        
        /// <summary>
        /// Null elements are refused here, as in put and insert, so get can cast each stored
        /// element to CondSelItem.
        /// </summary>
        public virtual CondSelItems add(CondSelItem/*nonnull*/ elem) {
            SchemaException.ensure(elem!=null);
            return new CondSelItems(arr.add(elem));
        }
        
        public virtual CondSelItems put(int i, CondSelItem/*nonnull*/ elem) {
            SchemaException.ensure(elem!=null);
            return new CondSelItems(arr.put(i, elem));
        }
        
        /// <summary>
        /// Inserts CondSelItem at a specfied position. Content will moved one step to the right.
        /// Position can span from zero to size of CondSelItems.
        /// Position=0 add to the beginning
        /// Position=size add to the end
        /// </summary>
        public virtual CondSelItems insert(int pos, CondSelItem/*nonnull*/ elem){
            SchemaException.ensure(elem!=null);
            return new CondSelItems(arr.insert(pos, elem));
        }
        
        public virtual CondSelItems remove(int/*@range(from=0,to=size-1)*/ index) {
            return new CondSelItems(arr.remove(index));
        }


        public virtual CondSelItems move(int oldpos, int newpos) {
            return new CondSelItems(arr.move(oldpos, newpos));
        }


        /// <summary>
        /// Appends the elements of obj one at a time, in order; for example, [a, b] concat [c]
        /// gives [a, b, c]. Each step creates a new instance, and an empty obj returns this itself.
        /// </summary>
        public virtual CondSelItems concat(CondSelItems obj) {
            CondSelItems items = this;
            for (int i = 0; i < obj.size(); i++) {
                items = items.add(obj.get(i));
            }
            return items;
        }
        
        
        
        public virtual  CondSelItem/*nonnull*/ get(int ix) {
            return (CondSelItem)arr.get(ix);
        }
        
        
        public virtual  int find(CondSelItem/*nonnull*/ elem){
            return arr.find(elem);
        }
    
    
        /// <summary>
        /// Separators go only between elements, so two items print as [x, y] and an empty list
        /// prints as [].
        /// </summary>
        public override String ToString() {
            var sb = new System.Text.StringBuilder();
            sb.Append("[");
            for (int i = 0; i < size(); i++) {
                sb.Append(@get(i));
                if (i < size() - 1) {
                    sb.Append(", ");
                }
            }
            sb.Append("]");
            return sb.ToString();
        }
        
        public override int GetHashCode() {
            return arr.GetHashCode();
        }
        
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        
    }
    
}
