/*
 * Describes an ODBC driver entry as an immutable triple: a name string, a parameter set and a
 * driver kind. create and the three set methods null-check their input and build a new instance,
 * so no field is ever null and existing instances never change. eq compares the names ordinally
 * and the other two fields with their own eq. GetHashCode mixes all three once and caches the
 * result, using the J# runtime string hash for the name.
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

      public class ODBCDriverInfo : ImmObject
      {
      /// <summary>
      /// The only public entry point for building an instance; every argument must be non-null,
      /// checked through SchemaException.ensure.
      /// </summary>
      public static ODBCDriverInfo create(String name, ODBCParameters parameters, ODBCDriverKind kind)
      {
        SchemaException.ensure ( name != null );
        SchemaException.ensure ( parameters != null );
        SchemaException.ensure ( kind != null );
        return new ODBCDriverInfo ( name, parameters, kind );
      }
      
      /// <summary>
      /// 0 means the hash has not been computed yet; see GetHashCode.
      /// </summary>
      private int hash = 0;
      private const int TYPE_HASH = -1675667860;
      
      private readonly String name;
      private readonly ODBCParameters parameters;
      private readonly ODBCDriverKind kind;
      
      private ODBCDriverInfo(String name, ODBCParameters parameters, ODBCDriverKind kind)
      {
        
        this.name = name;
        this.parameters = parameters;
        this.kind = kind;
      }
      
      public virtual String getName() {
        return name;
      }
      
      public virtual ODBCParameters getParameters() {
        return parameters;
      }
      
      public virtual ODBCDriverKind getKind() {
        return kind;
      }
      
      /// <summary>
      /// Each set method keeps the other two fields, swaps in the new value after the non-null
      /// check, and returns a new object, so callers must keep the result.
      /// </summary>
      public virtual ODBCDriverInfo setName(String name) {
        SchemaException.ensure ( name != null );
        return new ODBCDriverInfo ( name, parameters, kind );
      }
      
      public virtual ODBCDriverInfo setParameters(ODBCParameters parameters) {
        SchemaException.ensure ( parameters != null );
        return new ODBCDriverInfo ( name, parameters, kind );
      }
      
      public virtual ODBCDriverInfo setKind(ODBCDriverKind kind) {
        SchemaException.ensure ( kind != null );
        return new ODBCDriverInfo ( name, parameters, kind );
      }
      
      public override bool Equals(Object obj)
      {
        return ( ( obj is ODBCDriverInfo ) && (eq ( (ODBCDriverInfo)obj ) ) );
      }
      
      /// <summary>
      /// Null is unequal and the same reference is equal. Otherwise name, parameters and kind are
      /// checked in that order, and comparison stops at the first difference.
      /// </summary>
      public virtual bool eq(ODBCDriverInfo obj)
      {
        if ( obj == null ) return false;
        if ( this == obj ) return true;
        
        return eqName ( this, obj ) && eqParameters ( this, obj ) && eqKind ( this, obj );
      }

      /// <summary>
      /// Compares the names ordinally and case-sensitively; the null branches treat two nulls as
      /// equal.
      /// </summary>
      private static bool eqName(ODBCDriverInfo /*!*/ o1, ODBCDriverInfo /*!*/ o2)
      {
        String a = o1.getName(), b = o2.getName();
        if ( a == null ) return b == null;
        else if ( b == null ) return false;
        else return a.Equals(b);
      }
      
      private static bool eqParameters(ODBCDriverInfo /*!*/ o1, ODBCDriverInfo /*!*/ o2)
      {
        ODBCParameters a = o1.getParameters(), b = o2.getParameters();
        if ( a == null ) return b == null;
        else if ( b == null ) return false;
        else return a.eq(b);
      }
      
      /// <summary>
      /// ODBCDriverKind.eq compares only the variant number, so two kind objects with the same
      /// variant are equal.
      /// </summary>
      private static bool eqKind(ODBCDriverInfo /*!*/ o1, ODBCDriverInfo /*!*/ o2)
      {
        ODBCDriverKind a = o1.getKind(), b = o2.getKind();
        if ( a == null ) return b == null;
        else if ( b == null ) return false;
        else return a.eq(b);
      }

      /// <summary>
      /// Gives "{name=..., parameters=..., kind=...}", where kind prints as "dsn", "driver" or
      /// "fileDsn".
      /// </summary>
      public override String ToString() {
        StringBuffer s = new StringBuffer();
        s.append("{");
        s.append("name=");
        s.append(this.getName());
        s.append(", ");
        s.append("parameters=");
        s.append(this.getParameters());
        s.append(", ");
        s.append("kind=");
        s.append(this.getKind());
        s.append("}");
        return s.ToString();
      }
      
      public override int GetHashCode()
      {
        if ( hash == 0 ) {
          Int32 h = TYPE_HASH;
          // The name's hash comes from StringImpl.hashCode, while the two object fields use their
          // GetHashCode. Each term gets its own offset before the XOR.
          h = h ^ ( ( com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061 ) );
          h = h ^ ( ( parameters.GetHashCode() + -1635720390 ) );
          h = h ^ ( ( kind.GetHashCode() + -605906716 ) );
          // Stores TYPE_HASH when the mix is 0, which keeps 0 free as the not-yet-computed marker.
          hash = h != 0 ? h : TYPE_HASH;
        }
        return hash;
      }
      }
}
