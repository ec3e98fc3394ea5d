/*
 * Wraps one of two command kinds as an immutable tagged value. Variant 0 holds an ExprCreatorIdCmd
 * and variant 1 a PromptSetBasicCompCmd, and neither may be null. The factories build every
 * instance; mkExprCreator first pairs an id with a command through ExprCreatorIdCmd.create.
 * Readers choose the case with isExprCreator or isControl and then unwrap it with the matching as
 * method, while equality and the cached hash combine the variant with the payload.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime;
using schema.runtime.err;
using ocean.common;

namespace genrap.ui.appLogic.mgrs.prompting.types {
//SCHEMA: datatype PromptSetBasicExtCmd

/**
*** Value type [PromptSetBasicExtCmd] returned by
*** expression form "pkg:mgrs/prompting/types.PromptSetBasicExtCmd.createExprCreator(value: arg1)" and others.
***
*** Immutable type.
*** Plain variant type.
**/
  public class PromptSetBasicExtCmd
     : ImmObject {

    /// <summary>
    /// Cached hash with 0 as the empty marker, filled on the first GetHashCode call.
    /// </summary>
    private int hash = 0;
    private const int TYPE_HASH = -556238327;

    // field declarations
    private readonly int variant;
    private readonly Object value;

    // private constructors

    private PromptSetBasicExtCmd(
        int variant, Object value
    ) {
      // Both variants carry a payload, so null is rejected and every instance holds a value.
      SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    // expression factories

    public static PromptSetBasicExtCmd createExprCreator(
        ExprCreatorIdCmd value
    ) {
      return new PromptSetBasicExtCmd(0, value);
    }

    public static PromptSetBasicExtCmd createControl(
        PromptSetBasicCompCmd value
    ) {
      return new PromptSetBasicExtCmd(1, value);
    }

    /// <summary>
    /// Shortcut for createExprCreator that assembles the ExprCreatorIdCmd from its id and command
    /// parts.
    /// </summary>
    public static PromptSetBasicExtCmd mkExprCreator(
        ExprCreatorId id, ExprCreatorCmd cmd
    ) {
      return createExprCreator( ExprCreatorIdCmd.create(id, cmd) );
    }

    // variant property operations

    public virtual bool isExprCreator() {
      return this.variant == 0;
    }

    /// <summary>
    /// Fails the schema check on a control command. The cast matches the type that
    /// createExprCreator stored.
    /// </summary>
    public virtual ExprCreatorIdCmd asExprCreator() {
      SchemaException.ensure(isExprCreator());
      return (ExprCreatorIdCmd)this.value;
    }

    public virtual bool isControl() {
      return this.variant == 1;
    }

    /// <summary>
    /// Fails the schema check on an expression-creator command before casting.
    /// </summary>
    public virtual PromptSetBasicCompCmd asControl() {
      SchemaException.ensure(isControl());
      return (PromptSetBasicCompCmd)this.value;
    }

    // pattern matchers

    public virtual void match() {
      if (isExprCreator()) {
      }
      else if (isControl()) {
      }
      else {
        throw Err.errM(this);
      }
    }

    /// <summary>
    /// Reading the payload here runs the as checks on top of the variant test that match performs.
    /// </summary>
    public virtual void matchUnpack() {
      if (isExprCreator()) {
        asExprCreator();
      }
      else if (isControl()) {
        asControl();
      }
      else {
        throw Err.errM(this);
      }
    }

    // object methods

    public override string ToString() {
      if (isExprCreator()) {
        return "exprCreator(" + asExprCreator() + ")";
      }
      else if (isControl()) {
        return "control(" + asControl() + ")";
      }
      else {
        throw SchemaException.err();
      }
    }

    public virtual bool eq(PromptSetBasicExtCmd obj) {
      if (obj == null) {
        return false;
      } // end if
      if (this == obj) {
        return true;
      } // end if
      // Equal only when both the variant and the payload match; payloads compare by their own
      // Equals.
      return this.variant == obj.variant && (this.value == null ? obj.value == null : this.value.Equals(obj.value));
    }

    public override bool Equals(Object obj) {
      return obj is PromptSetBasicExtCmd && this.eq((PromptSetBasicExtCmd)obj);
    }

    public override int GetHashCode() {
      if (this.hash == 0) {
        // The seed is 1601 for exprCreator and 1523 for control, and the payload hash is then
        // XORed in.
        int hash = variant * (variant - 79) + 1601;
        if (value != null) {
          hash = hash ^ ( value is string ? value.GetHashCode() : value.GetHashCode() );
        } // end if
        else {
          hash = hash ^ TYPE_HASH;
        } // end else
        // A computed 0 is replaced by TYPE_HASH so that 0 in hash keeps meaning not yet computed.
        this.hash = hash != 0 ? hash : TYPE_HASH;
      } // end if
      return this.hash;
    }
  }
}
