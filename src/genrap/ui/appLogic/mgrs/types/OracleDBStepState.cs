/*
 * Holds one step's state as an immutable record of eight fields: the inputs, the last chosen
 * server option, an error table, three enable flags, the supported drivers and the SQL commands.
 * The private constructor is reached only from create, which runs every reference argument through
 * an ensure check, and from the set methods, which check only their new value and copy the rest
 * from an instance that already passed. Each set method returns a new state, so updates chain,
 * e.g. s.setDetailsEnabled(true).setTnsnameEnabled(false), leaving s as it was. Equality is field
 * by field, and the hash is cached per instance.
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


public class OracleDBStepState : ImmObject {
  /// <summary>
  /// Seeds the hash and also stands in for a computed hash of zero.
  /// </summary>
  private static int TYPE_HASH = -1287095831;

  /// <summary>
  /// 0 means not yet computed. Each new instance starts at 0, so a state produced by a set method
  /// computes its own hash.
  /// </summary>
  private int hash;

  private readonly OracleDBInputs input;
  private readonly DatabaseServerOption lastHistoryChosen;
  private readonly DataSourceErrorTable stepErrors;
  private readonly bool detailsEnabled;
  private readonly bool tnsnameEnabled;
  private readonly bool tnsRadioButtonEnabled;
  private readonly SupportedOracleDrivers supportedDrivers;
  private readonly genrap.odl.intf.types.server.SQLCommands commands;

  /// <summary>
  /// Performs no checks. The non-null rule holds only because create and the set methods are the
  /// only callers.
  /// </summary>
  private OracleDBStepState
    (OracleDBInputs input,
     DatabaseServerOption lastHistoryChosen,
     DataSourceErrorTable stepErrors,
     bool detailsEnabled,
     bool tnsnameEnabled,
     bool tnsRadioButtonEnabled,
     SupportedOracleDrivers supportedDrivers,
     genrap.odl.intf.types.server.SQLCommands commands
     ) {
    this.hash = 0;
    this.input = input;
    this.lastHistoryChosen = lastHistoryChosen;
    this.stepErrors = stepErrors;
    this.detailsEnabled = detailsEnabled;
    this.tnsnameEnabled = tnsnameEnabled;
    this.tnsRadioButtonEnabled = tnsRadioButtonEnabled;
    this.supportedDrivers = supportedDrivers;
    this.commands = commands;
  }

  /// <summary>
  /// Checks each reference argument in declaration order before building the state.
  /// </summary>
  public static OracleDBStepState create
    (OracleDBInputs input,
     DatabaseServerOption lastHistoryChosen,
     DataSourceErrorTable stepErrors,
     bool detailsEnabled,
     bool tnsnameEnabled,
     bool tnsRadioButtonEnabled,
     SupportedOracleDrivers supportedDrivers,
     genrap.odl.intf.types.server.SQLCommands commands
     ) {
    SchemaException.ensure(input != null);
    SchemaException.ensure(lastHistoryChosen != null);
    SchemaException.ensure(stepErrors != null);
    // always ok
    SchemaException.ensure(true);
    // always ok
    SchemaException.ensure(true);
    // always ok
    SchemaException.ensure(true);
    SchemaException.ensure(supportedDrivers != null);
    SchemaException.ensure(commands != null);
    
    return new OracleDBStepState
      (input, lastHistoryChosen, stepErrors, detailsEnabled, tnsnameEnabled, tnsRadioButtonEnabled, supportedDrivers, commands);
  }

  public virtual OracleDBInputs getInput() {
    return input;
  }

  public virtual DatabaseServerOption getLastHistoryChosen() {
    return lastHistoryChosen;
  }

  public virtual DataSourceErrorTable getStepErrors() {
    return stepErrors;
  }

  public virtual bool getDetailsEnabled() {
    return detailsEnabled;
  }

  public virtual bool getTnsnameEnabled() {
    return tnsnameEnabled;
  }

  public virtual bool getTnsRadioButtonEnabled() {
    return tnsRadioButtonEnabled;
  }

  public virtual SupportedOracleDrivers getSupportedDrivers() {
    return supportedDrivers;
  }

  public virtual genrap.odl.intf.types.server.SQLCommands getCommands() {
    return commands;
  }


  /// <summary>
  /// Only the new value is checked; the other seven fields come from this instance, which already
  /// passed its checks. Every set method below follows the same pattern.
  /// </summary>
  public virtual OracleDBStepState setInput(OracleDBInputs input) {
    SchemaException.ensure(input != null);
    return new OracleDBStepState
      (input, lastHistoryChosen, stepErrors, detailsEnabled, tnsnameEnabled, tnsRadioButtonEnabled, supportedDrivers, commands);
  }
  public virtual OracleDBStepState setLastHistoryChosen(DatabaseServerOption lastHistoryChosen) {
    SchemaException.ensure(lastHistoryChosen != null);
    return new OracleDBStepState
      (input, lastHistoryChosen, stepErrors, detailsEnabled, tnsnameEnabled, tnsRadioButtonEnabled, supportedDrivers, commands);
  }
  public virtual OracleDBStepState setStepErrors(DataSourceErrorTable stepErrors) {
    SchemaException.ensure(stepErrors != null);
    return new OracleDBStepState
      (input, lastHistoryChosen, stepErrors, detailsEnabled, tnsnameEnabled, tnsRadioButtonEnabled, supportedDrivers, commands);
  }
  public virtual OracleDBStepState setDetailsEnabled(bool detailsEnabled) {
    // always ok
    SchemaException.ensure(true);
    return new OracleDBStepState
      (input, lastHistoryChosen, stepErrors, detailsEnabled, tnsnameEnabled, tnsRadioButtonEnabled, supportedDrivers, commands);
  }
  public virtual OracleDBStepState setTnsnameEnabled(bool tnsnameEnabled) {
    // always ok
    SchemaException.ensure(true);
    return new OracleDBStepState
      (input, lastHistoryChosen, stepErrors, detailsEnabled, tnsnameEnabled, tnsRadioButtonEnabled, supportedDrivers, commands);
  }
  public virtual OracleDBStepState setTnsRadioButtonEnabled(bool tnsRadioButtonEnabled) {
    // always ok
    SchemaException.ensure(true);
    return new OracleDBStepState
      (input, lastHistoryChosen, stepErrors, detailsEnabled, tnsnameEnabled, tnsRadioButtonEnabled, supportedDrivers, commands);
  }
  public virtual OracleDBStepState setSupportedDrivers(SupportedOracleDrivers supportedDrivers) {
    SchemaException.ensure(supportedDrivers != null);
    return new OracleDBStepState
      (input, lastHistoryChosen, stepErrors, detailsEnabled, tnsnameEnabled, tnsRadioButtonEnabled, supportedDrivers, commands);
  }
  public virtual OracleDBStepState setCommands(genrap.odl.intf.types.server.SQLCommands commands) {
    SchemaException.ensure(commands != null);
    return new OracleDBStepState
      (input, lastHistoryChosen, stepErrors, detailsEnabled, tnsnameEnabled, tnsRadioButtonEnabled, supportedDrivers, commands);
  }

  public override bool Equals(Object obj) {
    return obj is OracleDBStepState && this.eq((OracleDBStepState) obj);
  }

  /// <summary>
  /// Compares fields in declaration order and stops at the first difference. Reference fields are
  /// compared with their own eq rather than Equals, and the flags with ==.
  /// </summary>
  public virtual bool eq(OracleDBStepState obj) {
    if(obj == null) return false;
    if(this == obj) return true;
    if(!eqInput(this, obj)) return false;
    if(!eqLastHistoryChosen(this, obj)) return false;
    if(!eqStepErrors(this, obj)) return false;
    if(!eqDetailsEnabled(this, obj)) return false;
    if(!eqTnsnameEnabled(this, obj)) return false;
    if(!eqTnsRadioButtonEnabled(this, obj)) return false;
    if(!eqSupportedDrivers(this, obj)) return false;
    if(!eqCommands(this, obj)) return false;
    return true;
  }

  /// <summary>
  /// Null-aware comparison: two nulls are equal, and a single null is not. Since create and the set
  /// methods check every reference field, both values are present here and the result comes from
  /// vo1.eq(vo2); the next three helpers and eqCommands work the same way.
  /// </summary>
  private static bool eqInput
    (OracleDBStepState o1,
     OracleDBStepState o2) {
    OracleDBInputs vo1 = o1.getInput();
    OracleDBInputs vo2 = o2.getInput();
    if(vo1 == null) {
      if(vo2 != null) return false;
    } else {
      if(vo2 == null || !(vo1.eq(vo2))) return false;
    }
    return true;
  }

  private static bool eqLastHistoryChosen
    (OracleDBStepState o1,
     OracleDBStepState o2) {
    DatabaseServerOption vo1 = o1.getLastHistoryChosen();
    DatabaseServerOption vo2 = o2.getLastHistoryChosen();
    if(vo1 == null) {
      if(vo2 != null) return false;
    } else {
      if(vo2 == null || !(vo1.eq(vo2))) return false;
    }
    return true;
  }

  private static bool eqStepErrors
    (OracleDBStepState o1,
     OracleDBStepState o2) {
    DataSourceErrorTable vo1 = o1.getStepErrors();
    DataSourceErrorTable vo2 = o2.getStepErrors();
    if(vo1 == null) {
      if(vo2 != null) return false;
    } else {
      if(vo2 == null || !(vo1.eq(vo2))) return false;
    }
    return true;
  }

  /// <summary>
  /// The flags are plain bools, so this comparison needs no null handling.
  /// </summary>
  private static bool eqDetailsEnabled
    (OracleDBStepState o1,
     OracleDBStepState o2) {
    bool vo1 = o1.getDetailsEnabled();
    bool vo2 = o2.getDetailsEnabled();
    return vo1 == vo2;
  }

  private static bool eqTnsnameEnabled
    (OracleDBStepState o1,
     OracleDBStepState o2) {
    bool vo1 = o1.getTnsnameEnabled();
    bool vo2 = o2.getTnsnameEnabled();
    return vo1 == vo2;
  }

  private static bool eqTnsRadioButtonEnabled
    (OracleDBStepState o1,
     OracleDBStepState o2) {
    bool vo1 = o1.getTnsRadioButtonEnabled();
    bool vo2 = o2.getTnsRadioButtonEnabled();
    return vo1 == vo2;
  }

  private static bool eqSupportedDrivers
    (OracleDBStepState o1,
     OracleDBStepState o2) {
    SupportedOracleDrivers vo1 = o1.getSupportedDrivers();
    SupportedOracleDrivers vo2 = o2.getSupportedDrivers();
    if(vo1 == null) {
      if(vo2 != null) return false;
    } else {
      if(vo2 == null || !(vo1.eq(vo2))) return false;
    }
    return true;
  }

  private static bool eqCommands
    (OracleDBStepState o1,
     OracleDBStepState o2) {
    genrap.odl.intf.types.server.SQLCommands vo1 = o1.getCommands();
    genrap.odl.intf.types.server.SQLCommands vo2 = o2.getCommands();
    if(vo1 == null) {
      if(vo2 != null) return false;
    } else {
      if(vo2 == null || !(vo1.eq(vo2))) return false;
    }
    return true;
  }

  /// <summary>
  /// Renders {input=..., lastHistoryChosen=..., ..., commands=...} in declaration order, with the
  /// three flags printed as true or false.
  /// </summary>
  public override String ToString() {
    java.lang.StringBuffer buf = new java.lang.StringBuffer();
    buf.append('{');
    buf.append("input").append('=');
    buf.append((Object)getInput());
    buf.append(", ");
    buf.append("lastHistoryChosen").append('=');
    buf.append((Object)getLastHistoryChosen());
    buf.append(", ");
    buf.append("stepErrors").append('=');
    buf.append((Object)getStepErrors());
    buf.append(", ");
    buf.append("detailsEnabled").append('=');
    buf.append(getDetailsEnabled());
    buf.append(", ");
    buf.append("tnsnameEnabled").append('=');
    buf.append(getTnsnameEnabled());
    buf.append(", ");
    buf.append("tnsRadioButtonEnabled").append('=');
    buf.append(getTnsRadioButtonEnabled());
    buf.append(", ");
    buf.append("supportedDrivers").append('=');
    buf.append((Object)getSupportedDrivers());
    buf.append(", ");
    buf.append("commands").append('=');
    buf.append((Object)getCommands());
    buf.append('}');
    return buf.ToString();
  }

  /// <summary>
  /// Computed once and then cached. Each field's hash plus a fixed per-field offset is XORed into
  /// TYPE_HASH, so the same hash value in different fields contributes differently.
  /// </summary>
  public override int GetHashCode() {
    if(hash == 0) {
      int h = TYPE_HASH;
      // Calls GetHashCode without a null check, relying on create and the set methods having
      // checked input; the other object fields below rely on the same rule.
      h ^= input.GetHashCode() + -1604934534;
      h ^= lastHistoryChosen.GetHashCode() + -711107872;
      h ^= stepErrors.GetHashCode() + 200555175;
      // Each flag XORs in one of two constants that are bitwise complements of each other
      // (~1140882415 is -1140882416), so flipping a flag flips every bit of its contribution.
      h ^= (detailsEnabled ? 1140882415 : -1140882416);
      h ^= (tnsnameEnabled ? -1878249299 : 1878249298);
      h ^= (tnsRadioButtonEnabled ? -1874822851 : 1874822850);
      h ^= supportedDrivers.GetHashCode() + -1007544819;
      h ^= commands.GetHashCode() + -2101919784;
      // A stored 0 would be indistinguishable from not cached, so TYPE_HASH is stored instead.
      hash = (h != 0) ? h : TYPE_HASH;
    }
    return hash;
  }
// built-in operations

  public new virtual Object MemberwiseClone() {
    // ObjectImpl.clone runs first; the copy is shallow, sharing the field objects and the cached
    // hash with this state.
    ObjectImpl.clone(this);
    return (OracleDBStepState) base.MemberwiseClone();
  }

}

} // package genrap.ui.appLogic.mgrs.types
