/*
 * Pairs a column name with a string value as one immutable key part, with value equality and a
 * lazily cached hash. create and the setColname and setValue copies each pass a non-null check to
 * SchemaException.ensure before building a new object. PrimaryKeyCombination files each part under
 * its colname.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.lang;

namespace genrap.ui.appLogic.mgrs.prompting.types {
public class PrimaryKey : ImmObject {
	  private const int TYPE_HASH = 718544157;

	  /// <summary>
	  /// Zero until GetHashCode first runs.
	  /// </summary>
	  private int hash;
	  private readonly string colname;
	  private readonly string value;

	  private PrimaryKey(string colname, string value) {
		  this.hash = 0;
		  this.colname = colname;
		  this.value = value;
	  }

	  public static PrimaryKey create(string colname, string value) {
		  SchemaException.ensure(colname != null);
		  SchemaException.ensure(value != null);
		  return new PrimaryKey(colname, value);
	  }

	  public virtual string getColname() {
		  return colname;
	  }

	  public virtual string getValue() {
		  return value;
	  }

	  public virtual PrimaryKey setColname(string colname) {
		  SchemaException.ensure(colname != null);
		  return new PrimaryKey(colname, value);
	  }

	  /// <summary>
	  /// Returns a copy with the new value and the same colname; the receiver keeps its fields.
	  /// </summary>
	  public virtual PrimaryKey setValue(string value) {
		  SchemaException.ensure(value != null);
		  return new PrimaryKey(colname, value);
	  }

	  public override bool Equals(object obj) {
		  return obj is PrimaryKey && eq((PrimaryKey)obj);
	  }

	  /// <summary>
	  /// Both fields compare as strings through StringImpl.equals. The colname check runs first,
	  /// and a mismatch there skips the value check.
	  /// </summary>
	  public virtual bool eq(PrimaryKey obj) {
		  if (obj == null) {
			  return false;
		  }
		  if ((object)this == (object)obj) {
			  return true;
		  }
		  return eqColname(this, obj) && eqValue(this, obj);
	  }

	  private static bool eqColname(PrimaryKey o1, PrimaryKey o2) {
		  string first = o1.getColname();
		  string second = o2.getColname();
		  if (first == null) {
			  return second == null;
		  }
		  return second != null && StringImpl.equals(first, (object)second);
	  }

	  private static bool eqValue(PrimaryKey o1, PrimaryKey o2) {
		  string first = o1.getValue();
		  string second = o2.getValue();
		  // Both null counts as equal and one null as unequal, matching eqColname.
		  if (first == null) {
			  return second == null;
		  }
		  return second != null && StringImpl.equals(first, (object)second);
	  }

	  /// <summary>
	  /// Output shape: {colname=..., value=...}.
	  /// </summary>
	  public override string ToString() {
		  java.lang.StringBuffer buffer = new java.lang.StringBuffer();
		  buffer.append("{");
		  buffer.append("colname=");
		  buffer.append(getColname());
		  buffer.append(", ");
		  buffer.append("value=");
		  buffer.append(getValue());
		  buffer.append("}");
		  return buffer.ToString();
	  }

	  /// <summary>
	  /// On first call it XORs TYPE_HASH with each string's hash plus a fixed per-field constant. A
	  /// zero result is replaced by TYPE_HASH so later calls return the cached field.
	  /// </summary>
	  public override int GetHashCode() {
		  if (hash == 0) {
			  int result = TYPE_HASH;
			  result ^= StringImpl.hashCode(colname) + -1454170949;
			  result ^= StringImpl.hashCode(value) + -1593319903;
			  hash = result != 0 ? result : TYPE_HASH;
		  }
		  return hash;
	  }
}
}
