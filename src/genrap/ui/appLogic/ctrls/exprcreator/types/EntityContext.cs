/*
 * Immutable value describing a span with start and end ints plus two flags, surrounded and
 * isParam. Every ensure call in create and in the four setters is given true, so any combination
 * is accepted and the values are stored as given. Each setter returns a copy with one field
 * changed. eq compares all four fields, and GetHashCode mixes them into a hash that is cached
 * after the first call.
 */
using System;
using genrap.ui.appLogic.ctrls.exprcreator.types;
using com.ms.vjsharp.lang;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace genrap.ui.appLogic.ctrls.exprcreator.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EntityContext : ImmObject {
    private const int TYPE_HASH = 633766956;
    /// <summary>
    /// Hash cache, where 0 means not computed. Each new instance starts at 0.
    /// </summary>
    private int hash;
    private readonly bool surrounded;
    private readonly int start;
    private readonly int end;
    private readonly bool isParam;

    private EntityContext(bool surrounded, int start, int end, bool isParam) {
      this.hash = 0;
      this.surrounded = surrounded;
      this.start = start;
      this.end = end;
      this.isParam = isParam;
    }

    /// <summary>
    /// Arguments are stored in parameter order, with no relation between start and end required.
    /// </summary>
    public static EntityContext create(bool surrounded, int start, int end, bool isParam) {
      SchemaException.ensure(true);
      SchemaException.ensure(true);
      SchemaException.ensure(true);
      SchemaException.ensure(true);
      return new EntityContext(surrounded, start, end, isParam);
    }

    public virtual bool getSurrounded() {
      return this.surrounded;
    }

    public virtual int getStart() {
      return this.start;
    }

    public virtual int getEnd() {
      return this.end;
    }

    public virtual bool getIsParam() {
      return this.isParam;
    }

    /// <summary>
    /// Like the other setters, this copies three fields and replaces one. For example,
    /// create(false, 3, 7, false).setEnd(9) gives start 3 and end 9, with both flags still false.
    /// </summary>
    public virtual EntityContext setSurrounded(bool surrounded) {
      SchemaException.ensure(true);
      return new EntityContext(surrounded, this.start, this.end, this.isParam);
    }

    public virtual EntityContext setStart(int start) {
      SchemaException.ensure(true);
      return new EntityContext(this.surrounded, start, this.end, this.isParam);
    }

    public virtual EntityContext setEnd(int end) {
      SchemaException.ensure(true);
      return new EntityContext(this.surrounded, this.start, end, this.isParam);
    }

    public virtual EntityContext setIsParam(bool isParam) {
      SchemaException.ensure(true);
      return new EntityContext(this.surrounded, this.start, this.end, isParam);
    }

    public override bool Equals(Object obj) {
      return (obj is EntityContext && this.eq((EntityContext)obj));
    }

    /// <summary>
    /// Comparison runs surrounded, start, end, then isParam, and stops at the first difference.
    /// </summary>
    public virtual bool eq(EntityContext obj) {
      if ((obj == null))
        return false;
      if ((this == obj))
        return true;
      bool tmp1;
      if ((!(EntityContext.eqSurrounded(this, obj)) || !(EntityContext.eqStart(this, obj)) || !(EntityContext.eqEnd(this, obj)) || !(EntityContext.eqIsParam(this, obj))))
        tmp1 = false;
      else
        tmp1 = true;
      return tmp1;
    }

    private static bool eqSurrounded(EntityContext o1, EntityContext o2) {
      bool tmp0 = o1.getSurrounded();
      bool tmp1 = o2.getSurrounded();
      return (tmp0 == tmp1);
    }

    private static bool eqStart(EntityContext o1, EntityContext o2) {
      int tmp0 = o1.getStart();
      int tmp1 = o2.getStart();
      return (tmp0 == tmp1);
    }

    private static bool eqEnd(EntityContext o1, EntityContext o2) {
      int tmp0 = o1.getEnd();
      int tmp1 = o2.getEnd();
      return (tmp0 == tmp1);
    }

    private static bool eqIsParam(EntityContext o1, EntityContext o2) {
      bool tmp0 = o1.getIsParam();
      bool tmp1 = o2.getIsParam();
      return (tmp0 == tmp1);
    }

    /// <summary>
    /// Gives, for example, {surrounded=true, start=3, end=7, isParam=false}, with the booleans
    /// written as true or false.
    /// </summary>
    public override String ToString() {
      java.lang.StringBuffer tmp0 = new java.lang.StringBuffer();
      tmp0.append("{");
      tmp0.append("surrounded=");
      tmp0.append(this.getSurrounded());
      tmp0.append(", ");
      tmp0.append("start=");
      tmp0.append(this.getStart());
      tmp0.append(", ");
      tmp0.append("end=");
      tmp0.append(this.getEnd());
      tmp0.append(", ");
      tmp0.append("isParam=");
      tmp0.append(this.getIsParam());
      tmp0.append("}");
      return tmp0.ToString();
    }

    public override int GetHashCode() {
      int tmp0;
      int tmp1;
      int tmp2;
      int tmp3;
      // Computed only while the cache is 0, reading the fields directly.
      if ((this.hash == 0)) {
        tmp0 = 633766956;
        // Each flag maps to one of two constants that are bitwise complements (x and -x-1), so
        // true and false always contribute different terms.
        tmp1 = tmp0 ^ (!this.surrounded ? 1740096594 : -1740096595);
        // start and end are offset before XOR, and the int addition wraps on overflow in the
        // default unchecked context.
        tmp2 = tmp1 ^ (this.start + -1595535086);
        tmp3 = tmp2 ^ (this.end + 1227374987);
        this.hash = tmp3 ^ (!this.isParam ? 335829452 : -335829453);
        // A result of 0 is replaced by the seed so the cache marker stays distinct.
        if ((this.hash == 0))
          this.hash = 633766956;
      }
      return this.hash;
    }

    /// <summary>
    /// The shallow copy keeps all four values and the cached hash.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual Object MemberwiseClone() {
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }

}
