/*
 * Holds two immutable flags, one for first-page and one for last-page header/footer presence. Each
 * setter builds a new instance that copies the other flag. Equality compares both flags.
 * GetHashCode mixes a constant per flag value into TYPE_HASH and caches the result in the hash
 * field. ToString writes both flags as literal "true"/"false" text.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.types
{
public class SpecialHeadersPresence : ImmObject
{
  private const int TYPE_HASH = unchecked(40895688);
  private readonly /*final*/ bool firstPageHFPresent;
  private readonly /*final*/ bool lastPageHFPresent;

  /// <summary>
  /// Zero marks an uncomputed hash. GetHashCode fills it on first use.
  /// </summary>
  private int hash = 0;
/// <summary>
/// The constructor is private, so instances come only from create or the two setters.
/// </summary>
private SpecialHeadersPresence(/*final*/ bool firstPageHFPresent, /*final*/ bool lastPageHFPresent)
  {
    this.firstPageHFPresent = firstPageHFPresent;
    this.lastPageHFPresent = lastPageHFPresent;
  return ;
  }
public static SpecialHeadersPresence create(/*final*/ bool firstPageHFPresent, /*final*/ bool lastPageHFPresent)
  {
    SchemaException.ensure(true);
    SchemaException.ensure(true);
    return new SpecialHeadersPresence(firstPageHFPresent,lastPageHFPresent);
  }

public virtual bool getFirstPageHFPresent()
  {
    return this.firstPageHFPresent;
  }

public virtual bool getLastPageHFPresent()
  {
    return this.lastPageHFPresent;
  }

public virtual SpecialHeadersPresence setFirstPageHFPresent(/*final*/ bool firstPageHFPresent)
  {
    SchemaException.ensure(true);
    // The current lastPageHFPresent is carried over unchanged, so only the first flag differs in
    // the copy.
    return new SpecialHeadersPresence(firstPageHFPresent,this.lastPageHFPresent);
  }

public virtual SpecialHeadersPresence setLastPageHFPresent(/*final*/ bool lastPageHFPresent)
  {
    SchemaException.ensure(true);
    // The current firstPageHFPresent is carried over unchanged, so only the last flag differs in
    // the copy.
    return new SpecialHeadersPresence(this.firstPageHFPresent,lastPageHFPresent);
  }

public override bool Equals(System.Object obj)
  {
    return (obj is SpecialHeadersPresence) && this.eq((SpecialHeadersPresence)obj);
  }

public virtual bool eq(/*final*/ SpecialHeadersPresence obj)
  {
    if (obj == null)
    {
      return false;
    }
    if (this == obj)
    {
      return true;
    }
    // The && short-circuits, so the last-page flag is compared only when the first-page flags
    // match.
    return SpecialHeadersPresence.eqFirstPageHFPresent(this,obj) && SpecialHeadersPresence.eqLastPageHFPresent(this,obj);
  }

private static bool eqFirstPageHFPresent(/*final*/ SpecialHeadersPresence o1, /*final*/ SpecialHeadersPresence o2)
  {
    /*final*/ bool v1 = o1.getFirstPageHFPresent();
    /*final*/ bool v2 = o2.getFirstPageHFPresent();
    return v1 == v2;
  }

private static bool eqLastPageHFPresent(/*final*/ SpecialHeadersPresence o1, /*final*/ SpecialHeadersPresence o2)
  {
    /*final*/ bool v1 = o1.getLastPageHFPresent();
    /*final*/ bool v2 = o2.getLastPageHFPresent();
    return v1 == v2;
  }

public override String ToString()
  {
    // For example, first true and last false gives {firstPageHFPresent=true,
    // lastPageHFPresent=false}.
    return new System.Text.StringBuilder().Append("{")
      .Append("firstPageHFPresent=").Append(this.getFirstPageHFPresent() ? "true" : "false")
      .Append(", ")
      .Append("lastPageHFPresent=").Append(this.getLastPageHFPresent() ? "true" : "false")
      .Append("}").ToString();
  }

public override int GetHashCode()
  {
    if (this.hash == 0)
    {
      int a = SpecialHeadersPresence.TYPE_HASH;
      // True and false select different constants for each flag. For example, both flags false
      // gives a = TYPE_HASH ^ -704424111 ^ -657285609.
      a ^= !this.firstPageHFPresent ? -704424111 : 704424110;
      a ^= !this.lastPageHFPresent ? -657285609 : 657285608;
      // A zero result is replaced by TYPE_HASH, so the cache is never left at its "not computed"
      // value.
      this.hash = a != 0 ? a : SpecialHeadersPresence.TYPE_HASH;
    }
    return this.hash;
  }

public new virtual System.Object MemberwiseClone()
  {
    return base.MemberwiseClone();
  }
}}
