/*
 * Immutable value types hold a union dialog's state: a dialog record of two step states, the
 * visible step and button info; a keyed set of entities, each with a name and an ordered column
 * list; single column records; and a tagged error header. Static factories and every setter check
 * their arguments with SchemaException.ensure, and setters return a new instance built through a
 * private constructor, so the receiver is never changed. Equals delegates to a typed eq that
 * compares field by field or element by element. Most types compute their hash lazily and keep it
 * in a field where 0 means not yet computed.
 */
using System;

using com.ms.vjsharp.lang;

using schema.runtime;
using schema.runtime.err;
using schema.runtime.@internal;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;

using ocean.common;

using genrap.odl.intf.types.datatypes;

using StringBuffer = java.lang.StringBuffer;

 namespace genrap.ui.appLogic.mgrs.types {

/// <summary>
/// Record of the dialog's two step states, the step currently shown and the button info; create and
/// each setter reject null, so all four fields are non-null once built.
/// </summary>
public class UnionDialogState : ImmObject {

	/// <summary>
	/// Seed for the hash and the value used when the mixed hash comes out as 0.
	/// </summary>
	private static readonly int TYPE_HASH = 1123906042;
	/// <summary>
	/// Cache for GetHashCode; 0 means not computed, and since every other field is readonly a
	/// recomputation gives the same value.
	/// </summary>
	private int hash = 0;

	private readonly UnionFirstStepState firstStepState;
	private readonly UnionSecondStepState secondStepState;
	private readonly UnionStep visibleStep;
	private readonly UnionButtonInfo buttonInfo;

	/// <summary>
	/// Performs no checks; callers inside the class pass fields already known to be non-null or
	/// parameters they have just checked.
	/// </summary>
	UnionDialogState(UnionFirstStepState firstStepState, UnionSecondStepState secondStepState, UnionStep visibleStep, UnionButtonInfo buttonInfo) {
		this.hash = 0;
		this.firstStepState = firstStepState;
		this.secondStepState = secondStepState;
		this.visibleStep = visibleStep;
		this.buttonInfo = buttonInfo;
	}

	/// <summary>
	/// Fails through SchemaException.ensure on the first null argument before any object is built.
	/// </summary>
	public static UnionDialogState create(UnionFirstStepState firstStepState, UnionSecondStepState secondStepState, UnionStep visibleStep, UnionButtonInfo buttonInfo) {
		SchemaException.ensure(firstStepState != null);
		SchemaException.ensure(secondStepState != null);
		SchemaException.ensure(visibleStep != null);
		SchemaException.ensure(buttonInfo != null);
		return new UnionDialogState(firstStepState, secondStepState, visibleStep, buttonInfo);
	}

	public virtual UnionFirstStepState getFirstStepState() {
		return firstStepState;
	}

	public virtual UnionSecondStepState getSecondStepState() {
		return secondStepState;
	}

	public virtual UnionStep getVisibleStep() {
		return visibleStep;
	}

	public virtual UnionButtonInfo getButtonInfo() {
		return buttonInfo;
	}

	/// <summary>
	/// Copy-on-write: the new instance shares the other three field references with this one, and
	/// this instance keeps its old first step state.
	/// </summary>
	public virtual UnionDialogState setFirstStepState(UnionFirstStepState firstStepState) {
		SchemaException.ensure(firstStepState != null);
		return new UnionDialogState(firstStepState, this.secondStepState, this.visibleStep, this.buttonInfo);
	}

	public virtual UnionDialogState setSecondStepState(UnionSecondStepState secondStepState) {
		SchemaException.ensure(secondStepState != null);
		return new UnionDialogState(this.firstStepState, secondStepState, this.visibleStep, this.buttonInfo);
	}

	public virtual UnionDialogState setVisibleStep(UnionStep visibleStep) {
		SchemaException.ensure(visibleStep != null);
		return new UnionDialogState(this.firstStepState, this.secondStepState, visibleStep, this.buttonInfo);
	}

	public virtual UnionDialogState setButtonInfo(UnionButtonInfo buttonInfo) {
		SchemaException.ensure(buttonInfo != null);
		return new UnionDialogState(this.firstStepState, this.secondStepState, this.visibleStep, buttonInfo);
	}

	/// <summary>
	/// Any non-UnionDialogState, including null, compares unequal; otherwise the typed eq decides.
	/// </summary>
	public override bool Equals(object obj) {
		return (obj is UnionDialogState && eq((UnionDialogState)obj));
	}

	/// <summary>
	/// Reference identity short-circuits; otherwise the four fields are compared with their own eq
	/// in declaration order, stopping at the first mismatch.
	/// </summary>
	public virtual bool eq(UnionDialogState obj) {
		if (obj == null) return false;
		if (this == obj) return true;
		return eqFirstStepState(this, obj)
			&& eqSecondStepState(this, obj)
			&& eqVisibleStep(this, obj)
			&& eqButtonInfo(this, obj);
	}
	/// <summary>
	/// Null-tolerant comparison: two nulls are equal, one null is unequal, otherwise the element's
	/// eq decides; the same pattern repeats for each field below.
	/// </summary>
	static private bool eqFirstStepState(UnionDialogState o1, UnionDialogState o2) {
		UnionFirstStepState e1 = o1.getFirstStepState();
		UnionFirstStepState e2 = o2.getFirstStepState();
		return ((e1 == null) ? (e2 == null) 
			: (e2 == null) ? false
			: e1.eq(e2));
	}
	static private bool eqSecondStepState(UnionDialogState o1, UnionDialogState o2) {
		UnionSecondStepState e1 = o1.getSecondStepState();
		UnionSecondStepState e2 = o2.getSecondStepState();
		return ((e1 == null) ? (e2 == null) 
			: (e2 == null) ? false
			: e1.eq(e2));
	}
	static private bool eqVisibleStep(UnionDialogState o1, UnionDialogState o2) {
		UnionStep e1 = o1.getVisibleStep();
		UnionStep e2 = o2.getVisibleStep();
		return ((e1 == null) ? (e2 == null) 
			: (e2 == null) ? false
			: e1.eq(e2));
	}
	static private bool eqButtonInfo(UnionDialogState o1, UnionDialogState o2) {
		UnionButtonInfo e1 = o1.getButtonInfo();
		UnionButtonInfo e2 = o2.getButtonInfo();
		return ((e1 == null) ? (e2 == null) 
			: (e2 == null) ? false
			: e1.eq(e2));
	}

	/// <summary>
	/// Produces text such as {firstStepState=..., secondStepState=..., visibleStep=...,
	/// buttonInfo=...}, using each field's own string form.
	/// </summary>
	public override String ToString() {
		StringBuffer sb = new StringBuffer();
		sb.append("{");
		sb.append("firstStepState=").append(getFirstStepState());
		sb.append(", ");
		sb.append("secondStepState=").append(getSecondStepState());
		sb.append(", ");
		sb.append("visibleStep=").append(getVisibleStep());
		sb.append(", ");
		sb.append("buttonInfo=").append(getButtonInfo());
		sb.append("}");
		return sb.ToString();
	}

	/// <summary>
	/// No null checks are needed because the constructor is reached only with non-null fields.
	/// </summary>
	public override int GetHashCode() {
		if (hash == 0) {
			int hc = TYPE_HASH;
			// Each field hash is offset by its own constant before the XOR, so two fields with the
			// same hash do not cancel each other out.
			hc ^= firstStepState.GetHashCode() + 910653861;
			hc ^= secondStepState.GetHashCode() + 563346369;
			hc ^= visibleStep.GetHashCode() + (-373101810);
			hc ^= buttonInfo.GetHashCode() + (-1736230832);
			// A result of exactly 0 is replaced by TYPE_HASH, since 0 would otherwise look
			// uncomputed and force a recomputation on every call.
			hash = (hc == 0) ? TYPE_HASH : hc;
		}
		return hash;
	}

	/// <summary>
	/// Calls ObjectImpl.clone on this, then returns the base class's shallow field-by-field copy,
	/// which also carries over the cached hash.
	/// </summary>
	public virtual Object MemberwiseClone() {
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}

}; // end of class UnionDialogState

} // end of namespace genrap.ui.appLogic.mgrs.types


