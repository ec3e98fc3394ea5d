/*
 * Holds an immutable value that is exactly one of four cases: simple (an XMLType), sequence (an
 * XSDElems), or choice or all (each an XSDComplexGroup), stored as an int tag from 0 to 3 plus an
 * untyped payload. Factory methods set the tag, and each is/as pair tests the tag and then casts
 * the payload. Constr builds a value step by step for the schema runtime: its adapter's
 * typedVariantConstr picks a case by name and returns the nested constructor, done turns that
 * constructor's result into the final value, and dispose hands it out, in that order.
 * VariantTraverserAdapter works the other way, reporting the case name and a traverser over the
 * payload. Equality compares tag and payload, and the hash is computed once and cached.
 */
using System;
using genrap.geom.arrays.types;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.accessors.constructors;
using ocean.common;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using java.math;
using schema.runtime.types;

namespace genrap.fileformatold.types.xml {
  using s = schema.runtime;

  using schema.runtime.datatypes;
  using java.math;
  using schema.runtime.err;
  using schema.runtime.accessors.traversers;
  using schema.runtime.accessors.constructors;
  using schema.runtime.types;



  /// <summary>
  /// The constructor is private and is called only by the four create methods, so variant is always
  /// 0 to 3 and value is never null.
  /// </summary>
  public class XSDTypeVariant : ImmObject {

    /// SCHEMA
    public static readonly Schema SCHEMA = new Schema(typeof(XSDTypeVariant));

    /// TYPE_NAME
    public const String TYPE_NAME = "XSDTypeVariant";

    /// TYPE_HASH
    private const int TYPE_HASH = -1597611134;

    /// hash
    private int hash;

    /// variant
    private readonly int variant;

    /// value
    private readonly System.Object value;



    /// createSimple
    ///
    /// <param name="value">value is XMLType</param>
    /// <returns>new XSDTypeVariant</returns>
    public static XSDTypeVariant createSimple (XMLType value) {
      // The tags 0 to 3 must stay in step with the is methods, the chosen codes in Constr, the
      // switch in done and the names in the adapters.
      return new XSDTypeVariant (0, value);
    }


    /// createSequence
    ///
    /// <param name="value">value is XSDElems</param>
    /// <returns>new XSDTypeVariant</returns>
    public static XSDTypeVariant createSequence (XSDElems value) {
      return new XSDTypeVariant (1, value);
    }


    /// createChoice
    ///
    /// <param name="value">value is XSDComplexGroup</param>
    /// <returns>new XSDTypeVariant</returns>
    public static XSDTypeVariant createChoice (XSDComplexGroup value) {
      // choice and all carry the same payload type, so only the tag tells them apart.
      return new XSDTypeVariant (2, value);
    }


    /// createAll
    ///
    /// <param name="value">value is XSDComplexGroup</param>
    /// <returns>new XSDTypeVariant</returns>
    public static XSDTypeVariant createAll (XSDComplexGroup value) {
      return new XSDTypeVariant (3, value);
    }


    /// mkChoice
    ///
    /// <returns>new XSDTypeVariant</returns>
    public static XSDTypeVariant mkChoice (ElemQty qty, XSDElemMap elems) {
      // Builds the XSDComplexGroup from the quantity and element map, then wraps it as a choice;
      // mkAll does the same with tag 3.
      return XSDTypeVariant.createChoice (XSDComplexGroup.create (qty, elems));
    }


    /// mkAll
    ///
    /// <returns>new XSDTypeVariant</returns>
    public static XSDTypeVariant mkAll (ElemQty qty, XSDElemMap elems) {
      return XSDTypeVariant.createAll (XSDComplexGroup.create (qty, elems));
    }


    /// isSimple
    ///
    /// <returns>is variant == simple</returns>
    public virtual bool isSimple () {
      return this.variant == 0;
    }


    /// asSimple
    ///
    /// <returns>XMLType</returns>
    public virtual XMLType asSimple () {
      // The tag check must come before the cast; for asChoice and asAll the cast alone would
      // succeed on the other case, because both hold an XSDComplexGroup.
      SchemaException.ensure (this.isSimple ());
      return (XMLType) this.value;
    }


