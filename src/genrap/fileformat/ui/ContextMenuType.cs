/*
 * Represents a choice among seven fixed context menu kinds as an immutable value identified by an
 * integer variant from 0 to 6. Each create method hands back one shared constant, and the is tests
 * compare variant. ToString and ChosenTraverser.getVariantName map the same numbers to the same
 * names. Construction from a stream runs through Constr: ChosenConstr.untypedVariantConstr maps a
 * name to its number, done turns that number into the matching constant, and dispose returns it.
 * No variant carries a value, so the traverser offers none and a typed variant constructor is
 * refused.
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
public class ContextMenuType : ImmObject {
  
  public static readonly schema.runtime.types.Schema SCHEMA = new ContextMenuType_Schema();
  
  public const System.String TYPE_NAME = "ContextMenuType";
  
  /// <summary>
  /// XORed into every hash that GetHashCode returns.
  /// </summary>
  private const int TYPE_HASH = -1142258712;
  /// <summary>
  /// The constructor is private and only these seven instances are created, so each create method
  /// returns one of them and equal kinds are also the same object.
  /// </summary>
  private static readonly ContextMenuType CONST_REPORT = new ContextMenuType(0);
  private static readonly ContextMenuType CONST_UFTREE = new ContextMenuType(1);
  private static readonly ContextMenuType CONST_FILTERSTREE = new ContextMenuType(2);
  private static readonly ContextMenuType CONST_CONDSELLIST = new ContextMenuType(3);
  private static readonly ContextMenuType CONST_LINKSLIST = new ContextMenuType(4);
  private static readonly ContextMenuType CONST_REPOSITORYTREE = new ContextMenuType(5);
  private static readonly ContextMenuType CONST_UNKNOWNVARIANT = new ContextMenuType(6);
  
  private readonly int variant;
  
  private ContextMenuType(int variant) {
    this.variant = variant;
  }
  public static ContextMenuType createReport() {
    return CONST_REPORT;
  }
  public static ContextMenuType createUfTree() {
    return CONST_UFTREE;
  }
  public static ContextMenuType createFiltersTree() {
    return CONST_FILTERSTREE;
  }
  public static ContextMenuType createCondSelList() {
    return CONST_CONDSELLIST;
  }
  public static ContextMenuType createLinksList() {
    return CONST_LINKSLIST;
  }
  public static ContextMenuType createRepositoryTree() {
    return CONST_REPOSITORYTREE;
  }
  public static ContextMenuType createUnknownVariant() {
    return CONST_UNKNOWNVARIANT;
  }
  /// <summary>
  /// Does nothing for a known variant and throws Err.errM with this value if none of the seven
  /// tests holds.
  /// </summary>
  public virtual void match() {
    if(isReport()) {
    } else if(isUfTree()) {
    } else if(isFiltersTree()) {
    } else if(isCondSelList()) {
    } else if(isLinksList()) {
    } else if(isRepositoryTree()) {
    } else if(isUnknownVariant()) {
    } else {
      throw Err.errM(this);
    }
  }
  // / <summary>SRC:VariantTest</summary>
  
  public virtual bool isReport() {
    return (((variant==0)?1:0)) != 0;
  }
  
  public virtual bool isUfTree() {
    return (((variant==1)?1:0)) != 0;
  }
  
  public virtual bool isFiltersTree() {
    return (((variant==2)?1:0)) != 0;
  }
  
  public virtual bool isCondSelList() {
    return (((variant==3)?1:0)) != 0;
  }
  
  public virtual bool isLinksList() {
    return (((variant==4)?1:0)) != 0;
  }
  
  public virtual bool isRepositoryTree() {
    return (((variant==5)?1:0)) != 0;
  }
  
  public virtual bool isUnknownVariant() {
    return (((variant==6)?1:0)) != 0;
  }

  public override System.String ToString() {
    if(isReport()) {
      return "report";
    } else if(isUfTree()) {
      return "ufTree";
    } else if(isFiltersTree()) {
      return "filtersTree";
    } else if(isCondSelList()) {
      return "condSelList";
    } else if(isLinksList()) {
      return "linksList";
    } else if(isRepositoryTree()) {
      return "repositoryTree";
    } else if(isUnknownVariant()) {
      return "unknownVariant";
    } else {
      throw schema.runtime.err.SchemaException.err();
    }
  }
  public virtual bool eq(ContextMenuType obj) {
    if(obj == null) {
      return false;
    }
    return (((variant==obj.variant)?1:0)) != 0;
  }
  
  public override bool Equals(System.Object obj) {
    return (((obj is ContextMenuType) && eq((ContextMenuType)obj))?1:0) != 0;
  }
  
  public override int GetHashCode() {
    // XOR binds looser than +, so the sum is formed first. Variant 0 gives 1601 ^ TYPE_HASH,
    // variant 1 gives (1*-78+1601) = 1523 ^ TYPE_HASH, and variant 6 gives 1163 ^ TYPE_HASH. Equal
    // variants hash equally, matching eq.
    return variant*(variant-79)+1601 ^ TYPE_HASH;
  }
  public virtual SchemaTraverser traverser() {
    return new SchemaTraverser(new ChosenTraverser(this));
  }
  public class ChosenTraverser : VariantTraverser {
    
    [EditorBrowsable(EditorBrowsableState.Never)] private ContextMenuType _target;

    public ChosenTraverser ( ContextMenuType _target ) {
      if ( _target == null ) { throw new  java.lang.NullPointerException("Cannot execute method for null target"); }
      this._target = _target;
    }
    /// <summary>
    /// None of the variants holds a value, so there is nothing to traverse below the variant name.
    /// </summary>
    public virtual SchemaTraverser tryGetValue() {
      return null;
    }
    /// <summary>
    /// Uses the same names as ToString and untypedVariantConstr, so a name read here can be fed
    /// back to rebuild the same value.
    /// </summary>
    public virtual System.String getVariantName() {
      if(_target.isReport()) {
        return "report";
      } else if(_target.isUfTree()) {
        return "ufTree";
      } else if(_target.isFiltersTree()) {
        return "filtersTree";
      } else if(_target.isCondSelList()) {
        return "condSelList";
      } else if(_target.isLinksList()) {
        return "linksList";
      } else if(_target.isRepositoryTree()) {
        return "repositoryTree";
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
    /// -1 means no variant has been named yet; 0 to 6 follow the numbering of the constants above.
    /// </summary>
    private int chosen;
    /// <summary>
    /// Filled by ChosenConstr.done and returned by dispose.
    /// </summary>
    private ContextMenuType resultOrNull;
    public Constr() {
      chosen = -1;
      resultOrNull = null;
    }
    public virtual UntypedConstr asUntyped() {
      return new UntypedConstr(new ChosenConstr(this));
    }
    public class ChosenConstr : VariantConstr {
      
      [EditorBrowsable(EditorBrowsableState.Never)] private ContextMenuType.Constr _target;

      public ChosenConstr ( ContextMenuType.Constr _target ) {
        if ( _target == null ) { throw new  java.lang.NullPointerException("Cannot execute method for null target"); }
        this._target = _target;
      }
      /// <summary>
      /// Always throws, because no variant has a payload to construct; callers must use
      /// untypedVariantConstr instead.
      /// </summary>
      public virtual UntypedConstr typedVariantConstr(System.String variantName) {
        throw schema.runtime.err.SchemaException.err();
      }
      public virtual void untypedVariantConstr(System.String variantName) {
        // A variant may be named only once, so a second call fails here. An unknown name throws
        // below and leaves chosen at -1.
        schema.runtime.err.SchemaException.ensure(_target.chosen == -1);
        if(StringImpl.equals(variantName, "report")) {
          _target.chosen = 0;
          return;
        } else if(StringImpl.equals(variantName, "ufTree")) {
          _target.chosen = 1;
          return;
        } else if(StringImpl.equals(variantName, "filtersTree")) {
          _target.chosen = 2;
          return;
        } else if(StringImpl.equals(variantName, "condSelList")) {
          _target.chosen = 3;
          return;
        } else if(StringImpl.equals(variantName, "linksList")) {
          _target.chosen = 4;
          return;
        } else if(StringImpl.equals(variantName, "repositoryTree")) {
          _target.chosen = 5;
          return;
        } else if(StringImpl.equals(variantName, "unknownVariant")) {
          _target.chosen = 6;
          return;
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
      }
      public virtual void done() {
        // A second done fails here. Calling done without a prior untypedVariantConstr falls to the
        // default case, because chosen is still -1.
        schema.runtime.err.SchemaException.ensure(_target.resultOrNull == null);
        switch(_target.chosen) {
         case 0: {
          // Stores the shared constant rather than a new instance, so the result is the same
          // object createReport gives elsewhere.
          _target.resultOrNull = ContextMenuType.createReport();
          return;
         }
         case 1: {
          _target.resultOrNull = ContextMenuType.createUfTree();
          return;
         }
         case 2: {
          _target.resultOrNull = ContextMenuType.createFiltersTree();
          return;
         }
         case 3: {
          _target.resultOrNull = ContextMenuType.createCondSelList();
          return;
         }
         case 4: {
          _target.resultOrNull = ContextMenuType.createLinksList();
          return;
         }
         case 5: {
          _target.resultOrNull = ContextMenuType.createRepositoryTree();
          return;
         }
         case 6: {
          _target.resultOrNull = ContextMenuType.createUnknownVariant();
          return;
         }
         default: {
          throw schema.runtime.err.SchemaException.err();
         }
        }
      }
    }
    public virtual ContextMenuType dispose() {
      // The required order is untypedVariantConstr, then done, then dispose; calling dispose
      // before done fails here. For example, naming "linksList" and calling done makes dispose
      // return the constant whose isLinksList is true.
      schema.runtime.err.SchemaException.ensure(resultOrNull!=null);
      return resultOrNull;
    }
  }
}
}
