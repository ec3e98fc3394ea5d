/*
 * Holds an immutable record of an entity reference, an attribute reference, a name, an optional
 * expression format and a break symbol. It also provides a schema traverser for reading the record
 * and a step-by-step constructor for building it. The set* methods never mutate; each returns a
 * new instance with one field replaced, and create requires every field except the format to be
 * non-null. FieldTraverser exposes the fields by index 0 to 4 in declaration order, and
 * Constr.FieldConstr consumes them in that same order. Both switch tables must therefore stay
 * aligned with each other and with create's parameter order.
 */
using System;

using schema.runtime.types;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;

using java.lang;
using genrap.fileformat.types.expr;

namespace genrap.fileformat.types.ufn
{

public class UFAttrName : ImmObject
{

	public static readonly Schema SCHEMA = new Schema(typeof(UFAttrName));
	public const String TYPE_NAME = "UFAttrName";

	/// <summary>
	/// Seed for GetHashCode, and also the value stored instead when the mixed hash comes out as
	/// exactly zero.
	/// </summary>
	private const int TYPE_HASH = -873089587;

	/// <summary>
	/// Cached hash, where zero means not yet computed; GetHashCode never stores zero, so a computed
	/// value is never recomputed.
	/// </summary>
	private int hash;

	private readonly EntityRef ent;
	private readonly AttrRef attr;
	private readonly String name;
	/// <summary>
	/// May be null because it is the only optional field, so equality, hashing and traversal all
	/// handle a null here.
	/// </summary>
	private readonly ExprFormat format;
	private readonly BreakSymbolFormat breakSymbol;

	/// <summary>
	/// The default break symbol; isDefault and skipNextDefField both rely on it.
	/// </summary>
	private static readonly BreakSymbolFormat DEFAULT_BREAKSYMBOL_VALUE = BreakSymbolFormat.createDefault();

	private UFAttrName(EntityRef ent, AttrRef attr, String name, ExprFormat format, BreakSymbolFormat breakSymbol)
	{
		hash = 0;
		this.ent = ent;
		this.attr = attr;
		this.name = name;
		this.format = format;
		this.breakSymbol = breakSymbol;
	}

	/// <summary>
	/// Rejects null for every field except the format. Constr.dispose also ends here, so built
	/// instances pass the same checks.
	/// </summary>
	public static UFAttrName create(EntityRef ent, AttrRef attr, String name, ExprFormat formatOrNull, BreakSymbolFormat breakSymbol)
	{
		SchemaException.ensure(ent != null);
		SchemaException.ensure(attr != null);
		SchemaException.ensure(name != null);
		SchemaException.ensure(breakSymbol != null);

		return new UFAttrName(ent, attr, name, formatOrNull, breakSymbol);
	}

	public virtual EntityRef getEnt()
	{
		return ent;
	}

	public virtual AttrRef getAttr()
	{
		return attr;
	}

	public virtual String getName()
	{
		return name;
	}

	public virtual ExprFormat tryGetFormat()
	{
		return format;
	}

	public virtual BreakSymbolFormat getBreakSymbol()
	{
		return breakSymbol;
	}

	/// <summary>
	/// Copy-on-write: returns a new instance with a fresh hash cache and leaves this one unchanged.
	/// </summary>
	public virtual UFAttrName setEnt(EntityRef ent)
	{
		SchemaException.ensure(ent != null);
		return new UFAttrName(ent, attr, name, format, breakSymbol);
	}

	public virtual UFAttrName setAttr(AttrRef attr)
	{
		SchemaException.ensure(attr != null);
		return new UFAttrName(ent, attr, name, format, breakSymbol);
	}

	public virtual UFAttrName setName(String name)
	{
		SchemaException.ensure(name != null);
		return new UFAttrName(ent, attr, name, format, breakSymbol);
	}

	/// <summary>
	/// There is no null check because the format is optional; passing null clears it.
	/// </summary>
	public virtual UFAttrName setFormat(ExprFormat formatOrNull)
	{
		return new UFAttrName(ent, attr, name, formatOrNull, breakSymbol);
	}

	public virtual UFAttrName setBreakSymbol(BreakSymbolFormat breakSymbol)
	{
		SchemaException.ensure(breakSymbol != null);
		return new UFAttrName(ent, attr, name, format, breakSymbol);
	}

	public override bool Equals(System.Object obj)
	{
		return (obj is UFAttrName && eq((UFAttrName)obj));
	}

	/// <summary>
	/// Returns false for null and true for the same reference, then compares field by field and
	/// stops at the first mismatch.
	/// </summary>
	public virtual bool eq(UFAttrName obj)
	{

		if (obj == null)
			return false;
		if (this == obj)
			return true;

		return (
			(eqEnt(this, obj)) &&
			(eqAttr(this, obj)) &&
			(eqName(this, obj)) &&
			(eqFormat(this, obj)) &&
			(eqBreakSymbol(this, obj)) );
	}
	/// <summary>
	/// Null-tolerant: two nulls count as equal and one null as unequal. The other per-field
	/// comparers follow the same pattern.
	/// </summary>
	private static bool eqEnt(UFAttrName o1, UFAttrName o2)
	{
		EntityRef v1 = o1.getEnt();
		EntityRef v2 = o2.getEnt();
		return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
	}