namespace genrap.ui.appLogic.mgrs.types {

/// <summary>
/// Immutable set of UnionEntity values keyed by each entity's own getKey, backed by an
/// ObjectRecord; put and remove return a new wrapper around the record they get back.
/// </summary>
public class UnionEntities : ImmObject {
	/// <summary>
	/// Shared empty instance over ObjectRecord.ZERO; create hands out this same object every time.
	/// </summary>
	public static readonly UnionEntities EMPTY = new UnionEntities();

	private static readonly int TYPE_HASH = -1183714416;
	/// <summary>
	/// Entries are stored under elem.getKey(), so the map key and the element's key agree for
	/// everything added through put.
	/// </summary>
	private readonly ObjectRecord map;
	private int hash = 0;

	private UnionEntities(ObjectRecord map) {
		this.hash = 0;
		this.map = map;
	}
	private UnionEntities() : this(ObjectRecord.ZERO) {
	}
	/// <summary>
	/// Returns the shared EMPTY instance, so two results of create are reference-equal.
	/// </summary>
	public static UnionEntities create() {
		return EMPTY;
	}
	/// <summary>
	/// Two sets are equal when their sizes match and every element of this one has an equal element
	/// under the same key in the other; with equal sizes this covers every key of both.
	/// </summary>
	public virtual bool eq(UnionEntities obj) {
		UnionEntities o1 = this;
		if (obj == null) return false;
		if (this == obj) return true;
		// Comparing sizes first lets the loop check only one direction.
		if (map.size() != obj.map.size()) { return false; }
		java.util.Iterator it1 = map.iterator();
		while (it1.hasNext()) {
			// Iterator entries carry the stored UnionEntity in value; the key is read back from
			// the element itself.
			Object elem = ((ObjectRecord.Entry)it1.next()).value;
			UnionEntity x = castElem(elem);
			String key = o1.getKey(x);
			// A key missing from the other set gives null here, and the method returns false.
			UnionEntity y = obj.tryGet(key);
			if ((y == null)) { return false; }
			if ((!eqElem(x, y))) { return false; }
		}
		return true;
	}
	/// <summary>
	/// Null-tolerant element comparison; elements reaching it come from put, which rejects null.
	/// </summary>
	static private bool eqElem(UnionEntity o1, UnionEntity o2) {
		return ((o1 == null) ? (o2 == null) 
			: (o2 == null) ? false
			: o1.eq(o2));
	}

