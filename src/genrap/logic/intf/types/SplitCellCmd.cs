using System;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.types
{
/// <summary>
/// Immutable split command: non-null userId plus row and column counts; no range is enforced on the
/// counts, so zero or negative values pass.
/// </summary>
public class SplitCellCmd : ImmObject
{
  private const int TYPE_HASH = unchecked(511405086);
  private readonly /*final*/ String userId;
  private readonly /*final*/ int rows;
  private readonly /*final*/ int cols;

  private int hash = 0;
/// <summary> Command to split existing cell in table
/// </summary>
/// <param name="userId">id assigned to this command to identify it as an answer to previously sent query
/// to choose article, could be used to distinguish from other commands (not used now) </param>
/// <param name="rows">number of rows in split table </param>
/// <param name="cols">number of columns in split table </param>
public static SplitCellCmd create(/*final*/ String userId, /*final*/ int rows, /*final*/ int cols)
  {
    // A null userId is rejected, which GetHashCode relies on when it calls userId.GetHashCode.
    SchemaException.ensure(userId != null);
    // These two checks always pass; rows and cols are unconstrained.
    SchemaException.ensure(true);
    SchemaException.ensure(true);
    return new SplitCellCmd(userId,rows,cols);
  }
  
  private SplitCellCmd(/*final*/ String userId, /*final*/ int rows, /*final*/ int cols)
  {
    this.userId = userId;
    this.rows = rows;
    this.cols = cols;
  return ;
  }

public virtual String getUserId()
  {
    return this.userId;
  }

public virtual int getRows()
  {
    return this.rows;
  }

public virtual int getCols()
  {
    return this.cols;
  }
/// <summary> Create a copy with other field values. </summary>
public virtual SplitCellCmd setUserId(/*final*/ String userId)
  {
    SchemaException.ensure(userId != null);
    // Each setter copies the two unchanged fields into a new instance; the original stays as it
    // was.
    return new SplitCellCmd(userId,this.rows,this.cols);
  }
/// <summary> Create a copy with other field values. </summary>
public virtual SplitCellCmd setRows(/*final*/ int rows)
  {
    SchemaException.ensure(true);
    return new SplitCellCmd(this.userId,rows,this.cols);
  }
/// <summary> Create a copy with other field values. </summary>
public virtual SplitCellCmd setCols(/*final*/ int cols)
  {
    SchemaException.ensure(true);
    return new SplitCellCmd(this.userId,this.rows,cols);
  }

public override bool Equals(System.Object obj)
  {
    return (obj is SplitCellCmd) && this.eq((SplitCellCmd)obj);
  }

public virtual bool eq(/*final*/ SplitCellCmd obj)
  {
    if (obj == null)
    {
      return false;
    }
    if (this == obj)
    {
      return true;
    }
    // All three fields must match; the string test runs first and the cheaper int tests follow.
    return SplitCellCmd.eqUserId(this,obj) && SplitCellCmd.eqRows(this,obj) && SplitCellCmd.eqCols(this,obj);
  }

private static bool eqUserId(/*final*/ SplitCellCmd o1, /*final*/ SplitCellCmd o2)
  {
    /*final*/ String v1 = o1.getUserId();
    /*final*/ String v2 = o2.getUserId();
    return (v1 == null)? (v2 == null): ((v2 != null) && v1.Equals(v2));
  }

private static bool eqRows(/*final*/ SplitCellCmd o1, /*final*/ SplitCellCmd o2)
  {
    /*final*/ int v1 = o1.getRows();
    /*final*/ int v2 = o2.getRows();
    return v1 == v2;
  }

private static bool eqCols(/*final*/ SplitCellCmd o1, /*final*/ SplitCellCmd o2)
  {
    /*final*/ int v1 = o1.getCols();
    /*final*/ int v2 = o2.getCols();
    return v1 == v2;
  }

public override String ToString()
  {
    return new System.Text.StringBuilder().Append("{")
      .Append("userId=").Append(this.getUserId())
      .Append(", ")
      .Append("rows=").Append(this.getRows())
      .Append(", ")
      .Append("cols=").Append(this.getCols())
      .Append("}").ToString();
  }

public override int GetHashCode()
  {
    if (this.hash == 0)
    {
      // Lazy cache like the other types: zero means "not computed", and a zero result falls back
      // to TYPE_HASH.
      int a = SplitCellCmd.TYPE_HASH;
      a ^= this.userId.GetHashCode() + 2134472598;
      // Additions wrap silently on overflow; each field gets its own offset so that swapping rows
      // and cols usually changes the hash.
      a ^= this.rows + -605692119;
      a ^= this.cols + -606139325;
      this.hash = a != 0 ? a : SplitCellCmd.TYPE_HASH;
    }
    return this.hash;
  }

public new virtual System.Object MemberwiseClone()
  {
    return base.MemberwiseClone();
  }
}}
