/*
 * Wraps a ListObjectArray as a typed list of LinkedAttrRef elements. add checks that the element
 * is non-null and wraps the result of arr.add in a new list; get casts the stored object back to
 * LinkedAttrRef. EMPTY and the public constructor both start from ListObjectArray.ZERO. Equality
 * and hashing delegate to the wrapped array.
 */
#pragma warning disable 109

using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using System.Text;

namespace genrap.ufscomp.types {


/// schema type genrap.ufscomp.types.LinkedAttrRefs
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class LinkedAttrRefs : ImmObject
{
  /// <summary>
  /// Shared empty list; build longer lists from it by chaining add calls and keeping each returned
  /// list.
  /// </summary>
  public static readonly LinkedAttrRefs EMPTY = new LinkedAttrRefs();

  private readonly ListObjectArray arr;

  private LinkedAttrRefs(ListObjectArray arr)
  {
    this.arr = arr;
  }

  public LinkedAttrRefs() : this(ListObjectArray.ZERO)
  {
  }

  public virtual bool eq(LinkedAttrRefs obj)
  {
    if (obj == null) return false;
    if (this == obj) return true;
    return arr.Equals(obj.arr);
  }

  public override bool Equals(object obj)
  {
    return obj is LinkedAttrRefs && eq((LinkedAttrRefs)obj);
  }

  public virtual int size()
  {
    return arr.size();
  }

  public virtual LinkedAttrRefs add(LinkedAttrRef elem)
  {
    SchemaException.ensure(elem != null);
    // The receiver's field is not reassigned, so callers must keep the returned list.
    return new LinkedAttrRefs(arr.add(elem));
  }

  /// <summary>
  /// No bounds check here; ListObjectArray.get handles any index.
  /// </summary>
  public virtual LinkedAttrRef get(int ix)
  {
    return (LinkedAttrRef)arr.get(ix);
  }

  /// <summary>
  /// Lists the elements in brackets separated by commas, for example [a, b] for two elements and []
  /// for EMPTY.
  /// </summary>
  public override string ToString()
  {
    StringBuilder _result = new StringBuilder();
    _result.Append("[");
    for (int _fix = 0; _fix < size(); _fix += 1) {
      _result.Append(get(_fix));
      if (_fix < size() - 1) {
        _result.Append(", ");
      }
    }

    _result.Append("]");
    return _result.ToString();
  }

  public override int GetHashCode()
  {
    // Delegates to the array, so lists that eq reports equal also hash alike.
    return arr.GetHashCode();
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
