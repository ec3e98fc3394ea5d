/*
 * Pairs a ReposedReportPath destination with an RSLinkParams value as one immutable object. create
 * and both setters refuse null parts, and each setter returns a new link that keeps the other
 * part. Equality checks the destination first and then the parameters through their eq methods.
 * GetHashCode combines both part hashes on first use and caches the result.
 */
using System.Text;
using genrap.reportschema;
using genrap.reportschema.@base;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.reportschema.document {
public class RepositoryLink : ImmObject {
  private const int TYPE_HASH = -1210116476;
  /// <summary>
  /// Cached hash; 0 stands for not yet computed.
  /// </summary>
  private int hash;
  private readonly ReposedReportPath destRep;
  /// <summary>
  /// Named paramsValue here, but exposed through getParams and setParams and printed as params.
  /// </summary>
  private readonly RSLinkParams paramsValue;
  private RepositoryLink(ReposedReportPath destRep, RSLinkParams paramsValue) {
    hash = 0;
    this.destRep = destRep;
    this.paramsValue = paramsValue;
  }
  public static RepositoryLink create(ReposedReportPath destRep, RSLinkParams paramsValue) {
    SchemaException.ensure(destRep != null);
    SchemaException.ensure(paramsValue != null);
    return new RepositoryLink(destRep, paramsValue);
  }
  public virtual ReposedReportPath getDestRep() {
    return destRep;
  }
  public virtual RSLinkParams getParams() {
    return paramsValue;
  }
  public virtual RepositoryLink setDestRep(ReposedReportPath destRep) {
    SchemaException.ensure(destRep != null);
    return new RepositoryLink(destRep, paramsValue);
  }
  public virtual RepositoryLink setParams(RSLinkParams paramsValue) {
    SchemaException.ensure(paramsValue != null);
    return new RepositoryLink(destRep, paramsValue);
  }
  public override bool Equals(object obj) {
    if (!(obj is RepositoryLink) || !eq((RepositoryLink)obj)) {
      return false;
    }
    return true;
  }
  /// <summary>
  /// Identical references are equal at once. Otherwise a differing destination returns false before
  /// the parameters are compared.
  /// </summary>
  public virtual bool eq(RepositoryLink obj) {
    if (obj == null) {
      return false;
    }
    if ((object)this == obj) {
      return true;
    }
    if (!eqDestRep(this, obj) || !eqParams(this, obj)) {
      return false;
    }
    return true;
  }
  private static bool eqDestRep(RepositoryLink o1, RepositoryLink o2) {
    ReposedReportPath a = o1.getDestRep();
    ReposedReportPath b = o2.getDestRep();
    if (a == null) {
      if (b != null) {
        return false;
      }
    } else if (b == null || !a.eq(b)) {
      return false;
    }
    return true;
  }
  /// <summary>
  /// Two nulls match and a single null does not, though create never lets a null through.
  /// </summary>
  private static bool eqParams(RepositoryLink o1, RepositoryLink o2) {
    RSLinkParams a = o1.getParams();
    RSLinkParams b = o2.getParams();
    if (a == null) {
      if (b != null) {
        return false;
      }
    } else if (b == null || !a.eq(b)) {
      return false;
    }
    return true;
  }
  public override string ToString() {
    StringBuilder a = new StringBuilder();
    a.Append("{");
    a.Append("destRep=");
    a.Append((destRep!=null)?(destRep):((object)"null"));
    a.Append(", ");
    a.Append("params=");
    a.Append((paramsValue!=null)?(paramsValue):((object)"null"));
    a.Append("}");
    return a.ToString();
  }
  /// <summary>
  /// Hashes the destination and the parameters with separate offsets, and stores TYPE_HASH instead
  /// of a zero result so the cache test stays meaningful.
  /// </summary>
  public override int GetHashCode() {
    if (hash == 0) {
      int a = TYPE_HASH;
      a ^= destRep.GetHashCode() + -846330037;
      a ^= paramsValue.GetHashCode() + 1975075542;
      hash = a != 0 ? a : TYPE_HASH;
    }
    return hash;
  }
}

}
