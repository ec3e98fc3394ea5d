/*
 * Tagged union of external commands for an entity input with a single variant, transferFocus,
 * which carries an EntityInputCtrlId. The variant number picks the case, and the payload is kept
 * as an untyped Object that asTransferFocus casts back after checking the variant. Equality
 * combines variant and payload, and the hash is computed once and cached.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.ui.appLogic.mgrs.prompting.types
{
  public class EntityInputExtCmd : ImmObject
  {
    //Constant for the type's hashcode.
    private const int TYPE_HASH = -172897344;

    //The type's hashcode cache field.
    private int hash;

    //Constructor.
    private readonly int variant;
    /// <summary>
    /// Holds the payload for whichever variant is set; the constructor checks it is non-null, so
    /// every instance has one.
    /// </summary>
    private readonly Object value;
    private EntityInputExtCmd(int variant, Object value)
    {
      //Initialize the hashcode cache field.
      hash = 0;

      //Validate value.
      SchemaException.ensure(! (value == null));

      //Initialize the type's fields.
      this.variant = variant;
      this.value = value;
    }

    //Constructors / factory methods for 'transferFocus'.
    public static EntityInputExtCmd createTransferFocus(EntityInputCtrlId value)
    {
      return new EntityInputExtCmd(0, value);
    }

    //Variant tests.
    public virtual bool isTransferFocus()
    {
      return variant == 0;
    }

    //Destructors.
    public virtual EntityInputCtrlId asTransferFocus()
    {
      SchemaException.ensure(isTransferFocus());
      return (EntityInputCtrlId) value;
    }

    //Matches.
    public virtual void match()
    {
      if (isTransferFocus())
        return;

      throw ocean.common.Err.errM(this);
	}
    /// <summary>
    /// Like match, but also calls the variant's destructor, which repeats the variant check; the
    /// unpacked value is discarded.
    /// </summary>
    public virtual void matchUnpack()
    {
      if (isTransferFocus())
        asTransferFocus();
      else
        throw ocean.common.Err.errM(this);
	}

    //General type methods.
    public override String ToString()
    {
      if (isTransferFocus()) return "transferFocus(" + asTransferFocus() + ")";
      throw SchemaException.err();
    }
    public virtual bool eq(EntityInputExtCmd obj)
    {
      if (obj == null)
        return false;
      if (this == obj)
        return true;

      // For a transferFocus payload, value.Equals goes to EntityInputCtrlId.Equals, so two
      // commands are equal when their variants and their control ids match.
      return variant == obj.variant && (value != null ? value.Equals(obj.value) : obj.value == null);
	}
    public override bool Equals(Object obj)
    {
      return obj is EntityInputExtCmd && eq((EntityInputExtCmd) obj);
    }
    public override int GetHashCode()
    {
      //Check cache.
      if (hash == 0)
      {
        //Compute.
        int h = variant * (variant - 79) + 1601;
        if (value != null)
        {
          Object o = value;
          h = h ^ (!(o is String) ? o.GetHashCode() : ((string)o).GetHashCode());
        }
        else
          h = h ^ TYPE_HASH;

        //Cache.
        hash = h != 0 ? h : TYPE_HASH;
      }

      //Return.
      return hash;
    }
  }
}
