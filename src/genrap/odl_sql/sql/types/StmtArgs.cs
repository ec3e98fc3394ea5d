/*
 * Wraps a schema runtime ObjectArray as an immutable list of StmtArg values. Every edit (add, put,
 * insert, remove, move, concat) returns a new StmtArgs around whatever array the ObjectArray call
 * returns. add, put and insert check that the element is non-null before it reaches the array.
 * Equality and the hash are delegated to the wrapped array.
 */
using System;
using java.io;
using java.lang;
using java.util;
using ocean.common;
using schema.runtime.err;

namespace genrap.odl_sql.sql.types
{
    public class StmtArgs: schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// A shared empty list that wraps the same ObjectArray.ZERO the public constructor uses.
        /// </summary>
        static public readonly StmtArgs EMPTY = new StmtArgs();
        readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        StmtArgs(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }
        public StmtArgs() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }
        public bool eq(StmtArgs obj) {
            return arr.Equals(obj.arr);
        }
        public override bool Equals(Object obj) {
            return obj is StmtArgs && eq((StmtArgs)obj);
        }
        public int size() {
            return arr.size();
        }
        public StmtArgs add(StmtArg elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new StmtArgs(arr.add(elem));
        }
        public StmtArgs put(int i, StmtArg elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new StmtArgs(arr.put(i, elem));
        }
        public StmtArgs insert(int pos, StmtArg elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new StmtArgs(arr.insert(pos, elem));
        }
        public StmtArgs remove(int index) {
            return new StmtArgs(arr.remove(index));
        }
        public StmtArgs move(int oldpos, int newpos) {
            return new StmtArgs(arr.move(oldpos, newpos));
        }
        /// <summary>
        /// Appends obj's elements one at a time with add, and each step makes a new StmtArgs. For
        /// example, [a] concat [b, c] gives [a, b, c], and an empty obj returns this unchanged.
        /// </summary>
        public StmtArgs concat(StmtArgs obj) {
            StmtArgs ret = this;
            for (int i = 0; i < obj.size(); i++) ret = ret.add(obj.get(i));
            return ret;
        }
        /// <summary>
        /// The cast relies on the array holding StmtArg objects, which is what the null-checked
        /// add, put and insert put in.
        /// </summary>
        public StmtArg get(int ix) {
            return (StmtArg) arr.get(ix);
        }
        public int find(StmtArg elem) {
            return arr.find(elem);
        }
        public override String ToString() {
            StringBuffer buf = new StringBuffer();
            buf.append("[");
            for (int i = 0; i < size(); i++) {
                buf.append(get(i));
                // The separator goes only between items, so an empty list prints [] and a single
                // item prints [x].
                if (i < size()-1) {
                    buf.append(", ");
                }
            }
            buf.append("]");
            return buf.ToString();
        }
        public override int GetHashCode() {
            return arr.GetHashCode();
        }
    }
}
