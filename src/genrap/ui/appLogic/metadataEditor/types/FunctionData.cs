/*
 * An immutable wrapper around a function's parameter list, represented as a FunctionParams. create
 * and setParams both reject a null list through SchemaException.ensure. Equality defers to
 * FunctionParams.eq, and the hash is derived from the list's hash and cached in hash after the
 * first call.
 */
using System;
using com.ms.vjsharp.cor;
using genrap.odl.intf.types.erschema;
using schema.runtime.datatypes;
using schema.runtime.err;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.ui.appLogic.metadataEditor.types {
  /// <summary>Data of a function: its parameters</summary>
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class FunctionData : ImmObject {
    /// <summary>
    /// Seed for the hash code, and the replacement when the computed value is zero.
    /// </summary>
    private const int TYPE_HASH
      = unchecked((int)0xFD2D7FC2);

    /// <summary>
    /// Cached hash code, where 0 means not computed yet.
    /// </summary>
    private int hash;

    private readonly FunctionParams @params;

    private FunctionData(FunctionParams @params) {
      this.hash = 0;

      this.@params = @params;
    }

    /// <summary>Create an instance of FunctionData</summary>
    public static FunctionData create(FunctionParams @params) {
      SchemaException.ensure(@params != null);

      return new FunctionData(@params);
    }

    public virtual FunctionParams getParams() {
      return this.@params;
    }

    /// <summary>Replace part of an instance of FunctionData</summary>
    public virtual FunctionData setParams(
      FunctionParams @params) {
      SchemaException.ensure(@params != null);

      // params is the only part, so this is equivalent to create(@params): the result shares
      // nothing with this instance.
      return new FunctionData(@params);
    }

    public override bool Equals(Object obj) {
      return obj is FunctionData && this.eq((FunctionData)obj);
    }

    public virtual bool eq(FunctionData obj) {
      // A reference-equal argument matches at once; otherwise the two parameter lists are compared
      // with eq.
      return obj != null && ((Object)this == (Object)obj
        || eqParams(this, obj));
    }

    /// <summary>Compare a field of two instances of FunctionData</summary>
    private static bool eqParams(
      FunctionData o1, FunctionData o2) {
      FunctionParams i1 = o1.getParams();
      FunctionParams i2 = o2.getParams();

      // Allows null on either side, matching null only with null, although the factories never
      // store null.
      return i1 == null ? i2 == null : i2 != null && i1.eq(i2);
    }

    public override String ToString() {
      StringBuffer buf = new StringBuffer();
      buf.append("{");
      buf.append("params=");
      buf.append(this.getParams());
      buf.append("}");
      return buf.ToString();
    }

    public override int GetHashCode() {
      if (0 == this.hash) {
        int h = TYPE_HASH;

        // Combines TYPE_HASH with the parameter list's hash plus a fixed offset.
        h ^= this.@params.GetHashCode() + 1_975_075_542;


        // A zero result becomes TYPE_HASH, so the cache is never left at 0 after the first call.
        this.hash = (0 == h ? TYPE_HASH : h);
      }

      return this.hash;
    }

    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][
      JavaFlags(unchecked((int)0x408005))]
    public virtual Object MemberwiseClone() {
      com.ms.vjsharp.lang.ObjectImpl.clone(this);

      return base.MemberwiseClone();
    }
  }
}
