/*
 * Collects PrimaryKey parts into an immutable set keyed by column name and held in an
 * ObjectRecord. Callers start from the shared EMPTY instance via create and add parts with put,
 * which wraps the record from ObjectRecord.put in a new PrimaryKeyCombination. remove does the
 * same with removeKey. eq and GetHashCode both ignore the order of parts, so two combinations
 * binding the same columns to equal values match however they were assembled.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using com.ms.vjsharp.lang;

namespace genrap.ui.appLogic.mgrs.prompting.types {
public class PrimaryKeyCombination : ImmObject {
	  public static readonly PrimaryKeyCombination EMPTY = new PrimaryKeyCombination();

	  private const int TYPE_HASH = -1002348174;

	  /// <summary>
	  /// Maps column name to PrimaryKey; eq, tryGet, getAll, ToString and the hash read it.
	  /// </summary>
	  private readonly ObjectRecord map;
	  private int hash;

	  private PrimaryKeyCombination(ObjectRecord map) {
		  this.hash = 0;
		  this.map = map;
	  }

	  private PrimaryKeyCombination() : this(ObjectRecord.ZERO) {
	  }

	  public static PrimaryKeyCombination create() {
		  return EMPTY;
	  }

	  /// <summary>
	  /// After a size check, it walks this set and looks up each part by its colname in obj. A null
	  /// from tryGet or an unequal part ends with false. Example: {a=1, b=2} and {b=2, a=1} both
	  /// have size 2, and both lookups find equal parts, so they are equal.
	  /// </summary>
	  public virtual bool eq(PrimaryKeyCombination obj) {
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
			  PrimaryKey elem = castElem(((ObjectRecord.Entry)it.next()).value);
			  PrimaryKey other = obj.tryGet(getKey(elem));
			  if (other == null) {
				  return false;
			  }
			  if (!eqElem(elem, other)) {
				  return false;
			  }
		  }
		  return true;
	  }

	  private static bool eqElem(PrimaryKey o1, PrimaryKey o2) {
		  if (o1 == null) {
			  return o2 == null;
		  }
		  return o2 != null && o1.eq(o2);
	  }

	  public override bool Equals(object obj) {
		  return obj is PrimaryKeyCombination && eq((PrimaryKeyCombination)obj);
	  }

	  public virtual bool hasKey(string key) {
		  return map.hasField(key);
	  }

	  private static PrimaryKey castElem(object obj) {
		  return (PrimaryKey)obj;
	  }

	  /// <summary>
	  /// Returns what the record holds for key, cast to PrimaryKey; eq treats null here as an
	  /// absent column.
	  /// </summary>
	  public virtual PrimaryKey tryGet(string key) {
		  return (PrimaryKey)map.get(key);
	  }

	  /// <summary>
	  /// Array length comes from size(), and the slots fill in the record's iteration order.
	  /// </summary>
	  public virtual PrimaryKey[] getAll() {
		  PrimaryKey[] result = new PrimaryKey[map.size()];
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
	  /// The colname is the key. The &amp;&amp; keeps getKey from running on a null element.
	  /// </summary>
	  public virtual PrimaryKeyCombination put(PrimaryKey elem) {
		  SchemaException.ensure(elem != null && getKey(elem) != null);
		  return new PrimaryKeyCombination(map.put(getKey(elem), (object)elem));
	  }

	  private string getKey(PrimaryKey elem) {
		  return elem.getColname();
	  }

	  /// <summary>
	  /// Only the key is checked here; the result wraps whatever record removeKey returns.
	  /// </summary>
	  public virtual PrimaryKeyCombination remove(string key) {
		  SchemaException.ensure(key != null);
		  return new PrimaryKeyCombination(map.removeKey(key));
	  }

	  public override string ToString() {
		  PrimaryKey[] all = getAll();
		  java.lang.StringBuffer buffer = new java.lang.StringBuffer();
		  buffer.append("[");
		  for (int i = 0; i < all.Length; i++) {
			  buffer.append((object)all[i]);
			  // Comma only between parts: two parts give one separator, after index 0.
			  if (i < size() - 1) {
				  buffer.append(", ");
			  }
		  }
		  buffer.append("]");
		  return buffer.ToString();
	  }

	  /// <summary>
	  /// Starting at 0, it XORs each part's hash, so the order of parts does not matter, matching
	  /// eq. An empty combination yields 0 and so stores TYPE_HASH.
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
