/*
 * An immutable list of SqlDataType values that wraps an ObjectArray. Each change (add, put,
 * insert, remove, move) returns a new SqlDataTypeArray around the ObjectArray that the matching
 * call returns. Element reads, searches, equality and hashing all go straight to the wrapped
 * array. concat and ToString are built on size, get and add.
 */
using System;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using genrap.odl.intf.types;

namespace genrap.odl.intf.types.datatypes
{
    public class SqlDataTypeArray: ImmObject
    {
        /// <summary>
        /// Shared instance built by the public constructor over ObjectArray.ZERO, so code can start
        /// from it and grow lists through add.
        /// </summary>
        public readonly static SqlDataTypeArray EMPTY /*PROTECTED REGION ID(schema.odl.types.datatypes.SqlDataTypeArray.EMPTY) ENABLED START*/
            = new SqlDataTypeArray();
        /*PROTECTED REGION END*/

        private SqlDataTypeArray(ObjectArray arr) : base ()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.SqlDataTypeArray.AFTER_base) ENABLED START*/
            this.arr = arr;
        }/*PROTECTED REGION END*/

        public SqlDataTypeArray() : this(ObjectArray.ZERO)
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.SqlDataTypeArray.SqlDataTypeArray) ENABLED START*/
        }/*PROTECTED REGION END*/

        /*PROTECTED REGION ID(schema.odl.types.datatypes.SqlDataTypeArray._members) ENABLED START*/
        private readonly ObjectArray arr;

        public virtual bool eq(SqlDataTypeArray obj)
        {
            // Equality is whatever the wrapped ObjectArray's Equals decides. Equals reaches this
            // only after its type test passes.
            return arr.Equals(obj.arr);
        }

        public override bool Equals(object obj)
        {
            return obj is SqlDataTypeArray && eq((SqlDataTypeArray) obj);
        }

        public virtual int size()
        {
            return arr.size();
        }

        public virtual SqlDataTypeArray add(SqlDataType elem)
        {
            // Null elements are rejected here before they reach the array, and put and insert
            // apply the same check.
            SchemaException.ensure(elem != null);
            return new SqlDataTypeArray(arr.add(elem));
        }

        public virtual SqlDataTypeArray put(int i, SqlDataType elem)
        {
            SchemaException.ensure(elem != null);
            return new SqlDataTypeArray(arr.put(i, elem));
        }

        public virtual SqlDataTypeArray insert(int pos, SqlDataType elem)
        {
            SchemaException.ensure(elem != null);
            return new SqlDataTypeArray(arr.insert(pos, elem));
        }

        public virtual SqlDataTypeArray remove(int index)
        {
            return new SqlDataTypeArray(arr.remove(index));
        }

        public virtual SqlDataTypeArray move(int oldpos, int newpos)
        {
            return new SqlDataTypeArray(arr.move(oldpos, newpos));
        }

        public virtual SqlDataTypeArray concat(SqlDataTypeArray obj)
        {
            SqlDataTypeArray ret = this;
	        // Appends obj's elements one at a time through add, each step making a new wrapper.
	        // For example, [string] concat [date, integer] yields [string, date] and then [string,
	        // date, integer].
	        for (int i=0; i < obj.size(); i++) {
		        ret = ret.add(obj.get(i));
	        }
	        return ret;
        }

        public virtual SqlDataType get(int ix)
        {
            // The cast holds because elements only enter through add, put and insert, which take
            // SqlDataType.
            SqlDataType res = (SqlDataType) arr.get(ix);
            return res;
        }
        
        public virtual int find(SqlDataType elem)
        {
            return arr.find(elem);
        }

        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("[");
            // A separator is written only between elements, so [string, date] prints as "[string,
            // date]" and a size of 0 prints "[]".
            for (int i = 0; i < size(); i++) {
                sb.Append(get(i));
                if (i < size() -1) sb.Append(", ");
            }
            sb.Append("]");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }
        /*PROTECTED REGION END*/
    }
}
