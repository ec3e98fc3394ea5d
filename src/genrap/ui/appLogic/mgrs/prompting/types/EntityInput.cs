/*
 * Holds, as an immutable value, the state of one entity value input: an EntityValueInputKind, an
 * input field string, an auto-kind-change flag, an integer combo box value with its
 * PromptingEntityValues list and a more-values flag, and a PrimaryKeyCombination as last valid
 * value. Instances are built by create, which checks the four reference fields, or by the set*
 * withers, each of which returns a new instance with one field replaced while this instance's
 * readonly fields stay as they were. eq compares all seven fields in order, and GetHashCode
 * computes a value once and keeps it in the only mutable field, hash.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.ui.appLogic.mgrs.prompting.types
{
  /// <summary>
  /// The constructor is private, so create and the withers are the only ways to get an instance;
  /// together their null checks mean inputKind, inputFieldValue, comboBoxValues and lastValidValue
  /// are non-null in every instance.
  /// </summary>
  public class EntityInput : ImmObject
  {
    //Constant for the type's hashcode.
    private const int TYPE_HASH = -1365892729;

    //The type's hashcode cache field.
    private int hash;

    //Type's fields.
    private readonly EntityValueInputKind inputKind;
    private readonly String inputFieldValue;
    private readonly bool autoKindChangeAvl;
    /// <summary>
    /// Stored as given: any int is accepted, and nothing checks it against the size or contents of
    /// comboBoxValues.
    /// </summary>
    private readonly int comboBoxValue;
    private readonly PromptingEntityValues comboBoxValues;
    private readonly bool hasMoreValues;
    private readonly PrimaryKeyCombination lastValidValue;

    //Constructor.
    private EntityInput(EntityValueInputKind inputKind, String inputFieldValue, bool autoKindChangeAvl, int comboBoxValue, PromptingEntityValues comboBoxValues, bool hasMoreValues, PrimaryKeyCombination lastValidValue)
    {
      //Initialize the hashcode cache field.
      hash = 0;

      //Initialize the type's fields.
      this.inputKind = inputKind;
      this.inputFieldValue = inputFieldValue;
      this.autoKindChangeAvl = autoKindChangeAvl;
      this.comboBoxValue = comboBoxValue;
      this.comboBoxValues = comboBoxValues;
      this.hasMoreValues = hasMoreValues;
      this.lastValidValue = lastValidValue;
    }
    //Validating constructor.
    public static EntityInput create(EntityValueInputKind inputKind, String inputFieldValue, bool autoKindChangeAvl, int comboBoxValue, PromptingEntityValues comboBoxValues, bool hasMoreValues, PrimaryKeyCombination lastValidValue)
    {
      //Check fields.

      //inputKind
      SchemaException.ensure(! (inputKind == null));
      //inputFieldValue
      SchemaException.ensure(! (inputFieldValue == null));

      //comboBoxValues
      SchemaException.ensure(! (comboBoxValues == null));

      //lastValidValue
      SchemaException.ensure(! (lastValidValue == null));

      //Construct.

      return new EntityInput(inputKind, inputFieldValue, autoKindChangeAvl, comboBoxValue, comboBoxValues, hasMoreValues, lastValidValue);
    }

    //Getters.
    public virtual EntityValueInputKind getInputKind()
    {
      return inputKind;
    }
    public virtual String getInputFieldValue()
    {
      return inputFieldValue;
    }
    public virtual bool getAutoKindChangeAvl()
    {
      return autoKindChangeAvl;
    }
    public virtual int getComboBoxValue()
    {
      return comboBoxValue;
    }
    public virtual PromptingEntityValues getComboBoxValues()
    {
      return comboBoxValues;
    }
    public virtual bool getHasMoreValues()
    {
      return hasMoreValues;
    }
    public virtual PrimaryKeyCombination getLastValidValue()
    {
      return lastValidValue;
    }

    //Withers.
    public virtual EntityInput setInputKind(EntityValueInputKind inputKind)
    {
      //Check fields.

      //inputKind
      SchemaException.ensure(! (inputKind == null));

      //Construct.

      return new EntityInput(inputKind, inputFieldValue, autoKindChangeAvl, comboBoxValue, comboBoxValues, hasMoreValues, lastValidValue);
    }
    /// <summary>
    /// Reference withers repeat create's null check for their one field, which keeps the non-null
    /// rule; the new instance starts with hash 0 and computes its own hash on first use instead of
    /// copying this one's.
    /// </summary>
    public virtual EntityInput setInputFieldValue(String inputFieldValue)
    {
      //Check fields.

      //inputFieldValue
      SchemaException.ensure(! (inputFieldValue == null));

      //Construct.

      return new EntityInput(inputKind, inputFieldValue, autoKindChangeAvl, comboBoxValue, comboBoxValues, hasMoreValues, lastValidValue);
    }
    /// <summary>
    /// The boolean and int withers need no check, because every other field is copied from an
    /// instance that already passed create's checks.
    /// </summary>
    public virtual EntityInput setAutoKindChangeAvl(bool autoKindChangeAvl)
    {
      //Construct.

      return new EntityInput(inputKind, inputFieldValue, autoKindChangeAvl, comboBoxValue, comboBoxValues, hasMoreValues, lastValidValue);
    }
    public virtual EntityInput setComboBoxValue(int comboBoxValue)
    {
      //Construct.

      return new EntityInput(inputKind, inputFieldValue, autoKindChangeAvl, comboBoxValue, comboBoxValues, hasMoreValues, lastValidValue);
    }
    public virtual EntityInput setComboBoxValues(PromptingEntityValues comboBoxValues)
    {
      //Check fields.

      //comboBoxValues
      SchemaException.ensure(! (comboBoxValues == null));

      //Construct.

      return new EntityInput(inputKind, inputFieldValue, autoKindChangeAvl, comboBoxValue, comboBoxValues, hasMoreValues, lastValidValue);
    }
    public virtual EntityInput setHasMoreValues(bool hasMoreValues)
    {
      //Construct.

      return new EntityInput(inputKind, inputFieldValue, autoKindChangeAvl, comboBoxValue, comboBoxValues, hasMoreValues, lastValidValue);
    }
    public virtual EntityInput setLastValidValue(PrimaryKeyCombination lastValidValue)
    {
      //Check fields.

      //lastValidValue
      SchemaException.ensure(! (lastValidValue == null));

      //Construct.

      return new EntityInput(inputKind, inputFieldValue, autoKindChangeAvl, comboBoxValue, comboBoxValues, hasMoreValues, lastValidValue);
    }

    //General type methods.
    public override bool Equals(Object obj)
    {
      // Null and objects of other types fail the is test and give false without reaching eq.
      return obj is EntityInput && eq((EntityInput) obj);
    }
    public virtual bool eq(EntityInput obj)
    {
      if (obj == null)
        return false;
      // A reference match returns true at once and skips the field-by-field walk.
      if (this == obj)
        return true;

	  // Fields are compared in declaration order and && stops at the first mismatch, so all seven
	  // must match for true.
	  return (eqInputKind(this, obj) && eqInputFieldValue(this, obj) && eqAutoKindChangeAvl(this, obj) && eqComboBoxValue(this, obj) && eqComboBoxValues(this, obj) && eqHasMoreValues(this, obj) && eqLastValidValue(this, obj));
    }
    private static bool eqInputKind(EntityInput o1, EntityInput o2)
    {
      EntityValueInputKind v1 = o1.getInputKind();
      EntityValueInputKind v2 = o2.getInputKind();
      // Null-aware rule: two nulls are equal, exactly one null is unequal, otherwise the field
      // type's own eq decides; the other reference-field helpers below follow the same pattern.
      return v1 != null ? (v2 != null && v1.eq(v2)) : (v2 == null);
    }
    private static bool eqInputFieldValue(EntityInput o1, EntityInput o2)
    {
      String v1 = o1.getInputFieldValue();
      String v2 = o2.getInputFieldValue();
      // string.Equals(string) is ordinal and case-sensitive, so "Abc" and "abc" make two inputs
      // unequal.
      return v1 != null ? (v2 != null && v1.Equals(v2)) : (v2 == null);
    }
    private static bool eqAutoKindChangeAvl(EntityInput o1, EntityInput o2)
    {
      bool v1 = o1.getAutoKindChangeAvl();
      bool v2 = o2.getAutoKindChangeAvl();
      return v1 == v2;
    }
    private static bool eqComboBoxValue(EntityInput o1, EntityInput o2)
    {
      int v1 = o1.getComboBoxValue();
      int v2 = o2.getComboBoxValue();
      return v1 == v2;
    }
    private static bool eqComboBoxValues(EntityInput o1, EntityInput o2)
    {
      PromptingEntityValues v1 = o1.getComboBoxValues();
      PromptingEntityValues v2 = o2.getComboBoxValues();
      return v1 != null ? (v2 != null && v1.eq(v2)) : (v2 == null);
    }
    private static bool eqHasMoreValues(EntityInput o1, EntityInput o2)
    {
      bool v1 = o1.getHasMoreValues();
      bool v2 = o2.getHasMoreValues();
      return v1 == v2;
    }
    private static bool eqLastValidValue(EntityInput o1, EntityInput o2)
    {
      PrimaryKeyCombination v1 = o1.getLastValidValue();
      PrimaryKeyCombination v2 = o2.getLastValidValue();
      return v1 != null ? (v2 != null && v1.eq(v2)) : (v2 == null);
    }
    public override String ToString()
    {
      System.Text.StringBuilder sb = new System.Text.StringBuilder();
      sb.Append("{");
      sb.Append("inputKind=");
      // Reference fields go through StringBuilder.Append(object), so each field's own ToString
      // supplies its text inside the braces.
      sb.Append(getInputKind());
      sb.Append(", ");
      sb.Append("inputFieldValue=");
      sb.Append(getInputFieldValue());
      sb.Append(", ");
      sb.Append("autoKindChangeAvl=");
      // Booleans are written as lower-case true/false rather than the default Boolean text
      // True/False.
      sb.Append(getAutoKindChangeAvl() ? "true" : "false");
      sb.Append(", ");
      sb.Append("comboBoxValue=");
      sb.Append(getComboBoxValue());
      sb.Append(", ");
      sb.Append("comboBoxValues=");
      sb.Append(getComboBoxValues());
      sb.Append(", ");
      sb.Append("hasMoreValues=");
      sb.Append(getHasMoreValues() ? "true" : "false");
      sb.Append(", ");
      sb.Append("lastValidValue=");
      sb.Append(getLastValidValue());
      sb.Append("}");
      return sb.ToString();
    }
    /// <summary>
    /// hash == 0 means not yet computed; a computed 0 is stored as TYPE_HASH instead, so after the
    /// first call the cache is always filled and later calls just return it.
    /// </summary>
    public override int GetHashCode()
    {
      //Check cache.
      if (hash == 0)
      {
        //Compute.
        int h = TYPE_HASH;
        // Addition binds tighter than ^, so each step is h ^ (fieldHash + constant), and int
        // overflow wraps unless the build turns on checked arithmetic. inputKind, comboBoxValues
        // and lastValidValue are dereferenced directly, relying on the non-null rule from create.
        h = h ^ inputKind.GetHashCode() + -1824553170;
        h = h ^ (inputFieldValue != null ? inputFieldValue.GetHashCode() : 0) + -1123861327;
        // A boolean adds one of two different constants, so true and false change the hash
        // differently.
        h = h ^ (autoKindChangeAvl ? 1440728852 : -1440728853);
        // The int itself is mixed in: for comboBoxValue 5 the step is h ^ (5 + -1631072572) = h ^
        // -1631072567.
        h = h ^ comboBoxValue + -1631072572;
        h = h ^ comboBoxValues.GetHashCode() + 976357935;
        h = h ^ (hasMoreValues ? 2127250369 : -2127250370);
        h = h ^ lastValidValue.GetHashCode() + -1521331365;

        //Cache.
        hash = h != 0 ? h : TYPE_HASH;
      }

      //Return.
      return hash;
    }
  }
}
