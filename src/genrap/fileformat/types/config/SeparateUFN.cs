/*
 * Represents a closed set of four named choices (yes, no, both and unknownVariant) as shared
 * immutable instances, each identified by an integer variant from 0 to 3. The create methods hand
 * out the four cached instances and the is predicates test the variant. ToString, the traverser
 * and the builder all translate between those integers and the variant names. Building a value
 * from a name runs through Constr: constructor(), asUntyped(), one untypedVariantConstr call,
 * done(), then dispose(). untypedVariantConstr and done each refuse a second call, and dispose
 * refuses to run before done.
 */
using System;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.types;
using schema.runtime.@internal;
using schema.runtime.accessors;
using java.lang;
using java.io;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;

namespace genrap.fileformat.types.config {
  /// <summary>
  /// An object of type genrap.fileformat.types.config.SeparateUFN.
  /// It is an immutable object.
  /// </summary>
  public class SeparateUFN : ImmObject {
    /// <summary>
    /// An instance of schema.runtime.types.Schema that describes
    /// genrap.fileformat.types.config.SeparateUFN.
    /// </summary>
    public readonly static Schema SCHEMA = new Schema(typeof(SeparateUFN));
    public const string TYPE_NAME = "SeparateUFN";
    private const int TYPE_HASH = 469792186;

    /// <summary>
    /// The constructor is private and these four are the only instances created here, so every
    /// create call returns one of them and the same variant is always the same object.
    /// </summary>
    private readonly static SeparateUFN CONST_YES = new SeparateUFN(0);
    private readonly static SeparateUFN CONST_NO = new SeparateUFN(1);
    private readonly static SeparateUFN CONST_BOTH = new SeparateUFN(2);
    private readonly static SeparateUFN CONST_UNKNOWNVARIANT = new SeparateUFN(3);

    /// <summary>
    /// Variant code: 0 yes, 1 no, 2 both, 3 unknownVariant; every predicate, name mapping and
    /// switch below depends on this numbering.
    /// </summary>
    private readonly int variant;

    private SeparateUFN(int variant) {
      this.variant = variant;
    }

    /**
       A factory method for creating a objects of variant named "yes".
     */
    public static SeparateUFN createYes() {
      // Returns the shared instance rather than allocating, so repeated calls give the same
      // object.
      return CONST_YES;
    }

    /**
       A factory method for creating a objects of variant named "no".
     */
    public static SeparateUFN createNo() {
      return CONST_NO;
    }

    /**
       A factory method for creating a objects of variant named "both".
     */
    public static SeparateUFN createBoth() {
      return CONST_BOTH;
    }

    /**
       A factory method for creating a objects of variant named "unknownVariant".
     */
    public static SeparateUFN createUnknownVariant() {
      return CONST_UNKNOWNVARIANT;
    }

    /// <summary>
    /// Returns normally when the value is one of the four known variants, and otherwise throws the
    /// error built by ocean.common.Err.errM from this value.
    /// </summary>
    public virtual void match() {
      if (this.isYes()) {
        return;
      }
      if (this.isNo()) {
        return;
      }
      if (this.isBoth()) {
        return;
      }
      if (this.isUnknownVariant()) {
        return;
      }
      throw ocean.common.Err.errM(this);
    }

    public virtual bool isYes() {
      return this.variant == 0;
    }

    public virtual bool isNo() {
      return this.variant == 1;
    }

    public virtual bool isBoth() {
      return this.variant == 2;
    }

    public virtual bool isUnknownVariant() {
      return this.variant == 3;
    }

    /// <summary>
    /// Gives the same names that untypedVariantConstr accepts, so a printed name can be fed back to
    /// build the same value.
    /// </summary>
    public override string ToString() {
      if (isYes()) return "yes";
      if (isNo()) return "no";
      if (isBoth()) return "both";
      if (isUnknownVariant()) return "unknownVariant";
      throw SchemaException.err();
    }

    /// <summary>
    /// Compares only the variant code; a null argument yields false rather than an exception.
    /// </summary>
    public virtual bool eq(SeparateUFN obj) {
      if (obj == null) {
        return false;
      }
      return (this.variant == obj.variant);
    }

