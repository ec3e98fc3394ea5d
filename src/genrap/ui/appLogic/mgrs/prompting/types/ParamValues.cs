/*
 * Keeps an immutable set of ParamValue entries keyed by each entry's name and held in an
 * ObjectRecord. Building starts from the shared EMPTY instance that create returns. Each put or
 * remove wraps the record returned by the ObjectRecord call in a new ParamValues, so a chain such
 * as create().put(a).put(b) yields the filled set. Equality and the cached hash both ignore entry
 * order.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using com.ms.vjsharp.lang;

namespace genrap.ui.appLogic.mgrs.prompting.types {
public class ParamValues : ImmObject {
	  /// <summary>
	  /// Shared empty instance, returned by every call to create.
	  /// </summary>
	  public static readonly ParamValues EMPTY = new ParamValues();

	  private const int TYPE_HASH = -1737954321;

	  private readonly ObjectRecord map;
	  private int hash;

	  private ParamValues(ObjectRecord map) {
		  this.hash = 0;
		  this.map = map;
	  }

	  private ParamValues() : this(ObjectRecord.ZERO) {
	  }

	  public static ParamValues create() {
		  return EMPTY;
	  }

	  /// <summary>
	  /// Order-independent: once sizes match, every entry here must be found under the same name in
	  /// obj and be eq to it. A null from tryGet counts as a missing name. Example: {x, y} against
	  /// {y, x} passes the size check and both lookups.
	  /// </summary>
	  public virtual bool eq(ParamValues obj) {
		  if (obj == null) {
			  return false;
		  }
		  if ((object)this == (object)obj) {
			  return true;
		  }
		  if (map.size() != obj.map.size()) {
			  return false;
		  }
		  java.util.Iterator it = map.iterator();
		  while (it.hasNext()) {
			  ParamValue elem = castElem(((ObjectRecord.Entry)it.next()).value);
			  ParamValue other = obj.tryGet(getKey(elem));
			  if (other == null) {
				  return false;
			  }
			  if (!eqElem(elem, other)) {
				  return false;
			  }
		  }
		  return true;
	  }

	  private static bool eqElem(ParamValue o1, ParamValue o2) {
		  if (o1 == null) {
			  return o2 == null;
		  }
		  return o2 != null && o1.eq(o2);
	  }

	  public override bool Equals(object obj) {
		  return obj is ParamValues && eq((ParamValues)obj);
	  }

	  public virtual bool hasKey(string key) {
		  return map.hasField(key);
	  }

	  private static ParamValue castElem(object obj) {
		  return (ParamValue)obj;
	  }

	  /// <summary>
	  /// Returns what the record holds for key, cast to ParamValue; eq relies on null here meaning
	  /// the name is absent.
	  /// </summary>
	  public virtual ParamValue tryGet(string key) {
		  return (ParamValue)map.get(key);
	  }

	  /// <summary>
	  /// Array length comes from size(), and the slots fill in the record's iteration order.
	  /// </summary>
	  public virtual ParamValue[] getAll() {
		  ParamValue[] result = new ParamValue[map.size()];
		  int index = 0;
		  java.util.Iterator it = map.iterator();
		  while (it.hasNext()) {
			  result[index++] = castElem(((ObjectRecord.Entry)it.next()).value);
		  }
		  return result;
	  }

	  public virtual int size() {
		  return map.size();
	  }

	  /// <summary>
	  /// The element's name is the key. The &amp;&amp; stops getKey from being called on a null
	  /// element before the check is handed to ensure.
	  /// </summary>
	  public virtual ParamValues put(ParamValue elem) {
		  SchemaException.ensure(elem != null && getKey(elem) != null);
		  return new ParamValues(map.put(getKey(elem), (object)elem));
	  }

	  private string getKey(ParamValue elem) {
		  return elem.getName();
	  }

	  public virtual ParamValues remove(string key) {
		  SchemaException.ensure(key != null);
		  return new ParamValues(map.removeKey(key));
	  }

	  public override string ToString() {
		  ParamValue[] all = getAll();
		  java.lang.StringBuffer buffer = new java.lang.StringBuffer();
		  buffer.append("[");
		  for (int i = 0; i < all.Length; i++) {
			  buffer.append((object)all[i]);
			  // A separator goes only between items: with three entries a comma follows indexes 0
			  // and 1, and none follows 2.
			  if (i < size() - 1) {
				  buffer.append(", ");
			  }
		  }
		  buffer.append("]");
		  return buffer.ToString();
	  }

	  /// <summary>
	  /// XOR of the entry hashes does not depend on iteration order, so it agrees with eq. An empty
	  /// set, or entries whose hashes cancel to 0, stores TYPE_HASH instead.
	  /// </summary>
	  public override int GetHashCode() {
		  if (hash == 0) {
			  int result = 0;
			  java.util.Iterator it = map.iterator();
			  while (it.hasNext()) {
				  object value = ((ObjectRecord.Entry)it.next()).value;
				  result ^= value is string ? StringImpl.hashCode((string)value) : ObjectImpl.hashCode(value);
			  }
			  hash = result != 0 ? result : TYPE_HASH;
		  }
		  return hash;
	  }
}
}
