/*
 * Immutable pair of a non-null string prefix and an int number, with copy-on-set methods,
 * field-wise equality and a hash that is computed once and then cached.
 */
using System;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;

namespace genrap.ufscomp.types
{
  public class UFSNodeId : ImmObject
  {
    const int TYPE_HASH = 1414889791;
    #region fields

    int hash;
    readonly string prefix;
    readonly int num;
    #endregion
    #region ctors

    UFSNodeId(string prefix, int num) :base()
    {
      hash = 0;
      this.prefix = prefix;
      this.num = num;
    }

    #endregion
    #region static factory methods

    public static UFSNodeId create(string prefix,
                                   int num)
    {
      // Only the prefix is checked; any int, including 0 or a negative number, is accepted for
      // num.
      SchemaException.ensure(prefix != null);
      SchemaException.ensure(true);

      return new UFSNodeId(prefix,
                           num);

    }
    #endregion
    #region normal methods
    public virtual string getPrefix()
    {
      return prefix;
    }

    public virtual int getNum()
    {
      return num;
    }


    public virtual UFSNodeId setPrefix(string prefix)
    {
      SchemaException.ensure(prefix != null);
      return new UFSNodeId(prefix,
                           num);
    }


    public virtual UFSNodeId setNum(int num)
    {
      SchemaException.ensure(true);
      return new UFSNodeId(prefix,
                           num);
    }


    public override bool Equals(object obj)
    {
      return (obj is UFSNodeId && eq((UFSNodeId)obj));
    }

    public virtual bool eq(UFSNodeId obj)
    {
      if (obj == null)
        return false;
      if (this == obj)
        return true;
      return (eqPrefix(this, obj)
              && eqNum(this, obj));
    }

    static bool eqPrefix(UFSNodeId o1, UFSNodeId o2)
    {
      string v1 = o1.getPrefix();
      string v2 = o2.getPrefix();
      // string.Equals(string) compares ordinally, so prefixes that differ only in letter case give
      // unequal ids.
      return
        ((v1== null) ? v2 == null : (v2 != null && v1.Equals(v2)));

    }
    static bool eqNum(UFSNodeId o1, UFSNodeId o2)
    {
      int v1 = o1.getNum();
      int v2 = o2.getNum();
      return
        v1 == v2;

    }

    public override string ToString()
    {
      StringBuffer sb = new StringBuffer();
      sb.append("{");
      sb.append("prefix=");
      sb.append(getPrefix());
      sb.append(", ");
      sb.append("num=");
      sb.append(getNum());
      sb.append("}");
      return sb.ToString();
    }
    public override int GetHashCode()
    {
      if (hash == 0)
      {
        int hash = TYPE_HASH;
        // The string hash comes from the J# runtime's StringImpl rather than from
        // string.GetHashCode; equal prefixes still give equal hashes, so the result agrees with
        // eq.
        hash ^= com.ms.vjsharp.lang.StringImpl.hashCode(prefix)+1990392802;
        hash ^= num+1227383862;
        // A computed 0 is replaced by TYPE_HASH so that the cache field, where 0 means empty,
        // keeps the value.
        this.hash = hash != 0 ? hash : TYPE_HASH;
      }
      return hash;
    }



    #endregion
  }
}
