/*
 * Models a closed choice among three kinds named dsn, driver and fileDsn. The constructor is
 * private, and the only instances are three shared constants with variants 0, 1 and 2, handed out
 * by the create methods. The is methods, eq, ToString and the hash all work from that variant
 * number.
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

      public class ODBCDriverKind : ImmObject
      {
      public static ODBCDriverKind createDsn() {
        return CONST_DSN;
      }
      
      public static ODBCDriverKind createDriver() {
        return CONST_DRIVER;
      }
      
      public static ODBCDriverKind createFileDsn() {
        return CONST_FILEDSN;
      }
      
      private const int TYPE_HASH = -1675612846;
      
      private readonly int variant;
      
      private ODBCDriverKind(int variant) {
        this.variant = variant;
      }
      /// <summary>
      /// The variant numbers here must match those tested by the is methods, which map 0, 1 and 2
      /// to dsn, driver and fileDsn.
      /// </summary>
      private static readonly ODBCDriverKind CONST_DSN = new ODBCDriverKind(0);
      private static readonly ODBCDriverKind CONST_DRIVER = new ODBCDriverKind(1);
      private static readonly ODBCDriverKind CONST_FILEDSN = new ODBCDriverKind(2);
      
      /// <summary>
      /// Checks that the variant is one of the three known values and otherwise throws the error
      /// built by Err.errM.
      /// </summary>
      public virtual void match() { if (isDsn()) { } else if (isDriver()) { } else if (isFileDsn()) { } else throw Err.errM(this); }
      
      public virtual bool isDsn() { return variant == 0; }
      public virtual bool isDriver() { return variant == 1; }
      public virtual bool isFileDsn() { return variant == 2; }
      
      public override String ToString() {if (isDsn()) { return "dsn"; } if (isDriver()) { return "driver"; } if (isFileDsn()) { return "fileDsn"; } throw SchemaException.err();}
      
      public virtual bool eq(ODBCDriverKind obj) {if (obj == null) return false; return variant == obj.variant;}
      
      public override bool Equals(Object obj)
      {
        return ( ( obj is ODBCDriverKind ) && (eq ( (ODBCDriverKind)obj ) ) );
      }
      
      /// <summary>
      /// Because + binds tighter than ^, this computes (variant*(variant-79)+1601) XOR TYPE_HASH.
      /// Before the XOR, variant 0 gives 1601, variant 1 gives 1523 and variant 2 gives 1447, so
      /// the three kinds hash differently.
      /// </summary>
      public override int GetHashCode() { return variant * (variant - 79) + 1601 ^ TYPE_HASH; }
      }
}
