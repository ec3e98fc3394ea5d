/*
 * Holds either a non-null string (variant 0) or a DataErrorInfo (variant 1) in one object field,
 * with no null case; the variant numbers are local to this type. isString and isErr select the
 * case, asString and asErr check it before casting, and equality, printing and the cached hash all
 * follow the variant.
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

  public class StringOrError : ImmObject {

    private const int TYPE_HASH = -343380876;

    private int hash;

    private readonly int variant;
    private readonly System.Object value;

    /// <summary>
    /// Refuses a null value, so createString(null) and createErr(null) both fail here.
    /// </summary>
    private StringOrError(int variant, System.Object value) {
      this.hash = 0;
      if (true) {
        SchemaException
          .ensure( value != null);
      }
      this.variant = variant;
      this.value = value;
    }

    public static StringOrError createString(System.String value) {
      if (true) {
        return new StringOrError(0, value);
      }
    }

    public static StringOrError createErr(DataErrorInfo value) {
      if (true) {
        return new StringOrError(1, value);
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

    public virtual bool isErr() {
      if (true) {
        return (this.variant == 1);
      }
    }

    public virtual DataErrorInfo asErr() {
      if (true) {
        SchemaException
          .ensure( this.isErr());
        return ((DataErrorInfo)this.value);
      }
    }

    public virtual void match() {
      if (true) {
        if (isString()) {
          return ;
        }
        if (this.isErr()) {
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
        else if (this.isErr()) {
          this.asErr();
        }
        else {
          throw Err.errM( this);
        }
      }
    }

    public override System.String ToString() {
      if (true) {
        if (this.isString()) {
          // Prints the string case as string(text) and the error case as err(...), using the
          // error's own ToString.
          return (new java.lang.StringBuffer("string(").append(this.asString()).append(")")).ToString();
        }
        if (this.isErr()) {
          return (new java.lang.StringBuffer("err(").append((System.Object)this.asErr()).append(")")).ToString();
        }
        throw SchemaException.err();
      }
    }

    public virtual bool eq(StringOrError obj) {
      if (true) {
        if ((obj == null))
          return false;

        if (ReferenceEquals(this, obj))
          return true;

        // Requires the same variant and equal values, so a string and an error never match because
        // their variants differ.
        return ((this.variant == obj.variant)
          && (((this.value == null) 
          ? (obj.value == null) 
          : ((obj.value != null)
            && (this.value.Equals(obj.value))))));
      }
    }
    
    public override bool Equals(object obj) {
      if (true) {
        return (((obj is StringOrError))
          && (eq((StringOrError) obj)));
      }
    }

    public override int GetHashCode() {
      if (this.hash == 0) {
        // Seeds from the variant, 1601 for a string and 1523 for an error, then XORs in the
        // value's hash. The else branch is for a null value, which the constructor check refuses.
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
        // 0 is reserved for "not computed", so a zero result is stored as TYPE_HASH.
        this.hash = ((h == 0) 
          ? (TYPE_HASH) 
          : (h));
      }
      return this.hash;
    }
   
  }
}