	private static bool eqAttr(UFAttrName o1, UFAttrName o2)
	{
		AttrRef v1 = o1.getAttr();
		AttrRef v2 = o2.getAttr();
		return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
	}

	private static bool eqName(UFAttrName o1, UFAttrName o2)
	{
		String v1 = o1.getName();
		String v2 = o2.getName();
		return v1 == null ? v2 == null : v2 != null && v1.Equals(v2);
	}

	private static bool eqFormat(UFAttrName o1, UFAttrName o2)
	{
		ExprFormat v1 = o1.tryGetFormat();
		ExprFormat v2 = o2.tryGetFormat();
		return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
	}

	private static bool eqBreakSymbol(UFAttrName o1, UFAttrName o2)
	{
		BreakSymbolFormat v1 = o1.getBreakSymbol();
		BreakSymbolFormat v2 = o2.getBreakSymbol();
		return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
	}

	public override String ToString()
	{
		StringBuffer buf = new StringBuffer();
		buf.append("{");
		buf.append("ent=");
		buf.append(getEnt());
		buf.append(", ");
		buf.append("attr=");
		buf.append(getAttr());
		buf.append(", ");
		buf.append("name=");
		buf.append(getName());
		buf.append(", ");
		buf.append("format=");
		buf.append(tryGetFormat());
		buf.append(", ");
		buf.append("breakSymbol=");
		buf.append(getBreakSymbol());
		buf.append("}");
		return buf.ToString();
	}

	/// <summary>
	/// XORs each field's hash, plus a per-field constant, into the type seed; a null format
	/// contributes its constant alone. If the result is exactly zero, TYPE_HASH is stored instead,
	/// so the zero sentinel in hash keeps meaning not computed.
	/// </summary>
	public override int GetHashCode()
	{
		if (hash == 0) {
			int v = TYPE_HASH;
			v ^= ent.GetHashCode() + 1227375003;
			v ^= attr.GetHashCode() + -606193855;
			v ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
			v ^= (format != null ? format.GetHashCode() + 1701724487 : 1701724487);
			v ^= breakSymbol.GetHashCode() + 910608423;
			hash = (v != 0) ? v : TYPE_HASH;
		}

		return hash;
	}

	public virtual SchemaTraverser traverser()
	{
		return new SchemaTraverser(/*anonymous class definitions*/ new FieldTraverser(this));
	}

	// anonymous class
	public class FieldTraverser : StructTraverser
	{
		public FieldTraverser(UFAttrName owner)
		{
			this.self = owner;
		}

		/// <summary>
		/// Indices follow declaration order: ent 0, attr 1, name 2, format 3, breakSymbol 4. An
		/// absent format yields null instead of a traverser, and any other index throws.
		/// </summary>
		public virtual SchemaTraverser tryGetField(int fieldIndex)
		{
			switch (fieldIndex) {
			case 0: 
				return self.getEnt().traverser();
			case 1: 
				return self.getAttr().traverser();
			case 2: 
				return new SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(self.getName()));
			case 3: 
				return self.tryGetFormat() == null ? null : self.tryGetFormat().traverser();
			case 4: 
				return self.getBreakSymbol().traverser();
			default: 
				throw SchemaException.err();
			}
		}

		/// <summary>
		/// Only the break symbol has a default, so every other index reports false. Index 4 is true
		/// when the value equals DEFAULT_BREAKSYMBOL_VALUE by eq.
		/// </summary>
		public virtual bool isDefault(int fieldIndex)
		{
			switch (fieldIndex) {
			case 4: 
				return (DEFAULT_BREAKSYMBOL_VALUE == null) ? self.getBreakSymbol() == null : DEFAULT_BREAKSYMBOL_VALUE.eq(self.getBreakSymbol());
			default: 
				return false;
			}
		}
		private readonly UFAttrName self;
	}

	public static Constr constructor()
	{
		return new Constr();
	}

	public class Constr
	{


		/// <summary>
		/// Index of the next field to start or skip; done requires it to reach 5.
		/// </summary>
		private int next;
		private bool isDone;
		/// <summary>
		/// Each *ConstrOrNull field holds the sub-constructor of the field in progress. It is
		/// cleared once its value moves into the matching *Val field.
		/// </summary>
		private EntityRef.Constr entConstrOrNull;
		private AttrRef.Constr attrConstrOrNull;
		private SimpleConstr nameConstrOrNull;
		private ExprFormat.Constr formatConstrOrNull;
		private BreakSymbolFormat.Constr breakSymbolConstrOrNull;
		private EntityRef entVal;
		private AttrRef attrVal;
		private String nameVal;
		private ExprFormat formatVal;
		private BreakSymbolFormat breakSymbolVal;

