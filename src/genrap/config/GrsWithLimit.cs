/*
 * Pairs a file path with a data limit as an immutable value. create and both set methods check
 * their arguments for non-null and build a new instance, so neither field is ever null. Equality
 * compares both fields through their eq methods, and the hash is mixed from both fields once and
 * then cached.
 */
namespace genrap.config
{
using System;
using System.Runtime.CompilerServices;
using ocean.common;
using schema.runtime;
using schema.runtime.err;
using java.lang;
using schema.runtime.datatypes;

      public class GrsWithLimit : ImmObject
      {
      /// <summary>
      /// The only public way to make an instance, since the constructor is private and does no
      /// checking.
      /// </summary>
      public static GrsWithLimit create(FSPath fileName, DataLimit dataLimit)
      {
        SchemaException.ensure ( fileName != null );
        SchemaException.ensure ( dataLimit != null );
        return new GrsWithLimit ( fileName, dataLimit );
      }
      
      /// <summary>
      /// 0 marks the hash as not yet computed.
      /// </summary>
      private int hash = 0;
      private const int TYPE_HASH = -639459667;
      
      private readonly FSPath fileName;
      private readonly DataLimit dataLimit;
      
      private GrsWithLimit(FSPath fileName, DataLimit dataLimit)
      {
        
        this.fileName = fileName;
        this.dataLimit = dataLimit;
      }
      
      public virtual FSPath getFileName() {
        return fileName;
      }
      
      public virtual DataLimit getDataLimit() {
        return dataLimit;
      }
      
      /// <summary>
      /// Returns a copy with the path replaced; this instance stays unchanged.
      /// </summary>
      public virtual GrsWithLimit setFileName(FSPath fileName) {
        SchemaException.ensure ( fileName != null );
        return new GrsWithLimit ( fileName, dataLimit );
      }
      
      public virtual GrsWithLimit setDataLimit(DataLimit dataLimit) {
        SchemaException.ensure ( dataLimit != null );
        return new GrsWithLimit ( fileName, dataLimit );
      }
      
      public override bool Equals(Object obj)
      {
        return ( ( obj is GrsWithLimit ) && (eq ( (GrsWithLimit)obj ) ) );
      }
      
      /// <summary>
      /// Null is unequal and the same reference is equal. Otherwise the paths must match first, and
      /// the limits are compared only if they do.
      /// </summary>
      public virtual bool eq(GrsWithLimit obj)
      {
        if ( obj == null ) return false;
        if ( this == obj ) return true;
        
        return eqFileName ( this, obj ) && eqDataLimit ( this, obj );
      }

      /// <summary>
      /// Null on both sides counts as equal and null on one side as unequal; otherwise the field
      /// type's eq decides.
      /// </summary>
      private static bool eqFileName(GrsWithLimit /*!*/ o1, GrsWithLimit /*!*/ o2)
      {
        FSPath a = o1.getFileName(), b = o2.getFileName();
        if ( a == null ) return b == null;
        else if ( b == null ) return false;
        else return a.eq(b);
      }
      
      private static bool eqDataLimit(GrsWithLimit /*!*/ o1, GrsWithLimit /*!*/ o2)
      {
        DataLimit a = o1.getDataLimit(), b = o2.getDataLimit();
        if ( a == null ) return b == null;
        else if ( b == null ) return false;
        else return a.eq(b);
      }

      /// <summary>
      /// Output looks like "{fileName=..., dataLimit=...}", with each part in the field's own
      /// string form.
      /// </summary>
      public override String ToString() {
        StringBuffer s = new StringBuffer();
        s.append("{");
        s.append("fileName=");
        s.append(this.getFileName());
        s.append(", ");
        s.append("dataLimit=");
        s.append(this.getDataLimit());
        s.append("}");
        return s.ToString();
      }
      
      public override int GetHashCode()
      {
        // Computed lazily; because both fields are readonly, the cached value stays valid.
        if ( hash == 0 ) {
          Int32 h = TYPE_HASH;
          h = h ^ ( ( fileName.GetHashCode() + 2059860855 ) );
          h = h ^ ( ( dataLimit.GetHashCode() + 382474977 ) );
          // A mix of exactly 0 is replaced by TYPE_HASH, so the cache marker 0 is never stored as
          // a result.
          hash = h != 0 ? h : TYPE_HASH;
        }
        return hash;
      }
      }
}
