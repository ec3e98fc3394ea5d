using System;
using com.ms.vjsharp.lang;
using schema.runtime.@internal.datatypes;
using ImmObject = schema.runtime.datatypes.ImmObject;
using java.lang;

#pragma warning disable 429,162

namespace genrap.reportschema
{

    /// <summary>
    /// Array of genrap.reportschema.RSLinePtrOption
    /// </summary>
    [Serializable]
    public partial class RSLinePtrOptions:ImmObject
    {
        /// <summary>
        /// Shared empty array; the public constructor builds an equal value.
        /// </summary>
        public static readonly  RSLinePtrOptions EMPTY=new RSLinePtrOptions(ObjectArray.ZERO);
        private readonly  ObjectArray arr;
        private RSLinePtrOptions(ObjectArray arr)
        {
            this.arr=arr;
        } 
        public RSLinePtrOptions():this(ObjectArray.ZERO)
        {
        } 
        public virtual bool eq(RSLinePtrOptions obj)
        {
            // obj must not be null; this throws rather than returning false.
            return arr.Equals(obj.arr);
        } 
        public override bool Equals(object obj)
        {
            return (obj is RSLinePtrOptions)&&eq(((RSLinePtrOptions)(obj))); 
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
        public virtual RSLinePtrOptions add(RSLinePtrOption elem)
        {
            // Null elements are rejected; use RSLinePtrOption.createNone for an absent entry.
            schema.runtime.err.SchemaException.ensure(elem!=null);
            return new RSLinePtrOptions(arr.add(elem));
        } 
        /// <summary>
        /// Puts new element into array at position i (creates new).
        /// </summary>
        public virtual RSLinePtrOptions put(int i,RSLinePtrOption elem)
        {
            schema.runtime.err.SchemaException.ensure(elem!=null);
            return new RSLinePtrOptions(arr.put(i,elem));
        } 
        /// <summary>
        /// Inserts new element into array at position pos (creates new). Elements from position pos and above are shifted.
        /// </summary>
        public virtual RSLinePtrOptions insert(int pos,RSLinePtrOption elem)
        {
            schema.runtime.err.SchemaException.ensure(elem!=null);
            return new RSLinePtrOptions(arr.insert(pos,elem));
        } 
        /// <summary>
        /// Removes the element at position index. Shifts any subsequent elements to the left.
        /// </summary>
        /// <param name="index">
        /// index of the element to remove (creates new).
        /// </param>
        public virtual RSLinePtrOptions remove(int index)
        {
            // Index bounds are enforced by ObjectArray, not here.
            return new RSLinePtrOptions(arr.remove(index));
        } 
        /// <summary>
        /// Moves the element from position oldpos to position newpos, shifting elements between.
        /// </summary>
        public virtual RSLinePtrOptions move(int oldpos,int newpos)
        {
            return new RSLinePtrOptions(arr.move(oldpos,newpos));
        } 
        /// <summary>
        /// Concatenates two arrays into new one.
        /// </summary>
        public virtual RSLinePtrOptions concat(RSLinePtrOptions obj)
        {
            // This appends one element at a time, so joining n elements creates n intermediate
            // arrays; an empty obj returns this.
            RSLinePtrOptions _res=this;
            for (int _i=0;_i<obj.size();_i++)
            {
                _res=_res.add(obj.get(_i));
            }
            return _res;
        } 
        /// <summary>
        /// Get element at position ix.
        /// </summary>
        public virtual RSLinePtrOption get(int ix)
        {
            // The cast cannot fail, because only RSLinePtrOption values are ever added.
            RSLinePtrOption _cc=(RSLinePtrOption)(object)arr.get(ix);
            return _cc;
        } 
        /// <summary>
        /// Finds first occurence of element in array, starting at position 0, and returns its position, -1 if not found.
        /// </summary>
        public virtual int find(RSLinePtrOption elem)
        {
            // Matching uses element equality, so an equal None or Line counts as found.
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