		public Constr()
		{
			next = 0;
			isDone = false;
			entConstrOrNull = null;
			attrConstrOrNull = null;
			nameConstrOrNull = null;
			formatConstrOrNull = null;
			breakSymbolConstrOrNull = null;
		}

		public virtual UntypedConstr asUntyped()
		{
			return new UntypedConstr(/*anonymous class definitions*/ new FieldConstr(this));
		}

		// anonymous class
		public class FieldConstr : StructConstr
		{
			/// <summary>
			/// Finishes the field started last (index next - 1) by disposing its sub-constructor
			/// into the stored value. Indices 3 and 4 accept a missing sub-constructor because
			/// those fields may have been skipped, and then the value set by the skip method
			/// stands. Indices 0 to 2 cannot be skipped, so they must have one.
			/// </summary>
			private void disposePrevious()
			{
				switch (self.next - 1) {
				case -1: 
					break;
				case 0: 
					SchemaException.ensure(self.entConstrOrNull != null);
					self.entVal = self.entConstrOrNull.dispose();
					self.entConstrOrNull = null;
					break;
				case 1: 
					SchemaException.ensure(self.attrConstrOrNull != null);
					self.attrVal = self.attrConstrOrNull.dispose();
					self.attrConstrOrNull = null;
					break;
				case 2: 
					SchemaException.ensure(self.nameConstrOrNull != null);
					self.nameVal = self.nameConstrOrNull.dispose().asString();
					self.nameConstrOrNull = null;
					break;
				case 3: 
					if (self.formatConstrOrNull != null) {
						self.formatVal = self.formatConstrOrNull.dispose();
						self.formatConstrOrNull = null;
					}
					break;
				case 4: 
					if (self.breakSymbolConstrOrNull != null) {
						self.breakSymbolVal = self.breakSymbolConstrOrNull.dispose();
						self.breakSymbolConstrOrNull = null;
					}
					break;
				default: 
					throw SchemaException.err();
				}
			}

			/// <summary>
			/// Closes the previous field, then creates a sub-constructor for the field at next and
			/// advances next. Example: the third call runs disposePrevious with next - 1 = 1,
			/// storing attrVal, then starts a SimpleConstr for the name and leaves next at 3.
			/// </summary>
			public virtual UntypedConstr nextFieldConstr()
			{
				disposePrevious();
				switch (self.next++) {
				case 0: 
					self.entConstrOrNull = EntityRef.constructor();
					return self.entConstrOrNull.asUntyped();
				case 1: 
					self.attrConstrOrNull = AttrRef.constructor();
					return self.attrConstrOrNull.asUntyped();
				case 2: 
					self.nameConstrOrNull = SimpleConstr.create();
					return new UntypedConstr(self.nameConstrOrNull);
				case 3: 
					self.formatConstrOrNull = ExprFormat.constructor();
					return self.formatConstrOrNull.asUntyped();
				case 4: 
					self.breakSymbolConstrOrNull = BreakSymbolFormat.constructor();
					return self.breakSymbolConstrOrNull.asUntyped();
				default: 
					throw SchemaException.err();
				}
			}

			/// <summary>
			/// Allowed only when the next field is the format (index 3); it records null and
			/// advances past it. Any other position throws.
			/// </summary>
			public virtual void skipNextOptField()
			{
				disposePrevious();
				switch (self.next++) {
				case 3: 
					self.formatVal = null;
					break;
				default: 
					throw SchemaException.err();
				}
			}

			/// <summary>
			/// Allowed only at index 4, where the break symbol takes the shared default instead of
			/// being built.
			/// </summary>
			public virtual void skipNextDefField()
			{
				disposePrevious();
				switch (self.next++) {
				case 4: 
					self.breakSymbolVal = DEFAULT_BREAKSYMBOL_VALUE;
					break;
				default: 
					throw SchemaException.err();
				}
			}

			/// <summary>
			/// Requires next == 5 and no earlier done call, then finishes the last field. Example:
			/// three nextFieldConstr calls, then skipNextOptField, skipNextDefField and done leave
			/// the format null and the break symbol at its default.
			/// </summary>
			public virtual void done()
			{
				SchemaException.ensure(self.isDone ^ true);
				SchemaException.ensure(self.next == 5);
				disposePrevious();
				self.isDone = true;
			}
			public FieldConstr(Constr owner)
			{
				this.self = owner;
			}
			private readonly Constr self;
		}

		/// <summary>
		/// Valid only after done; create then re-checks that the required values are non-null.
		/// </summary>
		public virtual UFAttrName dispose()
		{
			SchemaException.ensure(isDone);
			return UFAttrName.create(entVal, attrVal, nameVal, formatVal, breakSymbolVal);
		}
	}

}

}
