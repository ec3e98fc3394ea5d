using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;
using java.util;
using java.lang;
using schema.runtime.@internal.datatypes;
namespace genrap.reportschema.document
{
    #pragma warning disable 108
    
    /// <summary>
    /// <para>
    /// ParameterNames<br/>
    /// Implements the ParameterNames schema type.
    /// <br/>
    /// This type contains 1 instance variant.
    /// </para>
    /// <para>
    /// Immutable value object class.<br/>
    /// It implements automatic object structure constraint checking.<br/>
    /// </para>
    /// </summary>
    public class ParameterNames : ImmObject
    {
    
        #pragma warning restore 108
        /// <summary>
        /// The empty instance of ParameterNames.
        /// </summary>
        public static readonly ParameterNames EMPTY = new ParameterNames();
        /// <summary>
        /// This is an ordered sequence of non-null strings. Every change returns a new instance
        /// built around the array returned by ObjectArray.
        /// </summary>
        private readonly ObjectArray arr;
        private ParameterNames(ObjectArray arr) {
            this.arr = arr;
        }
        
        /// <summary>
        /// Constructor for ParameterNames.
        /// </summary>
        public ParameterNames() : this(ObjectArray.ZERO) {
        }
        
        /// <summary>
        /// Implements partial equivalence relation on ParameterNames objects. It holds that
        /// <code>x.equals(y)</code> iff <code>x.eq(y)</code>.
        /// @param obj A ParameterNames object to compare to.
        /// @return Whether this and argument match.
        /// </summary>
        public virtual bool eq(ParameterNames obj) {
            // obj is dereferenced without a null check, so eq(null) throws instead of returning
            // false. Equals avoids this through its type test.
            return this.arr.Equals((object)obj.arr);
        }
        
        /// <summary>
        /// {@inheritDoc}
        /// </summary>
        public override bool Equals(object obj) {
            return (obj is ParameterNames && eq((ParameterNames)obj) ? true : false);
        }
        
        /// <summary>
        /// Returns the length of the sequence.
        /// </summary>
        public virtual int size(){
            return this.arr.size();
        }
        
        /// <summary>
        /// Adds a new 'elem' to a sequence and returns an update copy of this container.
        /// </summary>
        public virtual ParameterNames add(string elem){
            SchemaException.ensure(elem != null);
            // Duplicates are accepted here, because nothing checks whether the name is already
            // present.
            return new ParameterNames(this.arr.add((object)elem));
        }
        
        /// <summary>
        /// Puts a new 'elem' to a sequence to a given index position.
        /// Returns an updated copy of this container.
        /// </summary>
        public virtual ParameterNames put(int i, string elem){
            SchemaException.ensure(elem != null);
            return new ParameterNames(this.arr.put(i, (object)elem));
        }
        
        /// <summary>
        /// Inserts a new 'elem' into a sequence at a given index position.
        /// Returns an updated copy of this container.
        /// </summary>
        public virtual ParameterNames insert(int pos, string elem){
            SchemaException.ensure(elem != null);
            return new ParameterNames(this.arr.insert(pos, (object)elem));
        }
        
        /// <summary>
        /// Removes an element in position <code>index</code>.  Returns an updated
        /// copy of this container.
        /// </summary>
        public virtual ParameterNames remove(int index){
            return new ParameterNames(this.arr.remove(index));
        }
        
        /// <summary>
        /// Moves an element from one position to another. Returns an
        /// updated copy of this container.
        /// </summary>
        public virtual ParameterNames move(int oldpos, int newpos){
            return new ParameterNames(this.arr.move(oldpos, newpos));
        }
        
        /// <summary>
        /// Appends 'obj' to the end of this sequence. Returns an updated copy
        /// of this container.
        /// @param obj the sequence to be appended.
        /// @return The updated copy.
        /// </summary>
        public virtual ParameterNames concat(ParameterNames obj){
            // concat appends one element at a time. With m elements in obj, this creates m
            // intermediate copies.
            ParameterNames val = this;
            
            for(int i = 0; i < obj.size(); i++){
                val = val.add(obj.get(i));
            }
            return val;
        }
        
        /// <summary>
        /// Returns the element at position 'i'.
        /// </summary>
        public virtual string get(int ix){
            return (string)this.arr.get(ix);
        }
        
        /// <summary>
        /// Tries to find an element position. If there is no such element in this
        /// container, the value returned by the underlying sequence is passed on.
        /// </summary>
        public virtual int find(string elem){
            return this.arr.find((object)elem);
        }
        
        /// <summary>
        /// {@inheritDoc}
        /// </summary>
        public override string ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("[");
            
            for(int i = 0; i < this.size(); i++){
                sb.append(get(i));
                // The separator goes only between elements. For example, ["a","b"] prints as [a,
                // b] and the empty sequence prints as [].
                if(i < this.size() - 1){
                    sb.append(", ");
                }
            }
            sb.append("]");
            return sb.ToString();
        }
        
        /// <summary>
        /// {@inheritDoc}
        /// </summary>
        public override int GetHashCode() {
            return arr.GetHashCode();
        }

        /// <summary>
        /// {@inheritDoc}
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")] 
        [JavaFlags(4227077)] 
        public virtual new object MemberwiseClone(){
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
