/*
 * Pairs a UFSModeInput working mode with UFSPropertiesOptions in one immutable value. It is built
 * through create, and changed only by set* methods that return copies. Both parts must be
 * non-null. Equality delegates to each part's eq method, and the hash mixes both parts' hashes and
 * caches the result.
 */
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;

namespace genrap.ufscomp.types
{
  public class UFSOptionsInput : ImmObject
  {
    const int TYPE_HASH = -2143736626;
    #region fields

    int hash;
    /// <summary>
    /// Always one of the five shared UFSModeInput instances, so comparing it through eq reduces to
    /// comparing variant numbers.
    /// </summary>
    readonly UFSModeInput workingMode;
    readonly UFSPropertiesOptions propertiesOptions;
    #endregion
    #region ctors

    UFSOptionsInput(UFSModeInput workingMode, UFSPropertiesOptions propertiesOptions) :base()
    {
      hash = 0;
      this.workingMode = workingMode;
      this.propertiesOptions = propertiesOptions;
    }

    #endregion
    #region static factory methods

    /// <summary>
    /// Both arguments are checked before construction, which lets GetHashCode call GetHashCode on
    /// each field without a null test.
    /// </summary>
    public static UFSOptionsInput create(UFSModeInput workingMode,
                                         UFSPropertiesOptions propertiesOptions)
    {
      SchemaException.ensure(workingMode != null);
      SchemaException.ensure(propertiesOptions != null);

      return new UFSOptionsInput(workingMode,
                                 propertiesOptions);

    }
    #endregion
    #region normal methods
    public virtual UFSModeInput getWorkingMode()
    {
      return workingMode;
    }

    public virtual UFSPropertiesOptions getPropertiesOptions()
    {
      return propertiesOptions;
    }


    public virtual UFSOptionsInput setWorkingMode(UFSModeInput workingMode)
    {
      SchemaException.ensure(workingMode != null);
      return new UFSOptionsInput(workingMode,
                                 propertiesOptions);
    }


    public virtual UFSOptionsInput setPropertiesOptions(UFSPropertiesOptions propertiesOptions)
    {
      SchemaException.ensure(propertiesOptions != null);
      return new UFSOptionsInput(workingMode,
                                 propertiesOptions);
    }


    public override bool Equals(object obj)
    {
      return (obj is UFSOptionsInput && eq((UFSOptionsInput)obj));
    }

    public virtual bool eq(UFSOptionsInput obj)
    {
      if (obj == null)
        return false;
      if (this == obj)
        return true;
      // The mode is compared first; it is a single int comparison, so a differing mode stops the
      // check before propertiesOptions.eq runs.
      return (eqWorkingMode(this, obj)
              && eqPropertiesOptions(this, obj));
    }

    static bool eqWorkingMode(UFSOptionsInput o1, UFSOptionsInput o2)
    {
      UFSModeInput v1 = o1.getWorkingMode();
      UFSModeInput v2 = o2.getWorkingMode();
      return
        ((v1== null) ? v2 == null : (v2 != null && v1.eq(v2)));

    }
    static bool eqPropertiesOptions(UFSOptionsInput o1, UFSOptionsInput o2)
    {
      UFSPropertiesOptions v1 = o1.getPropertiesOptions();
      UFSPropertiesOptions v2 = o2.getPropertiesOptions();
      return
        ((v1== null) ? v2 == null : (v2 != null && v1.eq(v2)));

    }

    public override string ToString()
    {
      StringBuffer sb = new StringBuffer();
      sb.append("{");
      sb.append("workingMode=");
      sb.append(getWorkingMode());
      sb.append(", ");
      sb.append("propertiesOptions=");
      sb.append(getPropertiesOptions());
      sb.append("}");
      return sb.ToString();
    }
    public override int GetHashCode()
    {
      if (hash == 0)
      {
        int hash = TYPE_HASH;
        // Each part's hash is offset by a different constant before the XOR, so two parts whose
        // hashes happen to be equal do not cancel to 0.
        hash ^= workingMode.GetHashCode()+-374546140;
        hash ^= propertiesOptions.GetHashCode()+-1060985189;
        // A computed 0 is replaced by TYPE_HASH so that the value stays cached and is not
        // recomputed on every call.
        this.hash = hash != 0 ? hash : TYPE_HASH;
      }
      return hash;
    }



    #endregion
  }
}