	public override bool Equals(object obj) {
		return (obj is UnionEntities && eq((UnionEntities)obj));
	}

	public virtual bool hasKey(String key) {
		return map.hasField(key);
	}

	/// <summary>
	/// Unchecked cast; a stored value that is not a UnionEntity throws InvalidCastException.
	/// </summary>
	private static UnionEntity castElem(Object obj) {
		return (UnionEntity)obj;
	}
	/// <summary>
	/// Returns null when no entity is stored under the key.
	/// </summary>
	public virtual UnionEntity tryGet(String key) {
		return (UnionEntity)map.get(key);
	}
	/// <summary>
	/// Copies the elements into a new array of exactly size() slots, in the backing record's
	/// iteration order; changing the array does not change the set.
	/// </summary>
	public virtual UnionEntity[] getAll() {
		int len = map.size();
		// Turns a negative size into NegativeArraySizeException before the array is allocated.
		if (len < 0) { throw new java.lang.NegativeArraySizeException(); }
		UnionEntity[] out1 = new UnionEntity[len];
		int ix = 0;
		java.util.Iterator it1 = map.iterator();
		Object elem;
		while (it1.hasNext()) {
			elem = ((ObjectRecord.Entry)it1.next()).value;
			out1[ix++] = castElem(elem);
		}
		return out1;
	}
	public virtual int size() {
		return map.size();
	}
	/// <summary>
	/// Adds or stores the entity under its key and returns a new set; this one stays as it was.
	/// </summary>
	public virtual UnionEntities put(UnionEntity elem) {
		UnionEntities o = this;
		// Rejects a null entity and an entity whose key is null, so no entry can have a null key.
		SchemaException.ensure((elem != null) && (o.getKey(elem) != null));
		return new UnionEntities(map.put(o.getKey(elem), elem));
	}
	private String getKey(UnionEntity elem) {
		return elem.getKey();
	}
	/// <summary>
	/// Only a null key is rejected; a key that is not present is passed on to removeKey.
	/// </summary>
	public virtual UnionEntities remove(String key) {
		SchemaException.ensure(key != null);
		return new UnionEntities(map.removeKey(key));
	}

