/*
 * Holds one of three cases keyed by variant: 0 is a non-null string, 1 is a null marker with no
 * value, and 2 is a DataErrorInfo. The null case is a single shared instance built through the
 * one-argument constructor. Strings and errors go through the two-argument constructor, which
 * refuses a null value. Callers test with isString, isNull or isErr before calling asString or
 * asErr, which check the variant themselves.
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

  public class StringNullOrError : ImmObject {

    private const int TYPE_HASH = 374499693;

    private int hash;

    /// <summary>
    /// The only instance made by the one-argument constructor, and createNull returns it every
    /// time.
    /// </summary>
    private static readonly StringNullOrError CONST_NULL = new StringNullOrError(1);

    private readonly int variant;
    private readonly System.Object value;

    /// <summary>
    /// Leaves value null and skips the null check; only CONST_NULL uses this constructor.
    /// </summary>
    private StringNullOrError(int variant) {
      this.hash = 0;
      this.variant = variant;
      this.value = null;
    }

    private StringNullOrError(int variant, System.Object value) {
      this.hash = 0;
      if (true) {
        SchemaException
          .ensure( value != null);
      }
      this.variant = variant;
      this.value = value;
    }

    public static StringNullOrError createString(System.String value) {
      if (true) {
        // A null string is refused by the constructor check, so absence has to be expressed with
        // createNull.
        return new StringNullOrError(0, value);
      }
    }

    public static StringNullOrError createNull() {
      if (true) {
        return StringNullOrError.CONST_NULL;
      }
    }

    public static StringNullOrError createErr(DataErrorInfo value) {
      if (true) {
        return new StringNullOrError(2, value);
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

    public virtual bool isErr() {
      if (true) {
        return (this.variant == 2);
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
        if (this.isNull()) {
          return ;
        }
        if (this.isErr()) {
          return ;
        }
        // Thrown only for a variant outside 0 to 2, which no factory produces.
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
          return (new java.lang.StringBuffer("string(").append(this.asString()).append(")")).ToString();
        }
        if (this.isNull()) {
          return "null";
        }
        if (this.isErr()) {
          return (new java.lang.StringBuffer("err(").append((System.Object)this.asErr()).append(")")).ToString();
        }
        throw SchemaException.err();
      }
    }

    public virtual bool eq(StringNullOrError obj) {
      if (true) {
        if ((obj == null))
          return false;

        if (ReferenceEquals(this, obj))
          return true;

        // Two null-case objects match through equal variants and the both-null branch, even when
        // they are not the same reference.
        return ((this.variant == obj.variant)
          && (((this.value == null) 
          ? (obj.value == null) 
          : ((obj.value != null)
            && (this.value.Equals(obj.value))))));
      }
    }
    
    public override bool Equals(object obj) {
      if (true) {
        return (((obj is StringNullOrError))
          && (eq((StringNullOrError) obj)));
      }
    }

    public override int GetHashCode() {
      if (this.hash == 0) {
        // Seeds from the variant: 1601 for a string, 1*(1-79)+1601 = 1523 for null and
        // 2*(2-79)+1601 = 1447 for an error. The null case has no value, so it XORs in TYPE_HASH
        // instead of a value hash.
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
