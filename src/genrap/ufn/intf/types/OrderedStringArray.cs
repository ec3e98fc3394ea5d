/*
 * Holds an immutable, ordered list of OrderedString values on top of an ObjectArray. Every change
 * (add, put, insert, remove, move, concat) builds a new OrderedStringArray around the array
 * returned by the matching ObjectArray call, and the readonly field of the current instance is
 * never reassigned. Equality and hashing are handed to the wrapped array, so two lists compare by
 * their contents as ObjectArray defines it.
 */
#pragma warning disable 108, 114, 219, 162
using System;


using schema.runtime.datatypes;
using io = java.io;
using util = java.util;
using text = java.text;
using com.ms.vjsharp.lang;


namespace genrap.ufn.intf.types{
using lang = java.lang;

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class OrderedStringArray : ImmObject{
        /// <summary>
        /// Shared starting point wrapping ObjectArray.ZERO, the same array the public constructor
        /// wraps.
        /// </summary>
        public static readonly OrderedStringArray EMPTY = new OrderedStringArray();

        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

        private OrderedStringArray(schema.runtime.@internal.datatypes.ObjectArray arr)
            : base(){
            this.arr = arr;
        }

        public OrderedStringArray()
            : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO){}
    
        /// <summary>
        /// Reads obj.arr directly, so obj must not be null; Equals screens null out with its type
        /// test before calling here.
        /// </summary>
        public virtual bool eq(OrderedStringArray obj){
            return this.arr.Equals(obj.arr);
        }

        public override bool Equals(Object obj){
            return (obj is OrderedStringArray) && eq((OrderedStringArray)obj);
        }

        public virtual int size(){
            return this.arr.size();
        }

        public virtual OrderedStringArray add(OrderedString elem){
            // Only non-null elements get in through add, put and insert, which is what lets get
            // cast stored elements back to OrderedString.
            schema.runtime.err.SchemaException.ensure((elem != null));
            return new OrderedStringArray(this.arr.add(elem));
        }

        public virtual OrderedStringArray put(int i, OrderedString elem){
            schema.runtime.err.SchemaException.ensure((elem != null));
            return new OrderedStringArray(this.arr.put(i, elem));
        }

        public virtual OrderedStringArray insert(int pos, OrderedString elem){
            schema.runtime.err.SchemaException.ensure((elem != null));
            return new OrderedStringArray(this.arr.insert(pos, elem));
        }

        public virtual OrderedStringArray remove(int index){
            return new OrderedStringArray(this.arr.remove(index));
        }

        public virtual OrderedStringArray move(int oldpos, int newpos){
            return new OrderedStringArray(this.arr.move(oldpos, newpos));
        }

        public virtual OrderedStringArray concat(OrderedStringArray obj){
            // Appends obj's elements one at a time in order, each add yielding a new instance; for
            // [a, b] concat [c] the steps are [a, b] then [a, b, c], and an empty obj returns this
            // same instance.
            genrap.ufn.intf.types.OrderedStringArray a = this;
            for (int i = 0; (i < obj.size()); i++){
                a = a.add(obj.get(i));
            }
            return a;
        }

        public virtual OrderedString get(int ix){
            return (OrderedString)this.arr.get(ix);
        }

        public virtual int find(OrderedString elem){
            return this.arr.find(elem);
        }

        public override String ToString(){
            lang.StringBuffer s = new lang.StringBuffer();
            s.append("[");
            // Appends each element's string form and puts the separator only before the last one,
            // so two elements give "[x, y]" and an empty list gives "[]".
            for (int i = 0; (i < size()); i++){
                s.append((object)get(i));
                if ((i < (size() - 1))) {
                    s.append(", ");
                }
            }
            s.append("]");
            return s.ToString();
        }

        public override int GetHashCode(){
            return this.arr.GetHashCode();
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual Object MemberwiseClone(){
            // The ObjectImpl.clone call runs first, so if it throws, base.MemberwiseClone is never
            // reached.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
} // package genrap.ufn.intf.types
