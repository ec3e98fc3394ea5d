/*
 * An immutable tagged union that holds exactly one of five condition-selection payloads, with an
 * integer tag from 0 to 4 recording which one it holds. Values are built either directly through
 * the factory methods or step by step through Constr, whose CondSelVariantConstr lets a caller
 * pick a variant by name, fill that variant's own constructor, and then call done() before
 * dispose(). The Traverser reports the variant name and delegates to the payload's traverser, so
 * the names used for reading and for building must stay the same. Equality and hashing use the tag
 * together with the payload, and the hash is cached lazily.
 */
using System;
using ocean.common;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformatold.types.document{
  /* CondSel */
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSCondSel : ImmObject {
    /* Schema */
    public static readonly Schema SCHEMA = new Schema(typeof(RSCondSel));

    /* TYPE_NAME */
    public const String TYPE_NAME = "RSCondSel";

    /* TYPE_HASH */
    private const int TYPE_HASH = -942318505;

    /* Cached hash code */
    private int hash;

    /* Chosen variant */
    private readonly int variant;

    /* Variant value */
    private readonly Object value;

    /* Private constructor. Use factory methods instead. */
    private RSCondSel(int variant, Object value) {
      hash = 0;
      {
        // A null payload is rejected here, so every instance carries a value and the as* casts
        // never return null.
        SchemaException.ensure(value != null);
      }
      this.variant = variant;
      this.value = value;
    }

    /* Factory methods */
    public static RSCondSel createNormal(RSNormalCondSel value) {
      // The tag passed here is the value the is* methods test and that Constr.done maps back from,
      // so these numbers must stay in step with isNormal through isGridCells and with the switch
      // in done().
      return new RSCondSel(0, value);
    }

    public static RSCondSel createGrid(RSGridCondSel value) {
      return new RSCondSel(1, value);
    }

    public static RSCondSel createTable(RSTableCondSel value) {
      return new RSCondSel(2, value);
    }

    public static RSCondSel createIter(RSIterCondSel value) {
      return new RSCondSel(3, value);
    }

    /// <summary>
    /// The grid and gridCells variants wrap the same payload type, so only the tag (1 or 4) tells
    /// them apart; as a result, two instances with equal RSGridCondSel payloads but different tags
    /// are not equal.
    /// </summary>
    public static RSCondSel createGridCells(RSGridCondSel value) {
      return new RSCondSel(4, value);
    }

    /* Shortcut factory methods */
    public static RSCondSel mkNormal(RSSelPtr begin,RSSelPtr end) { return createNormal(RSNormalCondSel.create(begin, end)); }

    /// <summary>
    /// Each mk* shortcut builds the payload from its parts and then wraps it with the matching
    /// create* factory, so the tag is the same as calling create* by hand.
    /// </summary>
    public static RSCondSel mkGrid(int pos,RSGridSelPtr begin,RSGridSelPtr end) { return createGrid(RSGridCondSel.create(pos, begin, end)); }

    public static RSCondSel mkTable(int pos,RSTableSelPtr begin,RSTableSelPtr end) { return createTable(RSTableCondSel.create(pos, begin, end)); }

    public static RSCondSel mkIter(int pos,RSIterRow begin,RSIterRow end) { return createIter(RSIterCondSel.create(pos, begin, end)); }

    public static RSCondSel mkGridCells(int pos,RSGridSelPtr begin,RSGridSelPtr end) { return createGridCells(RSGridCondSel.create(pos, begin, end)); }

    /* Variant normal */
    public virtual bool isNormal() { return variant == 0; }

    /// <summary>
    /// Each as* accessor throws a SchemaException when asked for a variant other than the one held,
    /// instead of failing with an invalid cast.
    /// </summary>
    public virtual RSNormalCondSel asNormal() {
      SchemaException.ensure(isNormal());
      return (RSNormalCondSel)value;
    }

    /* Variant grid */
    public virtual bool isGrid() { return variant == 1; }

    public virtual RSGridCondSel asGrid() {
      SchemaException.ensure(isGrid());
      return (RSGridCondSel)value;
    }

    /* Variant table */
    public virtual bool isTable() { return variant == 2; }

    public virtual RSTableCondSel asTable() {
      SchemaException.ensure(isTable());
      return (RSTableCondSel)value;
    }

    /* Variant iter */
    public virtual bool isIter() { return variant == 3; }

    public virtual RSIterCondSel asIter() {
      SchemaException.ensure(isIter());
      return (RSIterCondSel)value;
    }

    /* Variant gridCells */
    public virtual bool isGridCells() { return variant == 4; }

    public virtual RSGridCondSel asGridCells() {
      SchemaException.ensure(isGridCells());
      return (RSGridCondSel)value;
    }

    /* Match statement */
    public virtual void match() {
      // The branches are empty; the method only throws through Err.errM when the tag is outside 0
      // to 4.
      if ( isNormal()) {
      } else if( isGrid()) {
      } else if( isTable()) {
      } else if( isIter()) {
      } else if( isGridCells()) {
      } else {
        throw Err.errM(this);
      }
    }

    /* Match statement with unpack */
    public virtual void matchUnpack() {
      // Each branch calls the matching as* accessor and discards the result, and any tag outside 0
      // to 4 throws.
      if ( isNormal()) {
        asNormal();
      } else if( isGrid()) {
        asGrid();
      } else if( isTable()) {
        asTable();
      } else if( isIter()) {
        asIter();
      } else if( isGridCells()) {
        asGridCells();
      } else {
        throw Err.errM(this);
      }
    }

    /* Default text serializer, for debug purposes. */
    public override String ToString() {
      // The output is the variant name followed by the payload's own ToString in parentheses, for
      // example "grid(...)" for tag 1.
      if (isNormal()) {
        return (new System.Text.StringBuilder()).Append("normal(").Append((Object)asNormal()).Append(")").ToString();
      } else if (isGrid()) {
        return (new System.Text.StringBuilder()).Append("grid(").Append((Object)asGrid()).Append(")").ToString();
      } else if (isTable()) {
        return (new System.Text.StringBuilder()).Append("table(").Append((Object)asTable()).Append(")").ToString();
      } else if (isIter()) {
        return (new System.Text.StringBuilder()).Append("iter(").Append((Object)asIter()).Append(")").ToString();
      } else if (isGridCells()) {
        return (new System.Text.StringBuilder()).Append("gridCells(").Append((Object)asGridCells()).Append(")").ToString();
      } else {
        throw SchemaException.err();
      }
    }

    /* Value equality and hash code */
    public virtual bool eq(RSCondSel obj) {
      // Two values are equal only when both the tag and the payload match, so a reference check
      // settles the same-instance case first and the payload's Equals decides the rest.
      if (obj == null) {
        return false;
      } else if (this == obj) {
        return true;
      } else if (this.variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value))) {
      } else {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Delegates to eq only for RSCondSel arguments, so any other type, and null, gives false.
    /// </summary>
    public override bool Equals(System.Object obj) {
      return obj is RSCondSel && eq((RSCondSel)obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // The seed depends on the tag alone: tag 0 gives 1601, tag 1 gives 1523 and tag 2 gives
        // 2*(-77)+1601=1447, so equal payloads under different tags usually hash differently after
        // the XOR with the payload hash.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // Zero marks "not yet computed", so a computed zero is replaced by TYPE_HASH; without
        // this, a value whose real hash is zero would be recomputed on every call.
        this.hash = (int)(h != 0 ? h : TYPE_HASH);
      }
      return (int)hash;
    }

    /* Returns dynamic SchemaTraverser */
    public virtual SchemaTraverser traverser() {
      // The traverser holds a reference to this instance, so it reads the live tag and payload
      // without copying them.
      return new SchemaTraverser((VariantTraverser)new Traverser(this));
    }

    /* Returns a new constructor */
    [com.ms.vjsharp.cor.JavaFlags(25)]
    public static Constr constructor() {
      // Each call returns a fresh builder whose state starts with no variant chosen and no result.
      return new Constr();
    }

    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    public virtual System.Object MemberwiseClone() {
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }

    /* Variant traverser. */
    [com.ms.vjsharp.cor.JavaFlags(32)]
    public class Traverser : VariantTraverser {
      /*synthetic*/ private RSCondSel owner;

      /// <summary>
      /// Hands traversal to the payload's own traverser, choosing it by the same tag checks as the
      /// as* accessors.
      /// </summary>
      public virtual SchemaTraverser tryGetValue() {
        if (owner.isNormal()) {
          return owner.asNormal().traverser();
        } else if (owner.isGrid()) {
          return owner.asGrid().traverser();
        } else if (owner.isTable()) {
          return owner.asTable().traverser();
        } else if (owner.isIter()) {
          return owner.asIter().traverser();
        } else if (owner.isGridCells()) {
          return owner.asGridCells().traverser();
        } else {
          throw SchemaException.err();
        }
      }

      /* Returns the name of the variant */
      public virtual String getVariantName() {
        // These names must match the strings that CondSelVariantConstr.typedVariantConstr accepts,
        // so that a value read through this traverser can be rebuilt through Constr.
        if (owner.isNormal()) {
          return "normal";
        } else if (owner.isGrid()) {
          return "grid";
        } else if (owner.isTable()) {
          return "table";
        } else if (owner.isIter()) {
          return "iter";
        } else if (owner.isGridCells()) {
          return "gridCells";
        } else {
          throw SchemaException.err();
        }
      }

      public Traverser(RSCondSel owner) {
        this.owner = owner;
      }

      [com.ms.vjsharp.cor.JavaFlags(4227077)]
      public virtual System.Object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
      }

      [com.ms.vjsharp.cor.JavaFlags(4227073)]
      public override String ToString() {
        return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
      }
    }

    /* Variant constructor. */
    [com.ms.vjsharp.cor.JavaFlags(41)]
    public class Constr {
      /* normalConstr */
      private RSNormalCondSel.Constr normalConstr;

      /* gridConstr */
      private RSGridCondSel.Constr gridConstr;

      /* tableConstr */
      private RSTableCondSel.Constr tableConstr;

      /* iterConstr */
      private RSIterCondSel.Constr iterConstr;

      /* gridCellsConstr */
      private RSGridCondSel.Constr gridCellsConstr;

      /* chosen */
      private int chosen;

      /* resultOrNull */
      private RSCondSel resultOrNull;

      [com.ms.vjsharp.cor.JavaFlags(2)]
      public Constr() {
        normalConstr = null;
        gridConstr = null;
        tableConstr = null;
        iterConstr = null;
        gridCellsConstr = null;
        // A chosen value of -1 means no variant has been selected yet; typedVariantConstr requires
        // this state, and done() throws while it persists.
        chosen = -1;
        resultOrNull = null;
      }

      /* Returns untyped constructor */
      public virtual UntypedConstr asUntyped() {
        // The wrapper shares this Constr as its owner, so the choice and result it records are the
        // ones dispose() later reads.
        return new UntypedConstr((VariantConstr)new CondSelVariantConstr(this));
      }

      /* Disposes the constructor and returns the result. Can be called only once. */
      public virtual RSCondSel dispose() {
        // Fails until CondSelVariantConstr.done() has stored a result, so the order must be
        // typedVariantConstr, filling the sub-constructor, done(), and then dispose().
        SchemaException.ensure(resultOrNull != null);
        return resultOrNull;
      }

      [com.ms.vjsharp.cor.JavaFlags(4227077)]
      public virtual System.Object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
      }

      [com.ms.vjsharp.cor.JavaFlags(4227073)]
      public override String ToString() {
        return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
      }

      /* Untyped variant constructor. */
      [com.ms.vjsharp.cor.JavaFlags(32)]
      public class CondSelVariantConstr : VariantConstr {
        /*synthetic*/ private RSCondSel.Constr owner;

        public virtual UntypedConstr typedVariantConstr(String variantName) {
          // A variant can be chosen only once per builder; a second call fails here before any
          // state changes.
          SchemaException.ensure(owner.chosen == -1);
          // Each branch records the tag, keeps the payload's typed constructor so that done() can
          // dispose it later, and returns its untyped form for the caller to fill. An unknown name
          // throws.
          if (variantName.Equals("normal")) {
            owner.chosen = 0;
            owner.normalConstr = RSNormalCondSel.constructor();
            return owner.normalConstr.asUntyped();
          } else if (variantName.Equals("grid")) {
            owner.chosen = 1;
            owner.gridConstr = RSGridCondSel.constructor();
            return owner.gridConstr.asUntyped();
          } else if (variantName.Equals("table")) {
            owner.chosen = 2;
            owner.tableConstr = RSTableCondSel.constructor();
            return owner.tableConstr.asUntyped();
          } else if (variantName.Equals("iter")) {
            owner.chosen = 3;
            owner.iterConstr = RSIterCondSel.constructor();
            return owner.iterConstr.asUntyped();
          } else if (variantName.Equals("gridCells")) {
            owner.chosen = 4;
            owner.gridCellsConstr = RSGridCondSel.constructor();
            return owner.gridCellsConstr.asUntyped();
          } else {
            throw SchemaException.err();
          }
        }

        public virtual void untypedVariantConstr(String variantName) {
          // Every variant of this union carries a payload, so this payload-free entry point
          // rejects every name once it has checked that no variant was chosen yet.
          SchemaException.ensure(owner.chosen == -1);
          throw SchemaException.err();
        }

        public virtual void done() {
          // The result must still be empty, so done() succeeds at most once per builder.
          SchemaException.ensure(owner.resultOrNull == null);
          // Disposes the sub-constructor kept for the chosen tag and wraps its result with the
          // factory that uses the same tag, for example chosen 4 disposes gridCellsConstr and
          // calls createGridCells.
          switch (owner.chosen){
            case 0:
              owner.resultOrNull = RSCondSel.createNormal(owner.normalConstr.dispose());
              return;
            case 1:
              owner.resultOrNull = RSCondSel.createGrid(owner.gridConstr.dispose());
              return;
            case 2:
              owner.resultOrNull = RSCondSel.createTable(owner.tableConstr.dispose());
              return;
            case 3:
              owner.resultOrNull = RSCondSel.createIter(owner.iterConstr.dispose());
              return;
            case 4:
              owner.resultOrNull = RSCondSel.createGridCells(owner.gridCellsConstr.dispose());
              return;
          }
          // Reached when no variant was chosen (chosen still -1), which means done() was called
          // before typedVariantConstr.
          throw SchemaException.err();
        }

        public CondSelVariantConstr(RSCondSel.Constr owner) {
          this.owner = owner;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone() {
          com.ms.vjsharp.lang.ObjectImpl.clone(this);
          return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override String ToString() {
          return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
      }
    }
  }
}
