  /*
   * Represents a column action as an immutable value with two variants, changeWidth and
   * unknownVariant, each backed by one shared instance keyed by an integer variant index. Callers
   * get those instances from the create methods, test them with isChangeWidth and
   * isUnknownVariant, and compare them with eq, Equals and GetHashCode. All of these work only on
   * the index. The traverser exposes the variant name through VariantTraverserImpl. Constr
   * rebuilds a value from a name: untypedVariantConstr records the choice, done creates the
   * result, and dispose returns it, in that order.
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
      [JavaInterfaces(new string[]{"1;schema/runtime/datatypes/ImmObject;"})]
      public class ColumnAction:ImmObject
      {
          // Schema descriptor for this type, built once from the runtime type.
          public static readonly Schema SCHEMA = new Schema(typeof(ColumnAction));

          public const string TYPE_NAME = "ColumnAction";
  
          // Mixed into GetHashCode by XOR.
          private const int TYPE_HASH = (-817088180);
  
          // The private constructor is only called for these two instances, so every ColumnAction
          // is one of them and variant is either 0 or 1.
          private static readonly ColumnAction CONST_CHANGEWIDTH = new ColumnAction(0);
  
          private static readonly ColumnAction CONST_UNKNOWNVARIANT = new ColumnAction(1);
  
          // Variant index: 0 means changeWidth and 1 means unknownVariant; every predicate, name
          // mapping and equality check reads only this field.
          private readonly int variant;
          private ColumnAction(int variant)
          {
              this.variant = variant;
          }
  
          public static ColumnAction createChangeWidth()
          {
              return CONST_CHANGEWIDTH;
          }
  
          public static ColumnAction createUnknownVariant()
          {
              return CONST_UNKNOWNVARIANT;
          }
  
          // Throws through Err.errM when the index matches neither variant.
          public virtual void match()
          {
              bool isKnown = this.isChangeWidth() || this.isUnknownVariant();
              if (!isKnown)
              {
                  throw Err.errM((object) this);
              }
          }
  
          // The int flag turns into a bool, which is true only when variant is 0.
          public virtual bool isChangeWidth()
          {
              int flag;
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
  
          public virtual bool isUnknownVariant()
          {
              // True only when variant is 1.
              return (this.variant == 1 ? 1 : 0) != 0;
          }
  
          // Gives the same names that Constr accepts and VariantTraverserImpl reports, so a value
          // turned into text can be rebuilt from it; any other index throws SchemaException.
          public override string ToString()
          {
              if (this.isChangeWidth())
              {
                  return "changeWidth";
              }
              if (this.isUnknownVariant())
              {
                  return "unknownVariant";
              }
              throw SchemaException.err();
          }
  
          // Compares only the variant index; a null argument gives false.
          public virtual bool eq(ColumnAction obj)
          {
              if (obj == null)
              {
                  return false;
              }
              return (this.variant == obj.variant ? 1 : 0) != 0;
          }
  
          // Returns false for null and for any object that is not a ColumnAction, because the is
          // test fails; otherwise it defers to eq.
          public override bool Equals(object obj)
          {
              int flag;
              if (!(obj is ColumnAction) || !this.eq((ColumnAction) obj))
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
              // The multiplication comes before the addition, and XOR comes last: variant 0 gives
              // 0*(-79)+1601 = 1601, and variant 1 gives 1*(-78)+1601 = 1523, so the two variants
              // hash differently before TYPE_HASH is mixed in.
              return ((this.variant * (this.variant - 79)) + 1601 ^ ColumnAction.TYPE_HASH);
          }
  
          // Wraps a VariantTraverserImpl bound to this value, so traversal reads its variant name.
          public virtual SchemaTraverser traverser()
          {
              return new SchemaTraverser(new ColumnAction.VariantTraverserImpl(this));
          }
  
          [JavaFlags(25)]
          public static ColumnAction.Constr constructor()
          {
              return new ColumnAction.Constr();
          }
  
          [JavaThrownExceptions(new string[]{"1;java/lang/CloneNotSupportedException;"}), JavaFlags(4227077)]
          public virtual object MemberwiseClone()
          {
              ObjectImpl.clone((object) this);
              return base.MemberwiseClone();
          }
  
          [JavaFlags(41)]
          public class Constr
          {
              /// <summary>
              /// -1 means no variant has been named yet; untypedVariantConstr sets it to 0 or 1
              /// exactly once.
              /// </summary>
              private int chosen;
  
              /// <summary>
              /// Stays null until done runs; dispose uses this to tell whether construction
              /// finished.
              /// </summary>
              private ColumnAction resultOrNull;
              [JavaFlags(2)]
              public Constr()
              {
                  this.chosen = -1;
                  this.resultOrNull = null;
              }
  
              public virtual UntypedConstr asUntyped()
              {
                  // The wrapper writes to this builder's chosen and resultOrNull fields, so work
                  // done through the untyped interface shows in dispose.
                  return new UntypedConstr(new ColumnAction.Constr.VariantConstrImpl(this));
              }
  
              /// <summary>
              /// Fails through SchemaException.ensure unless done has already stored a result;
              /// repeated calls return the same shared instance, because the field is never
              /// cleared.
              /// </summary>
              public virtual ColumnAction dispose()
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
                  private ColumnAction.Constr constr;
  
                  // Neither variant carries a payload, so the typed form is always rejected.
                  public virtual UntypedConstr typedVariantConstr(string variantName)
                  {
                      throw SchemaException.err();
                  }
  
                  public virtual void untypedVariantConstr(string variantName)
                  {
                      // Rejects a second name, which keeps the first choice from being
                      // overwritten.
                      SchemaException.ensure(this.constr.chosen == -1);
                      if (StringImpl.equals(variantName, "changeWidth"))
                      {
                          this.constr.chosen = 0;
                      }
                      else if (StringImpl.equals(variantName, "unknownVariant"))
                      {
                          this.constr.chosen = 1;
                      }
                      else
                      {
                          // Names other than the two known ones are rejected.
                          throw SchemaException.err();
                      }
                  }
  
                  public virtual void done()
                  {
                      // Allows only one done per builder.
                      SchemaException.ensure(this.constr.resultOrNull == null);
                      switch (this.constr.chosen)
                      {
                          case 0:
                              this.constr.resultOrNull = ColumnAction.createChangeWidth();
                              break;
                          case 1:
                              this.constr.resultOrNull = ColumnAction.createUnknownVariant();
                              break;
                          // Reached when no name was given, because chosen is still -1.
                          default:
                              throw SchemaException.err();
                      }
                  }
  
                  public VariantConstrImpl(ColumnAction.Constr constr)
                  {
                      this.constr = constr;
                      if (constr != null)
                      {
                          return;
                      }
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
              private ColumnAction action;
  
              // No variant holds a value, so there is nothing to traverse below the name.
              public virtual SchemaTraverser tryGetValue()
              {
                  return null;
              }
  
              // Uses the same name mapping as ColumnAction.ToString and throws SchemaException for
              // any other index.
              public virtual string getVariantName()
              {
                  if (this.action.isChangeWidth())
                  {
                      return "changeWidth";
                  }
                  if (this.action.isUnknownVariant())
                  {
                      return "unknownVariant";
                  }
                  throw SchemaException.err();
              }
  
              public VariantTraverserImpl(ColumnAction action)
              {
                  this.action = action;
                  if (action != null)
                  {
                      return;
                  }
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
