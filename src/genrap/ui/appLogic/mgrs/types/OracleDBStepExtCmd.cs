/*
 * Represents one command from a fixed set of thirteen kinds as an immutable tagged value: an
 * integer variant from 0 to 12 picks the kind, and an optional payload holds its argument. Kinds
 * 0–3 and 9 carry no payload and are handed out as shared singletons. Kinds 4–8 carry a String and
 * 10–12 a bool boxed as java.lang.Boolean, and their factories build a new instance on each call.
 * Callers test the kind with an is method before reading the payload with the matching as method,
 * which checks the kind again. Equality and the lazily cached hash both come from the variant plus
 * the payload.
 */
namespace genrap.ui.appLogic.mgrs.types {
using System;

using schema.runtime.err;

using ocean.common;

using genrap;

using com.ms.vjsharp;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;

using genrap.config;


public class OracleDBStepExtCmd : ImmObject {
  /// <summary>
  /// Mixed into the hash when there is no payload, and also used in place of a computed hash of
  /// zero.
  /// </summary>
  private const int TYPE_HASH = -1641859839;
  /// <summary>
  /// Cached hash, where 0 means not yet computed. It is not readonly because GetHashCode fills it
  /// on first call; the fields it is derived from are readonly, so the cached value stays valid.
  /// </summary>
  private int hash;

  /// <summary>
  /// Each payload-free kind shares one instance, so every call to its factory returns the same
  /// reference and eq succeeds on its identity check.
  /// </summary>
  private static readonly OracleDBStepExtCmd CONST_SETNATIVEEXTCMD = new OracleDBStepExtCmd(0);
  private static readonly OracleDBStepExtCmd CONST_SETCLIENTEXTCMD = new OracleDBStepExtCmd(1);
  private static readonly OracleDBStepExtCmd CONST_SETTNSNAMEDESCREXTCMD = new OracleDBStepExtCmd(2);
  private static readonly OracleDBStepExtCmd CONST_SETDETAILEDDESCREXTCMD = new OracleDBStepExtCmd(3);
  /// <summary>
  /// Variant 9 sits between the String kinds (4–8) and the Boolean kinds (10–12), so the numbers do
  /// not group by payload type.
  /// </summary>
  private static readonly OracleDBStepExtCmd CONST_RUNORACLEDBSTEPINITIALFOCUSEXTCMD = new OracleDBStepExtCmd(9);

  /// <summary>
  /// Tag in 0..12. Only the private constructors set it and only this class calls them, so no other
  /// value occurs.
  /// </summary>
  private readonly int variant;
  /// <summary>
  /// Null exactly for the payload-free variants; otherwise a String or a java.lang.Boolean,
  /// matching the variant.
  /// </summary>
  private readonly Object value;

  private OracleDBStepExtCmd(int variant) {
    hash = 0;
    this.variant = variant;
    this.value = null;
  }

  private OracleDBStepExtCmd(int variant, Object value) {
    hash = 0;
    
    
    // A payload-carrying kind must have a payload: a null string passed to createSetTnsnameExtCmd
    // or its siblings is caught by this check, which keeps value null only for payload-free
    // variants.
    SchemaException.ensure(value != null);
    
    this.variant = variant;
    this.value = value;
  }

  public static OracleDBStepExtCmd createSetNativeExtCmd() {
    return CONST_SETNATIVEEXTCMD;
  }

  public static OracleDBStepExtCmd createSetClientExtCmd() {
    return CONST_SETCLIENTEXTCMD;
  }

  public static OracleDBStepExtCmd createSetTnsnameDescrExtCmd() {
    return CONST_SETTNSNAMEDESCREXTCMD;
  }

  public static OracleDBStepExtCmd createSetDetailedDescrExtCmd() {
    return CONST_SETDETAILEDDESCREXTCMD;
  }

