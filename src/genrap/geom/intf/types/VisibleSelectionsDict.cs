/*
 * Immutable dictionary of VisibleSelections keyed by each entry's user id and backed by an
 * ObjectRecord. put and remove never change the receiver; they wrap the record returned by
 * ObjectRecord.put or removeKey in a new dictionary. The empty dictionary is one shared EMPTY
 * instance, which create returns. Lookup goes through tryGet and hasKey, and getAll copies the
 * values into an array in iterator order. Equality and hashing walk the entries, so neither
 * depends on the order in which entries were added.
 */
using java.util;
using java.lang;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace genrap.geom.intf.types {

  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class VisibleSelectionsDict : ImmObject {

    /// <summary>
    /// Shared empty dictionary over ObjectRecord.ZERO; every create call returns this same object.
    /// </summary>
    public static readonly VisibleSelectionsDict EMPTY = new VisibleSelectionsDict();

    private VisibleSelectionsDict(ObjectRecord map) : base() {
      
      this.hash = 0;
      
      this.map = map;
    }

    private VisibleSelectionsDict() : this(ObjectRecord.ZERO) {
    }

    [JavaFlags(25)]
    public static VisibleSelectionsDict create() {
      return EMPTY;
    }

    /// <summary>
    /// Check if the given object is equal to this one.
    /// </summary>
    public virtual bool eq(VisibleSelectionsDict obj) {
      VisibleSelectionsDict self = this;
      if (obj == null) return false;
      if (this == obj) return true;
      
      // Sizes are checked first so the loop only has to look up this dictionary's keys in the
      // other. With equal sizes, finding every key there means the two key sets match.
      if (this.map.size() != obj.map.size()) return false;
      
      Iterator i = this.map.iterator();
      while (i.hasNext()) {
        object elemObj = ((ObjectRecord.Entry) i.next()).value;
        VisibleSelections elem = castElem(elemObj);
        // A null result from tryGet counts as a missing key, so the dictionaries are not equal.
        VisibleSelections oElem = obj.tryGet(self.getKey(elem));
        if (oElem == null) return false;
        if (!eqElem(elem, oElem)) return false;
      }
      
      
      return true;
    }

    private static bool eqElem(VisibleSelections o1, VisibleSelections o2) {
      return o1 == null ? o2 == null : ((o2 != null) && (o1.eq(o2)));
    }

    /// <summary>
    /// Check if an object is equal to this object (may be a subtype)
    /// </summary>
    public override bool Equals(object obj) {
      return obj is VisibleSelectionsDict && eq((VisibleSelectionsDict) obj);
    }

    public virtual bool hasKey(string key) {
      return this.map.hasField(key);
    }

    private static VisibleSelections castElem(object obj) {
       VisibleSelections ret = (VisibleSelections) obj;
      return ret;
    }
    public virtual VisibleSelections tryGet(string key) {
       VisibleSelections ret = (VisibleSelections) this.map.get(key);
      return ret;
    }
    public virtual VisibleSelections[] getAll() {
      int n = this.map.size();
      if (n < 0) throw new NegativeArraySizeException();
      VisibleSelections[] ret = new VisibleSelections[n];
      int i = 0;
      Iterator iter = this.map.iterator();
       while (iter.hasNext()) {
        object elemObj = ((ObjectRecord.Entry) iter.next()).value;
         ret[i++] = castElem(elemObj);
      }
      return ret;
    }

    public virtual int size() {
      return this.map.size();
    }

    public virtual VisibleSelectionsDict put(VisibleSelections elem) {
      VisibleSelectionsDict self = this;
      // An entry without a user id is rejected, since the id is its key. getKey reads that key
      // both for the check and for the insert.
      SchemaException.ensure(elem != null && self.getKey(elem) != null);
      return new VisibleSelectionsDict(this.map.put(self.getKey(elem), elem));
    }

    private string getKey(VisibleSelections elem) {
      return elem.getUserId();
    }

    public virtual VisibleSelectionsDict @remove(string key) {
      SchemaException.ensure(key != null);
      // Removal goes through ObjectRecord.removeKey, and a new dictionary object is always
      // returned, even when the key was absent.
      return new VisibleSelectionsDict(this.map.removeKey(key));
    }

    /// <summary>
    /// This method should only be used for debugging purposes: format of the returned 
    /// string representation is unstable.
    /// </summary>
    public override string ToString() {
      VisibleSelections[] items = getAll();
      StringBuffer b = new StringBuffer();
      b.append("[");
      for (int i = 0; i < items.Length; i++) {
        b.append(items[i]);
        // A separator goes after every item except the last, giving text such as [a, b].
        if (i < this.size() - 1) b.append(", ");
      }
      b.append("]");
      return b.ToString();
    }

    private readonly ObjectRecord map;
    private int hash;

    private const int TYPE_HASH = 80548271;
    public override int GetHashCode() {
      if (this.hash == 0) {
        // The hash starts from zero, the value the guard just confirmed, and XORs in each value's
        // hash. XOR ignores order, so equal dictionaries built in different orders get the same
        // hash.
        int hash = this.hash;
        Iterator i = this.map.iterator();
        while (i.hasNext()) {
          object elemObj = ((ObjectRecord.Entry) i.next()).value;
          hash ^= elemObj is string ? StringImpl.hashCode((string) elemObj) : ObjectImpl.hashCode(elemObj);
        }
        
        // An empty dictionary XORs in nothing and ends at zero, so TYPE_HASH is stored instead.
        this.hash = hash != 0 ? hash : TYPE_HASH;
      }
      
      return this.hash;
    }
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227077)]
    public virtual System.Object MemberwiseClone() {
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }
}