	/// <summary>
	/// Builds [e1, e2] from getAll, with a separator after every element except the last; an empty
	/// set prints [].
	/// </summary>
	public override String ToString() {
		UnionEntity[] elems = getAll();
		StringBuffer sb = new StringBuffer();
		sb.append("[");
		for (int ix = 0; ix < elems.Length; ix++) {
			sb.append(elems[ix]);
			if (ix < this.size() - 1) { sb.append(", "); }
		}
		sb.append("]");
		return sb.ToString();
	}

	/// <summary>
	/// XOR of the element hashes, so the result does not depend on iteration order, which keeps it
	/// in line with eq, which also ignores order.
	/// </summary>
	public override int GetHashCode() {
		if (hash == 0) {
			// Starts from hash, which is 0 here, rather than TYPE_HASH; TYPE_HASH is used only
			// when the XOR comes out 0, as it does for the empty set.
			int hc = hash;
			java.util.Iterator it1 = map.iterator();
			while (it1.hasNext()) {
				Object x = ((ObjectRecord.Entry)it1.next()).value;
				// Strings are hashed with StringImpl.hashCode and all other values with
				// ObjectImpl.hashCode.
				hc ^= (x is System.String) ? StringImpl.hashCode((System.String) x) 
					: ObjectImpl.hashCode(x);
			}
			hash = (hc == 0) ? TYPE_HASH : hc;
		}
		return hash;
	}

	public virtual Object MemberwiseClone() {
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}

} // end of class UnionEntities


/// <summary>
/// One entity in a union: its key in UnionEntities, its entity name and its ordered columns, all
/// non-null.
/// </summary>
public class UnionEntity : ImmObject {

	private static readonly int TYPE_HASH = 2032285554;
	private int hash = 0;

	private readonly String key;
	private readonly String entName;
	private readonly UnionEntityColumns cols;

	private UnionEntity(String key, String entName, UnionEntityColumns cols) {
		this.hash = 0;
		this.key = key;
		this.entName = entName;
		this.cols = cols;
	}

	/// <summary>
	/// Fails through SchemaException.ensure on the first null argument; an empty string is
	/// accepted.
	/// </summary>
	static public UnionEntity create(String key, String entName, UnionEntityColumns cols) {
		SchemaException.ensure(null != key);
		SchemaException.ensure(null != entName);
		SchemaException.ensure(null != cols);
		return new UnionEntity(key, entName, cols);
	}
	
	public virtual String getKey() {
		return key;
	}

	public virtual String getEntName() {
		return entName;
	}

	public virtual UnionEntityColumns getCols() {
		return cols;
	}
	
	/// <summary>
	/// Returns a copy with the new key; an entity already stored in a UnionEntities stays under its
	/// old key until it is put again.
	/// </summary>
	public virtual UnionEntity setKey(String key) {
		SchemaException.ensure(null != key);
		return new UnionEntity(key, entName, cols);
	}

	public virtual UnionEntity setEntName(String entName) {
		SchemaException.ensure(null != entName);
		return new UnionEntity(key, entName, cols);
	}

	public virtual UnionEntity setCols(UnionEntityColumns cols) {
		SchemaException.ensure(null != cols);
		return new UnionEntity(key, entName, cols);
	}
	