  /// <summary>
  /// Unlike the payload-free factories, each call creates a new instance, so two commands built
  /// from equal strings are distinct objects that still compare equal through eq.
  /// </summary>
  public static OracleDBStepExtCmd createSetTnsnameExtCmd(String value) {
    return new OracleDBStepExtCmd(4, value);
  }

  public static OracleDBStepExtCmd createSetServerExtCmd(String value) {
    return new OracleDBStepExtCmd(5, value);
  }

  public static OracleDBStepExtCmd createSetDatabaseExtCmd(String value) {
    return new OracleDBStepExtCmd(6, value);
  }

  public static OracleDBStepExtCmd createSetUserExtCmd(String value) {
    return new OracleDBStepExtCmd(7, value);
  }

  public static OracleDBStepExtCmd createSetPasswordExtCmd(String value) {
    return new OracleDBStepExtCmd(8, value);
  }

  public static OracleDBStepExtCmd createRunOracleDBStepInitialFocusExtCmd() {
    return CONST_RUNORACLEDBSTEPINITIALFOCUSEXTCMD;
  }

  public static OracleDBStepExtCmd createSetTnsnameEnabledExtCmd(bool value) {
    // The bool is boxed so it fits the Object payload field; asSetTnsnameEnabledExtCmd unboxes it
    // again with booleanValue.
    return new OracleDBStepExtCmd(10, new java.lang.Boolean(value));
  }

  public static OracleDBStepExtCmd createSetTnsRadioButtonEnabledExtCmd(bool value) {
    return new OracleDBStepExtCmd(11, new java.lang.Boolean(value));
  }

  public static OracleDBStepExtCmd createSetDetailsEnabledExtCmd(bool value) {
    return new OracleDBStepExtCmd(12, new java.lang.Boolean(value));
  }

  public virtual bool isSetNativeExtCmd() {
    return variant == 0;
  }

  public virtual bool isSetClientExtCmd() {
    return variant == 1;
  }

  public virtual bool isSetTnsnameDescrExtCmd() {
    return variant == 2;
  }

  public virtual bool isSetDetailedDescrExtCmd() {
    return variant == 3;
  }

  public virtual bool isSetTnsnameExtCmd() {
    return variant == 4;
  }

  public virtual String asSetTnsnameExtCmd() {
    // Reading the payload of the wrong kind is caught by this check instead of casting some other
    // kind's payload.
    SchemaException.ensure(isSetTnsnameExtCmd());
    return ((String) value);
  }

  public virtual bool isSetServerExtCmd() {
    return variant == 5;
  }

  public virtual String asSetServerExtCmd() {
    SchemaException.ensure(isSetServerExtCmd());
    return ((String) value);
  }

  public virtual bool isSetDatabaseExtCmd() {
    return variant == 6;
  }

  public virtual String asSetDatabaseExtCmd() {
    SchemaException.ensure(isSetDatabaseExtCmd());
    return ((String) value);
  }

  public virtual bool isSetUserExtCmd() {
    return variant == 7;
  }

  public virtual String asSetUserExtCmd() {
    SchemaException.ensure(isSetUserExtCmd());
    return ((String) value);
  }

  public virtual bool isSetPasswordExtCmd() {
    return variant == 8;
  }

  public virtual String asSetPasswordExtCmd() {
    SchemaException.ensure(isSetPasswordExtCmd());
    return ((String) value);
  }

  public virtual bool isRunOracleDBStepInitialFocusExtCmd() {
    return variant == 9;
  }

  public virtual bool isSetTnsnameEnabledExtCmd() {
    return variant == 10;
  }

  public virtual bool asSetTnsnameEnabledExtCmd() {
    SchemaException.ensure(isSetTnsnameEnabledExtCmd());
    return ((java.lang.Boolean) value).booleanValue();
  }

  public virtual bool isSetTnsRadioButtonEnabledExtCmd() {
    return variant == 11;
  }

  public virtual bool asSetTnsRadioButtonEnabledExtCmd() {
    SchemaException.ensure(isSetTnsRadioButtonEnabledExtCmd());
    return ((java.lang.Boolean) value).booleanValue();
  }

