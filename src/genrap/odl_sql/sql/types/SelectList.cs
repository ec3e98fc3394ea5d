/*
 * An immutable ordered list of SelectItem values backed by an ObjectArray. Each changing operation
 * (add, put, insert, remove, move, concat) wraps the array returned by the matching ObjectArray
 * call in a new SelectList and leaves this one as it was. EMPTY and the public constructor both
 * start from ObjectArray.ZERO. Equality and hashing are delegated to the backing array, and
 * ToString prints the items in order inside brackets.
 */
using System;
using schema.runtime;
using schema.runtime.@internal;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using genrap.odl.intf.types;
using genrap.odl.intf;
using com.ms.vjsharp.lang;
using ocean.common;
using com.ms.vjsharp.util;
using java.io;
using java.util;

namespace genrap.odl_sql.sql.types {
    public class SelectList : ImmObject {
        
        /// <summary>
        /// A shared empty starting point; one instance serves every caller because no method
        /// changes a list in place.
        /// </summary>
        public static readonly SelectList EMPTY = new SelectList();
        private readonly ObjectArray arr;
        
        private SelectList(ObjectArray arr) {
            this.arr = arr;
        }
        
        public SelectList(): this(ObjectArray.ZERO) {}
        
        /// <summary>
        /// obj is dereferenced directly, so this method needs a non-null argument; Equals covers
        /// null through its type test.
        /// </summary>
        public virtual bool eq(SelectList obj) {
            return this.arr.Equals(obj.arr);
        }
        
        public override bool Equals(Object obj) {
            return obj is SelectList && this.eq((SelectList)obj);
        }
        
        public virtual int size() {
            return this.arr.size();
        }
        
        /// <summary>
        /// Null items are rejected here and in put and insert; remove and move take only indexes.
        /// </summary>
        public virtual SelectList add(SelectItem elem) {
            // a. basic prerequisites: args, pre cond
            SchemaException.ensure(elem != null);
            // b. op logic (implementation)
            return new SelectList(this.arr.add(elem));
        }
        public virtual SelectList put(int i, SelectItem elem) {
            // a. basic prerequisites: args, pre cond
            SchemaException.ensure(elem != null);
            // b. op logic (implementation)
            return new SelectList(this.arr.put(i, elem));
        }
        public virtual SelectList insert(int pos, SelectItem elem) {
            // a. basic prerequisites: args, pre cond
            SchemaException.ensure(elem != null);
            // b. op logic (implementation)
            return new SelectList(this.arr.insert(pos, elem));
        }
        public virtual SelectList remove(int index) {
            // no prerequisites: args, pre cond
            return new SelectList(this.arr.remove(index));
        }
        public virtual SelectList move(int oldpos, int newpos) {
            // b. op logic (implementation)
            return new SelectList(this.arr.move(oldpos, newpos));
        }
        
        /// <summary>
        /// Appends obj's items one at a time in index order, building a new list at each step; an
        /// empty obj returns this same instance.
        /// </summary>
        public virtual SelectList concat(SelectList obj) {
            SelectList result = this;
            for (int i = 0; i < obj.size(); i++) {
                result = result.add(obj.get(i));
            }
            return result;
        }
        
        /// <summary>
        /// The cast matches the element type accepted by add, put and insert.
        /// </summary>
        public virtual SelectItem get(int ix) {
            return (SelectItem)this.arr.get(ix);
        }
        
        public virtual int find(SelectItem elem) {
            return this.arr.find(elem);
        }
        
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("[");
            for (int i = 0; i < this.size(); i++) {
                sb.append(this.get(i));
                // The separator goes after every item except the last, giving [a, b].
                if (i < this.size() - 1) {
                    sb.append(", ");
                }
            }
            sb.append("]");
            return sb.ToString();
        }
        
        /// <summary>
        /// Consistent with eq, since both come from the backing array.
        /// </summary>
        public override int GetHashCode() {
            return this.arr.GetHashCode();
        }
        
        public virtual Object MemberwiseClone() 
        {
            ObjectImpl.clone(this);
             return base.MemberwiseClone();
        }
    }
}
