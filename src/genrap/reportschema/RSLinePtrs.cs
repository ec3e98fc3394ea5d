using System;
using ocean.common;
using schema.runtime.@internal.datatypes;
using ImmObject = schema.runtime.datatypes.ImmObject;
using java.lang;

#pragma warning disable 429,162

namespace genrap.reportschema
{

    /// <summary>
    /// Array of genrap.reportschema.RSLinePtr
    /// </summary>
    [Serializable]
    public partial class RSLinePtrs:ImmObject
    {
        /// <summary>
        /// Shared empty array; the public constructor builds an equal value.
        /// </summary>
        public static readonly  RSLinePtrs EMPTY=new RSLinePtrs(ObjectArray.ZERO);
        private readonly  ObjectArray arr;
        private RSLinePtrs(ObjectArray arr)
        {
            this.arr=arr;
        } 
        public RSLinePtrs():this(ObjectArray.ZERO)
        {
        } 
        public virtual bool eq(RSLinePtrs obj)
        {
            // obj must not be null; this throws rather than returning false.
            return arr.Equals(obj.arr);
        } 
        public override bool Equals(object obj)
        {
            return (obj is RSLinePtrs)&&eq(((RSLinePtrs)(obj))); 
        } 
        /// <summary>
        /// Returns size of array.
        /// </summary>
        public virtual int size()
        {
            return arr.size();
        } 
        /// <summary>
        /// Adds new element to array (creates new).
        /// </summary>
        public virtual RSLinePtrs add(RSLinePtr elem)
        {
            // Null elements are rejected; wrap in RSLinePtrOption where absence is needed.
            schema.runtime.err.SchemaException.ensure(elem!=null);
            return new RSLinePtrs(arr.add(elem));
        } 
        /// <summary>
        /// Puts new element into array at position i (creates new).
        /// </summary>
        public virtual RSLinePtrs put(int i,RSLinePtr elem)
        {
            schema.runtime.err.SchemaException.ensure(elem!=null);
            return new RSLinePtrs(arr.put(i,elem));
        } 
        /// <summary>
        /// Inserts new element into array at position pos (creates new). Elements from position pos and above are shifted.
        /// </summary>
        public virtual RSLinePtrs insert(int pos,RSLinePtr elem)
        {
            schema.runtime.err.SchemaException.ensure(elem!=null);
            return new RSLinePtrs(arr.insert(pos,elem));
        } 
        /// <summary>
        /// Removes the element at position index. Shifts any subsequent elements to the left.
        /// </summary>
        /// <param name="index">
        /// index of the element to remove (creates new).
        /// </param>
        public virtual RSLinePtrs remove(int index)
        {
            // Index bounds are enforced by ObjectArray, not here.
            return new RSLinePtrs(arr.remove(index));
        } 
        /// <summary>
        /// Moves the element from position oldpos to position newpos, shifting elements between.
        /// </summary>
        public virtual RSLinePtrs move(int oldpos,int newpos)
        {
            return new RSLinePtrs(arr.move(oldpos,newpos));
        } 
        /// <summary>
        /// Concatenates two arrays into new one.
        /// </summary>
        public virtual RSLinePtrs concat(RSLinePtrs obj)
        {
            // This appends one element at a time, so n elements create n intermediate arrays; an
            // empty obj returns this.
            RSLinePtrs _res=this;
            for (int _i=0;_i<obj.size();_i++)
            {
                _res=_res.add(obj.get(_i));
            }
            return _res;
        } 
        /// <summary>
        /// Get element at position ix.
        /// </summary>
        public virtual RSLinePtr get(int ix)
        {
            // The cast cannot fail, because only RSLinePtr values are ever added.
            RSLinePtr _cc=(RSLinePtr)(object)arr.get(ix);
            return _cc;
        } 
        /// <summary>
        /// Finds first occurence of element in array, starting at position 0, and returns its position, -1 if not found.
        /// </summary>
        public virtual int find(RSLinePtr elem)
        {
            // Pointers compare by pos and line, so any equal pointer matches, not only the same
            // instance.
            return arr.find(elem);
        } 
        public override string ToString()
        {
            StringBuffer _sb=new StringBuffer();
            _sb.append("[");
            for (int _i=0;_i<size();_i++)
            {
                _sb.append(get(_i));
                // The separator is skipped after the last element, so an empty array prints as [].
                if (_i<size()-1)
                {
                    _sb.append(", ");
                }
            }
            _sb.append("]");
            return _sb.ToString();
        } 
        public override int GetHashCode()
        {
            return arr.GetHashCode();
        } 
    }
}
