/*
 * Holds either a boolean or a DataErrorInfo, told apart by the variant field: 0 is a bool boxed as
 * java.lang.Boolean and 1 is an error. Callers test with isBool or isErr before calling the
 * matching asX accessor, which checks the variant with ensure first. Equality needs the same
 * variant and equal values, and the hash is cached after its first use.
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

  public class BoolOrError : ImmObject {

    private const int TYPE_HASH = -2062560389;

    private int hash;

    private readonly int variant;
    private readonly System.Object value;

    /// <summary>
    /// Both factories pass a value, and this check refuses a null one, so createErr(null) fails
    /// here.
    /// </summary>
    private BoolOrError(int variant, System.Object value) {
      this.hash = 0;
      if (true) {
        SchemaException
          .ensure( value != null);
      }
      this.variant = variant;
      this.value = value;
    }

    public static BoolOrError createBool(bool value) {
      if (true) {
        // The bool is boxed so that both cases can share the single object field; asBool unboxes
        // it again.
        return new BoolOrError(0, new java.lang.Boolean(value));
      }
    }

    public static BoolOrError createErr(DataErrorInfo value) {
      if (true) {
        return new BoolOrError(1, value);
      }
    }

    public virtual bool isBool() {
      if (true) {
        return (this.variant == 0);
      }
    }

    public virtual bool asBool() {
      if (true) {
        SchemaException
          .ensure( this.isBool());
        return ((java.lang.Boolean) value).booleanValue();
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
        if (isBool()) {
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
        if (this.isBool()) {
          // Runs the accessor for the current variant and discards the result, so that accessor's
          // ensure check is exercised.
          this.asBool();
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
        if (this.isBool()) {
          return (new java.lang.StringBuffer("bool(").append(this.asBool()).append(")")).ToString();
        }
        if (this.isErr()) {
          return (new java.lang.StringBuffer("err(").append((System.Object)this.asErr()).append(")")).ToString();
        }
        throw SchemaException.err();
      }
    }

    public virtual bool eq(BoolOrError obj) {
      if (true) {
        if ((obj == null))
          return false;

        if (ReferenceEquals(this, obj))
          return true;

        return ((this.variant == obj.variant)
          && (((this.value == null) 
          ? (obj.value == null) 
          : ((obj.value != null)
            && (this.value.Equals(obj.value))))));
      }
    }
    
    public override bool Equals(object obj) {
      if (true) {
        return (((obj is BoolOrError))
          && (eq((BoolOrError) obj)));
      }
    }

    public override int GetHashCode() {
      if (this.hash == 0) {
        // Seeds from the variant, giving 0*(0-79)+1601 = 1601 for bool and 1*(1-79)+1601 = 1523
        // for error, then XORs in the value's hash.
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