	public override bool Equals(object obj) {
		return (obj is UnionEntity && eq((UnionEntity) obj));
	}

	public virtual bool eq(UnionEntity obj) {
		if (null == obj) {
			return false;
		}
		if (this == obj) {
			return true;
		}
		// Key and name are compared with string Equals and the columns with UnionEntityColumns.eq,
		// stopping at the first difference.
		return eqKey(this,obj)
				&& eqEntName(this,obj)
				&& eqCols(this,obj);
	}

	/// <summary>
	/// Null-tolerant string comparison; the same pattern is used for the entity name below.
	/// </summary>
	static private bool eqKey(UnionEntity o1, UnionEntity o2) {
		String e1 = o1.getKey();
		String e2 = o2.getKey();
		return ((e1 == null) ? (e2 == null) 
			: (e2 == null) ? false
			: e1.Equals(e2));
	}
	
	static private bool eqEntName(UnionEntity o1, UnionEntity o2) {
		String e1 = o1.getEntName();
		String e2 = o2.getEntName();
		return ((e1 == null) ? (e2 == null) 
			: (e2 == null) ? false
			: e1.Equals(e2));
	}
	
	static private bool eqCols(UnionEntity o1, UnionEntity o2) {
		UnionEntityColumns e1 = o1.getCols();
		UnionEntityColumns e2 = o2.getCols();
		return ((e1 == null) ? (e2 == null) 
			: (e2 == null) ? false
			: e1.eq(e2));
	}

	public override String ToString() {
		StringBuffer sb = new StringBuffer();
		sb.append("{");
		sb.append("key=").append(getKey());
		sb.append(", ");
		sb.append("entName=").append(getEntName());
		sb.append(", ");
		sb.append("cols=").append(getCols());
		sb.append("}");
		return sb.ToString();
	}

	/// <summary>
	/// Key and entName are hashed with StringImpl.hashCode, each offset by its own constant so
	/// equal key and name do not cancel out.
	/// </summary>
	public override int GetHashCode() {
		if (hash == 0) {
			int hc = TYPE_HASH;
			// key is non-null because create and setKey both check it.
			hc ^= StringImpl.hashCode(key) + 1227380495;
			hc ^= StringImpl.hashCode(entName) + 298642118;
			hc ^= cols.GetHashCode() + (-606139325);
			hash = (hc == 0) ? TYPE_HASH : hc;
		}
		return hash;
	}

	public virtual Object MemberwiseClone() {
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}

} // end of class UnionEntity


/// <summary>
/// One column: its name, its DataType and a string column type; create and each setter reject null
/// for all three.
/// </summary>
public class UnionEntityColumn : ImmObject {

	private static readonly int TYPE_HASH = 361175400;
	private int hash = 0;

	private readonly String colName;
	private readonly DataType colType;
	private readonly String colSqlType;

	private UnionEntityColumn(String colName, DataType colType, String colSqlType) {
		this.hash = 0;
		this.colName = colName;
		this.colType = colType;
		this.colSqlType = colSqlType;
	}

	/// <summary>
	/// Fails through SchemaException.ensure on the first null argument.
	/// </summary>
	static public UnionEntityColumn create(String colName, DataType colType, String colSqlType) {
		SchemaException.ensure(null != colName);
		SchemaException.ensure(null != colType);
		SchemaException.ensure(null != colSqlType);
		return new UnionEntityColumn(colName, colType, colSqlType);
	}

	public virtual String getColName() {
		return colName;
	}

	public virtual DataType getColType() {
		return colType;
	}

	public virtual String getColSqlType() {
		return colSqlType;
	}

	public virtual UnionEntityColumn setColName(String colName) {
		SchemaException.ensure(null != colName);
		return new UnionEntityColumn(colName, colType, colSqlType);
	}
	
	public virtual UnionEntityColumn setColType(DataType colType) {
		SchemaException.ensure(null != colType);
		return new UnionEntityColumn(colName, colType, colSqlType);
	}
	
