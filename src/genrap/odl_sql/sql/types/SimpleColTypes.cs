/*
 * Keeps an immutable ordered list of bool flags, boxing each value as java.lang.Boolean inside an
 * ObjectArray. add, put and insert box the argument before storing it, and get unboxes with
 * booleanValue. find boxes its argument the same way so it has the same type as the stored
 * entries. As with the other list wrappers, each modifying call returns a new SimpleColTypes, and
 * equality and hashing come from the backing array.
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
    public class SimpleColTypes : ImmObject {
        
        /// <summary>
        /// Shared empty instance; every modifying call leaves it unchanged.
        /// </summary>
        public static readonly SimpleColTypes EMPTY = new SimpleColTypes();
        private readonly ObjectArray arr;
        
        private SimpleColTypes(ObjectArray arr) {
            this.arr = arr;
        }
        
        public SimpleColTypes(): this(ObjectArray.ZERO) {}
        
        /// <summary>
        /// obj is dereferenced directly, so a null argument is not handled here.
        /// </summary>
        public virtual bool eq(SimpleColTypes obj) {
            return this.arr.Equals(obj.arr);
        }
        
        public override bool Equals(Object obj) {
            return obj is SimpleColTypes && this.eq((SimpleColTypes)obj);
        }
        
        public virtual int size() {
            return this.arr.size();
        }
        
        public virtual SimpleColTypes add(bool elem) {
            // A bool can never be null, so where the other lists check their argument this check
            // always passes.
            SchemaException.ensure(true);
            return new SimpleColTypes(this.arr.add(new java.lang.Boolean(elem)));
        }
        public virtual SimpleColTypes put(int i, bool elem) {
            SchemaException.ensure(true);
            return new SimpleColTypes(this.arr.put(i, new java.lang.Boolean(elem)));
        }
        public virtual SimpleColTypes insert(int pos, bool elem) {
            SchemaException.ensure(true);
            return new SimpleColTypes(this.arr.insert(pos, new java.lang.Boolean(elem)));
        }
        public virtual SimpleColTypes remove(int index) {
            return new SimpleColTypes(this.arr.remove(index));
        }
        public virtual SimpleColTypes move(int oldpos, int newpos) {
            return new SimpleColTypes(this.arr.move(oldpos, newpos));
        }
        
        /// <summary>
        /// get unboxes each flag and add boxes it again, so the result holds new Boolean objects
        /// with the same values.
        /// </summary>
        public virtual SimpleColTypes concat(SimpleColTypes obj) {
            SimpleColTypes result = this;
            for (int i = 0; i < obj.size(); i++) {
                result = result.add(obj.get(i));
            }
            return result;
        }
        
        /// <summary>
        /// The cast assumes each entry was stored through add, put or insert, and those store only
        /// Boolean.
        /// </summary>
        public virtual bool get(int ix) {
            java.lang.Boolean temp = (java.lang.Boolean)this.arr.get(ix);
            return temp.booleanValue();
        }
        
        public virtual int find(bool elem) {
            return this.arr.find(new java.lang.Boolean(elem));
        }
        
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("[");
            for (int i = 0; i < this.size(); i++) {
                sb.append(this.get(i));
                if (i < this.size() - 1) {
                    sb.append(", ");
                }
            }
            sb.append("]");
            return sb.ToString();
        }
        
        /// <summary>
        /// Taken from the backing array, matching how eq compares lists.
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
