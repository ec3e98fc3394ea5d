/*
 * Two-valued enumeration, combo or input, whose only instances are the shared CONST_COMBO and
 * CONST_INPUT constants returned by createCombo and createInput. Callers test it with isCombo and
 * isInput, and equality and hashing depend only on the integer variant, so reference and value
 * equality agree here.
 */
using System;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.ui.appLogic.mgrs.prompting.types
{
  public class EntityInputCtrlId : ImmObject
  {
    //Constant for the type's hashcode.
    private const int TYPE_HASH = -233871027;

    //Variants' constant instances.
    private static readonly EntityInputCtrlId CONST_COMBO = new EntityInputCtrlId(0);
    private static readonly EntityInputCtrlId CONST_INPUT = new EntityInputCtrlId(1);

    //Constructor.
    private readonly int variant;
    private EntityInputCtrlId(int variant)
    {
      //Initialize the type's fields.
      this.variant = variant;
    }

    //Constructors / factory methods for 'combo'.
    public static EntityInputCtrlId createCombo()
    {
      return CONST_COMBO;
    }

    //Constructors / factory methods for 'input'.
    public static EntityInputCtrlId createInput()
    {
      return CONST_INPUT;
    }

    //Matches.
    public virtual void match()
    {
      // match returns for the two known variants and throws whatever Err.errM returns for any
      // other variant number.
      if (isCombo())
        return;
      if (isInput())
        return;

      throw Err.errM(this);
	}

    //Variant tests.
    public virtual bool isCombo()
    {
      return variant == 0;
    }
    public virtual bool isInput()
    {
      return variant == 1;
    }

    //General type methods.
    public override String ToString()
    {
      if (isCombo()) return "combo";
      if (isInput()) return "input";
      throw SchemaException.err();
    }
    public virtual bool eq(EntityInputCtrlId obj)
    {
      if (obj == null)
        return false;

      return variant == obj.variant;
    }
    public override bool Equals(Object obj)
    {
      return obj is EntityInputCtrlId && eq((EntityInputCtrlId) obj);
    }
    public override int GetHashCode()
    {
      // Precedence groups this as (variant * (variant - 79) + 1601) ^ TYPE_HASH: combo gives 1601
      // ^ TYPE_HASH, and input gives (1 * -78 + 1601) = 1523 ^ TYPE_HASH.
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}
