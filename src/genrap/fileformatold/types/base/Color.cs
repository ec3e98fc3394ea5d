/*
 * Models an immutable choice between two cases: transparent, which has no payload, or a color
 * carrying a string. The variant number (0 or 1) selects the case, value holds the string only for
 * variant 1, and every transparent value is one shared instance. ValueTraverser gives generic
 * readers the variant name and payload. Constr rebuilds a Color from a variant name through
 * typedVariantConstr or untypedVariantConstr, followed by done() and dispose().
 */
using System;
using System.Text;
using com.ms.vjsharp.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.err;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.types;

namespace genrap.fileformatold.types.@base {
  public class Color : ImmObject {
    public static readonly Schema SCHEMA = new Schema(typeof(Color));
    public const string TYPE_NAME = "Color";
    private const int TYPE_HASH = 65290051;
    private int hash;
    /// <summary>
    /// Shared payload-free instance; createTransparent returns it each time, so transparent values
    /// are the same reference.
    /// </summary>
    private static readonly Color CONST_TRANSPARENT = new Color(0);
    private readonly int variant;
    private readonly Object value;

    private Color(int variant) {
      hash = 0;
      this.variant = variant;
      this.value = null;
    }

    /// <summary>
    /// Used for the payload case, which must carry a non-null value.
    /// </summary>
    private Color(int variant, Object value) {
      hash = 0;
      SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static Color createTransparent() {
      return CONST_TRANSPARENT;
    }

    /// <summary>
    /// A null string fails the constructor's non-null check.
    /// </summary>
    public static Color createColor(string value) {
      return new Color(1, value);
    }

    public virtual bool isTransparent() {
      return variant == 0;
    }

    public virtual bool isColor() {
      return variant == 1;
    }

    public virtual string asColor() {
      SchemaException.ensure(isColor());
      return (string)value;
    }

    /// <summary>
    /// Only checks that the variant is one of the two known ones; any other variant reaches
    /// Err.errM.
    /// </summary>
    public virtual void match() {
      if (isTransparent()) {
        return;
      }
      if (isColor()) {
        return;
      }
      throw Err.errM(this);
    }

    public virtual void matchUnpack() {
      if (isTransparent()) {
        return;
      }
      if (isColor()) {
        // Reads the payload so that the isColor check inside asColor runs as well.
        asColor();
        return;
      }
      throw Err.errM(this);
    }

    public override string ToString() {
      if (isTransparent()) {
        return "transparent";
      }
      if (isColor()) {
        return new StringBuilder().Append("color(").Append(asColor()).Append(")").ToString();
      }
      throw SchemaException.err();
    }

    /// <summary>
    /// Equal when both hold the same variant and equal payloads; transparent values have a null
    /// payload and therefore compare equal.
    /// </summary>
    public virtual bool eq(Color obj) {
      if (obj == null) {
        return false;
      }
      if (this == obj) {
        return true;
      }
      if (variant != obj.variant) {
        return false;
      }
      if (value == null) {
        return obj.value == null;
      }
      return obj.value != null && value.Equals(obj.value);
    }

    public override bool Equals(object obj) {
      return (obj is Color) && eq((Color)obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // The variant seeds the hash: variant 0 gives 0*(0-79)+1601 = 1601 and variant 1 gives
        // 1*(1-79)+1601 = 1523. A string payload is XOR-mixed through StringImpl.hashCode, any
        // other payload through GetHashCode and a null payload with TYPE_HASH; a result of 0
        // becomes TYPE_HASH, since 0 means not computed yet.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= !(value is string) ?
            value.GetHashCode() : StringImpl.hashCode((string)value);
        } else {
          h ^= TYPE_HASH;
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public virtual SchemaTraverser traverser() {
      return new SchemaTraverser(
        new Color.ValueTraverser(this)
      );
    }

    public static Color.Constr constructor() {
      return new Color.Constr();
    }

    public class Constr {
      private SimpleConstr colorConstr;
      /// <summary>
      /// -1 until a variant name arrives, then 0 for transparent or 1 for color; both variant
      /// methods require -1, so only one choice is allowed.
      /// </summary>
      private int chosen;
      /// <summary>
      /// Set by done; dispose requires it, so calling dispose before done fails.
      /// </summary>
      private Color resultOrNull;

      public Constr() {
        colorConstr = null;
        chosen = -1;
        resultOrNull = null;
      }

      public virtual UntypedConstr asUntyped() {
        return new UntypedConstr(
          new Color.Constr.VariantConstrImpl(this)
        );
      }

      public virtual Color dispose() {
        SchemaException.ensure(resultOrNull != null);
        return resultOrNull;
      }

      public override string ToString() {
        return ObjectImpl.jloToString(this);
      }

      public class VariantConstrImpl : VariantConstr {
        private Color.Constr owner;

        /// <summary>
        /// Only the color variant has a payload, so this method accepts only that name; it opens
        /// the SimpleConstr whose string done reads later.
        /// </summary>
        public virtual UntypedConstr typedVariantConstr(string variantName) {
          SchemaException.ensure(owner.chosen == -1);
          if (variantName.Equals("color")) {
            owner.chosen = 1;
            owner.colorConstr = SimpleConstr.create();
            return new UntypedConstr(owner.colorConstr);
          }
          throw SchemaException.err();
        }

        /// <summary>
        /// Accepts only the payload-free name "transparent".
        /// </summary>
        public virtual void untypedVariantConstr(string variantName) {
          SchemaException.ensure(owner.chosen == -1);
          if (variantName.Equals("transparent")) {
            owner.chosen = 0;
          } else {
            throw SchemaException.err();
          }
        }

        public virtual void done() {
          SchemaException.ensure(owner.resultOrNull == null);
          // With no variant chosen (-1) the default branch fails; the color case takes its string
          // from the SimpleConstr opened in typedVariantConstr.
          switch (owner.chosen) {
            case 0: {
              owner.resultOrNull = Color.createTransparent();
              break;
            }
            case 1: {
              owner.resultOrNull = Color.createColor(owner.colorConstr.dispose().asString());
              break;
            }
            default: {
              throw SchemaException.err();
            }
          }
        }

        public VariantConstrImpl(Color.Constr owner) {
          this.owner = owner;
        }

        public override string ToString() {
          return ObjectImpl.jloToString(this);
        }
      }
    }

    public class ValueTraverser : VariantTraverser {
      private Color color;

      /// <summary>
      /// Transparent has no payload, so it yields null; color yields its string wrapped as a value.
      /// </summary>
      public virtual SchemaTraverser tryGetValue() {
        if (color.isTransparent()) {
          return null;
        }
        if (color.isColor()) {
          return new SchemaTraverser(SimpleVal.createString(color.asColor()));
        }
        throw SchemaException.err();
      }

      /// <summary>
      /// Returns the same names that VariantConstrImpl accepts, so a traversed value can be rebuilt
      /// through Constr.
      /// </summary>
      public virtual string getVariantName() {
        if (color.isTransparent()) {
          return "transparent";
        }
        if (color.isColor()) {
          return "color";
        }
        throw SchemaException.err();
      }

      public ValueTraverser(Color color) {
        this.color = color;
      }

      public override string ToString() {
        return ObjectImpl.jloToString(this);
      }
    }
  }
}
