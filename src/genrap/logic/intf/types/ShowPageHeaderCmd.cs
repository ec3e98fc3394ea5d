using System;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.types
{
/// <summary>
/// Immutable command holding one non-null userId; setters return new instances, and the hash is
/// computed once and cached.
/// </summary>
public class ShowPageHeaderCmd : ImmObject
{
  private const int TYPE_HASH = unchecked(-443857535);
  private readonly /*final*/ String userId;

  private int hash = 0;
/// <summary> Command to the ExcelTable cell to display arbitrary contents of article in First (or
/// similar) page headers.
/// 
/// </summary>
/// <param name="userId">id assigned to this command to identify it as an answer to previously sent query
/// to choose article, could be used to distinguish from other commands (not used now) </param>
public static ShowPageHeaderCmd create(/*final*/ String userId)
  {
    // A null userId is rejected here, so GetHashCode can call userId.GetHashCode without a null
    // check.
    SchemaException.ensure(userId != null);
    return new ShowPageHeaderCmd(userId);
  }
  
  private ShowPageHeaderCmd(/*final*/ String userId)
  {
    this.userId = userId;
  return ;
  }

public virtual String getUserId()
  {
    return this.userId;
  }
/// <summary> Create a copy with other field values. </summary>
public virtual ShowPageHeaderCmd setUserId(/*final*/ String userId)
  {
    SchemaException.ensure(userId != null);
    return new ShowPageHeaderCmd(userId);
  }

public override bool Equals(System.Object obj)
  {
    return (obj is ShowPageHeaderCmd) && this.eq((ShowPageHeaderCmd)obj);
  }

public virtual bool eq(/*final*/ ShowPageHeaderCmd obj)
  {
    if (obj == null)
    {
      return false;
    }
    if (this == obj)
    {
      return true;
    }
    return ShowPageHeaderCmd.eqUserId(this,obj);
  }

private static bool eqUserId(/*final*/ ShowPageHeaderCmd o1, /*final*/ ShowPageHeaderCmd o2)
  {
    /*final*/ String v1 = o1.getUserId();
    /*final*/ String v2 = o2.getUserId();
    // The null branches cannot be reached through create or setUserId, because both reject null.
    return (v1 == null)? (v2 == null): ((v2 != null) && v1.Equals(v2));
  }

public override String ToString()
  {
    return new System.Text.StringBuilder().Append("{").Append("userId=").Append(this.getUserId()).Append("}").ToString();
  }

public override int GetHashCode()
  {
    // Zero marks "not yet computed"; a result of zero is replaced by TYPE_HASH, so the cache never
    // recomputes. Concurrent first calls only compute the same value twice.
    if (this.hash == 0)
    {
      int a = ShowPageHeaderCmd.TYPE_HASH;
      a ^= this.userId.GetHashCode() + 2134472598;
      this.hash = a != 0 ? a : ShowPageHeaderCmd.TYPE_HASH;
    }
    return this.hash;
  }

public new virtual System.Object MemberwiseClone()
  {
    return base.MemberwiseClone();
  }
}}