    /// isSequence
    ///
    /// <returns>is variant == sequence</returns>
    public virtual bool isSequence () {
      return this.variant == 1;
    }


    /// asSequence
    ///
    /// <returns>XSDElems</returns>
    public virtual XSDElems asSequence () {
      SchemaException.ensure (this.isSequence ());
      return (XSDElems) this.value;
    }


    /// isChoice
    ///
    /// <returns>is variant == choice</returns>
    public virtual bool isChoice () {
      return this.variant == 2;
    }


    /// asChoice
    ///
    /// <returns>XSDComplexGroup</returns>
    public virtual XSDComplexGroup asChoice () {
      // Without this check, asChoice on an all value would quietly return its group.
      SchemaException.ensure (this.isChoice ());
      return (XSDComplexGroup) this.value;
    }


    /// isAll
    ///
    /// <returns>is variant == all</returns>
    public virtual bool isAll () {
      return this.variant == 3;
    }


    /// asAll
    ///
    /// <returns>XSDComplexGroup</returns>
    public virtual XSDComplexGroup asAll () {
      SchemaException.ensure (this.isAll ());
      return (XSDComplexGroup) this.value;
    }



    /// match
    public virtual void match () {
      if (this.isSimple ()) {
      } else if (this.isSequence ()) {
      } else if (this.isChoice ()) {
      } else if (this.isAll ()) {
      } else {
        throw ocean.common.Err.errM ((System.Object) this);
      }
    }


    /// matchUnpack
    public virtual void matchUnpack () {
      if (this.isSimple ()) {
        this.asSimple ();
      } else if (this.isSequence ()) {
        this.asSequence ();
      } else if (this.isChoice ()) {
        this.asChoice ();
      } else if (this.isAll ()) {
        this.asAll ();
      } else {
        throw ocean.common.Err.errM ((System.Object) this);
      }
    }


    /// ToString
    ///
    /// <returns>String representation of this object</returns>
    public override String ToString () {
      // Output has the form caseName(payload), for example "choice(" followed by the group's
      // ToString and ")".
      if (this.isSimple ())
        return new java.lang.StringBuffer ().append ("simple(").append ((System.Object) this.asSimple ()).append (")").ToString ();
      if (this.isSequence ())
        return new java.lang.StringBuffer ().append ("sequence(").append ((System.Object) this.asSequence ()).append (")").ToString ();
      if (this.isChoice ())
        return new java.lang.StringBuffer ().append ("choice(").append ((System.Object) this.asChoice ()).append (")").ToString ();
      if (this.isAll ())
        return new java.lang.StringBuffer ().append ("all(").append ((System.Object) this.asAll ()).append (")").ToString ();
      // Reached only if the tag is outside 0 to 3.
      throw SchemaException.err ();
    }


    /// eq
    ///
    /// <param name="obj"> is object to compares with this object</param>
    /// <returns>true if equals</returns>
    public virtual bool eq (XSDTypeVariant obj) {
      if (obj == null)
        return false;
      if ((System.Object) this == (System.Object) obj)
        return true;
      // The tags must match and the payloads must be Equals, so choice(g) and all(g) are not equal
      // even for the same group g.
      if (this.variant == obj.variant && (this.value == null ? obj.value == null : (obj.value != null && this.value.Equals (obj.value))))
        return true;
      return false;
    }


    /// Equals
    ///
    /// <param name="obj"> is object to compares with this object</param>
    /// <returns>true if equals</returns>
    public override bool Equals (System.Object obj) {
      // The type test also makes a null argument return false.
      if (!(obj is XSDTypeVariant) || !this.eq ((XSDTypeVariant) obj))
        return false;
      return true;
    }

    /// Constr
    public class Constr : System.Object {

      /// <summary>
      /// Variant simple.
      /// </summary>
      private XMLType.Constr simpleConstr;

      /// <summary>
      /// Variant sequence.
      /// </summary>
      private XSDElems.Constr sequenceConstr;

