/*
 * Holds an immutable pair of an entity name and its primary-key columns. It uses copy-on-write
 * setters, field-wise equality, a cached hash, an index-based traverser and an ordered
 * step-by-step constructor. Both fields are required, so the traverser reports no defaults and
 * both constructor skip methods always throw. The traverser and the constructor both order the
 * fields as entName at 0 and cols at 1.
 */
using System;

using schema.runtime.types;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;

using java.lang;
using genrap.fileformat.types.erschema;

namespace genrap.fileformat.types.ufn
{

public class UFDefKey : ImmObject
{

	public static readonly Schema SCHEMA = new Schema(typeof(UFDefKey));
	public const String TYPE_NAME = "UFDefKey";

	private const int TYPE_HASH = 1853910539;

	/// <summary>
	/// Cached hash, where zero means not yet computed; a computed zero is replaced by TYPE_HASH.
	/// </summary>
	private int hash;

	private readonly String entName;
	private readonly PKColumns cols;

	private UFDefKey(String entName, PKColumns cols)
	{
		hash = 0;
		this.entName = entName;
		this.cols = cols;
	}

	/// <summary>
	/// Rejects a null name or null columns. Constr.dispose goes through here too.
	/// </summary>
	public static UFDefKey create(String entName, PKColumns cols)
	{
		SchemaException.ensure(entName != null);
		SchemaException.ensure(cols != null);

		return new UFDefKey(entName, cols);
	}

	public virtual String getEntName()
	{
		return entName;
	}

	public virtual PKColumns getCols()
	{
		return cols;
	}

	public virtual UFDefKey setEntName(String entName)
	{
		SchemaException.ensure(entName != null);
		return new UFDefKey(entName, cols);
	}

	public virtual UFDefKey setCols(PKColumns cols)
	{
		SchemaException.ensure(cols != null);
		return new UFDefKey(entName, cols);
	}

	public override bool Equals(System.Object obj)
	{
		return (obj is UFDefKey && eq((UFDefKey)obj));
	}

	/// <summary>
	/// Returns false for null and true for the same reference. Otherwise it compares the name by
	/// string equality and the columns by their eq.
	/// </summary>
	public virtual bool eq(UFDefKey obj)
	{

		if (obj == null)
			return false;
		if (this == obj)
			return true;

		return (
			(eqEntName(this, obj)) &&
			(eqCols(this, obj)) );
	}
	private static bool eqEntName(UFDefKey o1, UFDefKey o2)
	{
		String v1 = o1.getEntName();
		String v2 = o2.getEntName();
		return v1 == null ? v2 == null : v2 != null && v1.Equals(v2);
	}

	private static bool eqCols(UFDefKey o1, UFDefKey o2)
	{
		PKColumns v1 = o1.getCols();
		PKColumns v2 = o2.getCols();
		return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
	}

	public override String ToString()
	{
		StringBuffer buf = new StringBuffer();
		buf.append("{");
		buf.append("entName=");
		buf.append(getEntName());
		buf.append(", ");
		buf.append("cols=");
		buf.append(getCols());
		buf.append("}");
		return buf.ToString();
	}

	/// <summary>
	/// XORs the name's string hash and the columns' hash, each offset by its own constant, into
	/// TYPE_HASH, then caches the result.
	/// </summary>
	public override int GetHashCode()
	{
		if (hash == 0) {
			int v = TYPE_HASH;
			v ^= com.ms.vjsharp.lang.StringImpl.hashCode(entName) + 298642118;
			v ^= cols.GetHashCode() + -606139325;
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
		public FieldTraverser(UFDefKey owner)
		{
			this.self = owner;
		}

		public virtual SchemaTraverser tryGetField(int fieldIndex)
		{
			switch (fieldIndex) {
			case 0: 
				return new SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(self.getEntName()));
			case 1: 
				return self.getCols().traverser();
			default: 
				throw SchemaException.err();
			}
		}

		/// <summary>
		/// Neither field has a default value, so every index gives false.
		/// </summary>
		public virtual bool isDefault(int fieldIndex)
		{
			switch (fieldIndex) {
			default: 
				return false;
			}
		}
		private readonly UFDefKey self;
	}

	public static Constr constructor()
	{
		return new Constr();
	}

	public class Constr
	{


		/// <summary>
		/// Index of the next field to start; done requires it to be 2.
		/// </summary>
		private int next;
		private bool isDone;
		private SimpleConstr entNameConstrOrNull;
		private PKColumns.Constr colsConstrOrNull;
		private String entNameVal;
		private PKColumns colsVal;

		public Constr()
		{
			next = 0;
			isDone = false;
			entNameConstrOrNull = null;
			colsConstrOrNull = null;
		}

		public virtual UntypedConstr asUntyped()
		{
			return new UntypedConstr(/*anonymous class definitions*/ new FieldConstr(this));
		}

		// anonymous class
		public class FieldConstr : StructConstr
		{
			/// <summary>
			/// Moves the finished value of field next - 1 out of its sub-constructor. Both fields
			/// are required, so a missing sub-constructor fails the check.
			/// </summary>
			private void disposePrevious()
			{
				switch (self.next - 1) {
				case -1: 
					break;
				case 0: 
					SchemaException.ensure(self.entNameConstrOrNull != null);
					self.entNameVal = self.entNameConstrOrNull.dispose().asString();
					self.entNameConstrOrNull = null;
					break;
				case 1: 
					SchemaException.ensure(self.colsConstrOrNull != null);
					self.colsVal = self.colsConstrOrNull.dispose();
					self.colsConstrOrNull = null;
					break;
				default: 
					throw SchemaException.err();
				}
			}

			/// <summary>
			/// Closes the previous field, then starts the one at next and advances. Example: the
			/// second call stores the name from the first call's SimpleConstr, returns a PKColumns
			/// constructor and leaves next at 2.
			/// </summary>
			public virtual UntypedConstr nextFieldConstr()
			{
				disposePrevious();
				switch (self.next++) {
				case 0: 
					self.entNameConstrOrNull = SimpleConstr.create();
					return new UntypedConstr(self.entNameConstrOrNull);
				case 1: 
					self.colsConstrOrNull = PKColumns.constructor();
					return self.colsConstrOrNull.asUntyped();
				default: 
					throw SchemaException.err();
				}
			}

			/// <summary>
			/// There is no optional field, so this always throws, though it first finishes the
			/// previous field and advances next.
			/// </summary>
			public virtual void skipNextOptField()
			{
				disposePrevious();
				switch (self.next++) {
				default: 
					throw SchemaException.err();
				}
			}

			/// <summary>
			/// No field has a default, so this throws without touching any state.
			/// </summary>
			public virtual void skipNextDefField()
			{
				throw SchemaException.err();
			}

			/// <summary>
			/// Succeeds only once, after both fields have been started, and it finishes the columns
			/// field.
			/// </summary>
			public virtual void done()
			{
				SchemaException.ensure(self.isDone ^ true);
				SchemaException.ensure(self.next == 2);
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
		/// Valid only after done; the values then go through create's null checks.
		/// </summary>
		public virtual UFDefKey dispose()
		{
			SchemaException.ensure(isDone);
			return UFDefKey.create(entNameVal, colsVal);
		}
	}

}

}
