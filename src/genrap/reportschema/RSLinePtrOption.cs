using System;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;

#pragma warning disable 429,162

namespace genrap.reportschema
{

    /// <summary>
    /// Option-holder for RSLinePtr, allows to hold value or omit it.
    /// Option-holder for RSLinePtr, allows to hold value or omit it.
    /// </summary>
    [Serializable]
    public partial class RSLinePtrOption:ImmObject
    {
        /// <summary>
        /// Seed for the cached hash, also used when the result would be zero.
        /// </summary>
        private const int TYPE_HASH = -665684306;
        [NonSerialized]
        private int hash;
        /// <summary>
        /// This attribute has no effect on a static field; CONST_NONE is shared by every None
        /// value.
        /// </summary>
        [NonSerialized]
        private static readonly  RSLinePtrOption CONST_NONE=new RSLinePtrOption(1);
        private readonly  int variant;
        private readonly  object value;
        /// <summary>
        /// This constructor is used only for None, the one variant that carries no payload.
        /// </summary>
        private RSLinePtrOption(int variant)
        {
            this.variant=variant;
            value=null;
        } 
        private RSLinePtrOption(int variant,object value)
        {
            this.variant=variant;
            // Line requires a pointer, so createLine(null) fails here.
            SchemaException.ensure(value!=null);
            this.value=value;
        } 
        /// <param name="value">
        /// Value holder - wraps value.
        /// </param>
        public static RSLinePtrOption createLine(RSLinePtr value)
        {
            return new RSLinePtrOption(0,value);
        } 
        /// <summary>
        /// Option - does not contain value.
        /// </summary>
        public static RSLinePtrOption createNone()
        {
            return CONST_NONE;
        } 
        /// <summary>
        /// Shortcut for Line creation.
        /// Value holder - wraps value.
        /// </summary>
        public static RSLinePtrOption mkLine(int pos,LineType line)
        {
            return createLine(RSLinePtr.create(pos,line));
        } 
        /// <summary>
        /// Check if variant is Line.
        /// </summary>
        public virtual bool isLine()
        {
            // Tag of the variant: 0 means Line and 1 means None.
            return variant==0;
        } 
        /// <summary>
        /// Cast to variant Line.
        /// </summary>
        public virtual RSLinePtr asLine()
        {
            // Calling this on None fails with a SchemaException; check isLine first.
            SchemaException.ensure(isLine());
            return (RSLinePtr)(object)value;
        } 
        /// <summary>
        /// Check if variant is None.
        /// </summary>
        public virtual bool isNone()
        {
            // There is no asNone, because None has no payload to return.
            return variant==1;
        } 
        /// <summary>
        /// Generated method of deep pattern matching on variant.
        /// </summary>
        public virtual  void match()
        {
            if (isLine()) 
            { 
            } 
            else  if (isNone()) 
            { 
            } 
            else 
            { 
                throw Err.errM(this);
            } 
        } 
        /// <summary>
        /// Generated method of deep pattern matching with unpack on variant.
        /// </summary>
        public virtual  void matchUnpack()
        {
            if (isLine()) 
            { 
                // The result is discarded; this only checks that the Line payload can be cast.
                asLine();
            } 
            else  if (isNone()) 
            { 
            } 
            else 
            { 
                throw Err.errM(this);
            } 
        } 
        /// <summary>
        /// Generated method of show.
        /// </summary>
        public override string ToString()
        {
            if (isLine())
            {
                return new StringBuffer().append("line(").append(asLine()).append(")").ToString();
            }
            else  if (isNone())
            {
                return "none".ToString();
            }
            else
            {
                throw SchemaException.err();
            }
        } 
        /// <summary>
        /// Generated method of equality.
        /// </summary>
        public virtual bool eq(RSLinePtrOption obj)
        {
            if (obj==null) return false;
            if (this==obj) return true;
            // A None value from deserialization is a separate instance but still equal, since tags
            // match and both values are null.
            return variant==obj.variant&&((value!=null)?value.Equals(obj.value):obj.value==null);
        } 
        /// <summary>
        /// Generated method of equality.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj is RSLinePtrOption)&&eq(((RSLinePtrOption)(obj))); 
        } 
        /// <summary>
        /// Generated method of hash.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash==0)
            {
                // Seed derived from the variant: 0 gives 1601 and 1 gives 1523.
                int __hash=variant*(variant-79)+1601;
                if (value!=null)
                {
                    int _h;
                    object _key=value;
                    _h=_key is string?StringImpl.hashCode(((string)_key)):ObjectImpl.hashCode(_key);
                    __hash^=_h;
                }
                else
                {
                    __hash^=TYPE_HASH; 
                }
                hash=__hash==0?TYPE_HASH:__hash; 
            }
            return hash; 
        } 
    }
}