      /// <summary>
      /// Variant choice.
      /// </summary>
      private XSDComplexGroup.Constr choiceConstr;

      /// <summary>
      /// Variant all.
      /// </summary>
      private XSDComplexGroup.Constr allConstr;

      /// <summary>
      /// The variant chosen. Order like the description.
      /// </summary>
      private int chosen;

      /// <summary>
      /// The untyped result.
      /// </summary>
      private XSDTypeVariant resultOrNull;




      /// asUntyped
      ///
      /// <returns>UntypedConstr</returns>
      public virtual UntypedConstr asUntyped () {
        // The adapter keeps a reference to this Constr and writes the chosen case and the result
        // straight into its private fields.
        return new UntypedConstr (
                 new Constr.VariantConstrAdapter (this)
               );
      }


      /// dispose
      ///
      /// <returns>XSDTypeVariant</returns>
      public virtual XSDTypeVariant dispose () {
        // Throws if done has not run yet; after done, repeated calls return the same instance.
        SchemaException.ensure (this.resultOrNull != null);
        return this.resultOrNull;
      }

      /// Constr
      public Constr () {
        this.simpleConstr = null;
        this.sequenceConstr = null;
        this.choiceConstr = null;
        this.allConstr = null;
        // A chosen value of -1 means no case has been picked, which typedVariantConstr requires
        // and done rejects.
        this.chosen = -1;
        this.resultOrNull = null;
      }

      /// VariantConstrAdapter
      public class VariantConstrAdapter : VariantConstr {

        private XSDTypeVariant.Constr outer;

        /// typedVariantConstr
        ///
        /// <param name="variantName">variantName is variant type</param>
        /// <returns>new UntypedConstr</returns>
        public virtual UntypedConstr typedVariantConstr (String variantName) {
          // Each Constr accepts only one case; a second call throws.
          SchemaException.ensure (this.outer.chosen == -1);
          // Maps "simple", "sequence", "choice" and "all" to tags 0 to 3. For example, "choice"
          // sets chosen to 2, creates an XSDComplexGroup constructor and returns its untyped view
          // for the caller to fill. Any other name throws and leaves chosen at -1.
          if (variantName.Equals ("simple")) {
            this.outer.chosen = 0;
            this.outer.simpleConstr = XMLType.constructor ();
            return this.outer.simpleConstr.asUntyped ();
          } else if (variantName.Equals ("sequence")) {
            this.outer.chosen = 1;
            this.outer.sequenceConstr = XSDElems.constructor ();
            return this.outer.sequenceConstr.asUntyped ();
          } else if (variantName.Equals ("choice")) {
            this.outer.chosen = 2;
            this.outer.choiceConstr = XSDComplexGroup.constructor ();
            return this.outer.choiceConstr.asUntyped ();
          } else if (variantName.Equals ("all")) {
            this.outer.chosen = 3;
            this.outer.allConstr = XSDComplexGroup.constructor ();
            return this.outer.allConstr.asUntyped ();
          } else {
            throw SchemaException.err ();
          }
        }


        /// untypedVariantConstr
        ///
        /// <param name="variantName">variantName is variant type</param>
        public virtual void untypedVariantConstr (String variantName) {
          SchemaException.ensure (this.outer.chosen == -1);
          // Every case carries a typed payload, so this always throws; the check first reports a
          // case that was already chosen.
          throw SchemaException.err ();
        }


        /// done
        public virtual void done () {
          // Guards against running done twice on one Constr.
          SchemaException.ensure (this.outer.resultOrNull == null);
          // Disposes the nested constructor of the chosen case and wraps its result with the
          // matching factory. If no case was chosen, chosen is still -1 and the default branch
          // throws.
          switch (this.outer.chosen) {
          case 0: {
            this.outer.resultOrNull = XSDTypeVariant.createSimple (this.outer.simpleConstr.dispose ());
            break;
          }
          case 1: {
            this.outer.resultOrNull = XSDTypeVariant.createSequence (this.outer.sequenceConstr.dispose ());
            break;
          }
          case 2: {
            this.outer.resultOrNull = XSDTypeVariant.createChoice (this.outer.choiceConstr.dispose ());
            break;
          }
          case 3: {
            this.outer.resultOrNull = XSDTypeVariant.createAll (this.outer.allConstr.dispose ());
            break;
          }
          default: {
            throw SchemaException.err ();
          }
          }
        }

