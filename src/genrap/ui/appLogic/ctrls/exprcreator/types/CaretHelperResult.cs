/*
 * Immutable value holding a name string and an ItemType, both required to be non-null by create,
 * setName and setType. Each setter returns a new instance with one field swapped. Equality
 * compares names with StringImpl.equals and types with ItemType.eq. The hash mixes
 * StringImpl.hashCode of the name with the type's GetHashCode and is cached after the first call.
 */
using System;
using genrap.ui.appLogic.ctrls.exprcreator.types;
using com.ms.vjsharp.lang;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace genrap.ui.appLogic.ctrls.exprcreator.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class CaretHelperResult : ImmObject {
    private const int TYPE_HASH = -1183049618;
    /// <summary>
    /// Hash cache, where 0 means not computed. It is reset to 0 in every new instance.
    /// </summary>
    private int hash;
    private readonly String name;
    private readonly ItemType type;

    private CaretHelperResult(String name, ItemType type) {
      this.hash = 0;
      this.name = name;
      this.type = type;
    }

    /// <summary>
    /// name is checked before type, and both must be non-null before the private constructor runs.
    /// </summary>
    public static CaretHelperResult create(String name, ItemType type) {
      int tmp0;
      if ((name == null))
        tmp0 = 0;
      else
        tmp0 = 1;
      SchemaException.ensure((tmp0 != 0));
      int tmp1;
      if ((type == null))
        tmp1 = 0;
      else
        tmp1 = 1;
      SchemaException.ensure((tmp1 != 0));
      return new CaretHelperResult(name, type);
    }

    public virtual String getName() {
      return this.name;
    }

    public virtual ItemType getType() {
      return this.type;
    }

    /// <summary>
    /// Checks only the new name and reuses the current type. setType mirrors this for type.
    /// </summary>
    public virtual CaretHelperResult setName(String name) {
      int tmp0;
      if ((name == null))
        tmp0 = 0;
      else
        tmp0 = 1;
      SchemaException.ensure((tmp0 != 0));
      return new CaretHelperResult(name, this.type);
    }

    public virtual CaretHelperResult setType(ItemType type) {
      int tmp0;
      if ((type == null))
        tmp0 = 0;
      else
        tmp0 = 1;
      SchemaException.ensure((tmp0 != 0));
      return new CaretHelperResult(this.name, type);
    }

    public override bool Equals(Object obj) {
      return (obj is CaretHelperResult && this.eq((CaretHelperResult)obj));
    }

    /// <summary>
    /// Compares the name first and the type second, stopping at the first mismatch. Null and
    /// identity are handled before either comparison.
    /// </summary>
    public virtual bool eq(CaretHelperResult obj) {
      if ((obj == null))
        return false;
      if ((this == obj))
        return true;
      bool tmp1;
      if ((!(CaretHelperResult.eqName(this, obj)) || !(CaretHelperResult.eqType(this, obj))))
        tmp1 = false;
      else
        tmp1 = true;
      return tmp1;
    }

    /// <summary>
    /// Names are compared by content through StringImpl.equals, not by reference. The null branches
    /// treat two nulls as equal.
    /// </summary>
    private static bool eqName(CaretHelperResult o1, CaretHelperResult o2) {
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

    private static bool eqType(CaretHelperResult o1, CaretHelperResult o2) {
      ItemType tmp0 = o1.getType();
      ItemType tmp1 = o2.getType();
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
    /// Gives {name=N, type=T}, where T is whatever the ItemType's string form is when passed to
    /// append as an Object.
    /// </summary>
    public override String ToString() {
      java.lang.StringBuffer tmp0 = new java.lang.StringBuffer();
      tmp0.append("{");
      tmp0.append("name=");
      tmp0.append(this.getName());
      tmp0.append(", ");
      tmp0.append("type=");
      tmp0.append((Object)(this.getType()));
      tmp0.append("}");
      return tmp0.ToString();
    }

    /// <summary>
    /// Computed only while the cache is 0. The name term uses StringImpl.hashCode, so names with
    /// equal content contribute equally.
    /// </summary>
    public override int GetHashCode() {
      int tmp0;
      int tmp1;
      if ((this.hash == 0)) {
        tmp0 = -1183049618;
        tmp1 = tmp0 ^ (StringImpl.hashCode(this.name) + -605825061);
        this.hash = tmp1 ^ (this.type.GetHashCode() + -605623158);
        // A result of 0 is remapped to the seed so the cache marker stays distinct.
        if ((this.hash == 0))
          this.hash = -1183049618;
      }
      return this.hash;
    }

    /// <summary>
    /// The shallow copy shares the name and type references and the cached hash.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    public virtual Object MemberwiseClone() {
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }

}
