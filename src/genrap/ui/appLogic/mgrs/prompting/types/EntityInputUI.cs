/*
 * Immutable value for what an entity input shows: whether the input-kind changer is enabled, the
 * current EntityValueInputKind, the input field string and a SingleValueFromListUI for the combo.
 * create and the set* withers check the three reference fields for null and return new instances,
 * and the boolean wither copies the other fields unchanged. eq compares the four fields in order,
 * and GetHashCode computes a value once and caches it in hash, never caching 0.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.ui.appLogic.mgrs.prompting.types
{
  /// <summary>
  /// The constructor is private, so create and the withers are the only ways to build an instance,
  /// and inputKind, inputFieldValue and comboUI are non-null in every one of them.
  /// </summary>
  public class EntityInputUI : ImmObject
  {
    //Constant for the type's hashcode.
    private const int TYPE_HASH = 1637082715;

    //The type's hashcode cache field.
    private int hash;

    //Type's fields.
    private readonly bool inputKindChangerEnabled;
    private readonly EntityValueInputKind inputKind;
    private readonly String inputFieldValue;
    private readonly SingleValueFromListUI comboUI;

    //Constructor.
    private EntityInputUI(bool inputKindChangerEnabled, EntityValueInputKind inputKind, String inputFieldValue, SingleValueFromListUI comboUI)
    {
      //Initialize the hashcode cache field.
      hash = 0;

      //Initialize the type's fields.
      this.inputKindChangerEnabled = inputKindChangerEnabled;
      this.inputKind = inputKind;
      this.inputFieldValue = inputFieldValue;
      this.comboUI = comboUI;
    }
    //Validating constructor.
    public static EntityInputUI create(bool inputKindChangerEnabled, EntityValueInputKind inputKind, String inputFieldValue, SingleValueFromListUI comboUI)
    {
      //Check fields.

      //inputKind
      SchemaException.ensure(! (inputKind == null));

      //inputFieldValue
      SchemaException.ensure(! (inputFieldValue == null));

      //comboUI
      SchemaException.ensure(! (comboUI == null));

      //Construct.

      return new EntityInputUI(inputKindChangerEnabled, inputKind, inputFieldValue, comboUI);
    }

    //Getters.
    public virtual bool getInputKindChangerEnabled()
    {
      return inputKindChangerEnabled;
    }
    public virtual EntityValueInputKind getInputKind()
    {
      return inputKind;
    }
    public virtual String getInputFieldValue()
    {
      return inputFieldValue;
    }
    public virtual SingleValueFromListUI getComboUI()
    {
      return comboUI;
    }

    //Withers.
    public virtual EntityInputUI setInputKindChangerEnabled(bool inputKindChangerEnabled)
    {
      //Construct.

      return new EntityInputUI(inputKindChangerEnabled, inputKind, inputFieldValue, comboUI);
    }
    /// <summary>
    /// Each wither builds a new instance whose hash cache starts at 0, so its hash is recomputed on
    /// first use rather than copied from this one.
    /// </summary>
    public virtual EntityInputUI setInputKind(EntityValueInputKind inputKind)
    {
      //Check fields.

      //inputKind
      SchemaException.ensure(! (inputKind == null));

      //Construct.

      return new EntityInputUI(inputKindChangerEnabled, inputKind, inputFieldValue, comboUI);
    }
    public virtual EntityInputUI setInputFieldValue(String inputFieldValue)
    {
      //Check fields.

      //inputFieldValue
      SchemaException.ensure(! (inputFieldValue == null));

      //Construct.

      return new EntityInputUI(inputKindChangerEnabled, inputKind, inputFieldValue, comboUI);
    }
    public virtual EntityInputUI setComboUI(SingleValueFromListUI comboUI)
    {
      //Check fields.

      //comboUI
      SchemaException.ensure(! (comboUI == null));

      //Construct.

      return new EntityInputUI(inputKindChangerEnabled, inputKind, inputFieldValue, comboUI);
    }

    //General type methods.
    public override bool Equals(Object obj)
    {
      // Null and objects that are not EntityInputUI give false without calling eq.
      return obj is EntityInputUI && eq((EntityInputUI) obj);
    }
    public virtual bool eq(EntityInputUI obj)
    {
      if (obj == null)
        return false;
      if (this == obj)
        return true;

      // The boolean is checked first, then kind, text and combo UI; the first mismatch ends the
      // comparison with false.
      return (eqInputKindChangerEnabled(this, obj) && eqInputKind(this, obj) && eqInputFieldValue(this, obj) && eqComboUI(this, obj));
    }
    private static bool eqInputKindChangerEnabled(EntityInputUI o1, EntityInputUI o2)
    {
      bool v1 = o1.getInputKindChangerEnabled();
      bool v2 = o2.getInputKindChangerEnabled();
      return v1 == v2;
    }
    private static bool eqInputKind(EntityInputUI o1, EntityInputUI o2)
    {
      EntityValueInputKind v1 = o1.getInputKind();
      EntityValueInputKind v2 = o2.getInputKind();
      // Two nulls count as equal and one null as unequal; otherwise the kind's own eq decides, and
      // eqComboUI applies the same rule to the combo UI.
      return v1 != null ? (v2 != null && v1.eq(v2)) : (v2 == null);
    }
    private static bool eqInputFieldValue(EntityInputUI o1, EntityInputUI o2)
    {
      String v1 = o1.getInputFieldValue();
      String v2 = o2.getInputFieldValue();
      // Ordinal, case-sensitive comparison, so strings that differ only in letter case make the UI
      // values unequal.
      return v1 != null ? (v2 != null && v1.Equals(v2)) : (v2 == null);
    }
    private static bool eqComboUI(EntityInputUI o1, EntityInputUI o2)
    {
      SingleValueFromListUI v1 = o1.getComboUI();
      SingleValueFromListUI v2 = o2.getComboUI();
      return v1 != null ? (v2 != null && v1.eq(v2)) : (v2 == null);
    }
    public override String ToString()
    {
      System.Text.StringBuilder sb = new System.Text.StringBuilder();
      sb.Append("{");
      sb.Append("inputKindChangerEnabled=");
      // Prints lower-case true/false instead of the default Boolean text True/False.
      sb.Append(getInputKindChangerEnabled() ? "true" : "false");
      sb.Append(", ");
      sb.Append("inputKind=");
      sb.Append(getInputKind());
      sb.Append(", ");
      sb.Append("inputFieldValue=");
      sb.Append(getInputFieldValue());
      sb.Append(", ");
      sb.Append("comboUI=");
      // comboUI is appended as an object, so its own ToString supplies the nested text between the
      // braces.
      sb.Append(getComboUI());
      sb.Append("}");
      return sb.ToString();
    }
    public override int GetHashCode()
    {
      //Check cache.
      if (hash == 0)
      {
        //Compute.
        int h = TYPE_HASH;
        // Each step is h ^ (x + c), because + binds tighter than ^, and int overflow wraps unless
        // the build turns on checked arithmetic; a true flag XORs 1214885101 into h and a false
        // flag XORs -1214885102.
        h = h ^ (inputKindChangerEnabled ? 1214885101 : -1214885102);
        // inputKind and comboUI are dereferenced without a null check, relying on the non-null
        // rule that create and the withers enforce.
        h = h ^ inputKind.GetHashCode() + -1824553170;
        // A null inputFieldValue would add -1123861327 alone; any other string adds its own hash
        // plus that constant.
        h = h ^ (inputFieldValue != null ? inputFieldValue.GetHashCode() : 0) + -1123861327;
        h = h ^ comboUI.GetHashCode() + -1453592238;

        //Cache.
        hash = h != 0 ? h : TYPE_HASH;
      }

      //Return.
      return hash;
    }
  }
}
