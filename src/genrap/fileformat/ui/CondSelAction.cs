  /*
   * CondSelAction is an immutable value with ten named cases, each stored as one int and created
   * once as a shared instance. It offers an is-test per case, name-based printing, equality and
   * hashing, plus two helpers that move values to and from names. A builder reached through
   * constructor() and asUntyped() records one case name in Constr.chosen; done() turns that number
   * into the shared instance, stored in resultOrNull, and dispose() hands it back. The calls must
   * run in the order name, then done, then dispose. traverser() wraps the value in a
   * VariantTraverserImpl that reports its name, using the same strings the builder accepts.
   */
  using System.ComponentModel;
  using com.ms.vjsharp.cor;
  using com.ms.vjsharp.lang;
  using schema.runtime.accessors.constructors;
  using schema.runtime.accessors.traversers;
  using schema.runtime.datatypes;
  using schema.runtime.err;
  using schema.runtime.types;
  using ocean.common;
  
namespace genrap.fileformat.ui
  {
      /// <summary>
      /// Immutable ten-valued variant type; the int field gives the case, 0 add, 1 delete, 2
      /// moveDown, 3 moveUp, 4 showDialog, 5 copy, 6 paste, 7 showCondition, 8 gotoCondSel, 9
      /// unknownVariant. The numbers are shared by the is-tests, done and GetHashCode, so they must
      /// stay in step.
      /// </summary>
      [JavaInterfaces(new string[]{"1;schema/runtime/datatypes/ImmObject;"})]
      public class CondSelAction:ImmObject
      {
          // Schema descriptor for this type, created once when the type is initialized and shared
          // by every caller.
          public static readonly Schema SCHEMA = new Schema(typeof(CondSelAction));

          // Public name string for the type; it equals the class name exactly.
          public const string TYPE_NAME = "CondSelAction";
  
          // XORed into every hash code. ColumnAction uses the same formula with a different
          // constant, so the same variant number in the two types gives different hashes.
          private const int TYPE_HASH = (-50167282);
  
          // One instance per case, built during type initialization. Every create method and every
          // builder result returns one of these, so a program never holds two distinct objects for
          // the same case made through those paths.
          private static readonly CondSelAction CONST_ADD = new CondSelAction(0);
  
          private static readonly CondSelAction CONST_DELETE = new CondSelAction(1);
  
          private static readonly CondSelAction CONST_MOVEDOWN = new CondSelAction(2);
  
          private static readonly CondSelAction CONST_MOVEUP = new CondSelAction(3);
  
          private static readonly CondSelAction CONST_SHOWDIALOG = new CondSelAction(4);
  
          private static readonly CondSelAction CONST_COPY = new CondSelAction(5);
  
          private static readonly CondSelAction CONST_PASTE = new CondSelAction(6);

          private static readonly CondSelAction CONST_SHOWCONDITION = new CondSelAction(7);
  
          private static readonly CondSelAction CONST_GOTOCONDSEL = new CondSelAction(8);
  
          private static readonly CondSelAction CONST_UNKNOWNVARIANT = new CondSelAction(9);
  
          // Holds 0 to 9 for every instance, because the private constructor is only called by the
          // ten constants. The is-tests, match, ToString and GetHashCode all read only this field.
          private readonly int variant;
          // Only the static constants below should call this; each create method returns the one
          // shared instance of its variant.
          private CondSelAction(int variant)
          {
              this.variant = variant;
          }
  
          // No allocation happens here; each call returns the same CONST_ADD object, so callers
          // may keep and share the result freely.
          public static CondSelAction createAdd()
          {
              return CONST_ADD;
          }
  
          public static CondSelAction createDelete()
          {
              return CONST_DELETE;
          }
  
          public static CondSelAction createMoveDown()
          {
              return CONST_MOVEDOWN;
          }
  
          public static CondSelAction createMoveUp()
          {
              return CONST_MOVEUP;
          }
  
          public static CondSelAction createShowDialog()
          {
              return CONST_SHOWDIALOG;
          }
  
          public static CondSelAction createCopy()
          {
              return CONST_COPY;
          }
  
          public static CondSelAction createPaste()
          {
              return CONST_PASTE;
          }
  
          public static CondSelAction createShowCondition()
          {
              return CONST_SHOWCONDITION;
          }
  
          public static CondSelAction createGotoCondSel()
          {
              return CONST_GOTOCONDSEL;
          }
  
          // unknownVariant is an ordinary named case with number 9, not a fallback.
          // untypedVariantConstr never maps an unrecognised name to it and throws instead.
          public static CondSelAction createUnknownVariant()
          {
              return CONST_UNKNOWNVARIANT;
          }
  
          public virtual void match()
          {
              // Every number from 0 to 9 passes; anything else fails with Err.errM.
              bool isKnown = this.isAdd()
                  || this.isDelete()
                  || this.isMoveDown()
                  || this.isMoveUp()
                  || this.isShowDialog()
                  || this.isCopy()
                  || this.isPaste()
                  || this.isShowCondition()
                  || this.isGotoCondSel()
                  || this.isUnknownVariant();
              if (!isKnown)
              {
                  // The failing instance itself is passed to Err.errM. match returns nothing on
                  // success, so it serves only as a check.
                  throw Err.errM((object) this);
              }
          }
  
          public virtual bool isAdd()
          {
              int flag;
              // Variant 0 is add; any other value answers false.
              if (this.variant != 0)
              {
                  flag = 0;
              }
              else
              {
                  flag = 1;
              }
              return flag != 0;
          }
  
          // Each remaining is-test compares variant against one fixed number. For any value from 0
          // to 9 exactly one of the ten tests answers true.
          public virtual bool isDelete()
          {
              return (this.variant == 1 ? 1 : 0) != 0;
          }
  
          public virtual bool isMoveDown()
          {
              return (this.variant == 2 ? 1 : 0) != 0;
          }
  
          public virtual bool isMoveUp()
          {
              return (this.variant == 3 ? 1 : 0) != 0;
          }
  
          public virtual bool isShowDialog()
          {
              return (this.variant == 4 ? 1 : 0) != 0;
          }
  
          public virtual bool isCopy()
          {
              return (this.variant == 5 ? 1 : 0) != 0;
          }

          public virtual bool isPaste()
          {
              return (this.variant == 6 ? 1 : 0) != 0;
          }
  
          public virtual bool isShowCondition()
          {
              return (this.variant == 7 ? 1 : 0) != 0;
          }
  
          public virtual bool isGotoCondSel()
          {
              return (this.variant == 8 ? 1 : 0) != 0;
          }
  
          public virtual bool isUnknownVariant()
          {
              // Number 9 is the last case. Adding a case would mean updating this numbering,
              // match, ToString, the builder's switch and the traverser's list together.
              return (this.variant == 9 ? 1 : 0) != 0;
          }
  
          // Checked in variant order; the names match the constructor and traverser strings
          // exactly, so a printed value can be rebuilt. An out-of-range variant throws.
          public override string ToString()
          {
              if (this.isAdd())
              {
                  return "add";
              }
              if (this.isDelete())
              {
                  return "delete";
              }
              if (this.isMoveDown())
              {
                  return "moveDown";
              }
              if (this.isMoveUp())
              {
                  return "moveUp";
              }
              if (this.isShowDialog())
              {
                  return "showDialog";
              }
              if (this.isCopy())
              {
                  return "copy";
              }
              if (this.isPaste())
              {
                  return "paste";
              }
              if (this.isShowCondition())
              {
                  return "showCondition";
              }
              if (this.isGotoCondSel())
              {
                  return "gotoCondSel";
              }
              if (this.isUnknownVariant())
              {
                  return "unknownVariant";
              }
              // This line is not reached for any instance of this class, because variant always
              // holds 0 to 9. It guards the string mapping if the numbering and the checks above
              // drift apart.
              throw SchemaException.err();
          }
  
          // Equality depends only on the variant number; null is simply unequal.
          public virtual bool eq(CondSelAction obj)
          {
              if (obj == null)
              {
                  return false;
              }
              // Numbers are compared rather than references, so equality still holds for a copy
              // made through MemberwiseClone, which keeps the same variant.
              return (this.variant == obj.variant ? 1 : 0) != 0;
          }
  
          public override bool Equals(object obj)
          {
              int flag;
              // The type check runs before the cast, so a null or foreign argument is unequal and
              // the cast cannot fail.
              if (!(obj is CondSelAction) || !this.eq((CondSelAction) obj))
              {
                  flag = 0;
              }
              else
              {
                  flag = 1;
              }
              return flag != 0;
          }
  
          public override int GetHashCode()
          {
              // The value depends only on variant. For example add is 1601 and paste is
              // 6*(6-79)+1601 = 1163, each then XORed with TYPE_HASH. Variants 0 to 9 give
              // distinct values because the product keeps falling across that range.
              return ((this.variant * (this.variant - 79)) + 1601 ^ CondSelAction.TYPE_HASH);
          }
  
          // A new traverser is created on each call, holding a reference to this instance; nothing
          // is cached between calls.
          public virtual SchemaTraverser traverser()
          {
              return new SchemaTraverser(new CondSelAction.VariantTraverserImpl(this));
          }
  
          [JavaFlags(25)]
          public static CondSelAction.Constr constructor()
          {
              // Each call gives a fresh builder with its own chosen and resultOrNull, so separate
              // builders never see each other's state.
              return new CondSelAction.Constr();
          }
  
          [JavaThrownExceptions(new string[]{"1;java/lang/CloneNotSupportedException;"}), JavaFlags(4227077)]
          public virtual object MemberwiseClone()
          {
              ObjectImpl.clone((object) this);
              return base.MemberwiseClone();
          }
  
          // Worked example: constructor().asUntyped(), then untypedVariantConstr("paste") sets
          // chosen to 6. done() then stores createPaste(), and dispose() returns CONST_PASTE,
          // whose ToString gives "paste" again.
          [JavaFlags(41)]
          public class Constr
          {
              /// <summary>
              /// -1 marks that no name has been given yet; done throws while it stays at -1.
              /// </summary>
              private int chosen;
  
              /// <summary>
              /// Stays null until done succeeds; dispose treats null as "not finished".
              /// </summary>
              private CondSelAction resultOrNull;
              [JavaFlags(2)]
              public Constr()
              {
                  // The two starting values act as the builder's state markers. chosen must start
                  // at -1 for the first name to be accepted, and resultOrNull must start null for
                  // done to be allowed.
                  this.chosen = -1;
                  this.resultOrNull = null;
              }
  
              public virtual UntypedConstr asUntyped()
              {
                  // Each call wraps this same Constr in a new VariantConstrImpl. All such wrappers
                  // share one chosen and one resultOrNull, so a name given through one is seen by
                  // the others.
                  return new UntypedConstr(new CondSelAction.Constr.VariantConstrImpl(this));
              }
  
              /// <summary>
              /// Fails through SchemaException.ensure until done has stored a result, so it never
              /// returns null.
              /// </summary>
              public virtual CondSelAction dispose()
              {
                  bool hasResult;
                  if (this.resultOrNull == null)
                  {
                      hasResult = false;
                  }
                  else
                  {
                      hasResult = true;
                  }
                  SchemaException.ensure(hasResult);
                  // The stored result is not cleared here. Calling dispose again returns the same
                  // shared instance each time.
                  return this.resultOrNull;
              }
  
              [JavaThrownExceptions(new string[]{"1;java/lang/CloneNotSupportedException;"}), JavaFlags(4227077)]
              public virtual object MemberwiseClone()
              {
                  ObjectImpl.clone((object) this);
                  return base.MemberwiseClone();
              }
  
              [JavaFlags(4227073)]
              public override string ToString()
              {
                  return ObjectImpl.jloToString((object) this);
              }
  
              [JavaFlags(32)]
              [JavaInterfaces(new string[]{"1;schema/runtime/accessors/constructors/VariantConstr;"}), InnerAttribute]
              public class VariantConstrImpl:VariantConstr
              {
                  [JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
                  private CondSelAction.Constr constr;
  
                  // No variant carries a payload, so any typed request is an error.
                  public virtual UntypedConstr typedVariantConstr(string variantName)
                  {
                      throw SchemaException.err();
                  }
  
                  // Once this has thrown for a bad name, chosen stays -1. A later call with a
                  // valid name is therefore still accepted.
                  public virtual void untypedVariantConstr(string variantName)
                  {
                      // Only one name is accepted per builder; a repeat call fails before
                      // matching.
                      SchemaException.ensure(this.constr.chosen == -1);
                      // Names must match ToString exactly and are case-sensitive; an unlisted
                      // name, including an empty one, throws.
                      if (StringImpl.equals(variantName, "add"))
                      {
                          this.constr.chosen = 0;
                      }
                      else if (StringImpl.equals(variantName, "delete"))
                      {
                          this.constr.chosen = 1;
                      }
                      else if (StringImpl.equals(variantName, "moveDown"))
                      {
                          this.constr.chosen = 2;
                      }
                      else if (StringImpl.equals(variantName, "moveUp"))
                      {
                          this.constr.chosen = 3;
                      }
                      else if (StringImpl.equals(variantName, "showDialog"))
                      {
                          this.constr.chosen = 4;
                      }
                      else if (StringImpl.equals(variantName, "copy"))
                      {
                          this.constr.chosen = 5;
                      }
                      else if (StringImpl.equals(variantName, "paste"))
                      {
                          this.constr.chosen = 6;
                      }
                      else if (StringImpl.equals(variantName, "showCondition"))
                      {
                          this.constr.chosen = 7;
                      }
                      else if (StringImpl.equals(variantName, "gotoCondSel"))
                      {
                          this.constr.chosen = 8;
                      }
                      else if (StringImpl.equals(variantName, "unknownVariant"))
                      {
                          this.constr.chosen = 9;
                      }
                      else
                      {
                          throw SchemaException.err();
                      }
                  }
  
                  public virtual void done()
                  {
                      // A second done on the same builder fails because a result already exists.
                      SchemaException.ensure(this.constr.resultOrNull == null);
                      // The case numbers must match the ones the is-tests check, or a rebuilt
                      // value would print as a different name.
                      switch (this.constr.chosen)
                      {
                          case 0:
                              // The result is the shared constant from createAdd, not a new
                              // object, so it compares equal, and is identical by reference, to
                              // any other add value from create methods or builders.
                              this.constr.resultOrNull = CondSelAction.createAdd();
                              break;
                          case 1:
                              this.constr.resultOrNull = CondSelAction.createDelete();
                              break;
                          case 2:
                              this.constr.resultOrNull = CondSelAction.createMoveDown();
                              break;
                          case 3:
                              this.constr.resultOrNull = CondSelAction.createMoveUp();
                              break;
                          case 4:
                              this.constr.resultOrNull = CondSelAction.createShowDialog();
                              break;
                          case 5:
                              this.constr.resultOrNull = CondSelAction.createCopy();
                              break;
                          case 6:
                              this.constr.resultOrNull = CondSelAction.createPaste();
                              break;
                          case 7:
                              this.constr.resultOrNull = CondSelAction.createShowCondition();
                              break;
                          case 8:
                              this.constr.resultOrNull = CondSelAction.createGotoCondSel();
                              break;
                          case 9:
                              this.constr.resultOrNull = CondSelAction.createUnknownVariant();
                              break;
                          // Reached when no name was chosen, since chosen is still -1.
                          default:
                              throw SchemaException.err();
                      }
                  }
  
                  public VariantConstrImpl(CondSelAction.Constr constr)
                  {
                      this.constr = constr;
                      // A null builder reaches getClass on null and fails here at once.
                      if (constr != null)
                      {
                          return;
                      }
                      // getClass is called only for its failure on a null argument; its result is
                      // discarded.
                      ObjectImpl.getClass((object) constr);
                  }
  
                  [JavaThrownExceptions(new string[]{"1;java/lang/CloneNotSupportedException;"}), JavaFlags(4227077)]
                  public virtual object MemberwiseClone()
                  {
                      ObjectImpl.clone((object) this);
                      return base.MemberwiseClone();
                  }
  
                  [JavaFlags(4227073)]
                  public override string ToString()
                  {
                      return ObjectImpl.jloToString((object) this);
                  }
              }
          }
  
          [JavaFlags(32)]
          [JavaInterfaces(new string[]{"1;schema/runtime/accessors/traversers/VariantTraverser;"}), InnerAttribute]
          public class VariantTraverserImpl:VariantTraverser
          {
              [JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
              private CondSelAction action;
  
              // These variants hold no value, so there is never anything nested to walk.
              public virtual SchemaTraverser tryGetValue()
              {
                  // Returning null tells the caller that there is no payload. It does not signal
                  // an error.
                  return null;
              }
  
              // Must list the same names and order as ToString and untypedVariantConstr, or a
              // traversed value could not be rebuilt.
              public virtual string getVariantName()
              {
                  if (this.action.isAdd())
                  {
                      return "add";
                  }
                  if (this.action.isDelete())
                  {
                      return "delete";
                  }
                  if (this.action.isMoveDown())
                  {
                      return "moveDown";
                  }
                  if (this.action.isMoveUp())
                  {
                      return "moveUp";
                  }
                  if (this.action.isShowDialog())
                  {
                      return "showDialog";
                  }
                  if (this.action.isCopy())
                  {
                      return "copy";
                  }
                  if (this.action.isPaste())
                  {
                      return "paste";
                  }
                  if (this.action.isShowCondition())
                  {
                      return "showCondition";
                  }
                  if (this.action.isGotoCondSel())
                  {
                      return "gotoCondSel";
                  }
                  if (this.action.isUnknownVariant())
                  {
                      return "unknownVariant";
                  }
                  // This line is not reached for values of this class, since variant is always 0
                  // to 9. It mirrors the final throw in ToString.
                  throw SchemaException.err();
              }
  
              public VariantTraverserImpl(CondSelAction action)
              {
                  this.action = action;
                  // A null action reaches getClass on null, so the error appears at construction
                  // rather than during traversal.
                  if (action != null)
                  {
                      return;
                  }
                  // The constructor only stores the reference. The name is looked up again each
                  // time getVariantName is called.
                  ObjectImpl.getClass((object) action);
              }
              [JavaThrownExceptions(new string[]{"1;java/lang/CloneNotSupportedException;"}), JavaFlags(4227077)]
              public virtual object MemberwiseClone()
              {
                  ObjectImpl.clone((object) this);
                  return base.MemberwiseClone();
              }
  
              [JavaFlags(4227073)]
              public override string ToString()
              {
                  return ObjectImpl.jloToString((object) this);
              }
          }
      }
  }
