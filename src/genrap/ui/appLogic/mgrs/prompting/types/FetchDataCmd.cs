/*
 * Represents a command that is either cancel or fetch, where fetch carries one FetchDataQueryCmd
 * bundling a parameter key, schema, query, arguments and data limit. Cancel is a shared singleton
 * with no value, while each fetch is a new instance whose payload is checked non-null on
 * construction. Callers build instances through createCancel, createFetch or mkFetch, test them
 * with isCancel or isFetch, and read the payload with asFetch, which fails on a cancel. Nothing
 * changes after construction except the lazily cached hash code.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.query;

namespace genrap.ui.appLogic.mgrs.prompting.types
{
  /// <summary>
  /// Variant tags are 0 for cancel and 1 for fetch; the is- tests, ToString, eq and GetHashCode all
  /// branch on that tag.
  /// </summary>
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class FetchDataCmd : ImmObject
  {
    // Hash code
    private const int TYPE_HASH = -851197642;

    // Hash code cache
    private int hash;

    // Generated singleton instance
    private static readonly FetchDataCmd CONST_CANCEL = new FetchDataCmd(0);

    private readonly int variant;

    // Variant value
    private readonly object value;

    // Constructor for constants
    private FetchDataCmd(int variant) : base()
    {
      // Value stays null here, so a null value marks the cancel singleton; the variant constructor
      // below rejects null.
      hash = 0;
      this.variant = variant;
      this.value = null;
    }

    // Constructor for variants
    private FetchDataCmd(int variant, object value) : base()
    {
      hash = 0;
      SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    // Variant constructor
    public static FetchDataCmd createCancel()
    {
      return CONST_CANCEL;
    }

    // Variant constructor
    public static FetchDataCmd createFetch(FetchDataQueryCmd value)
    {
      return new FetchDataCmd(0x1, value);
    }

    /// <summary>
    /// Builds the query command first, so FetchDataQueryCmd.create rejects any null argument before
    /// the fetch wrapper is made.
    /// </summary>
    public static FetchDataCmd mkFetch(string paramKey, genrap.odl
  .intf.types.erschema.ODDLSchema schema, genrap.odl.intf.types.query.RSQuery
     query, genrap.odl.intf.types.query.RSQueryArgs args,
     genrap.odl.intf.types.query.DataLimit limit)
      {
        return createFetch(FetchDataQueryCmd.create(paramKey, schema,
          query, args, limit));
      }


    //-----------------------------------------------------------------------
    // Utility and accessor methods

    // Variant test for "cancel"
    public virtual bool isCancel()
    {
      return variant == 0x0;
    }

    // Variant test for "fetch"
    public virtual bool isFetch()
    {
      return variant == 0x1;
    }

    // Get value from variant "fetch"
    public virtual FetchDataQueryCmd asFetch()
    {
      // Throws through SchemaException.ensure when called on cancel, so test isFetch first.
      SchemaException.ensure(this.isFetch());
      return (FetchDataQueryCmd)value;
    }

    // Variant switch statement
    public virtual void match()
    {
      if (this.isCancel())
        return;
      if (this.isFetch())
        return;
      throw Err.errM(this);
    }

    // Variant switch statement, "unpacking" variable bindings
    public virtual void matchUnpack()
    {
      if (this.isCancel())
        return;
      else if (this.isFetch())
        this.asFetch();
      else
        throw Err.errM(this);
    }

    // To string method
    public override string ToString()
    {
      if (this.isCancel())
        return "cancel";
      // Renders the payload's own string inside fetch(...), giving for example
      // fetch({paramKey=..., ...}).
      if (this.isFetch())
        return new StringBuffer().append("fetch(").append(
          this.asFetch()).append(")").ToString();
      throw SchemaException.err();
    }

    // Structural recursive equality method
    public virtual bool eq(FetchDataCmd obj)
    {
      if (obj == null)
        return false;
      if (this == obj)
        return true;
      if (variant != obj.variant)
        return false;
      // Two fetch commands are equal when their payloads are equal by Equals; cancel values are
      // both null and match on the tag alone.
      if (value == null)
        return obj.value == null;
      return obj.value != null && value.Equals(obj.value);
    }

    // Platform equality method
    public override bool Equals(object obj)
    {
      return (obj is FetchDataCmd) && this.eq((FetchDataCmd)obj);
    }

    // Hash code method
    public override int GetHashCode()
    {
      // Zero means not yet computed, and a computed zero is stored as TYPE_HASH so the cache check
      // still works. For cancel the seed is 0*(0-79)+1601 = 1601, XORed with TYPE_HASH; for fetch
      // it is 1*(1-79)+1601 = 1523, XORed with the payload's hash.
      if (hash != 0)
        return hash;
      {
        int h = variant * (variant - 0x4F) + 0x641;
        if (value != null)
        {
          {
            object cmp = value;
            bool t0 = cmp is string;
            // A string payload is hashed with StringImpl.hashCode, any other with
            // ObjectImpl.hashCode.
            h ^= (!t0 ? ObjectImpl.hashCode(cmp) : StringImpl.hashCode(
              (string)cmp));
          }
        }
        else
          h ^= TYPE_HASH;
        return (hash = h == 0 ? TYPE_HASH : h);
      }
    }

    // Platform clone method
    [JavaFlags(0x408005)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }
}