    /// <summary>
    /// The type test rejects null and other types before eq runs, so eq always receives a
    /// SeparateUFN here.
    /// </summary>
    public override bool Equals(System.Object obj) {
      return ((obj is SeparateUFN)
              && eq((SeparateUFN)obj));
    }

    public override int GetHashCode() {
      // Because + binds tighter than ^, the result is (variant*(variant-79)+1601) XOR TYPE_HASH;
      // for both (2) that is 2*(-77)+1601 = 1447, then XORed with TYPE_HASH. Equal values share a
      // variant, so they share a hash.
      return ((variant * (variant - 0x4f)) + 0x641 ^ TYPE_HASH);
    }

    public virtual SchemaTraverser traverser() {
      return new SchemaTraverser(new VariantTraverserImpl(this));
    }

    private class VariantTraverserImpl : VariantTraverser {
      private SeparateUFN owner;

      public VariantTraverserImpl(SeparateUFN senderArg) {
        owner = senderArg;
      }

      /// <summary>
      /// Returns null for every variant: nothing below the variant name is traversed, matching
      /// typedVariantConstr, which accepts no name.
      /// </summary>
      public SchemaTraverser tryGetValue() {
        return null;
      }

      public string getVariantName() {
        if (owner.isYes()) return "yes";
        if (owner.isNo()) return "no";
        if (owner.isBoth()) return "both";
        if (owner.isUnknownVariant()) return "unknownVariant";
        throw SchemaException.err();
      }
    }

    /**
       An object that contains accessor methods storing a
       SeparateUFN object.
     */
    public class Constr {
      /// <summary>
      /// -1 means no variant name has been given yet; untypedVariantConstr sets it to a value from
      /// 0 to 3.
      /// </summary>
      private int chosen = ((int)(-1));
      /// <summary>
      /// Stays null until done() succeeds; dispose() reads it.
      /// </summary>
      private SeparateUFN resultOrNull = null;

      private class VariantConstrImpl : VariantConstr {
        private Constr owner;

        public VariantConstrImpl(Constr senderArg) {
          owner = senderArg;
        }

        public UntypedConstr typedVariantConstr(string variantName) {
          throw SchemaException.err();
        }

        public void untypedVariantConstr(string variantName) {
          // Only one name may be chosen; a second call finds chosen already set and fails.
          SchemaException.ensure(owner.chosen == -1);
          if (variantName.Equals("yes")) {
            owner.chosen = 0;
          } else if (variantName.Equals("no")) {
            owner.chosen = 1;
          } else if (variantName.Equals("both")) {
            owner.chosen = 2;
          } else if (variantName.Equals("unknownVariant")) {
            owner.chosen = 3;
          } else {
            // Names are matched exactly and case-sensitively, so any other string, such as "Yes",
            // is rejected.
            throw SchemaException.err();
          }
        }

        public void done() {
          // Refuses a second done(). If no name was chosen, chosen is still -1 and the default
          // branch throws.
          SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
          case 0:
            owner.resultOrNull = SeparateUFN.createYes();
            break;
          case 1:
            owner.resultOrNull = SeparateUFN.createNo();
            break;
          case 2:
            owner.resultOrNull = SeparateUFN.createBoth();
            break;
          case 3:
            owner.resultOrNull = SeparateUFN.createUnknownVariant();
            break;
          default:
            throw SchemaException.err();
          }
        }
      }

      public Constr() {
      }

      public virtual UntypedConstr asUntyped() {
        return new UntypedConstr(new VariantConstrImpl(this));
      }

      public virtual SeparateUFN dispose() {
        // Fails if done() has not stored a result yet; afterwards it can be called repeatedly and
        // returns the same instance each time.
        SchemaException.ensure(resultOrNull != null);
        return resultOrNull;
      }
    }

    /**
       A factory method for creating objects that can be used to
       assign values to a SeparateUFN object.
     */
    public static Constr constructor() {
      // A fresh builder is needed for each value, since a used one rejects a second name and a
      // second done().
      return new Constr();
    }
  }
}
