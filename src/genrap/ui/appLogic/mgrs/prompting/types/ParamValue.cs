/*
 * Holds one immutable pairing of a parameter name with an RSQueryArg value, with value equality
 * and a lazily cached hash. Instances come from create or from the setName and setVal copies, and
 * each of these passes its non-null checks to SchemaException.ensure before building a new object.
 * After construction only the hash field is ever written.
 */
using genrap.odl.intf.types.query;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.lang;

namespace genrap.ui.appLogic.mgrs.prompting.types {
public class ParamValue : ImmObject {
	  /// <summary>
	  /// Seed for the hash, and the value stored when the mixed hash comes out as zero.
	  /// </summary>
	  private const int TYPE_HASH = -1857178364;

	  /// <summary>
	  /// Zero means not yet computed; GetHashCode fills it on first call and never leaves it at
	  /// zero.
	  /// </summary>
	  private int hash;
	  private readonly string name;
	  private readonly RSQueryArg val;

	  private ParamValue(string name, RSQueryArg val) {
		  this.hash = 0;
		  this.name = name;
		  this.val = val;
	  }

	  public static ParamValue create(string name, RSQueryArg val) {
		  SchemaException.ensure(name != null);
		  SchemaException.ensure(val != null);
		  return new ParamValue(name, val);
	  }

	  public virtual string getName() {
		  return name;
	  }

	  public virtual RSQueryArg getVal() {
		  return val;
	  }

	  /// <summary>
	  /// Returns a copy with the new name and the same val; the receiver's readonly fields are
	  /// untouched.
	  /// </summary>
	  public virtual ParamValue setName(string name) {
		  SchemaException.ensure(name != null);
		  return new ParamValue(name, val);
	  }

	  public virtual ParamValue setVal(RSQueryArg val) {
		  SchemaException.ensure(val != null);
		  return new ParamValue(name, val);
	  }

	  /// <summary>
	  /// Only a ParamValue reaches eq, so null or any other type gives false.
	  /// </summary>
	  public override bool Equals(object obj) {
		  return obj is ParamValue && eq((ParamValue)obj);
	  }

	  public virtual bool eq(ParamValue obj) {
		  if (obj == null) {
			  return false;
		  }
		  if ((object)this == (object)obj) {
			  return true;
		  }
		  return eqName(this, obj) && eqVal(this, obj);
	  }

	  private static bool eqName(ParamValue o1, ParamValue o2) {
		  string first = o1.getName();
		  string second = o2.getName();
		  if (first == null) {
			  return second == null;
		  }
		  // Two null names count as equal and one null as unequal; otherwise the strings are
		  // compared through StringImpl.equals.
		  return second != null && StringImpl.equals(first, (object)second);
	  }

	  private static bool eqVal(ParamValue o1, ParamValue o2) {
		  RSQueryArg first = o1.getVal();
		  RSQueryArg second = o2.getVal();
		  if (first == null) {
			  return second == null;
		  }
		  return second != null && first.eq(second);
	  }

	  /// <summary>
	  /// Output shape: {name=..., val=...}, with val in its own string form.
	  /// </summary>
	  public override string ToString() {
		  java.lang.StringBuffer buffer = new java.lang.StringBuffer();
		  buffer.append("{");
		  buffer.append("name=");
		  buffer.append(getName());
		  buffer.append(", ");
		  buffer.append("val=");
		  buffer.append((object)getVal());
		  buffer.append("}");
		  return buffer.ToString();
	  }

	  public override int GetHashCode() {
		  // Runs once: it XORs TYPE_HASH with each field's hash plus a fixed per-field constant,
		  // and a zero result is swapped for TYPE_HASH so this test is false on later calls.
		  if (hash == 0) {
			  int result = TYPE_HASH;
			  result ^= StringImpl.hashCode(name) + -605825061;
			  result ^= val.GetHashCode() + 1227390929;
			  hash = result != 0 ? result : TYPE_HASH;
		  }
		  return hash;
	  }
}
}
