/*
 * Holds either a non-null string (variant 0) or a null marker (variant 1), with no value in the
 * null case and no error case. The null marker is one shared instance from the one-argument
 * constructor, while strings go through the checked two-argument constructor. isString and isNull
 * select the case, and asString checks it before casting.
 */
using System;
using com.ms.vjsharp.lang;
using java.lang;

using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;

using ocean.common;
using genrap.odl.intf.types.datatypes;

namespace genrap.odl_common.types {

  public class StringOrNull : ImmObject {

    private const int TYPE_HASH = 127741339;

    private int hash;

    /// <summary>
    /// Returned by every createNull call, so null-case values are normally the same reference.
    /// </summary>
    private static readonly StringOrNull CONST_NULL = new StringOrNull(1);

    private readonly int variant;
    private readonly System.Object value;

    private StringOrNull(int variant) {
      this.hash = 0;
      this.variant = variant;
      this.value = null;
    }

    private StringOrNull(int variant, System.Object value) {
      this.hash = 0;
      if (true) {
        SchemaException
          .ensure( value != null);
      }
      this.variant = variant;
      this.value = value;
    }

    public static StringOrNull createString(System.String value) {
      if (true) {
        // A null string is refused by the constructor check, so absence must be expressed with
        // createNull.
        return new StringOrNull(0, value);
      }
    }

    public static StringOrNull createNull() {
      if (true) {
        return StringOrNull.CONST_NULL;
      }
    }

    public virtual bool isString() {
      if (true) {
        return (this.variant == 0);
      }
    }

    public virtual System.String asString() {
      if (true) {
        SchemaException
          .ensure( this.isString());
        return ((System.String) this.value);
      }
    }

    public virtual bool isNull() {
      if (true) {
        return (this.variant == 1);
      }
    }

    public virtual void match() {
      if (true) {
        if (isString()) {
          return ;
        }
        if (this.isNull()) {
          return ;
        }
        // Reached only for a variant other than 0 or 1, which neither factory creates.
        throw Err.errM( this);
      }
    }

    public virtual void matchUnpack() {
      if (true) {
        if (this.isString()) {
          this.asString();
        }
        else if (this.isNull()) {
          // The null case carries no value, so there is nothing to unpack.
          return ;
        }
        else {
          throw Err.errM( this);
        }
      }
    }

    public override System.String ToString() {
      if (true) {
        if (this.isString()) {
          return (new java.lang.StringBuffer("string(").append(this.asString()).append(")")).ToString();
        }
        if (this.isNull()) {
          return "null";
        }
        throw SchemaException.err();
      }
    }

    public virtual bool eq(StringOrNull obj) {
      if (true) {
        if ((obj == null))
          return false;

        if (ReferenceEquals(this, obj))
          return true;

        // A string and the null marker never match because their variants differ; two strings
        // match when their string values are equal.
        return ((this.variant == obj.variant)
          && (((this.value == null) 
          ? (obj.value == null) 
          : ((obj.value != null)
            && (this.value.Equals(obj.value))))));
      }
    }
    
    public override bool Equals(object obj) {
      if (true) {
        return (((obj is StringOrNull))
          && (eq((StringOrNull) obj)));
      }
    }

    public override int GetHashCode() {
      if (this.hash == 0) {
        // Seeds from the variant: a string gives 1601 XORed with the string's hash, and null gives
        // 1*(1-79)+1601 = 1523 XORed with TYPE_HASH, since it has no value.
        int h = ((this.variant * (this.variant - 79)) 
          + 1601);
        if ((this.value != null)) {
          int
            x = h;
          System.Object value = this.value;
          h = (x ^ ((value is System.String) 
            ? (StringImpl.hashCode((System.String) value)) 
            : (ObjectImpl.hashCode(value))));
        }
        else {
          h = (h ^ TYPE_HASH);
        }
        this.hash = ((h == 0) 
          ? (TYPE_HASH) 
          : (h));
      }
      return this.hash;
    }
   
  }
}