  public virtual bool isSetDetailsEnabledExtCmd() {
    return variant == 12;
  }

  public virtual bool asSetDetailsEnabledExtCmd() {
    SchemaException.ensure(isSetDetailsEnabledExtCmd());
    return ((java.lang.Boolean) value).booleanValue();
  }

  /// <summary>
  /// Runs the kind tests in variant order and returns on the first hit. The final throw is reached
  /// only for a variant outside 0..12, which no factory produces.
  /// </summary>
  public virtual void match() {
    if(isSetNativeExtCmd()) {
      return;
    }
    if(isSetClientExtCmd()) {
      return;
    }
    if(isSetTnsnameDescrExtCmd()) {
      return;
    }
    if(isSetDetailedDescrExtCmd()) {
      return;
    }
    if(isSetTnsnameExtCmd()) {
      return;
    }
    if(isSetServerExtCmd()) {
      return;
    }
    if(isSetDatabaseExtCmd()) {
      return;
    }
    if(isSetUserExtCmd()) {
      return;
    }
    if(isSetPasswordExtCmd()) {
      return;
    }
    if(isRunOracleDBStepInitialFocusExtCmd()) {
      return;
    }
    if(isSetTnsnameEnabledExtCmd()) {
      return;
    }
    if(isSetTnsRadioButtonEnabledExtCmd()) {
      return;
    }
    if(isSetDetailsEnabledExtCmd()) {
      return;
    }
    throw Err.errM(this);
  }
  /// <summary>
  /// Like match, but for payload kinds it also calls the matching as accessor, so each payload's
  /// kind check runs once; the returned values are discarded.
  /// </summary>
  public virtual void matchUnpack() {
    if(isSetNativeExtCmd()) {
      return;
    }
    if(isSetClientExtCmd()) {
      return;
    }
    if(isSetTnsnameDescrExtCmd()) {
      return;
    }
    if(isSetDetailedDescrExtCmd()) {
      return;
    }
    if(isSetTnsnameExtCmd()) {
      asSetTnsnameExtCmd();
      return;
    }
    if(isSetServerExtCmd()) {
      asSetServerExtCmd();
      return;
    }
    if(isSetDatabaseExtCmd()) {
      asSetDatabaseExtCmd();
      return;
    }
    if(isSetUserExtCmd()) {
      asSetUserExtCmd();
      return;
    }
    if(isSetPasswordExtCmd()) {
      asSetPasswordExtCmd();
      return;
    }
    if(isRunOracleDBStepInitialFocusExtCmd()) {
      return;
    }
    if(isSetTnsnameEnabledExtCmd()) {
      asSetTnsnameEnabledExtCmd();
      return;
    }
    if(isSetTnsRadioButtonEnabledExtCmd()) {
      asSetTnsRadioButtonEnabledExtCmd();
      return;
    }
    if(isSetDetailsEnabledExtCmd()) {
      asSetDetailsEnabledExtCmd();
      return;
    }
    throw Err.errM(this);
  }
  /// <summary>
  /// Payload-free kinds render as their bare name and payload kinds as name(payload). For example,
  /// createSetServerExtCmd("db1") gives setServerExtCmd(db1), and
  /// createSetDetailsEnabledExtCmd(true) gives setDetailsEnabledExtCmd(true).
  /// </summary>
  public override String ToString() {
    if(isSetNativeExtCmd()) {
      return "setNativeExtCmd";
    } else if(isSetClientExtCmd()) {
      return "setClientExtCmd";
    } else if(isSetTnsnameDescrExtCmd()) {
      return "setTnsnameDescrExtCmd";
    } else if(isSetDetailedDescrExtCmd()) {
      return "setDetailedDescrExtCmd";
    } else if(isSetTnsnameExtCmd()) {
      return new java.lang.StringBuffer().append("setTnsnameExtCmd").
               append('(').append(asSetTnsnameExtCmd()).append(')').
               ToString();
    } else if(isSetServerExtCmd()) {
      return new java.lang.StringBuffer().append("setServerExtCmd").
               append('(').append(asSetServerExtCmd()).append(')').
               ToString();
    } else if(isSetDatabaseExtCmd()) {
      return new java.lang.StringBuffer().append("setDatabaseExtCmd").
               append('(').append(asSetDatabaseExtCmd()).append(')').
               ToString();
    } else if(isSetUserExtCmd()) {
      return new java.lang.StringBuffer().append("setUserExtCmd").
               append('(').append(asSetUserExtCmd()).append(')').
               ToString();
    } else if(isSetPasswordExtCmd()) {
      return new java.lang.StringBuffer().append("setPasswordExtCmd").
               append('(').append(asSetPasswordExtCmd()).append(')').
               ToString();
    } else if(isRunOracleDBStepInitialFocusExtCmd()) {
      return "runOracleDBStepInitialFocusExtCmd";
    } else if(isSetTnsnameEnabledExtCmd()) {
      return new java.lang.StringBuffer().append("setTnsnameEnabledExtCmd").
               append('(').append(asSetTnsnameEnabledExtCmd()).append(')').
               ToString();
    } else if(isSetTnsRadioButtonEnabledExtCmd()) {
      return new java.lang.StringBuffer().append("setTnsRadioButtonEnabledExtCmd").
               append('(').append(asSetTnsRadioButtonEnabledExtCmd()).append(')').
               ToString();
    } else if(isSetDetailsEnabledExtCmd()) {
      return new java.lang.StringBuffer().append("setDetailsEnabledExtCmd").
               append('(').append(asSetDetailsEnabledExtCmd()).append(')').
               ToString();
    }
    // Not reached for instances built by this class's factories, since every variant 0..12 has a
    // branch above.
    throw SchemaException.err();
  }

