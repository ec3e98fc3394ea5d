/*
 * Immutable pair of two ArgType values, first and second, both required to be non-null. create,
 * setFirst and setSecond pass a null test on each supplied argument to SchemaException.ensure
 * before calling the private constructor. Equality delegates to ArgType.eq for each slot. The hash
 * combines each element's GetHashCode and is cached after the first call.
 */
using System;
using genrap.ui.appLogic.ctrls.exprcreator.types;
using com.ms.vjsharp.lang;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace genrap.ui.appLogic.ctrls.exprcreator.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ArgTypePair : ImmObject {
    private const int TYPE_HASH = 433523082;
    /// <summary>
    /// Hash cache, where 0 means not computed. Each new pair starts at 0.
    /// </summary>
    private int hash;
    private readonly ArgType first;
    private readonly ArgType second;

    private ArgTypePair(ArgType first, ArgType second) {
      this.hash = 0;
      this.first = first;
      this.second = second;
    }

    /// <summary>
    /// The int flag is 1 for a non-null argument and 0 for null, so ensure receives false for a
    /// null one. first is checked before second.
    /// </summary>
    public static ArgTypePair create(ArgType first, ArgType second) {
      int tmp0;
      if ((first == null))
        tmp0 = 0;
      else
        tmp0 = 1;
      SchemaException.ensure((tmp0 != 0));
      int tmp1;
      if ((second == null))
        tmp1 = 0;
      else
        tmp1 = 1;
      SchemaException.ensure((tmp1 != 0));
      return new ArgTypePair(first, second);
    }

    public virtual ArgType getFirst() {
      return this.first;
    }

    public virtual ArgType getSecond() {
      return this.second;
    }

    /// <summary>
    /// Returns a new pair with only first replaced, after the same non-null check. setSecond
    /// mirrors this for second.
    /// </summary>
    public virtual ArgTypePair setFirst(ArgType first) {
      int tmp0;
      if ((first == null))
        tmp0 = 0;
      else
        tmp0 = 1;
      SchemaException.ensure((tmp0 != 0));
      return new ArgTypePair(first, this.second);
    }

    public virtual ArgTypePair setSecond(ArgType second) {
      int tmp0;
      if ((second == null))
        tmp0 = 0;
      else
        tmp0 = 1;
      SchemaException.ensure((tmp0 != 0));
      return new ArgTypePair(this.first, second);
    }

    public override bool Equals(Object obj) {
      return (obj is ArgTypePair && this.eq((ArgTypePair)obj));
    }

    /// <summary>
    /// first is compared before second, and the chain stops at the first mismatch.
    /// </summary>
    public virtual bool eq(ArgTypePair obj) {
      if ((obj == null))
        return false;
      if ((this == obj))
        return true;
      bool tmp1;
      if ((!(ArgTypePair.eqFirst(this, obj)) || !(ArgTypePair.eqSecond(this, obj))))
        tmp1 = false;
      else
        tmp1 = true;
      return tmp1;
    }

    /// <summary>
    /// Two nulls count as equal, and a single null counts as unequal. Otherwise the result comes
    /// from this pair's element calling eq with the other pair's element.
    /// </summary>
    private static bool eqFirst(ArgTypePair o1, ArgTypePair o2) {
      ArgType tmp0 = o1.getFirst();
      ArgType tmp1 = o2.getFirst();
      bool tmp2;
      if ((tmp0 == null))
        tmp2 = (tmp1 == null);
      else
        if ((tmp1 == null))
          tmp2 = false;
        else
          if (!(tmp0.eq(tmp1)))
            tmp2 = false;
          else
            tmp2 = true;
      return tmp2;
    }

    private static bool eqSecond(ArgTypePair o1, ArgTypePair o2) {
      ArgType tmp0 = o1.getSecond();
      ArgType tmp1 = o2.getSecond();
      bool tmp2;
      if ((tmp0 == null))
        tmp2 = (tmp1 == null);
      else
        if ((tmp1 == null))
          tmp2 = false;
        else
          if (!(tmp0.eq(tmp1)))
            tmp2 = false;
          else
            tmp2 = true;
      return tmp2;
    }

    public override String ToString() {
      java.lang.StringBuffer tmp0 = new java.lang.StringBuffer();
      tmp0.append("{");
      tmp0.append("first=");
      tmp0.append((Object)(this.getFirst()));
      tmp0.append(", ");
      tmp0.append("second=");
      tmp0.append((Object)(this.getSecond()));
      tmp0.append("}");
      return tmp0.ToString();
    }

    /// <summary>
    /// Calls GetHashCode on both elements. This depends on both being non-null, which every
    /// construction path checks.
    /// </summary>
    public override int GetHashCode() {
      int tmp0;
      int tmp1;
      if ((this.hash == 0)) {
        tmp0 = 433523082;
        tmp1 = tmp0 ^ (this.first.GetHashCode() + -1607852192);
        this.hash = tmp1 ^ (this.second.GetHashCode() + 2064223684);
        // A result of 0 is remapped to the seed so that 0 keeps meaning not yet computed.
        if ((this.hash == 0))
          this.hash = 433523082;
      }
      return this.hash;
    }

    /// <summary>
    /// The shallow copy shares both ArgType references and the cached hash. The result of
    /// ObjectImpl.clone is discarded.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual Object MemberwiseClone() {
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }

}