        /// VariantConstrAdapter
        ///
        /// <param name="outer_"> to init outer element</param>
        public VariantConstrAdapter (Constr outer_) {
          this.outer = outer_;
        }
      }
    }

    /// VariantTraverserAdapter
    public class VariantTraverserAdapter : VariantTraverser {

      private XSDTypeVariant outer;

      /// tryGetValue
      ///
      /// <returns>SchemaTraverser</returns>
      public virtual SchemaTraverser tryGetValue () {
        // Returns a traverser over the payload only, and the caller pairs it with getVariantName
        // to know which case it is.
        if (this.outer.isSimple ()) {
          return this.outer.asSimple ().traverser ();
        } else if (this.outer.isSequence ()) {
          return this.outer.asSequence ().traverser ();
        } else if (this.outer.isChoice ()) {
          return this.outer.asChoice ().traverser ();
        } else if (this.outer.isAll ()) {
          return this.outer.asAll ().traverser ();
        } else {
          throw SchemaException.err ();
        }
      }


      /// getVariantName
      ///
      /// <returns>String</returns>
      public virtual String getVariantName () {
        // These names must match the ones typedVariantConstr accepts, so a traversed value can be
        // rebuilt through Constr.
        if (this.outer.isSimple ()) {
          return "simple";
        } else if (this.outer.isSequence ()) {
          return "sequence";
        } else if (this.outer.isChoice ()) {
          return "choice";
        } else if (this.outer.isAll ()) {
          return "all";
        } else {
          throw SchemaException.err ();
        }
      }

      /// VariantTraverserAdapter
      ///
      /// <param name="outer_"> to init outer element</param>
      public VariantTraverserAdapter (XSDTypeVariant outer_) {
        this.outer = outer_;
      }
    }



    /// XSDTypeVariant
    ///
    /// <param name="variant_">variant</param>
    /// <param name="value_">value</param>
    private XSDTypeVariant (int variant_, System.Object value_) {
      this.hash = 0;
      // A hash of 0 means not yet computed; the null check enforces the non-null payload that the
      // accessors rely on.
      SchemaException.ensure (value_ != null);
      this.variant = variant_;
      this.value = value_;
    }


    /// traverser
    ///
    /// <returns>new SchemaTraverser</returns>
    public virtual SchemaTraverser traverser () {
      // Each call wraps this value in a new adapter, and the value is only read.
      return new SchemaTraverser (
               new XSDTypeVariant.VariantTraverserAdapter (this)
             );
    }

    /// constructor
    public static Constr constructor () {
      // Each Constr yields at most one value, so a new value needs a new constructor.
      return new Constr ();
    }

    /// GetHashCode
    public override int GetHashCode () {
      if (this.hash == 0) {
        // The seed depends only on the tag: 0 gives 1601, 1 gives 1523, 2 gives 1447 and 3 gives
        // 1373 (for example 3*(3-79)+1601 = -228+1601). It is then XORed with the payload's hash,
        // and string payloads go through the string hash helper.
        int result0 = this.variant * (this.variant - 79) + 1601;
        if (this.value != null) {
          System.Object aClass0 = this.value;
          result0 = result0 ^ (aClass0 is String ? com.ms.vjsharp.lang.StringImpl.hashCode ((String) aClass0) : com.ms.vjsharp.lang.ObjectImpl.hashCode (aClass0));
        } else {
          result0 = result0 ^ TYPE_HASH;
        }
        // Since 0 marks "not computed", a result of 0 is replaced by TYPE_HASH so that the cache
        // still takes effect.
        this.hash = result0 != 0 ? result0 : TYPE_HASH;
      }
      return this.hash;
    }
  }
}
