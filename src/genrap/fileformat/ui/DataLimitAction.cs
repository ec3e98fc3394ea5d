/*
 * Represents a choice between two variants, showDataLimitDialog and unknownVariant, as an
 * immutable value keyed by an integer variant of 0 or 1. Create methods return one of two shared
 * constants, and the is tests compare variant. ToString and getVariantName use the same names.
 * Constr rebuilds a value from its name in the order untypedVariantConstr, done, dispose, with
 * each step checking the state left by the one before.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.fileformat.ui;
using ocean.common;
using schema.runtime;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using java.lang;

namespace genrap.fileformat.ui {

// / <summary>SRC:SumPrototype</summary>

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class DataLimitAction : ImmObject {
  
  public static readonly schema.runtime.types.Schema SCHEMA = new DataLimitAction_Schema();
  
  public const System.String TYPE_NAME = "DataLimitAction";
  
  private const int TYPE_HASH = 6987687;
  /// <summary>
  /// The constructor is private and only these two instances exist, so each create method returns a
  /// shared object.
  /// </summary>
  private static readonly DataLimitAction CONST_SHOWDATALIMITDIALOG = new DataLimitAction(0);
  private static readonly DataLimitAction CONST_UNKNOWNVARIANT = new DataLimitAction(1);
  
  private readonly int variant;
  
  private DataLimitAction(int variant) {
    this.variant = variant;
  }
  public static DataLimitAction createShowDataLimitDialog() {
    return CONST_SHOWDATALIMITDIALOG;
  }
  public static DataLimitAction createUnknownVariant() {
    return CONST_UNKNOWNVARIANT;
  }
  /// <summary>
  /// Passes silently for either variant; any other variant number throws Err.errM with this value.
  /// </summary>
  public virtual void match() {
    if(isShowDataLimitDialog()) {
    } else if(isUnknownVariant()) {
    } else {
      throw Err.errM(this);
    }
  }
  // / <summary>SRC:VariantTest</summary>
  
  public virtual bool isShowDataLimitDialog() {
    return (((variant==0)?1:0)) != 0;
  }
  
  public virtual bool isUnknownVariant() {
    return (((variant==1)?1:0)) != 0;
  }

  public override System.String ToString() {
    if(isShowDataLimitDialog()) {
      return "showDataLimitDialog";
    } else if(isUnknownVariant()) {
      return "unknownVariant";
    } else {
      throw schema.runtime.err.SchemaException.err();
    }
  }
  public virtual bool eq(DataLimitAction obj) {
    if(obj == null) {
      return false;
    }
    return (((variant==obj.variant)?1:0)) != 0;
  }
  
  public override bool Equals(System.Object obj) {
    return (((obj is DataLimitAction) && eq((DataLimitAction)obj))?1:0) != 0;
  }
  
  public override int GetHashCode() {
    // Same formula as ContextMenuType: variant 0 gives 1601 ^ TYPE_HASH and variant 1 gives 1523 ^
    // TYPE_HASH, since the sum is formed before the XOR.
    return variant*(variant-79)+1601 ^ TYPE_HASH;
  }
  public virtual SchemaTraverser traverser() {
    return new SchemaTraverser(new ChosenTraverser(this));
  }
  public class ChosenTraverser : VariantTraverser {
    
    [EditorBrowsable(EditorBrowsableState.Never)] private DataLimitAction _target;

    public ChosenTraverser ( DataLimitAction _target ) {
      if ( _target == null ) { throw new  java.lang.NullPointerException("Cannot execute method for null target"); }
      this._target = _target;
    }
    /// <summary>
    /// Neither variant carries a value, so there is nothing below the name to traverse.
    /// </summary>
    public virtual SchemaTraverser tryGetValue() {
      return null;
    }
    public virtual System.String getVariantName() {
      if(_target.isShowDataLimitDialog()) {
        return "showDataLimitDialog";
      } else if(_target.isUnknownVariant()) {
        return "unknownVariant";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
    }
  }
  
  public static Constr constructor() {
    return new Constr();
  }
  public class Constr {
    /// <summary>
    /// -1 until a name is accepted, then 0 or 1 to match the constants.
    /// </summary>
    private int chosen;
    private DataLimitAction resultOrNull;
    public Constr() {
      chosen = -1;
      resultOrNull = null;
    }
    public virtual UntypedConstr asUntyped() {
      return new UntypedConstr(new ChosenConstr(this));
    }
    public class ChosenConstr : VariantConstr {
      
      [EditorBrowsable(EditorBrowsableState.Never)] private DataLimitAction.Constr _target;

      public ChosenConstr ( DataLimitAction.Constr _target ) {
        if ( _target == null ) { throw new  java.lang.NullPointerException("Cannot execute method for null target"); }
        this._target = _target;
      }
      public virtual UntypedConstr typedVariantConstr(System.String variantName) {
        // Always throws; with no payload on either variant, only untypedVariantConstr can choose
        // one.
        throw schema.runtime.err.SchemaException.err();
      }
      public virtual void untypedVariantConstr(System.String variantName) {
        // Accepts a name only while none has been chosen; an unrecognised name throws and leaves
        // chosen at -1.
        schema.runtime.err.SchemaException.ensure(_target.chosen == -1);
        if(StringImpl.equals(variantName, "showDataLimitDialog")) {
          _target.chosen = 0;
          return;
        } else if(StringImpl.equals(variantName, "unknownVariant")) {
          _target.chosen = 1;
          return;
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
      }
      public virtual void done() {
        // Blocks a second done. If chosen is still -1, the default case throws, so a name must be
        // given first.
        schema.runtime.err.SchemaException.ensure(_target.resultOrNull == null);
        switch(_target.chosen) {
         case 0: {
          _target.resultOrNull = DataLimitAction.createShowDataLimitDialog();
          // break leaves the switch with resultOrNull set, which has the same effect as returning
          // here.
          break;
         }
         case 1: {
          _target.resultOrNull = DataLimitAction.createUnknownVariant();
          break;
         }
         default: {
          throw schema.runtime.err.SchemaException.err();
         }
        }
      }
    }
    public virtual DataLimitAction dispose() {
      // Fails unless done has stored a result. For example, naming "unknownVariant" and then
      // calling done makes this return the constant for which isUnknownVariant is true.
      schema.runtime.err.SchemaException.ensure(resultOrNull!=null);
      return resultOrNull;
    }
  }
}
}
