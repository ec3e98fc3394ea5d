/*
 * Holds one immutable record of six values: an entity reference, an attribute reference, a value
 * expression, a data type, an optional expression format and a break-symbol format. Instances come
 * from create, which requires all values except the format to be non-null, or from the set
 * methods, each of which copies the other five fields into a new instance. Equality compares all
 * six fields with their own eq, and the hash is computed once and cached. The nested Constr builds
 * an instance field by field in a fixed order through FieldConstr, and FieldTraverser reads the
 * fields back by index, both using the indices 0 to 5.
 */
using System;
using genrap.fileformatold.types.query;
using genrap.fileformatold.types.erschema;
using genrap.fileformatold.types.datatypes;
namespace genrap.fileformatold.types.ufn
{
	public class UFExpr : schema.runtime.datatypes.ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(UFExpr));
		public const System.String TYPE_NAME = "UFExpr";
		/// <summary>
		/// Seed for GetHashCode, and also the value stored when the mixed hash comes out as zero.
		/// </summary>
		private const int TYPE_HASH = -1794668506;
		/// <summary>
		/// Cached hash, where 0 means not yet computed; it is not readonly because GetHashCode
		/// fills it on first use.
		/// </summary>
		private int hash;
		private readonly EntityRef entity;
		private readonly AttrRef attr;
		private readonly ValueExpr expr;
		private readonly DataType type;
		private readonly ExprFormat format;
		private readonly BreakSymbolFormat breakSymbol;
		/// <summary>
		/// Value that skipNextDefField stores for field 5 and that FieldTraverser.isDefault
		/// compares against.
		/// </summary>
		private static readonly BreakSymbolFormat DEFAULT_BREAKSYMBOL_VALUE = BreakSymbolFormat.createDefault();
		/// <summary>
		/// Performs no checks itself; create and the set methods check their arguments before
		/// calling it.
		/// </summary>
		private UFExpr(EntityRef entity, AttrRef attr, ValueExpr expr, DataType type, ExprFormat format, BreakSymbolFormat breakSymbol)
		{
			this.hash = 0;
			this.entity = entity;
			this.attr = attr;
			this.expr = expr;
			this.type = type;
			this.format = format;
			this.breakSymbol = breakSymbol;
		}
		/// <summary>
		/// Each ensure states a non-null precondition; the format is the only value allowed to be
		/// null.
		/// </summary>
		public static UFExpr create(EntityRef entity, AttrRef attr, ValueExpr expr, DataType type, ExprFormat formatOrNull, BreakSymbolFormat breakSymbol)
		{
			global::schema.runtime.err.SchemaException.ensure(entity != null);
			global::schema.runtime.err.SchemaException.ensure(attr != null);
			global::schema.runtime.err.SchemaException.ensure(expr != null);
			global::schema.runtime.err.SchemaException.ensure(type != null);
			global::schema.runtime.err.SchemaException.ensure(breakSymbol != null);
			return new UFExpr(entity, attr, expr, type, formatOrNull, breakSymbol);
		}
		public virtual EntityRef getEntity()
		{
			return this.entity;
		}
		public virtual AttrRef getAttr()
		{
			return this.attr;
		}
		public virtual ValueExpr getExpr()
		{
			return this.expr;
		}
		public virtual DataType getType()
		{
			return this.type;
		}
		public virtual ExprFormat tryGetFormat()
		{
			return this.format;
		}
		public virtual BreakSymbolFormat getBreakSymbol()
		{
			return this.breakSymbol;
		}
		/// <summary>
		/// Like the other set methods, it leaves this instance unchanged and returns a copy with
		/// one field replaced, whose cached hash starts again at 0.
		/// </summary>
		public virtual UFExpr setEntity(EntityRef entity)
		{
			global::schema.runtime.err.SchemaException.ensure(entity != null);
			return new UFExpr(entity, this.attr, this.expr, this.type, this.format, this.breakSymbol);
		}
		public virtual UFExpr setAttr(AttrRef attr)
		{
			global::schema.runtime.err.SchemaException.ensure(attr != null);
			return new UFExpr(this.entity, attr, this.expr, this.type, this.format, this.breakSymbol);
		}
		public virtual UFExpr setExpr(ValueExpr expr)
		{
			global::schema.runtime.err.SchemaException.ensure(expr != null);
			return new UFExpr(this.entity, this.attr, expr, this.type, this.format, this.breakSymbol);
		}
		public virtual UFExpr setType(DataType type)
		{
			global::schema.runtime.err.SchemaException.ensure(type != null);
			return new UFExpr(this.entity, this.attr, this.expr, type, this.format, this.breakSymbol);
		}
		/// <summary>
		/// Takes null, so this is also how an existing format is cleared.
		/// </summary>
		public virtual UFExpr setFormat(ExprFormat formatOrNull)
		{
			return new UFExpr(this.entity, this.attr, this.expr, this.type, formatOrNull, this.breakSymbol);
		}
		public virtual UFExpr setBreakSymbol(BreakSymbolFormat breakSymbol)
		{
			global::schema.runtime.err.SchemaException.ensure(breakSymbol != null);
			return new UFExpr(this.entity, this.attr, this.expr, this.type, this.format, breakSymbol);
		}
		/// <summary>
		/// A null or non-UFExpr argument fails the is test and gives false; otherwise the result is
		/// whatever eq returns.
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			bool result;
			if (!(obj is UFExpr) || !eq((UFExpr)obj))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}
		/// <summary>
		/// Returns true at once for the same reference, then compares the fields in declaration
		/// order and stops at the first mismatch.
		/// </summary>
		public virtual bool eq(UFExpr obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			bool result;
			if (!eqEntity(this, obj) || !eqAttr(this, obj) || !eqExpr(this, obj) || !eqType(this, obj) || !eqFormat(this, obj) || !eqBreakSymbol(this, obj))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}
		/// <summary>
		/// Two nulls count as equal and one null as unequal; otherwise x.eq(y) decides. All
		/// construction paths reject a null entity, so in practice only the last branch runs here,
		/// and the same holds for attr, expr, type and breakSymbol.
		/// </summary>
		private static bool eqEntity(UFExpr o1, UFExpr o2)
		{
			EntityRef x = o1.getEntity();
			EntityRef y = o2.getEntity();
			bool result;
			if (x == null)
			{
				if (y != null)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			else if (y == null || !x.eq(y))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}
		private static bool eqAttr(UFExpr o1, UFExpr o2)
		{
			AttrRef x = o1.getAttr();
			AttrRef y = o2.getAttr();
			bool result;
			if (x == null)
			{
				if (y != null)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			else if (y == null || !x.eq(y))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}
		private static bool eqExpr(UFExpr o1, UFExpr o2)
		{
			ValueExpr x = o1.getExpr();
			ValueExpr y = o2.getExpr();
			bool result;
			if (x == null)
			{
				if (y != null)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			else if (y == null || !x.eq(y))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}
		private static bool eqType(UFExpr o1, UFExpr o2)
		{
			DataType x = o1.getType();
			DataType y = o2.getType();
			bool result;
			if (x == null)
			{
				if (y != null)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			else if (y == null || !x.eq(y))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}
		/// <summary>
		/// Unlike the other fields, the format can really be null, so two instances that both lack
		/// a format compare equal here.
		/// </summary>
		private static bool eqFormat(UFExpr o1, UFExpr o2)
		{
			ExprFormat x = o1.tryGetFormat();
			ExprFormat y = o2.tryGetFormat();
			bool result;
			if (x == null)
			{
				if (y != null)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			else if (y == null || !x.eq(y))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}
		private static bool eqBreakSymbol(UFExpr o1, UFExpr o2)
		{
			BreakSymbolFormat x = o1.getBreakSymbol();
			BreakSymbolFormat y = o2.getBreakSymbol();
			bool result;
			if (x == null)
			{
				if (y != null)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			else if (y == null || !x.eq(y))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}
		/// <summary>
		/// Produces text such as {entity=..., attr=..., expr=..., type=..., format=...,
		/// breakSymbol=...}.
		/// </summary>
		public override System.String ToString()
		{
			System.Text.StringBuilder str = new System.Text.StringBuilder();
			str.Append("{");
			str.Append("entity=");
			str.Append(getEntity());
			str.Append(", ");
			str.Append("attr=");
			str.Append(getAttr());
			str.Append(", ");
			str.Append("expr=");
			str.Append(getExpr());
			str.Append(", ");
			str.Append("type=");
			str.Append(getType());
			str.Append(", ");
			str.Append("format=");
			// StringBuilder.Append with a null object appends nothing, so the ?? makes an absent
			// format print as the word null.
			str.Append((System.Object)tryGetFormat() ?? "null");
			str.Append(", ");
			str.Append("breakSymbol=");
			str.Append(getBreakSymbol());
			str.Append("}");
			return str.ToString();
		}
		/// <summary>
		/// Each field's hash plus a fixed per-field constant is XORed into the seed. An absent
		/// format contributes its constant alone, so it still changes the result.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				h ^= this.entity.GetHashCode() + 1672228147;
				h ^= this.attr.GetHashCode() + -606193855;
				h ^= this.expr.GetHashCode() + -606070971;
				h ^= this.type.GetHashCode() + -605623158;
				h ^= ((this.format != null) ? (this.format.GetHashCode() + 1701724487) : 1701724487);
				h ^= this.breakSymbol.GetHashCode() + 910608423;
				// A mixed result of 0 would look the same as not computed and would be recomputed
				// on every call, so TYPE_HASH is stored in its place.
				this.hash = ((h != 0) ? h : TYPE_HASH);
			}
			return this.hash;
		}
		/// <summary>
		/// Gives read access to the six fields by index through FieldTraverser.
		/// </summary>
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(new FieldTraverser(this));
		}
		public static UFExpr.Constr constructor()
		{
			return new UFExpr.Constr();
		}
		public virtual System.Object MemberwiseClone()
		{
			System.Object result;
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			result = base.MemberwiseClone();
			return result;
		}
		/// <summary>
		/// Builder that is driven through the untyped view from asUntyped. Each opened field's
		/// sub-builder is held in its ConstrOrNull field until the next step turns it into the
		/// matching Val field.
		/// </summary>
		public class Constr
		{
			/// <summary>
			/// Index of the next field to open or skip; it runs from 0 up to 6 once every field has
			/// been handled.
			/// </summary>
			private int next;
			private bool isDone;
			private EntityRef.Constr entityConstrOrNull;
			private AttrRef.Constr attrConstrOrNull;
			private ValueExpr.Constr exprConstrOrNull;
			private DataType.Constr typeConstrOrNull;
			private ExprFormat.Constr formatConstrOrNull;
			private BreakSymbolFormat.Constr breakSymbolConstrOrNull;
			private EntityRef entityVal;
			private AttrRef attrVal;
			private ValueExpr exprVal;
			private DataType typeVal;
			private ExprFormat formatVal;
			private BreakSymbolFormat breakSymbolVal;
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.entityConstrOrNull = null;
				this.attrConstrOrNull = null;
				this.exprConstrOrNull = null;
				this.typeConstrOrNull = null;
				this.formatConstrOrNull = null;
				this.breakSymbolConstrOrNull = null;
			}
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new UFExpr.Constr.FieldConstr(this));
			}
			/// <summary>
			/// Only valid after done. It goes through create, so the same non-null rules apply to
			/// the built values.
			/// </summary>
			public virtual UFExpr dispose()
			{
				global::schema.runtime.err.SchemaException.ensure(this.isDone);
				return UFExpr.create(this.entityVal, this.attrVal, this.exprVal, this.typeVal, this.formatVal, this.breakSymbolVal);
			}
			public virtual System.Object MemberwiseClone()
			{
				System.Object result;
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				result = base.MemberwiseClone();
				return result;
			}
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			/// <summary>
			/// Fields must be handled strictly in order 0 to 5, each either opened with
			/// nextFieldConstr or skipped with one of the skip methods, and then done is called.
			/// </summary>
			public class FieldConstr : schema.runtime.accessors.constructors.StructConstr
			{
				private UFExpr.Constr owner;
				/// <summary>
				/// Finishes the field at index next minus 1. For example, after field 2 has been
				/// opened, next is 3, so case 2 turns the expression sub-builder into exprVal. Case
				/// -1 means no field has been opened yet.
				/// </summary>
				private void disposePrevious()
				{
					int i = this.owner.next - 1;
					switch (i)
					{
						case -1:
							break;
						case 0:
							// Fields 0 to 3 have no skip method, so a sub-builder must exist for
							// them.
							global::schema.runtime.err.SchemaException.ensure(this.owner.entityConstrOrNull != null);
							this.owner.entityVal = this.owner.entityConstrOrNull.dispose();
							this.owner.entityConstrOrNull = null;
							break;
						case 1:
							global::schema.runtime.err.SchemaException.ensure(this.owner.attrConstrOrNull != null);
							this.owner.attrVal = this.owner.attrConstrOrNull.dispose();
							this.owner.attrConstrOrNull = null;
							break;
						case 2:
							global::schema.runtime.err.SchemaException.ensure(this.owner.exprConstrOrNull != null);
							this.owner.exprVal = this.owner.exprConstrOrNull.dispose();
							this.owner.exprConstrOrNull = null;
							break;
						case 3:
							global::schema.runtime.err.SchemaException.ensure(this.owner.typeConstrOrNull != null);
							this.owner.typeVal = this.owner.typeConstrOrNull.dispose();
							this.owner.typeConstrOrNull = null;
							break;
						case 4:
							// A null sub-builder here means field 4 was skipped and formatVal has
							// already been set to null.
							if (this.owner.formatConstrOrNull != null)
							{
								this.owner.formatVal = this.owner.formatConstrOrNull.dispose();
								this.owner.formatConstrOrNull = null;
							}
							break;
						case 5:
							// A null sub-builder here means field 5 was skipped and breakSymbolVal
							// already holds the default.
							if (this.owner.breakSymbolConstrOrNull != null)
							{
								this.owner.breakSymbolVal = this.owner.breakSymbolConstrOrNull.dispose();
								this.owner.breakSymbolConstrOrNull = null;
							}
							break;
						default:
							throw global::schema.runtime.err.SchemaException.err();
					}
				}
				/// <summary>
				/// The previous field is finished first, then next is post-incremented, so the
				/// sub-builder created is for its old value. The caller fills that sub-builder
				/// through the returned untyped view.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
				{
					this.disposePrevious();
					int field = this.owner.next++;
					switch (field)
					{
						case 0:
							this.owner.entityConstrOrNull = EntityRef.constructor();
							return this.owner.entityConstrOrNull.asUntyped();
						case 1:
							this.owner.attrConstrOrNull = AttrRef.constructor();
							return this.owner.attrConstrOrNull.asUntyped();
						case 2:
							this.owner.exprConstrOrNull = ValueExpr.constructor();
							return this.owner.exprConstrOrNull.asUntyped();
						case 3:
							this.owner.typeConstrOrNull = DataType.constructor();
							return this.owner.typeConstrOrNull.asUntyped();
						case 4:
							this.owner.formatConstrOrNull = ExprFormat.constructor();
							return this.owner.formatConstrOrNull.asUntyped();
						case 5:
							this.owner.breakSymbolConstrOrNull = BreakSymbolFormat.constructor();
							return this.owner.breakSymbolConstrOrNull.asUntyped();
					}
					// Reached when the index is 6 or more, meaning more than six fields were
					// requested.
					throw global::schema.runtime.err.SchemaException.err();
				}
				/// <summary>
				/// Valid only at field 4, the format. The index has already advanced before the
				/// check, so a rejected call still consumes a position.
				/// </summary>
				public virtual void skipNextOptField()
				{
					this.disposePrevious();
					int field = this.owner.next++;
					if (field != 4)
					{
						throw global::schema.runtime.err.SchemaException.err();
					}
					this.owner.formatVal = null;
				}
				/// <summary>
				/// Valid only at field 5, which is then filled with DEFAULT_BREAKSYMBOL_VALUE.
				/// </summary>
				public virtual void skipNextDefField()
				{
					this.disposePrevious();
					int field = this.owner.next++;
					if (field != 5)
					{
						throw global::schema.runtime.err.SchemaException.err();
					}
					this.owner.breakSymbolVal = UFExpr.DEFAULT_BREAKSYMBOL_VALUE;
				}
				/// <summary>
				/// Requires all six fields to have been opened or skipped. It finishes the last
				/// open field before marking the build complete, and a second call is rejected.
				/// </summary>
				public virtual void done()
				{
					global::schema.runtime.err.SchemaException.ensure(this.owner.isDone != true);
					global::schema.runtime.err.SchemaException.ensure(this.owner.next == 6);
					this.disposePrevious();
					this.owner.isDone = true;
				}
				public FieldConstr(UFExpr.Constr owner)
				{
					this.owner = owner;
					if (owner == null)
					{
						com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
					}
				}
				public virtual System.Object MemberwiseClone()
				{
					System.Object result;
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					result = base.MemberwiseClone();
					return result;
				}
				public override System.String ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}
		/// <summary>
		/// Read-side counterpart of FieldConstr that uses the same field indices 0 to 5.
		/// </summary>
		public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser
		{
			private UFExpr owner;
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
			{
				int i = fieldIndex;
				switch (i)
				{
					case 0:
						return owner.getEntity().traverser();
					case 1:
						return owner.getAttr().traverser();
					case 2:
						return owner.getExpr().traverser();
					case 3:
						return owner.getType().traverser();
					// An absent format yields null rather than a traverser.
					case 4:
						if (this.owner.tryGetFormat() == null)
						{
							return null;
						}
						return owner.tryGetFormat().traverser();
					case 5:
						return owner.getBreakSymbol().traverser();
				}
				throw global::schema.runtime.err.SchemaException.err();
			}
			/// <summary>
			/// Only field 5 has a default. It counts as default when it equals
			/// DEFAULT_BREAKSYMBOL_VALUE by eq, and every other index gives false.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				int i = fieldIndex;
				if (i == 5)
				{
					bool result;
					if (UFExpr.DEFAULT_BREAKSYMBOL_VALUE == null)
					{
						if (this.owner.getBreakSymbol() != null)
						{
							result = false;
						}
						else
						{
							result = true;
						}
					}
					else if (this.owner.getBreakSymbol() == null || !UFExpr.DEFAULT_BREAKSYMBOL_VALUE.eq(this.owner.getBreakSymbol()))
					{
						result = false;
					}
					else
					{
						result = true;
					}
					return result;
				}
				return false;
			}
			public FieldTraverser(UFExpr owner)
			{
				this.owner = owner;
				if (owner == null)
				{
					com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
				}
			}
			public virtual System.Object MemberwiseClone()
			{
				System.Object result;
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				result = base.MemberwiseClone();
				return result;
			}
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}
}
