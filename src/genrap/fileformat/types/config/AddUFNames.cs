/*
 * Represents a four-way choice (ask, auto, never or unknownVariant) as an immutable value whose
 * only state is an integer tag from 0 to 3. Each create method returns one shared instance per
 * tag, and the predicates, ToString, equality and hashing all work from that tag. Constr rebuilds
 * a value from its name through the schema constructor interfaces: asUntyped, then
 * untypedVariantConstr with the name, then done, then dispose. VariantTraverserImpl reports the
 * same names back, so a value that is traversed and then reconstructed yields the same shared
 * instance.
 */
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.types.config
{
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class AddUFNames : ImmObject
  {
    public static readonly Schema SCHEMA = new Schema(typeof(AddUFNames));
    public const string TYPE_NAME = "AddUFNames";
    private const int TYPE_HASH = -1850446954;
    /// <summary>
    /// Tags 0 to 3 are fixed here; the constructor is private, so these four instances are the only
    /// ones this code creates.
    /// </summary>
    private static readonly AddUFNames CONST_ASK = new AddUFNames(0);
    private static readonly AddUFNames CONST_AUTO = new AddUFNames(1);
    private static readonly AddUFNames CONST_NEVER = new AddUFNames(2);
    private static readonly AddUFNames CONST_UNKNOWNVARIANT = new AddUFNames(3);
    private readonly int variant;

    private AddUFNames(int variant)
    {
      this.variant = variant;
    }

    public static AddUFNames createAsk()
    {
      return AddUFNames.CONST_ASK;
    }

    public static AddUFNames createAuto()
    {
      return AddUFNames.CONST_AUTO;
    }

    public static AddUFNames createNever()
    {
      return AddUFNames.CONST_NEVER;
    }

    public static AddUFNames createUnknownVariant()
    {
      return AddUFNames.CONST_UNKNOWNVARIANT;
    }

    /// <summary>
    /// Throws Err.errM when the tag matches none of the four predicates; with the four constants
    /// above, every instance has a matching tag.
    /// </summary>
    public virtual void match()
    {
      if (!this.isAsk() && !this.isAuto() && !this.isNever() && !this.isUnknownVariant())
        throw Err.errM((object) this);
    }

    public virtual bool isAsk()
    {
      if (this.variant != 0)
        return false;
      return true;
    }

    public virtual bool isAuto()
    {
      if (this.variant != 1)
        return false;
      return true;
    }

    public virtual bool isNever()
    {
      if (this.variant != 2)
        return false;
      return true;
    }

    public virtual bool isUnknownVariant()
    {
      if (this.variant != 3)
        return false;
      return true;
    }

    public override string ToString()
    {
      if (this.isAsk())
        return "ask";
      if (this.isAuto())
        return "auto";
      if (this.isNever())
        return "never";
      if (this.isUnknownVariant())
        return "unknownVariant";
      // Reached only if the tag lies outside 0 to 3.
      throw SchemaException.err();
    }

    /// <summary>
    /// Compares tags only; because the create methods hand out shared instances, equal values are
    /// usually also the same reference.
    /// </summary>
    public virtual bool eq(AddUFNames obj)
    {
      if (obj == null)
        return false;
      if (this.variant != obj.variant)
        return false;
      return true;
    }

    public override bool Equals(object obj)
    {
      if (obj is AddUFNames)
        return this.eq((AddUFNames) obj);
      return false;
    }

    /// <summary>
    /// The + binds before ^, so the hash is (v*(v-79)+1601) ^ TYPE_HASH. Tags 0, 1, 2 and 3 give
    /// 1601, 1523, 1447 and 1373 before the XOR, which keeps all four hashes distinct.
    /// </summary>
    public override int GetHashCode()
    {
      return this.variant * (this.variant - 79) + 1601 ^ AddUFNames.TYPE_HASH;
    }

    public virtual SchemaTraverser traverser()
    {
      return new SchemaTraverser((VariantTraverser) new AddUFNames.VariantTraverserImpl(this));
    }

    [JavaFlags(25)]
    public static AddUFNames.Constr constructor()
    {
      return new AddUFNames.Constr();
    }

    [JavaFlags(4227077)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
      ObjectImpl.clone((object) this);
      return base.MemberwiseClone();
    }

    [JavaFlags(41)]
    public class Constr
    {
      /// <summary>
      /// Tag picked by untypedVariantConstr; -1 means no name has been given yet.
      /// </summary>
      private int chosen;
      /// <summary>
      /// Set by done; dispose returns it but fails its ensure check while it is still null.
      /// </summary>
      private AddUFNames resultOrNull;

      [JavaFlags(2)]
      public Constr()
      {
        this.chosen = -1;
        this.resultOrNull = (AddUFNames) null;
      }

      public virtual UntypedConstr asUntyped()
      {
        return new UntypedConstr((VariantConstr) new AddUFNames.Constr.VariantConstrImpl(this));
      }

      public virtual AddUFNames dispose()
      {
        int num = this.resultOrNull == null ? 0 : 1;
        SchemaException.ensure(num != 0);
        return this.resultOrNull;
      }

      [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      [JavaFlags(4227077)]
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

      [JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
      [JavaFlags(32)]
      [InnerAttribute]
      public class VariantConstrImpl : VariantConstr
      {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JavaFlags(32770)]
        private AddUFNames.Constr outer;

        /// <summary>
        /// Always throws: none of the four variants carries a value, so only untypedVariantConstr
        /// applies.
        /// </summary>
        public virtual UntypedConstr typedVariantConstr(string variantName)
        {
          throw SchemaException.err();
        }

        /// <summary>
        /// Accepts a name only once, while chosen is still -1, and maps the same strings ToString
        /// produces to tags 0 to 3. Any other name throws; for example, "Auto" with a capital
        /// letter is rejected because the comparison is exact.
        /// </summary>
        public virtual void untypedVariantConstr(string variantName)
        {
          int num = this.outer.chosen == -1 ? 1 : 0;
          SchemaException.ensure(num != 0);
          if (StringImpl.equals(variantName, (object) "ask"))
            this.outer.chosen = 0;
          else if (StringImpl.equals(variantName, (object) "auto"))
            this.outer.chosen = 1;
          else if (StringImpl.equals(variantName, (object) "never"))
            this.outer.chosen = 2;
          else if (StringImpl.equals(variantName, (object) "unknownVariant"))
          {
            this.outer.chosen = 3;
          }
          else
            throw SchemaException.err();
        }

        /// <summary>
        /// Turns the chosen tag into its shared instance. A second done call fails the null check,
        /// and calling done without a prior untypedVariantConstr hits the default branch because
        /// chosen is still -1.
        /// </summary>
        public virtual void done()
        {
          int num1 = this.outer.resultOrNull == null ? 1 : 0;
          SchemaException.ensure(num1 != 0);
          switch (this.outer.chosen)
          {
            case 0:
              this.outer.resultOrNull = AddUFNames.createAsk();
              break;
            case 1:
              this.outer.resultOrNull = AddUFNames.createAuto();
              break;
            case 2:
              this.outer.resultOrNull = AddUFNames.createNever();
              break;
            case 3:
              this.outer.resultOrNull = AddUFNames.createUnknownVariant();
              break;
            default:
              throw SchemaException.err();
          }
        }

        public VariantConstrImpl(AddUFNames.Constr outer)
        {
          this.outer = outer;
          if (outer == null)
            ObjectImpl.getClass((object) outer);
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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
    [JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
    [InnerAttribute]
    public class VariantTraverserImpl : VariantTraverser
    {
      [JavaFlags(32770)]
      [EditorBrowsable(EditorBrowsableState.Never)]
      private AddUFNames outer;

      /// <summary>
      /// Returns null because no variant has a payload to traverse.
      /// </summary>
      public virtual SchemaTraverser tryGetValue()
      {
        return (SchemaTraverser) null;
      }

      /// <summary>
      /// Yields the same names untypedVariantConstr accepts, so traversal output can be fed back
      /// into Constr.
      /// </summary>
      public virtual string getVariantName()
      {
        if (this.outer.isAsk())
          return "ask";
        if (this.outer.isAuto())
          return "auto";
        if (this.outer.isNever())
          return "never";
        if (this.outer.isUnknownVariant())
          return "unknownVariant";
        throw SchemaException.err();
      }

      public VariantTraverserImpl(AddUFNames outer)
      {
        this.outer = outer;
        if (outer == null)
          ObjectImpl.getClass((object) outer);
      }

      [JavaFlags(4227077)]
      [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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