	public virtual UnionEntityColumn setColSqlType(String colSqlType) {
		SchemaException.ensure(null != colSqlType);
		return new UnionEntityColumn(colName, colType, colSqlType);
	}

	public override bool Equals(object obj) {
		return (obj is UnionEntityColumn && eq((UnionEntityColumn) obj));
	}

	public virtual bool eq(UnionEntityColumn obj) {
		if (null == obj) {
			return false;
		}
		if (this == obj) {
			return true;
		}
		return eqColName(this,obj)
				&& eqColType(this,obj)
				&& eqColSqlType(this,obj);
	}

	static private bool eqColName(UnionEntityColumn o1, UnionEntityColumn o2) {
		String e1 = o1.getColName();
		String e2 = o2.getColName();
		return ((e1 == null) ? (e2 == null) 
			: (e2 == null) ? false
			: e1.Equals(e2));
	}
	
	static private bool eqColType(UnionEntityColumn o1, UnionEntityColumn o2) {
		DataType e1 = o1.getColType();
		DataType e2 = o2.getColType();
		return ((e1 == null) ? (e2 == null) 
			: (e2 == null) ? false
			: e1.eq(e2));
	}
	
	static private bool eqColSqlType(UnionEntityColumn o1, UnionEntityColumn o2) {
		String e1 = o1.getColSqlType();
		String e2 = o2.getColSqlType();
		return ((e1 == null) ? (e2 == null) 
			: (e2 == null) ? false
			: e1.Equals(e2));
	}

	public override String ToString() {
		StringBuffer sb = new StringBuffer();
		sb.append("{");
		sb.append("colName=").append(getColName());
		sb.append(", ");
		sb.append("colType=").append(getColType());
		sb.append(", ");
		sb.append("colSqlType=").append(getColSqlType());
		sb.append("}");
		return sb.ToString();
	}

	/// <summary>
	/// Same cached, offset-per-field XOR hash as UnionEntity, with 0 replaced by TYPE_HASH.
	/// </summary>
	public override int GetHashCode() {
		if (hash == 0) {
			int hc = TYPE_HASH;
			hc ^= StringImpl.hashCode(colName) + (-1455124261);
			hc ^= colType.GetHashCode() + (-1454922358);
			hc ^= StringImpl.hashCode(colSqlType) + 97366488;
			hash = (hc == 0) ? TYPE_HASH : hc;
		}
		return hash;
	}

	public virtual Object MemberwiseClone() {
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}

} // end of class UnionEntityColumn


/// <summary>
/// Immutable ordered list of columns backed by an ObjectArray; duplicates are allowed, and equality
/// and hashing are those of the backing array.
/// </summary>
public class UnionEntityColumns : ImmObject {
	public static readonly UnionEntityColumns EMPTY = new UnionEntityColumns();

	private readonly ObjectArray arr;

	private UnionEntityColumns(ObjectArray arr) {
		this.arr = arr;
	}
	/// <summary>
	/// Public constructor over ObjectArray.ZERO, so new empty lists can be made besides the shared
	/// EMPTY.
	/// </summary>
	public UnionEntityColumns() : this(ObjectArray.ZERO) {
	}

	/// <summary>
	/// Delegates to the backing arrays' Equals.
	/// </summary>
	public virtual bool eq(UnionEntityColumns obj) {
		return arr.Equals(obj.arr);
	}

	public override bool Equals(object obj) {
		return (obj is UnionEntityColumns && eq((UnionEntityColumns)obj));
	}

	public virtual int size() {
		return arr.size();
	}

