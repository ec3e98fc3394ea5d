/*
 * Wraps an ObjectArray of AttrRef elements in a readonly field. Each method that changes contents
 * returns a new AttrRefArray around the ObjectArray returned by the matching arr call. add, put
 * and insert reject null elements through SchemaException.ensure. get casts stored objects back to
 * AttrRef. Equality and hashing delegate to the wrapped ObjectArray, and no hash is cached here.
 */
using System;
using genrap.ui.appLogic.ctrls.exprcreator.types;
using com.ms.vjsharp.lang;
using schema.runtime.@internal.datatypes;
using genrap.odl.intf.types.expr;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace genrap.ui.appLogic.ctrls.exprcreator.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class AttrRefArray : ImmObject {
    private readonly ObjectArray arr;
    /// <summary>
    /// Shared empty instance, built from ObjectArray.ZERO just as the public constructor builds its
    /// backing array.
    /// </summary>
    public static readonly AttrRefArray EMPTY = new AttrRefArray();

    private AttrRefArray(ObjectArray arr) {
      this.arr = arr;
    }

    public AttrRefArray()
      : this(ObjectArray.ZERO) {
    }

    /// <summary>
    /// Compares the backing arrays with ObjectArray.Equals, so element comparison follows that
    /// class's rules.
    /// </summary>
    public virtual bool eq(AttrRefArray obj) {
      return this.arr.Equals(obj.arr);
    }

    public override bool Equals(Object obj) {
      return (obj is AttrRefArray && this.eq((AttrRefArray)obj));
    }

    public virtual int size() {
      return this.arr.size();
    }

    /// <summary>
    /// The null check runs before arr.add. put and insert apply the same check before passing their
    /// index or position through.
    /// </summary>
    public virtual AttrRefArray add(AttrRef elem) {
      int tmp0;
      if ((elem == null))
        tmp0 = 0;
      else
        tmp0 = 1;
      SchemaException.ensure((tmp0 != 0));
      return new AttrRefArray(this.arr.add(elem));
    }

    public virtual AttrRefArray put(int i, AttrRef elem) {
      int tmp0;
      if ((elem == null))
        tmp0 = 0;
      else
        tmp0 = 1;
      SchemaException.ensure((tmp0 != 0));
      return new AttrRefArray(this.arr.put(i, elem));
    }

    public virtual AttrRefArray insert(int pos, AttrRef elem) {
      int tmp0;
      if ((elem == null))
        tmp0 = 0;
      else
        tmp0 = 1;
      SchemaException.ensure((tmp0 != 0));
      return new AttrRefArray(this.arr.insert(pos, elem));
    }

    public virtual AttrRefArray remove(int index) {
      return new AttrRefArray(this.arr.remove(index));
    }

    public virtual AttrRefArray move(int oldpos, int newpos) {
      return new AttrRefArray(this.arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Appends obj's elements one at a time through add, so each element is null-checked again and
    /// each step creates a new wrapper. For example, [a] concat [b, c] gives [a, b, c] after two
    /// add calls, while an empty obj returns this same instance.
    /// </summary>
    public virtual AttrRefArray concat(AttrRefArray obj) {
      AttrRefArray tmp0 = this;
      {
        int tmp1_i = 0;
        for (; tmp1_i < obj.size(); ++tmp1_i) {
          int i = tmp1_i;
          tmp0 = tmp0.add(obj.get(i));
        }
      }
      return tmp0;
    }

    /// <summary>
    /// The cast relies on every stored element being an AttrRef, which the parameter types of add,
    /// put and insert provide.
    /// </summary>
    public virtual AttrRef get(int ix) {
      return (AttrRef)this.arr.get(ix);
    }

    public virtual int find(AttrRef elem) {
      return this.arr.find(elem);
    }

    /// <summary>
    /// Gives [] when empty and [x, y] for two elements, because the separator follows every element
    /// except the last.
    /// </summary>
    public override String ToString() {
      java.lang.StringBuffer tmp0 = new java.lang.StringBuffer();
      tmp0.append("[");
      {
        int tmp1_i = 0;
        for (; tmp1_i < this.size(); ++tmp1_i) {
          int i = tmp1_i;
          tmp0.append((Object)(this.get(i)));
          if ((i < this.size() - 1))
            tmp0.append(", ");
        }
      }
      tmp0.append("]");
      return tmp0.ToString();
    }

    public override int GetHashCode() {
      return this.arr.GetHashCode();
    }

    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual Object MemberwiseClone() {
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }

}
