/*
 * Immutable value that is either none or a link wrapping an EntersKeyLink, stored as an integer
 * tag plus an untyped value slot. Instances come only from the static factories; the is methods
 * test the tag, and asLink reads the value back. Equality compares tag and value, and the hash is
 * computed once and then cached.
 */
namespace genrap.manip.impl.types{

/** <pre>
 * import genrap.odl.intf.types.meta.RelationshipName
 * value class EntersKeySpec:
 *           none
 *           link (forward: boolean, rel: RelationshipName)
 * </pre>
 */
public class EntersKeySpec : schema.runtime.datatypes.ImmObject
{
    private const int TYPE_HASH = 1400791423;
    private const int V_NONE = 0;
    private const int V_LINK = 1;
    private int hash;

    /// <summary>
    /// Shared none instance, so createNone always returns the same object.
    /// </summary>
    private static readonly EntersKeySpec CONST_NONE = new EntersKeySpec(V_NONE);


    private readonly int variant;
    /// <summary>
    /// Null for none; for link it holds the EntersKeyLink, which the second constructor checks is
    /// non-null.
    /// </summary>
    private readonly object value;

    private EntersKeySpec(int variant) {
      hash = 0;
      this.variant = variant;
      this.value = null;
    }
    private EntersKeySpec(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static EntersKeySpec createNone() {
      return CONST_NONE;
    }
    public static EntersKeySpec createLink(EntersKeyLink value) {
      return new EntersKeySpec(EntersKeySpec.V_LINK, value);
    }
    public static EntersKeySpec mkLink(bool forward, RelationshipName rel) {
      return EntersKeySpec.createLink(EntersKeyLink.create(forward, rel));
    }



    public virtual bool isNone() {
      return variant == V_NONE;
    }
    public virtual bool isLink() {
      return variant == V_LINK;
    }

    /// <summary>
    /// Throws through SchemaException.ensure on none, so test isLink first.
    /// </summary>
    public virtual EntersKeyLink asLink() {
      schema.runtime.err.SchemaException.ensure(isLink());
      return (EntersKeyLink)value;
    }


    /// <summary>
    /// Does nothing for either case and throws only for a tag other than the two constants.
    /// </summary>
    public virtual void match() {
      if(isNone()) {
        ;
      } else {
      if(isLink()) {
        ;
      } else { throw ocean.common.Err.errM(this);
      }
      }
    }



    public virtual void matchUnpack() {
      if(isNone()) {
        ;
      } else {
      if(isLink()) {
        asLink();
      } else { throw ocean.common.Err.errM(this);
      }
      }
    }




    public override string ToString() {
      if(isNone()) {
        return ("none");
      } else {
      if(isLink()) {
        return new java.lang.StringBuffer().append("link(").append(asLink()).append(")").ToString();
      } else { throw schema.runtime.err.SchemaException.err();
      }
      }
    }

    public virtual bool eq(EntersKeySpec obj) {
      if(obj == null) {
        return false;
      }
      if (this == obj) {
        return true; // (speed-up comparison)
      }
      // Two nones are equal because both values are null; links compare their EntersKeyLink
      // through Equals.
      return variant == obj.variant && object.Equals(value, obj.value);
    }

    public override bool Equals(object obj) {
      return obj is EntersKeySpec && eq((EntersKeySpec)obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // The tag seeds the hash: none gives 0*(0-79)+1601 = 1601, and link gives 1*(1-79)+1601 =
        // 1523.
        int h = variant*(variant-79)+1601;
        // None has no value, so TYPE_HASH is mixed in instead.
        if (value != null) {
          h ^= value.GetHashCode();
        } else {
          h ^= TYPE_HASH; // (mix something)
        }
        hash = h != 0 ? h : TYPE_HASH; // (avoid computing as 0)
      }
      return hash;
    }
}
}