	/// <summary>
	/// Appends after the last column and returns a new list; a null column is rejected first.
	/// </summary>
	public virtual UnionEntityColumns add(UnionEntityColumn elem) {
		SchemaException.ensure(elem != null);
		return new UnionEntityColumns(arr.add(elem));
	}
	/// <summary>
	/// Stores elem at index i in a new list; the index handling is ObjectArray.put's.
	/// </summary>
	public virtual UnionEntityColumns put(int i, UnionEntityColumn elem) {
		SchemaException.ensure(elem != null);
		return new UnionEntityColumns(arr.put(i, elem));
	}
	public virtual UnionEntityColumns insert(int pos, UnionEntityColumn elem) {
		SchemaException.ensure(elem != null);
		return new UnionEntityColumns(arr.insert(pos, elem));
	}
	public virtual UnionEntityColumns remove(int index) {
		return new UnionEntityColumns(arr.remove(index));
	}
	public virtual UnionEntityColumns move(int oldpos, int newpos) {
		return new UnionEntityColumns(arr.move(oldpos, newpos));
	}
	/// <summary>
	/// Appends obj's columns in order through add, so each one is null-checked; for example, [a, b]
	/// concatenated with [c] gives [a, b, c], and neither input changes.
	/// </summary>
	public virtual UnionEntityColumns concat(UnionEntityColumns obj) {
		UnionEntityColumns o = this;
		for (int i = 0; i < obj.size(); i++) {
			o = o.add(obj.get(i));
		}
		return o;
	}

	public virtual UnionEntityColumn get(int ix) {
		return (UnionEntityColumn)arr.get(ix);
	}
	public virtual int find(UnionEntityColumn elem) {
		return arr.find(elem);
	}

	public override String ToString() {
		StringBuffer sb = new StringBuffer();
		sb.append("[");
		for (int ix = 0; ix < this.size(); ix++) {
			sb.append(this.get(ix));
			if (ix < this.size() - 1) { sb.append(", "); }
		}
		sb.append("]");
		return sb.ToString();
	}

	/// <summary>
	/// Not cached here; every call asks the backing array.
	/// </summary>
	public override int GetHashCode() {
		return arr.GetHashCode();
	}

	public virtual Object MemberwiseClone() {
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}

} // end of class UnionEntityColumns


} // end of namespace genrap.ui.appLogic.mgrs.types


namespace genrap.ui.appLogic.mgrs.types {

/// <summary>
/// Tagged union of union-dialog errors: variants 0 to 4 are shared constants without a payload, and
/// variant 5 (unknown dataset) carries a string.
/// </summary>
public class UnionErrorHeader : ImmObject {
	private static readonly int TYPE_HASH = -379090810;
	private int hash = 0;

	/// <summary>
	/// Payload-free variants are built once, so their create methods always return the same
	/// instance.
	/// </summary>
	private static readonly UnionErrorHeader CONST_EMPTYNAME = new UnionErrorHeader(0);

	private static readonly UnionErrorHeader CONST_EXISTINGNAME = new UnionErrorHeader(1);

	private static readonly UnionErrorHeader CONST_DIFFRENTSCHEMA = new UnionErrorHeader(2);

	private static readonly UnionErrorHeader CONST_EMPTYCOLUMNS = new UnionErrorHeader(3);

	private static readonly UnionErrorHeader CONST_EMPTYDATASETS = new UnionErrorHeader(4);

	/// <summary>
	/// Variant tag from 0 to 5; value is null for 0 to 4 and holds the string for 5.
	/// </summary>
	private readonly int variant;
	private readonly Object value;

	private UnionErrorHeader(int variant) {
		this.hash = 0;
		this.variant = variant;
		this.value = null;
	}
	/// <summary>
	/// Used only for variant 5, and rejects a null payload.
	/// </summary>
	private UnionErrorHeader(int variant, Object value) {
		this.hash = 0;
		SchemaException.ensure(value != null);
		this.variant = variant;
		this.value = value;
	}

	public static UnionErrorHeader createEmptyName() {
		return CONST_EMPTYNAME;
	}

	public static UnionErrorHeader createExistingName() {
		return CONST_EXISTINGNAME;
	}

	public static UnionErrorHeader createDiffrentSchema() {
		return CONST_DIFFRENTSCHEMA;
	}

	public static UnionErrorHeader createEmptyColumns() {
		return CONST_EMPTYCOLUMNS;
	}

	public static UnionErrorHeader createEmptyDatasets() {
		return CONST_EMPTYDATASETS;
	}

