/*
 * Defines two immutable schema values: a list of grid columns, and a conditional selection made of
 * an integer position and two selection pointers. Each can be built directly, where every change
 * returns a new instance, or step by step through a nested Constr. A Constr's untyped view hands
 * out element or field constructors in order, and done() must be called before dispose() returns
 * the value. Traversers read the same structure back out, by element index or by field number 0 to
 * 2. Equality and hashing are structural, delegating to the backing array or to each field.
 */
using System;

using java.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.types;

namespace genrap.fileformat.types.document
{

public class RSGridColumns : ImmObject
{
/// <summary>
/// Backing array. Each changing method wraps the array returned by the ObjectArray operation in a
/// new RSGridColumns instead of reassigning this field.
/// </summary>
private readonly ObjectArray arr;
/// <summary>
/// Starting value for every Constr, which grows it through add.
/// </summary>
public static readonly RSGridColumns EMPTY = new RSGridColumns();
public static readonly Schema SCHEMA = new Schema(typeof(RSGridColumns));

public const string
	TYPE_NAME = "RSGridColumns";

/// <summary>
/// isDone becomes true only through ElemsConstr.done, so dispose throws a SchemaException until the
/// element sequence has been closed.
/// </summary>
public class Constr {
	private RSGridColumns constructed;
	private bool isDone;
public Constr() {
	this.constructed = RSGridColumns.EMPTY;
	this.isDone = false;
}

	public virtual UntypedConstr asUntyped() {
		return new UntypedConstr(new ElemsConstr(this));
	}

