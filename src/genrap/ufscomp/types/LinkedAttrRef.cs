/*
 * Holds an immutable pair of an AttrOrExpr and a LinkPath. create and both set methods check
 * through SchemaException.ensure that the parts are non-null. Each set method returns a new
 * instance with one part replaced and leaves the receiver unchanged. Equality compares both parts
 * with their own eq, and the hash mixes both parts and is cached on first use.
 */
#pragma warning disable 109
using genrap.odl.intf.types.expr;
using genrap.ufn.intf.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using System.Text;

namespace genrap.ufscomp.types {


/// schema type genrap.ufscomp.types.LinkedAttrRef
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class LinkedAttrRef : ImmObject
{
  /// <summary>
  /// Seed of the hash, also used as the fallback when the mix comes out zero.
  /// </summary>
  const int TYPE_HASH = 1504581737;
  /// <summary>
  /// Cached hash; zero means not yet computed.
  /// </summary>
  int hash;

  readonly AttrOrExpr attrOrExpr;

  readonly LinkPath link;

  /// <summary>
  /// Private, so instances come only from create or the set methods, which do the null checks.
  /// </summary>
  LinkedAttrRef(AttrOrExpr attrOrExpr, LinkPath link)
  {
    hash = 0;
    this.attrOrExpr = attrOrExpr;
    this.link = link;
  }

  public static LinkedAttrRef create(AttrOrExpr attrOrExpr, LinkPath link)
  {
    SchemaException.ensure(attrOrExpr != null);
    SchemaException.ensure(link != null);
    return new LinkedAttrRef(attrOrExpr, link);
  }

  public virtual AttrOrExpr getAttrOrExpr()
  {
    return attrOrExpr;
  }

  public virtual LinkPath getLink()
  {
    return link;
  }

  /// <summary>
  /// Returns a new instance that shares link with the receiver; its hash starts uncomputed.
  /// </summary>
  public virtual LinkedAttrRef setAttrOrExpr(AttrOrExpr attrOrExpr)
  {
    SchemaException.ensure(attrOrExpr != null);
    return new LinkedAttrRef(attrOrExpr, link);
  }

  public virtual LinkedAttrRef setLink(LinkPath link)
  {
    SchemaException.ensure(link != null);
    return new LinkedAttrRef(attrOrExpr, link);
  }

  public override bool Equals(object obj)
  {
    return obj is LinkedAttrRef && eq((LinkedAttrRef)obj);
  }

  public virtual bool eq(LinkedAttrRef obj)
  {
    if (obj == null) return false;
    if (this == obj) return true;
    return eqAttrOrExpr(this, obj) && eqLink(this, obj);
  }

  /// <summary>
  /// Two nulls are equal and a single null is not; otherwise AttrOrExpr.eq decides.
  /// </summary>
  private static bool eqAttrOrExpr(LinkedAttrRef o1, LinkedAttrRef o2)
  {
    AttrOrExpr v1 = o1.getAttrOrExpr();
    AttrOrExpr v2 = o2.getAttrOrExpr();
    return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
  }

  private static bool eqLink(LinkedAttrRef o1, LinkedAttrRef o2)
  {
    LinkPath v1 = o1.getLink();
    LinkPath v2 = o2.getLink();
    return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
  }

  public override string ToString()
  {
    StringBuilder _result = new StringBuilder();
    _result.Append("{");
    _result.Append("attrOrExpr=");
    _result.Append(getAttrOrExpr());
    _result.Append(", ");
    _result.Append("link=");
    _result.Append(getLink());
    _result.Append("}");
    return _result.ToString();
  }

  /// <summary>
  /// XORs TYPE_HASH with each part's hash plus a fixed offset and caches the result. The parts are
  /// hashed without null checks, matching the non-null checks made at creation.
  /// </summary>
  public override int GetHashCode()
  {
    if (hash == 0) {
      hash = TYPE_HASH;
      hash ^= attrOrExpr.GetHashCode() + 1875149081;
      hash ^= link.GetHashCode() + -605876918;
      hash = hash != 0 ? hash : TYPE_HASH;
    }

    return hash;
  }

  [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
  [JavaFlags(4227077)]
  public virtual new object MemberwiseClone()
  {
    ObjectImpl.clone(this);
    return base.MemberwiseClone();
  }
}
} // genrap.ufscomp.types
