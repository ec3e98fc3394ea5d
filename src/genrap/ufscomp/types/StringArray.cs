/*
 * Wraps a ListObjectArray as an immutable list of strings. Adding an element wraps whatever list
 * arr.add returns in a new StringArray and leaves the receiver unchanged. Equality and hashing are
 * handed to the wrapped list, and EMPTY is a shared instance built on ListObjectArray.ZERO.
 */
using System;
using System.Text;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using schema.runtime.err;

using BigDecimal = System.Decimal;

namespace genrap.ufscomp.types
{
	//=== JaverObj implementation ===        

    //REF Types.schema:156
    public class StringArray : schema.runtime.datatypes.ImmObject
    {
        //               schema.runtime.internal.datatypes.ListObjectArray arr

        //               new() constructor
        public StringArray() : this( schema.runtime.@internal.datatypes.ListObjectArray.ZERO)
        {
        }
        
        //DEC Java convention constructor 
        private StringArray( schema.runtime.@internal.datatypes.ListObjectArray arr)
        {
            
            // The wrapped list is taken as given, without a copy.
            this.arr = arr;            
        }        
        
        //               schema.runtime.internal.datatypes.ListObjectArray arr
        private readonly schema.runtime.@internal.datatypes.ListObjectArray arr;

        //DEC native _primEquals 
        public virtual bool eq( genrap.ufscomp.types.StringArray obj)
        {
            if( obj == null)
                return false;
            if( this == obj)
                return true;         

            // Two arrays are equal exactly when their wrapped lists are Equals, which matches
            // GetHashCode using the list's hash.
            return arr.Equals( obj.arr);
        }
        
        //DEC primer:PrimEquals
        public override bool Equals(Object obj) 
        {
            return (obj is StringArray && eq( (StringArray) obj));
        }
        
        //DEC primer:Member size
        public virtual int size()
        {
            return arr.size();
        }

        //DEC native _primMutate 
        public virtual genrap.ufscomp.types.StringArray add( string elem)
        {
            SchemaException.ensure( elem != null);

            // A null element is passed to ensure as a rejected case. The new array wraps the list
            // that arr.add returns.
            return new genrap.ufscomp.types.StringArray( arr.add( elem));
        }
       
        //DEC primer:Member get
        public virtual string get( int ix)
        {            
            // Because of as string, an element that is not a string comes back as null instead of
            // throwing.
            return arr.get( ix) as string;            
        }

        //DEC primer:PrimToString
        //DEC primer:PrimToStringImpl
        public override String ToString()
        {        
            StringBuilder buf = new StringBuilder();
            buf.Append( "[");
            // A separator is written after every element except the last; for elements a and b the
            // result is [a, b], and an empty array gives [].
            for( int i = 0; i < size(); i++) {
			    buf.Append( get( i));
                if( i < (size() - 1)) {
                    buf.Append( ", ");
                }
            }
            buf.Append( "]");
           
            return buf.ToString();
        }
        
        //DEC primer:PrimHashCode
        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }

        //DEC native _primClone 
        public new virtual Object MemberwiseClone()
        {
            ObjectImpl.clone( this);
            return base.MemberwiseClone();
        }

        //DEC field of Map:src/Map0.i:19
        public static readonly genrap.ufscomp.types.StringArray EMPTY;

        static StringArray()
        {
		
		    // The no-argument constructor wraps ListObjectArray.ZERO, so EMPTY holds no elements.
		    EMPTY = new genrap.ufscomp.types.StringArray()/*DEC closedPack*/;
        }
    }
}