	public virtual RSGridColumns dispose() {
		SchemaException.ensure(this.isDone);
		return this.constructed;
	}

/// <summary>
/// Keeps at most one element constructor open. Each element is added only when the next one is
/// requested or done is called. Example with two elements: the first nextElemConstr adds nothing,
/// the second adds element one, and done adds element two, so size is 2.
/// </summary>
public class ElemsConstr : ArrayConstr {
	private RSGridColumn.Constr nextOrNull;
	private Constr o;
	/**
	 * Adds the element built so far to the constructed array.
	 */
	private void disposePrevious() {
		if (this.nextOrNull != null) {
			this.o.constructed = this.o.constructed.add(this.nextOrNull.dispose());
		}
	}
	public virtual UntypedConstr nextElemConstr() {
		this.disposePrevious();
		this.nextOrNull = RSGridColumn.constructor();
		return this.nextOrNull.asUntyped();
	}
	public virtual void done() {
		bool fail = true;
		// Because fail is true, isDone ^ fail equals !isDone, so a second call to done throws.
		SchemaException.ensure(this.o.isDone ^ fail);
		// Must run before isDone is set so that the last open element is included in the result.
		this.disposePrevious();
		this.o.isDone = true;
	}
	public ElemsConstr(Constr o) {
		this.o = o;
		// With null here, the first disposePrevious call has nothing to add.
		this.nextOrNull = null;
	}
}
} // Constr

private RSGridColumns(ObjectArray arr) {
	this.arr = arr;
}

/**
 * Creates an empty array
 */
public RSGridColumns() : this(ObjectArray.ZERO){
}

public static Constr constructor() {
	return new Constr();
}

/**
 * @return true iff all children are representationally equal
 */
public virtual bool eq(RSGridColumns obj) {
	// Equals screens out non-RSGridColumns values, including null, before this is reached. A
	// direct call with null dereferences obj.arr.
	return this.arr.Equals(obj.arr);
}

public override bool Equals(object obj) {
	return (obj is RSGridColumns) && this.eq((RSGridColumns) obj);
}

/**
 * @return number of elements in array
 */
public virtual int size() {
	return this.arr.size();
}

/**
 * adds an element
 */
public virtual RSGridColumns add(RSGridColumn elem) {
	// Null elements are rejected here, in put and in insert. remove and move take only indices.
	SchemaException.ensure(elem != null);
	return new RSGridColumns(this.arr.add(elem));
}

/**
 * Replaces the element at the given position.
 */
public virtual RSGridColumns put(int i, RSGridColumn elem) {
	SchemaException.ensure(elem != null);
	return new RSGridColumns(this.arr.put(i, elem));
}

/**
 * Inserts an element at specified position.
 */
public virtual RSGridColumns insert(int pos, RSGridColumn elem) {
	SchemaException.ensure(elem != null);
	return new RSGridColumns(this.arr.insert(pos, elem));
}

/**
 * Removes element at specified position.
 */
public virtual RSGridColumns remove(int index) {
	return new RSGridColumns(this.arr.remove(index));
}

/**
 * Moves an element from position oldpos to position newpos.
 */
public virtual RSGridColumns move(int oldpos, int newpos) {
	return new RSGridColumns(this.arr.move(oldpos, newpos));
}

/**
 * Concatenates this array and obj
 */
public virtual RSGridColumns concat(RSGridColumns obj) {
	// Adds elements one at a time, creating an intermediate instance per element. An empty obj
	// returns this same instance.
	RSGridColumns ret = this;
	for (int i = 0; i < obj.size(); i++) {
		ret = ret.add(obj.get(i));
	}
	return ret;
}

public virtual RSGridColumn get(int ix) {
	return (RSGridColumn) this.arr.get(ix);
}

/**
 * Returns the position of the given element in this array.
 */
public virtual int find(RSGridColumn elem) {
	return this.arr.find(elem);
}

#region java.lang.Object methods
public override string ToString() {
	StringBuffer str = new StringBuffer();
	str.append("[");
	// The separator is written only between elements, so two elements give "[a, b]" and an empty
	// list gives "[]".
	for (int i = 0; i < this.size(); i++) {
		str.append(this.get(i));
		if (i<this.size()-1) {
			str.append(", ");
		}
	}
	str.append("]");
	return str.ToString();
}

public override int GetHashCode() {
	return arr.GetHashCode();
} 
#endregion
public virtual SchemaTraverser traverser() {
	return new SchemaTraverser(new ElemsTraverser(this));
}

public class ElemsTraverser : ArrayTraverser {
	private int i;
	private RSGridColumns o;
	/// <summary>
	/// i counts the elements already handed out. It is incremented first, so the traverser returned
	/// is for index i - 1.
	/// </summary>
	public virtual SchemaTraverser next() {
		SchemaException.ensure(this.hasNext());
		this.i++;
		return this.o.get(this.i - 1).traverser();
	}
	public virtual bool hasNext() {
		return this.i < this.o.size();
	}
	public ElemsTraverser(RSGridColumns o) {
		this.o = o;
		this.i = 0;
	}
}

} // RSGridColumns

/// <summary>
/// Immutable record of pos, begin and end. The hash code is computed on first use and then cached.
/// </summary>
public class RSGridCondSel : ImmObject
{
/// <summary>
/// A value of 0 means the hash has not been computed yet. The field is not readonly because
/// GetHashCode fills it in.
/// </summary>
private int hash;
private readonly int pos;
private readonly RSGridSelPtr begin;
private readonly RSGridSelPtr end;
public static readonly Schema SCHEMA = new Schema(typeof(RSGridCondSel));

public const string
	TYPE_NAME = "RSGridCondSel";

private const int
	TYPE_HASH = -123603279;

public class Constr {
	/// <summary>
	/// Index of the next field to hand out: 0 is pos, 1 is begin, 2 is end. Each open field
	/// constructor is kept until the following step converts it into the matching *Val field.
	/// </summary>
	private int next;
	private bool isDone;
	private SimpleConstr posConstrOrNull;
	private RSGridSelPtr.Constr beginConstrOrNull;
	private RSGridSelPtr.Constr endConstrOrNull;
	private int posVal;
	private RSGridSelPtr beginVal;
	private RSGridSelPtr endVal;
public Constr() {
	this.next = 0;
	this.isDone = false;
	this.posConstrOrNull = null;
	this.beginConstrOrNull = null;
	this.endConstrOrNull = null;
}

