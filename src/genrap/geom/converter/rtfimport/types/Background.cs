/*
 * Defines four immutable value types for RTF import. Background is a two-variant choice between no
 * background and a present Color. CellBarPos wraps a position string, and CellBarPosDict maps
 * CellBarPos values by that string. CellBarPosSortedArray is a list of ints. Every modifying
 * method returns a new instance over a new record or array instead of changing the receiver.
 * Equality and hashing go by content, and three of the types cache their hash in a field where 0
 * means not yet computed.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.reportschema.@base;
using java.awt;
using java.io;
using java.lang;
using java.math;
using java.util;
using ocean.common;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.geom.converter.rtfimport.types {

  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Background : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = (661270862);
    private int hash;
    /// <summary>
    /// This value-less constructor backs the none variant. Its value stays null, which eq and
    /// GetHashCode test for.
    /// </summary>
    private Background(int variant)
      : base() {
      hash = 0;
      this.variant = variant;
      this.value = null;
    }

    private Background(int variant, object value)
      : base() {
      hash = 0;
      // A present background must carry a Color, so a null value is refused before any field is
      // set.
      SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    /// <summary>
    /// Single shared none instance. createNone always returns it, so any two none backgrounds are
    /// the same reference.
    /// </summary>
    private static readonly Background CONST_NONE = new Background(0);
    public static Background createNone() {
      return CONST_NONE;
    }

    public static Background createPresent(genrap.reportschema.@base.Color value) {
      return new Background(1, value);
    }


    /// <summary>
    /// The variant is 0 for none and 1 for present, as isNone and isPresent test.
    /// </summary>
    private readonly int variant;
    private readonly object value;

    public virtual bool isNone() {
    return variant ==0;
  }
    public virtual bool isPresent() {
    return variant ==1;
  }
    public virtual genrap.reportschema.@base.Color asPresent() {
    // Fails unless the variant is present, so callers test isPresent first or go through
    // matchUnpack.
    SchemaException.ensure(isPresent());
    return (genrap.reportschema.@base.Color)value;
  }

    /// <summary>
    /// Checks that the variant is one of the two known ones and throws Err.errM for any other. The
    /// empty branches do nothing.
    /// </summary>
    public virtual void match() {
      if (isNone()) {}
      else if (isPresent()) {}
      else throw Err.errM(this);
    }

    /// <summary>
    /// Works like match, but for the present case it also calls asPresent, which repeats the
    /// variant check and the Color cast without using the result.
    /// </summary>
    public virtual void matchUnpack() {
      if (isNone()) { }
      else if (isPresent()) { asPresent(); }
      else throw Err.errM(this);
    }

    public override string ToString() {
      if (isNone()) {
        return "none";
      }
      if (isPresent()) {
      return new StringBuffer()
        .append("present(").append(asPresent()).append(")").ToString();
      }
      // Reached only when the variant is neither 0 nor 1.
      throw SchemaException.err();
    }

    public virtual bool eq(Background obj) {
      if (obj == null) return false;
      if (this == obj) return true;
      // Two backgrounds are equal when their variants match and their values are both null or
      // Equals each other. For two present values this defers to Color.Equals.
      if (variant != obj.variant
        || (value==null ? obj.value!=null : (obj.value==null || !value.Equals(obj.value)))
      ) return false;
      return true;
    }

    public override bool Equals(object obj) {
      return obj is Background && eq((Background)obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Seeds the hash from the variant alone. None gives 0*(0-79)+1601 = 1601, and present
        // gives 1*(1-79)+1601 = 1523.
        int _hash = variant * (variant-79) + 1601;
        // A string value hashes through StringImpl.hashCode and any other value through
        // ObjectImpl.hashCode. A none background has no value, so TYPE_HASH is XORed in instead.
        if (value!=null) { object value=this.value;
          _hash ^= value is string ? StringImpl.hashCode((string)value) : ObjectImpl.hashCode(value);
        } else 
          _hash ^= TYPE_HASH;
        // A zero result is replaced by TYPE_HASH, so the cache never holds its not-computed marker
        // after a call.
        hash = _hash!=0 ? _hash : TYPE_HASH;
      }
      return hash;
    }

    [JavaFlags(0x00408005)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual new object MemberwiseClone() {
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }












  /// <summary>
  /// Immutable wrapper around a non-null position string. The same string is the key under which
  /// CellBarPosDict stores the element.
  /// </summary>
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class CellBarPos : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = (142877027);
    private int hash;
    private CellBarPos(string pos)
      : base() {
      hash = 0;
      this.pos = pos;
    }

    public static CellBarPos create(string pos) {
      // Null positions are refused here. CellBarPosDict.put checks the key for null again before
      // storing.
      SchemaException.ensure(pos != null);
      return new CellBarPos(pos);
    }


    private readonly string pos;

    public virtual string getPos() {
      return this.pos;
    }

    public virtual CellBarPos setPos(string pos) {
      SchemaException.ensure(pos != null);
      return new CellBarPos(pos);
    }

    public override bool Equals(object obj) {
      return obj is CellBarPos && eq((CellBarPos)obj);
    }

    public virtual bool eq(CellBarPos obj) {
      if (obj == null) return false;
      if (this == obj) return true;
      if (!eqPos(this, obj)) return false;
      return true;
    }

    private static bool eqPos(CellBarPos o1, CellBarPos o2) {
      string v1 = o1.getPos();
      string v2 = o2.getPos();
      if (v1 == null) {
        if (v2 != null) return false;
      }
      else {
        if (v2 == null || !StringImpl.equals(v1, v2)) return false;
      }
      return true;
    }

    public override string ToString() {
      StringBuffer buf = new StringBuffer();
      buf.append("{");
      buf.append("pos=");
      buf.append(getPos());
      buf.append("}");
      return buf.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int _hash = TYPE_HASH;
        _hash ^= ((int)1227385604) + StringImpl.hashCode(pos);
        hash = _hash != 0 ? _hash : TYPE_HASH;
      }
      return hash;
    }

    [JavaFlags(0x00408005)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual new object MemberwiseClone() {
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }








  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class CellBarPosDict : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty dictionary over ObjectRecord.ZERO. create always returns it instead of
    /// allocating.
    /// </summary>
    public static readonly CellBarPosDict EMPTY = new CellBarPosDict();

    private const int TYPE_HASH = (-48285767);
    private readonly ObjectRecord map;
    private int hash;
    private CellBarPosDict(ObjectRecord map)
      : base() {
      hash = 0;
      this.map = map;
    }

    private CellBarPosDict()
      : this(ObjectRecord.ZERO) {
    }

    [JavaFlags(0x00000019)]
    public static CellBarPosDict create() {
      return EMPTY;
    }

    public virtual bool eq(CellBarPosDict obj) {
      CellBarPosDict _this = this;
      if (obj == null) return false;
      if (this == obj) return true;
      // A size mismatch ends the check early. Otherwise each element of this dictionary is looked
      // up in obj by its position key and compared with CellBarPos.eq.
      if (map.size() != obj.map.size()) return false;
      Iterator i = map.iterator();
      while (i.hasNext()) {
        object object1 = ((ObjectRecord.Entry)i.next()).value;
        CellBarPos v1 = castElem(object1);
        CellBarPos v2 = obj.tryGet(_this.getKey(v1));
        // A null from tryGet counts as a missing key, which makes the two dictionaries unequal.
        if (v2 == null) return false;
        if (!eqElem(v1, v2)) return false;
      }
      return true;
    }

    private static bool eqElem(CellBarPos o1, CellBarPos o2) {
      if (o1 == null) {
        if (o2 != null) return false;
      }
      else {
        if (o2 == null || !o1.eq(o2)) return false;
      }
      return true;
    }

    public override bool Equals(object obj) {
      return obj is CellBarPosDict && eq((CellBarPosDict)obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static CellBarPos castElem(object obj) {
      return (CellBarPos)obj;
    }

    public virtual CellBarPos tryGet(string key) {
      // Returns the stored element cast to CellBarPos. eq treats a null result as an absent key.
      return (CellBarPos)map.get(key);
    }

    public virtual CellBarPos[] getAll() {
      // The array is sized from map.size() and filled in the record's iteration order.
      CellBarPos[] b = new CellBarPos[map.size()];
      int _count = 0;
      Iterator i = map.iterator();
      while (i.hasNext()) {
        object object1 = ((ObjectRecord.Entry)i.next()).value;
        b[_count++] = castElem(object1);
      }
      return b;
    }

    public virtual int size() {
      return map.size();
    }

    public virtual CellBarPosDict put(CellBarPos elem) {
      CellBarPosDict _this = this;
      // An element's position string is its key, so an element whose position is null cannot be
      // stored.
      SchemaException.ensure(elem!=null && _this.getKey(elem)!=null);
      // Returns a new dictionary over the record that map.put returns. This dictionary keeps its
      // old record.
      return new CellBarPosDict(map.put(_this.getKey(elem), elem));
    }

    private string getKey(CellBarPos elem) {
      return elem.getPos();
    }

    public virtual CellBarPosDict remove(string key) {
      SchemaException.ensure(key != null);
      return new CellBarPosDict(map.removeKey(key));
    }

    public override string ToString() {
      CellBarPos[] arr = getAll();
      StringBuffer buf = new StringBuffer();
      buf.append("[");
      for (int i=0; i<arr.Length; i++) {
        buf.append(arr[i]);
        if (i<size()-1) buf.append(", ");
      }
      buf.append("]");
      return buf.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // hash is 0 at this point, so the XOR fold starts from 0. XOR ignores order, so the
        // record's iteration order does not change the result. An empty dictionary ends at 0 and
        // therefore stores TYPE_HASH.
        int _hash = hash;
        Iterator i = map.iterator();
        while (i.hasNext()) {
          object value = ((ObjectRecord.Entry)i.next()).value;
          _hash ^= value is string ? StringImpl.hashCode((string)value) : ObjectImpl.hashCode(value);
        }
        hash = _hash != 0 ? _hash : TYPE_HASH;
      }
      return hash;
    }

    [JavaFlags(0x00408005)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual new object MemberwiseClone() {
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }










  /// <summary>
  /// Immutable list of ints, each boxed as an Integer inside an ObjectArray. add, put, insert,
  /// remove and move each return a new instance over the array the matching ObjectArray call
  /// returns. It keeps no cached hash and hands equality and hashing to the ObjectArray.
  /// </summary>
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class CellBarPosSortedArray : schema.runtime.datatypes.ImmObject {

    public static readonly CellBarPosSortedArray EMPTY = new CellBarPosSortedArray();
    private readonly ObjectArray arr;
    private CellBarPosSortedArray(ObjectArray arr)
      : base() {
      this.arr = arr;
    }

    public CellBarPosSortedArray()
      : this(ObjectArray.ZERO) {
    }

    public virtual bool eq(CellBarPosSortedArray obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is CellBarPosSortedArray && eq((CellBarPosSortedArray)obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual CellBarPosSortedArray add(int elem) {
      SchemaException.ensure(true);
      return new CellBarPosSortedArray(arr.add(new Integer(elem)));
    }

    public virtual CellBarPosSortedArray put(int i, int elem) {
      SchemaException.ensure(true);
      return new CellBarPosSortedArray(arr.put(i, new Integer(elem)));
    }

    public virtual CellBarPosSortedArray insert(int pos, int elem) {
      SchemaException.ensure(true);
      return new CellBarPosSortedArray(arr.insert(pos, new Integer(elem)));
    }

    public virtual CellBarPosSortedArray remove(int index) {
      return new CellBarPosSortedArray(arr.remove(index));
    }

    public virtual CellBarPosSortedArray move(int oldpos, int newpos) {
      return new CellBarPosSortedArray(arr.move(oldpos, newpos));
    }

    public virtual CellBarPosSortedArray concat(CellBarPosSortedArray obj) {
      CellBarPosSortedArray b = this;
      // Folds obj into the result one element at a time through add, starting from this array. An
      // empty obj therefore returns this same instance.
      for (int i=0; i<obj.size(); i++) b=b.add(obj.get(i));
      return b;
    }

    public virtual int get(int ix) {
      // Unboxes the stored Integer. The index goes straight to ObjectArray.get.
      Integer b = (Integer)arr.get(ix);
      return b.intValue();
    }

    public virtual int find(int elem) {
      // Boxes elem so the search compares it against the stored Integer objects.
      return arr.find(new Integer(elem));
    }

    public override string ToString() {
      StringBuffer buf = new StringBuffer();
      buf.append("[");
      for (int i=0; i<size(); i++) {
        buf.append(get(i));
        if (i<size()-1) buf.append(", ");
      }
      buf.append("]");
      return buf.ToString();
    }

    public override int GetHashCode() {
      return arr.GetHashCode();
    }

    [JavaFlags(0x00408005)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual new object MemberwiseClone() {
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }

}
