/*
 * Represents an immutable connection failure in one of two cases, a general error or a
 * driver-retrieval error, each carrying a non-null message string. An integer tag selects the case
 * and a shared Object field holds the message. Because no case lacks a payload, there is no shared
 * constant and each factory call allocates a new instance. Callers test isError or
 * isRetrieveDriverErr before the matching as accessor, and equality and the cached hash combine
 * the tag with the message.
 */
using System;
using java.lang;
using java.util;
using schema.runtime.datatypes;
using schema.runtime.err;
using ObjectArray = schema.runtime.@internal.datatypes.ObjectArray;

namespace genrap.odl.intf.types.server {
   public class ConnectionError : ImmObject {
      
      


      private const int TYPE_HASH = -289229398;
      private int hash;
      private readonly int variant;
      private readonly Object value;
      
      
      
      /// <summary>
      /// The only constructor: every case must carry a message, and a null one is rejected here.
      /// </summary>
      private ConnectionError(int variant, Object value) {
         hash = 0;
         SchemaException.ensure(value != null);
         this.variant = variant;
         this.value = value;
      }
      
      /// <summary>
      /// Tag 0; createRetrieveDriverErr below uses tag 1.
      /// </summary>
      public static ConnectionError createError(String value) {
         return new ConnectionError(0, value);
      }
      
      public static ConnectionError createRetrieveDriverErr(String value) {
         return new ConnectionError(1, value);
      }
      
      public virtual bool isError() {
         return variant == 0;
      }
      
      public virtual String asError() {
         // Throws a SchemaException for the driver-retrieval case, even though both cases store a
         // string.
         SchemaException.ensure(isError());
         return (String)value;
      }
      
      public virtual bool isRetrieveDriverErr() {
         return variant == 1;
      }
      
      public virtual String asRetrieveDriverErr() {
         SchemaException.ensure(isRetrieveDriverErr());
         return (String)value;
      }
      
      public virtual void match() {
         if (isError()) {
            
         } 
         else if (isRetrieveDriverErr()) {
            
         } 
         else {
            throw ocean.common.Err.errM(this);
         }
      }
      
      public virtual void matchUnpack() {
         if (isError()) {
            asError();
         } 
         else if (isRetrieveDriverErr()) {
            asRetrieveDriverErr();
         } 
         else {
            throw ocean.common.Err.errM(this);
         }
      }
      
      public override String ToString() {
         if (isError()) {
            return "error(" + asError() + ")";
         }
         else if (isRetrieveDriverErr()) {
            return "retrieveDriverErr(" + asRetrieveDriverErr() + ")";
         }
         else {
            throw SchemaException.err();
         }
      }
      
      public virtual bool eq(ConnectionError obj) {
         if (obj == null) {
            return false;
         }
         if (this == obj) {
            return true;
         }
         // An error and a driver-retrieval error with the same text are not equal, because their
         // tags differ.
         if (variant == obj.variant && ((value == null) ? (obj.value == null) : ((obj.value != null) && value.Equals(obj.value)))) {
            return true;
         }
         return false;
      }
      
      public override bool Equals(Object obj) {
         return obj is ConnectionError && eq((ConnectionError)obj);
      }
      
      public override int GetHashCode() {
         if (hash == 0) {
            // Example: an error with message m hashes as 1601 ^ hash(m), and a driver-retrieval
            // error with m hashes as 1523 ^ hash(m), so the two cases hash differently for the
            // same text.
            int result = variant * (variant - 79) + 1601;
            if (value != null) {
               Object o = value;
               result ^= o is System.String ? (((System.String)o).GetHashCode()) : o.GetHashCode();
            }
            else {
               result ^= TYPE_HASH;
            }
            // A zero result is stored as TYPE_HASH so later calls still hit the cache.
            hash = ((result != 0) ? result : TYPE_HASH);
         }
         return hash;
      }
      
      public new virtual Object MemberwiseClone() {
         return base.MemberwiseClone();
      }
   }
}