	/// <summary>
	/// Builds a new header each call; two headers for the same name are equal through eq but are
	/// not the same object.
	/// </summary>
	public static UnionErrorHeader createUnknownDataset(String value) {
		return new UnionErrorHeader(5, value);
	}

	public virtual bool isEmptyName() {
		return variant == 0;
	}
	public virtual bool isExistingName() {
		return variant == 1;
	}
	public virtual bool isDiffrentSchema() {
		return variant == 2;
	}
	public virtual bool isEmptyColumns() {
		return variant == 3;
	}
	public virtual bool isEmptyDatasets() {
		return variant == 4;
	}
	public virtual bool isUnknownDataset() {
		return variant == 5;
	}
	/// <summary>
	/// Read the payload only after isUnknownDataset; any other variant fails the ensure.
	/// </summary>
	public virtual String asUnknownDataset() {
		SchemaException.ensure(isUnknownDataset());
		return (String) value;
	}


	/// <summary>
	/// Every branch is empty, so the call only checks that the variant is one of the six known
	/// ones; all constructions shown use 0 to 5.
	/// </summary>
	public virtual void match() {
		if (isEmptyName()) {
		} else if (isExistingName()) {
		} else if (isDiffrentSchema()) {
		} else if (isEmptyColumns()) {
		} else if (isEmptyDatasets()) {
		} else if (isUnknownDataset()) {
		} else {
			throw Err.errM(this);
		}
	}
	/// <summary>
	/// Like match, but for variant 5 it also reads the payload through asUnknownDataset.
	/// </summary>
	public virtual void matchUnpack() {
		if (isEmptyName()) {
		} else if (isExistingName()) {
		} else if (isDiffrentSchema()) {
		} else if (isEmptyColumns()) {
		} else if (isEmptyDatasets()) {
		} else if (isUnknownDataset()) {
			asUnknownDataset();
		} else {
			throw Err.errM(this);
		}
	}

	/// <summary>
	/// Gives the variant name, and for variant 5 appends the payload, for example
	/// unknownDataset(sales).
	/// </summary>
	public override String ToString() {
		if (isEmptyName()) {
			return "emptyName";
		} else if (isExistingName()) {
			return "existingName";
		} else if (isDiffrentSchema()) {
			return "diffrentSchema";
		} else if (isEmptyColumns()) {
			return "emptyColumns";
		} else if (isEmptyDatasets()) {
			return "emptyDatasets";
		} else if (isUnknownDataset()) {
			return "unknownDataset" + "(" + asUnknownDataset() + ")";
		} else {
			throw SchemaException.err();
		}
	}

	/// <summary>
	/// Equal when the variants match and the payloads are both null or Equals each other.
	/// </summary>
	public virtual bool eq(UnionErrorHeader obj) {
		if (obj == null) { return false; }
		if (this == obj) { return true; }
		return (this.variant == obj.variant)
			&& (this.value == null ? obj.value == null : (obj.value != null && value.Equals(obj.value)));
	}
	
	public override bool Equals(object obj) {
		return (obj is UnionErrorHeader && eq((UnionErrorHeader) obj));
	}

	/// <summary>
	/// For example, variant 5 gives 5 * (5 - 79) + 1601 = 1231, which is then XORed with the
	/// payload string's hash; payload-free variants are XORed with TYPE_HASH instead.
	/// </summary>
	public override int GetHashCode() {
		if (hash == 0) {
			int hc = variant * (variant - 79) + 1601;
			if (value != null) {
				hc = hc ^ ((value is System.String) ? StringImpl.hashCode((System.String) value) 
					: ObjectImpl.hashCode(value));
			} else {
				hc = hc ^ TYPE_HASH;
			}
			// A result of 0 becomes TYPE_HASH so the cache is still treated as filled.
			hash = (hc == 0) ? TYPE_HASH : hc;
		}
		return hash;
	}

	public virtual Object MemberwiseClone() {
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}

} // end of class UnionErrorHeader


} // end of namespace genrap.ui.appLogic.mgrs.types
