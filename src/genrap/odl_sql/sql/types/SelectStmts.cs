/*
 * An immutable sequence of SelectStmt values stored in an ObjectArray, built on the same pattern
 * as SelectList. Methods that alter the sequence never touch this instance; they return a new
 * SelectStmts around the array that the corresponding ObjectArray operation produces. get casts
 * entries back to SelectStmt, and find, equality and hashing all defer to the backing array.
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
    public class SelectStmts : ImmObject {
        
        /// <summary>
        /// Shared empty list; it can be used freely because no method modifies an instance.
        /// </summary>
        public static readonly SelectStmts EMPTY = new SelectStmts();
        private readonly ObjectArray arr;
        
        private SelectStmts(ObjectArray arr) {
            this.arr = arr;
        }
        
        /// <summary>
        /// Public, so callers can also start a fresh empty list instead of using EMPTY; both wrap
        /// ObjectArray.ZERO.
        /// </summary>
        public SelectStmts(): this(ObjectArray.ZERO) {}
        
        /// <summary>
        /// obj.arr is read without a null test, so obj must be non-null.
        /// </summary>
        public virtual bool eq(SelectStmts obj) {
            return this.arr.Equals(obj.arr);
        }
        
        public override bool Equals(Object obj) {
            return obj is SelectStmts && this.eq((SelectStmts)obj);
        }
        
        public virtual int size() {
            return this.arr.size();
        }
        
        /// <summary>
        /// Null statements are rejected by add, put and insert before the array is touched.
        /// </summary>
        public virtual SelectStmts add(SelectStmt elem) {
            // a. basic prerequisites: args, pre cond
            SchemaException.ensure(elem != null);
            // b. op logic (implementation)
            return new SelectStmts(this.arr.add(elem));
        }
        public virtual SelectStmts put(int i, SelectStmt elem) {
            // a. basic prerequisites: args, pre cond
            SchemaException.ensure(elem != null);
            // b. op logic (implementation)
            return new SelectStmts(this.arr.put(i, elem));
        }
        public virtual SelectStmts insert(int pos, SelectStmt elem) {
            // a. basic prerequisites: args, pre cond
            SchemaException.ensure(elem != null);
            // b. op logic (implementation)
            return new SelectStmts(this.arr.insert(pos, elem));
        }
        /// <summary>
        /// Index handling, including out-of-range values, is left to ObjectArray.remove.
        /// </summary>
        public virtual SelectStmts remove(int index) {
            // no prerequisites: args, pre cond
            return new SelectStmts(this.arr.remove(index));
        }
        public virtual SelectStmts move(int oldpos, int newpos) {
            // b. op logic (implementation)
            return new SelectStmts(this.arr.move(oldpos, newpos));
        }
        
        /// <summary>
        /// For an obj of three statements the loop calls add three times and returns the third
        /// intermediate list; this instance and obj are unchanged.
        /// </summary>
        public virtual SelectStmts concat(SelectStmts obj) {
            SelectStmts result = this;
            for (int i = 0; i < obj.size(); i++) {
                result = result.add(obj.get(i));
            }
            return result;
        }
        
        public virtual SelectStmt get(int ix) {
            return (SelectStmt)this.arr.get(ix);
        }
        
        /// <summary>
        /// The result is whatever ObjectArray.find reports for elem.
        /// </summary>
        public virtual int find(SelectStmt elem) {
            return this.arr.find(elem);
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