  /// <summary>
  /// Two commands are equal when variant and payload both match. Payloads are compared with Equals,
  /// so String contents and Boolean values decide, and a null payload only equals another null.
  /// </summary>
  public virtual bool eq(OracleDBStepExtCmd obj) {
    if(obj == null) return false;
    if(this == obj) return true;
    if(variant != obj.variant) return false;
    if(value == null) {
      if(obj.value != null) return false;
    } else {
      if(obj.value == null || !(value.Equals(obj.value))) return false;
    }
    return true;
  }

  public override bool Equals(Object obj) {
    return obj is OracleDBStepExtCmd && this.eq((OracleDBStepExtCmd)obj);
  }

  /// <summary>
  /// Computed on first call and then cached. The variant gives a base of variant*(variant-79)+1601,
  /// which is XORed with the payload's hash, or with TYPE_HASH when there is no payload. For
  /// example, variant 4 gives 4*(-75)+1601 = 1301 before the string hash is mixed in, and variant 0
  /// gives 1601 ^ TYPE_HASH.
  /// </summary>
  public override int GetHashCode() {
    if(hash == 0) {
      int h = variant * (variant - 79) + 1601;
      if(value != null) {
        // Strings are hashed with StringImpl.hashCode and every other payload with
        // ObjectImpl.hashCode.
        h ^= ((value is String) ? StringImpl.hashCode((String) value) : ObjectImpl.hashCode(value));
      } else {
        h ^= TYPE_HASH;
      }
      // A stored 0 would read as not cached and force a recomputation on every call, so it is
      // replaced by TYPE_HASH.
      hash = (h != 0) ? h : TYPE_HASH;
    }
    return hash;
  }
// built-in operations

  public new virtual Object MemberwiseClone() {
    // ObjectImpl.clone runs first; the copy returned is shallow, sharing the payload and the
    // cached hash with this command.
    ObjectImpl.clone(this);
    return (OracleDBStepExtCmd) base.MemberwiseClone();
  }

}

} // package genrap.ui.appLogic.mgrs.types
