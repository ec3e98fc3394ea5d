/*
 * Immutable triple of a name string, a param string and an EntityRef, each required to be
 * non-null. create checks name, param and ref in that order before calling the private
 * constructor. Each setter checks only its one new value and copies the other two. Equality
 * compares the strings with StringImpl.equals and the ref with EntityRef.eq, stopping at the first
 * mismatch. ToString and GetHashCode cover the same three fields in the same order, and the hash
 * is cached after it is first computed.
 */
using System;
using genrap.ui.appLogic.ctrls.exprcreator.types;
using com.ms.vjsharp.lang;
using schema.runtime.err;
using genrap.odl.intf.types.expr;
using schema.runtime.datatypes;

namespace genrap.ui.appLogic.ctrls.exprcreator.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EntityParam : ImmObject {
    private const int TYPE_HASH = -1359814070;
    /// <summary>
    /// Hash cache, where 0 means not computed. The constructor resets it so that each copy computes
    /// its own hash.
    /// </summary>
    private int hash;
    private readonly String name;
    private readonly String param;
    private readonly EntityRef @ref;

    /// <summary>
    /// Private, so the null checks in create and the setters guard every instance built this way.
    /// </summary>
    private EntityParam(String name, String param, EntityRef @ref) {
      this.hash = 0;
      this.name = name;
      this.param = param;
      this.@ref = @ref;
    }

    /// <summary>
    /// A null name fails on the first check before param or ref are examined. The same holds for
    /// param before ref.
    /// </summary>
    public static EntityParam create(String name, String param, EntityRef @ref) {
      int tmp0;
      if ((name == null))
        tmp0 = 0;
      else
        tmp0 = 1;
      SchemaException.ensure((tmp0 != 0));
      int tmp1;
      if ((param == null))
        tmp1 = 0;
      else
        tmp1 = 1;
      SchemaException.ensure((tmp1 != 0));
      int tmp2;
      if ((@ref == null))
        tmp2 = 0;
      else
        tmp2 = 1;
      SchemaException.ensure((tmp2 != 0));
      return new EntityParam(name, param, @ref);
    }

    public virtual String getName() {
      return this.name;
    }

    public virtual String getParam() {
      return this.param;
    }

    public virtual EntityRef getRef() {
      return this.@ref;
    }

    /// <summary>
    /// Returns a new instance with the new name and the current param and ref. setParam and setRef
    /// follow the same pattern for their own field.
    /// </summary>
    public virtual EntityParam setName(String name) {
      int tmp0;
      if ((name == null))
        tmp0 = 0;
      else
        tmp0 = 1;
      SchemaException.ensure((tmp0 != 0));
      return new EntityParam(name, this.param, this.@ref);
    }

    public virtual EntityParam setParam(String param) {
      int tmp0;
      if ((param == null))
        tmp0 = 0;
      else
        tmp0 = 1;
      SchemaException.ensure((tmp0 != 0));
      return new EntityParam(this.name, param, this.@ref);
    }

    public virtual EntityParam setRef(EntityRef @ref) {
      int tmp0;
      if ((@ref == null))
        tmp0 = 0;
      else
        tmp0 = 1;
      SchemaException.ensure((tmp0 != 0));
      return new EntityParam(this.name, this.param, @ref);
    }

    public override bool Equals(Object obj) {
      return (obj is EntityParam && this.eq((EntityParam)obj));
    }

    /// <summary>
    /// name, then param, then ref are compared, and the || chain skips the remaining comparisons
    /// once one differs.
    /// </summary>
    public virtual bool eq(EntityParam obj) {
      if ((obj == null))
        return false;
      if ((this == obj))
        return true;
      bool tmp1;
      if ((!(EntityParam.eqName(this, obj)) || !(EntityParam.eqParam(this, obj)) || !(EntityParam.eqRef(this, obj))))
        tmp1 = false;
      else
        tmp1 = true;
      return tmp1;
    }

    /// <summary>
    /// Content comparison through StringImpl.equals, with two nulls counting as equal. eqParam
    /// applies the same rule to param.
    /// </summary>
    private static bool eqName(EntityParam o1, EntityParam o2) {
      String tmp0 = o1.getName();
      String tmp1 = o2.getName();
      bool tmp2;
      if ((tmp0 == null))
        tmp2 = (tmp1 == null);
      else
        if ((tmp1 == null))
          tmp2 = false;
        else
          if (!(StringImpl.equals(tmp0, (Object)tmp1)))
            tmp2 = false;
          else
            tmp2 = true;
      return tmp2;
    }

    private static bool eqParam(EntityParam o1, EntityParam o2) {
      String tmp0 = o1.getParam();
      String tmp1 = o2.getParam();
      bool tmp2;
      if ((tmp0 == null))
        tmp2 = (tmp1 == null);
      else
        if ((tmp1 == null))
          tmp2 = false;
        else
          if (!(StringImpl.equals(tmp0, (Object)tmp1)))
            tmp2 = false;
          else
            tmp2 = true;
      return tmp2;
    }

    /// <summary>
    /// Reference content is compared with EntityRef.eq, called on this instance's ref with the
    /// other's ref as argument.
    /// </summary>
    private static bool eqRef(EntityParam o1, EntityParam o2) {
      EntityRef tmp0 = o1.getRef();
      EntityRef tmp1 = o2.getRef();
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

    /// <summary>
    /// Gives {name=N, param=P, ref=R}, where R is the EntityRef's string form appended as an
    /// Object.
    /// </summary>
    public override String ToString() {
      java.lang.StringBuffer tmp0 = new java.lang.StringBuffer();
      tmp0.append("{");
      tmp0.append("name=");
      tmp0.append(this.getName());
      tmp0.append(", ");
      tmp0.append("param=");
      tmp0.append(this.getParam());
      tmp0.append(", ");
      tmp0.append("ref=");
      tmp0.append((Object)(this.getRef()));
      tmp0.append("}");
      return tmp0.ToString();
    }

    /// <summary>
    /// Computed only while the cache is 0. Both strings are hashed by content through
    /// StringImpl.hashCode.
    /// </summary>
    public override int GetHashCode() {
      int tmp0;
      int tmp1;
      int tmp2;
      if ((this.hash == 0)) {
        tmp0 = -1359814070;
        tmp1 = tmp0 ^ (StringImpl.hashCode(this.name) + -605825061);
        tmp2 = tmp1 ^ (StringImpl.hashCode(this.param) + -1598855875);
        // Calls GetHashCode on ref, which every construction path has checked for null.
        this.hash = tmp2 ^ (this.@ref.GetHashCode() + 1227387203);
        // A result of 0 is remapped to the seed so that 0 still means not yet computed.
        if ((this.hash == 0))
          this.hash = -1359814070;
      }
      return this.hash;
    }

    /// <summary>
    /// The shallow copy shares the name, param and ref references and the cached hash. The result
    /// of ObjectImpl.clone is discarded.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    public virtual Object MemberwiseClone() {
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }

}