	public virtual UntypedConstr asUntyped() {
		return new UntypedConstr(new FieldsConstr(this));
	}

	public virtual RSGridCondSel dispose() {
		SchemaException.ensure(this.isDone);
		// create rejects a null begin or end, so both must have been built.
		return RSGridCondSel.create(this.posVal, this.beginVal, this.endVal);
	}

	public class FieldsConstr : StructConstr {
		private Constr o;
		private void disposePrevious() {
			// next - 1 is the field handed out most recently. It is -1 before any field has been
			// requested.
			switch (this.o.next - 1) {
			case -1:
				return;
			case 0:
				SchemaException.ensure(this.o.posConstrOrNull != null);
				// pos is built through a generic SimpleConstr and read back as an int.
				this.o.posVal = this.o.posConstrOrNull.dispose().asInt();
				this.o.posConstrOrNull = null;
				return;
			case 1:
				SchemaException.ensure(this.o.beginConstrOrNull != null);
				this.o.beginVal = this.o.beginConstrOrNull.dispose();
				this.o.beginConstrOrNull = null;
				return;
			case 2:
				SchemaException.ensure(this.o.endConstrOrNull != null);
				this.o.endVal = this.o.endConstrOrNull.dispose();
				this.o.endConstrOrNull = null;
				return;
			default:
				throw SchemaException.err();
			}
		}
		public virtual UntypedConstr nextFieldConstr() {
			this.disposePrevious();
			int field = this.o.next;
			// next is advanced before the switch, so a request past field 2 leaves next
			// incremented and then throws.
			this.o.next = field + 1;
			switch (field) {
			case 0:
				this.o.posConstrOrNull = SimpleConstr.create();
				return new UntypedConstr(this.o.posConstrOrNull);
			case 1:
				this.o.beginConstrOrNull = RSGridSelPtr.constructor();
				return this.o.beginConstrOrNull.asUntyped();
			case 2:
				this.o.endConstrOrNull = RSGridSelPtr.constructor();
				return this.o.endConstrOrNull.asUntyped();
			}
			throw SchemaException.err();
		}
		/// <summary>
		/// None of the three fields is optional, so after the pending field is finalized and next
		/// advances, this throws.
		/// </summary>
		public virtual void skipNextOptField() {
			this.disposePrevious();
			this.o.next = this.o.next + 1;
			throw SchemaException.err();
		}
		public virtual void skipNextDefField() {
			throw SchemaException.err();
		}
		public virtual void done() {
			SchemaException.ensure(!this.o.isDone);
			// All three fields must have been requested. disposePrevious then finalizes end, field
			// 2. For example, three nextFieldConstr calls leave next at 3, and done converts
			// endConstrOrNull into endVal.
			SchemaException.ensure(this.o.next == 3);
			this.disposePrevious();
			this.o.isDone = true;
		}
		public FieldsConstr(Constr o) {
			this.o = o;
		}
	}
}

private RSGridCondSel(int pos, RSGridSelPtr begin, RSGridSelPtr end) {
	hash = 0;
	this.pos = pos;
	this.begin = begin;
	this.end = end;
}

/**
 * Constructs RSGridCondSel from its parts.
 */
public static RSGridCondSel create(int pos, RSGridSelPtr begin, RSGridSelPtr end) {
	SchemaException.ensure(true);
	SchemaException.ensure(begin != null);
	SchemaException.ensure(end != null);
	return new RSGridCondSel(pos, begin, end);
}

public virtual int getPos() {
	return this.pos;
}

public virtual RSGridSelPtr getBegin() {
	return this.begin;
}

public virtual RSGridSelPtr getEnd() {
	return this.end;
}

public virtual RSGridCondSel setPos(int pos) {
	SchemaException.ensure(true);
	return new RSGridCondSel(pos, this.begin, this.end);
}

public virtual RSGridCondSel setBegin(RSGridSelPtr begin) {
	SchemaException.ensure(begin != null);
	return new RSGridCondSel(this.pos, begin, this.end);
}

public virtual RSGridCondSel setEnd(RSGridSelPtr end) {
	SchemaException.ensure(end != null);
	return new RSGridCondSel(this.pos, this.begin, end);
}

public override bool Equals(object obj) {
	return (obj is RSGridCondSel) && this.eq((RSGridCondSel) obj);
}

public virtual bool eq(RSGridCondSel obj) {
	if (obj == null) return false;
	// Reference shortcut. The null check above keeps Equals from failing when given null.
	if (this == obj) return true;
	return (eqPos(this, obj) && eqBegin(this, obj) && eqEnd(this, obj));
}
		
private static bool eqPos(RSGridCondSel o1, RSGridCondSel o2) {
	int p1 = o1.getPos();
	int p2 = o2.getPos();
	return (p1 == p2);
}

private static bool eqBegin(RSGridCondSel o1, RSGridCondSel o2) {
	RSGridSelPtr p1 = o1.getBegin();
	RSGridSelPtr p2 = o2.getBegin();
	if (p1 == null) {
		if (p2 != null) return false;
	} else {
		if (p2 == null || !p1.eq(p2)) return false;
	}
	return true;
}

private static bool eqEnd(RSGridCondSel o1, RSGridCondSel o2) {
	RSGridSelPtr p1 = o1.getEnd();
	RSGridSelPtr p2 = o2.getEnd();
	if (p1 == null) {
		if (p2 != null) return false;
	} else {
		if (p2 == null || !p1.eq(p2)) return false;
	}
	return true;
}
		
public override string ToString() {
	StringBuffer s = new StringBuffer();
	s.append("{");
	s.append("pos=");
	s.append(this.getPos());
	s.append(", ");
	s.append("begin=");
	s.append(this.getBegin());
	s.append(", ");
	s.append("end=");
	s.append(this.getEnd());
	s.append("}");
	return s.ToString();
}

public override int GetHashCode() {
	// Combines TYPE_HASH with each field plus its own constant using XOR. A result of 0 is stored
	// as TYPE_HASH so that 0 keeps meaning "not computed" and the hash is not recomputed on every
	// call.
	if (hash == 0) {
		int h = TYPE_HASH;
		h ^= (this.getPos() + 1227385604);
		h ^= (this.getBegin().GetHashCode() + -1611676327);
		h ^= (this.getEnd().GetHashCode() + 1227374987);
		this.hash = (h == 0 ? TYPE_HASH : h);
	}
	return hash;
}

public virtual SchemaTraverser traverser() {
	return new SchemaTraverser(new FieldsTraverser(this));
}

public static Constr constructor() {
	return new Constr();
}

public class FieldsTraverser : StructTraverser {
	private RSGridCondSel o;
	public virtual SchemaTraverser tryGetField(int fieldIndex) {
		switch (fieldIndex) {
		case 0:
			// Field numbers match the Constr order. pos is wrapped as an int SimpleVal, and begin
			// and end delegate to their own traversers.
			return new SchemaTraverser(SimpleVal.createInt(this.o.getPos()));
		case 1:
			return this.o.getBegin().traverser();
		case 2:
			return this.o.getEnd().traverser();
		}
		throw SchemaException.err();
	}
	/// <summary>
	/// No field has a default, which matches skipNextDefField always throwing.
	/// </summary>
	public virtual bool isDefault(int fieldIndex) {
		return false;
	}
	public FieldsTraverser(RSGridCondSel o) {
		this.o = o;
	}
}

} // RSGridCondSel
}
