/*
 * Represents one of four validation errors for a prompt set entry as an immutable tagged value. An
 * int variant selects the case, and an optional payload carries the nested PromptSetCondError for
 * the display and read-only condition cases. Both constructors are private, so the factories are
 * the only way to create one. The two cases without a payload reuse shared instances, while the
 * condition cases wrap a new object around their error. Callers test the case with an is method
 * before unwrapping it with the matching as method, and equality and the cached hash both combine
 * variant and payload.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime;
using schema.runtime.err;
using ocean.common;

namespace genrap.ui.appLogic.mgrs.prompting.types {
//SCHEMA: datatype PromptSetBasicError

/**
*** Value type [PromptSetBasicError] returned by
*** expression form "pkg:mgrs/prompting/types.PromptSetBasicError.createInvalidLabel()" and others.
***
*** Immutable type.
*** Plain variant type.
**/
  public class PromptSetBasicError
     : ImmObject {

    /// <summary>
    /// Cached hash, where 0 means not yet computed. GetHashCode stores TYPE_HASH instead of a
    /// computed 0 so the cache still takes effect.
    /// </summary>
    private int hash = 0;
    private const int TYPE_HASH = -2096332456;

    // type constant declarations
    private static readonly PromptSetBasicError CONST_INVALIDLABEL = new PromptSetBasicError(0);
    /// <summary>
    /// Shared variant 1 instance. createInvalidDescription returns this same object every time, so
    /// two such values hit the reference check in eq.
    /// </summary>
    private static readonly PromptSetBasicError CONST_INVALIDDESCRIPTION = new PromptSetBasicError(1);

    // field declarations
    private readonly int variant;
    /// <summary>
    /// Null for variants 0 and 1, and a non-null PromptSetCondError for variants 2 and 3.
    /// </summary>
    private readonly Object value;

    // private constructors

    private PromptSetBasicError(
        int variant
    ) {
      this.variant = variant;
      this.value = null;
    }

    private PromptSetBasicError(
        int variant, Object value
    ) {
      // Payload cases must carry a value, so a null payload fails here and the as methods cannot
      // hand back null.
      SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    // expression factories

    public static PromptSetBasicError createInvalidLabel() {
      return PromptSetBasicError.CONST_INVALIDLABEL;
    }

    public static PromptSetBasicError createInvalidDescription() {
      return PromptSetBasicError.CONST_INVALIDDESCRIPTION;
    }

    public static PromptSetBasicError createInvalidDisplayCond(
        PromptSetCondError value
    ) {
      // Builds a new object on each call, so two display-condition errors are equal only through
      // the payload comparison in eq.
      return new PromptSetBasicError(2, value);
    }

    public static PromptSetBasicError createInvalidReadonlyCond(
        PromptSetCondError value
    ) {
      return new PromptSetBasicError(3, value);
    }

    // variant property operations

    public virtual bool isInvalidLabel() {
      return this.variant == 0;
    }

    public virtual bool isInvalidDescription() {
      return this.variant == 1;
    }

    public virtual bool isInvalidDisplayCond() {
      return this.variant == 2;
    }

    /// <summary>
    /// Fails the schema check unless this is variant 2, so test isInvalidDisplayCond first.
    /// </summary>
    public virtual PromptSetCondError asInvalidDisplayCond() {
      SchemaException.ensure(isInvalidDisplayCond());
      return (PromptSetCondError)this.value;
    }

    public virtual bool isInvalidReadonlyCond() {
      return this.variant == 3;
    }

    public virtual PromptSetCondError asInvalidReadonlyCond() {
      SchemaException.ensure(isInvalidReadonlyCond());
      return (PromptSetCondError)this.value;
    }

    // pattern matchers

    public virtual void match() {
      // Only confirms that the variant is one of the four known cases and throws Err.errM
      // otherwise; nothing is unpacked.
      if (isInvalidLabel()) {
      }
      else if (isInvalidDescription()) {
      }
      else if (isInvalidDisplayCond()) {
      }
      else if (isInvalidReadonlyCond()) {
      }
      else {
        throw Err.errM(this);
      }
    }

    /// <summary>
    /// Unlike match, this also reads the payload of the condition cases, so the checks inside the
    /// as methods run too.
    /// </summary>
    public virtual void matchUnpack() {
      if (isInvalidLabel()) {
      }
      else if (isInvalidDescription()) {
      }
      else if (isInvalidDisplayCond()) {
        asInvalidDisplayCond();
      }
      else if (isInvalidReadonlyCond()) {
        asInvalidReadonlyCond();
      }
      else {
        throw Err.errM(this);
      }
    }

    // object methods

    public override string ToString() {
      if (isInvalidLabel()) {
        return "invalidLabel";
      }
      else if (isInvalidDescription()) {
        return "invalidDescription";
      }
      else if (isInvalidDisplayCond()) {
        return "invalidDisplayCond(" + asInvalidDisplayCond() + ")";
      }
      else if (isInvalidReadonlyCond()) {
        return "invalidReadonlyCond(" + asInvalidReadonlyCond() + ")";
      }
      else {
        // Reached only for a variant outside 0 to 3, which the private constructors and the
        // factories never produce.
        throw SchemaException.err();
      }
    }

    public virtual bool eq(PromptSetBasicError obj) {
      if (obj == null) {
        return false;
      } // end if
      if (this == obj) {
        return true;
      } // end if
      // Compares the variant first, then the payload by Equals. For the payload-free cases both
      // payloads are null, so two such values are equal exactly when their variants match.
      return this.variant == obj.variant && (this.value == null ? obj.value == null : this.value.Equals(obj.value));
    }

    public override bool Equals(Object obj) {
      return obj is PromptSetBasicError && this.eq((PromptSetBasicError)obj);
    }

    public override int GetHashCode() {
      if (this.hash == 0) {
        // The seed depends on the variant: 0 gives 1601, 1 gives 1523, 2 gives 1447 and 3 gives
        // 1373. Payload-free cases then mix in TYPE_HASH, and the others mix in the payload hash.
        int hash = variant * (variant - 79) + 1601;
        if (value != null) {
          hash = hash ^ ( value is string ? value.GetHashCode() : value.GetHashCode() );
        } // end if
        else {
          hash = hash ^ TYPE_HASH;
        } // end else
        this.hash = hash != 0 ? hash : TYPE_HASH;
      } // end if
      return this.hash;
    }

  }
}
