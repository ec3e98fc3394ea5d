/*
 * Keeps an ordered list of ColMetadata on top of an ObjectArray. Every edit (add, put, insert,
 * remove, move) returns a new ColsMetadata around the array that the matching ObjectArray call
 * returns. Element checks are limited to rejecting null in add, put and insert, and index handling
 * is left to ObjectArray. Equality and hashing both delegate to the array, and no hash is cached
 * here.
 */
using java.lang;
namespace genrap.odl_sql.sql.types
{
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using genrap.odl.intf.types.datatypes;
    using genrap.odl_sql.sql;
    using java.util;
    using ocean.common;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;
    
    [Serializable]
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ColsMetadata : ImmObject
    {
        
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            System.Object clone = ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        // BEG USER CONTENT ----------------------------------------
        
        public static readonly ColsMetadata EMPTY = new ColsMetadata();
        
        // END USER CONTENT ----------------------------------------
        private readonly ObjectArray arr;
        
        /// <summary>
        /// Wraps the array as given; the default constructor passes ObjectArray.ZERO.
        /// </summary>
        private ColsMetadata(ObjectArray arr)
        {
            this.arr = arr;
        }
        
        /// <summary>
        /// Default constructor
        /// </summary>
        public ColsMetadata() : 
                this(ObjectArray.ZERO)
        {
        }
        
        /// <summary>
        /// Equality method
        /// </summary>
        public virtual bool eq(ColsMetadata obj)
        {
            // Element-by-element comparison is whatever ObjectArray.Equals does with the stored
            // ColMetadata values.
            return this.arr.Equals(obj.arr);
        }
        
        public override bool Equals(object obj)
        {
            return ((obj is ColsMetadata) && this.eq(((ColsMetadata)(obj))));
        }
        
        public virtual int size()
        {
            return this.arr.size();
        }
        
        /// <summary>
        /// Appends at the end; a null element is rejected before the array is touched.
        /// </summary>
        public virtual ColsMetadata add(ColMetadata elem)
        {
            SchemaException.ensure(elem != null);
            return new ColsMetadata(this.arr.add(elem));
        }
        
        /// <summary>
        /// Replaces position i; the index is passed to ObjectArray unchecked.
        /// </summary>
        public virtual ColsMetadata put(int i, ColMetadata elem)
        {
            SchemaException.ensure(elem != null);
            return new ColsMetadata(this.arr.put(i, elem));
        }
        
        /// <summary>
        /// Inserts at pos and shifts the later elements; a null element is rejected first.
        /// </summary>
        public virtual ColsMetadata insert(int pos, ColMetadata elem)
        {
            SchemaException.ensure(elem != null);
            return new ColsMetadata(this.arr.insert(pos, elem));
        }
        
        /// <summary>
        /// No check on index here; out-of-range behaviour is ObjectArray.remove's.
        /// </summary>
        public virtual ColsMetadata remove(int index)
        {
            return new ColsMetadata(this.arr.remove(index));
        }
        
        /// <summary>
        /// Both positions go unchecked to ObjectArray.move.
        /// </summary>
        public virtual ColsMetadata move(int oldpos, int newpos)
        {
            return new ColsMetadata(this.arr.move(oldpos, newpos));
        }
        
        /// <summary>
        /// Appends obj's elements in order, one add per element. For example, 2 items plus 3 items
        /// takes 3 add calls and gives size 5. If obj is empty, this very instance is returned.
        /// </summary>
        public virtual ColsMetadata concat(ColsMetadata obj)
        {
            ColsMetadata res = this;
            for (int i = 0; (i < obj.size()); i++)
            {
                res = res.add(obj.get(i));
            }
            // End for loop
            return res;
        }
        
        /// <summary>
        /// The cast assumes every stored element is a ColMetadata, which add, put and insert
        /// maintain.
        /// </summary>
        public virtual ColMetadata get(int ix)
        {
            return ((ColMetadata)(this.arr.get(ix)));
        }
        
        /// <summary>
        /// The index result, including its value for "not found", is whatever ObjectArray.find
        /// reports.
        /// </summary>
        public virtual int find(ColMetadata elem)
        {
            return this.arr.find(elem);
        }
        
        /// <summary>
        /// String representation
        /// </summary>
        public override string ToString()
        {
            // Prints each ColMetadata through its ToString, for example "[{name=id,
            // typeName=integer, isNullable=false}]".
            StringBuffer sb = new StringBuffer();
            sb.append("[");
            for (int i = 0; (i < this.size()); i++)
            {
                sb.append(this.get(i));
                if ((i < (this.size() - 1)))
                {
                    sb.append(", ");
                }
            }
            // End for loop
            sb.append("]");
            return sb.ToString();
        }
        
        /// <summary>
        /// Comes from the array's hash, which matches eq because both delegate to arr.
        /// </summary>
        public override int GetHashCode()
        {
            return this.arr.GetHashCode();
        }
    }
}
