/*
 * Holds an immutable value made of an entities mapping, a relations mapping and a function
 * mapping, and each of the three must be non-null. Constr and its FieldConstr build a value one
 * field at a time, always in the order entities, rels, functions. Each advance disposes the child
 * builder of the previous field into a stored value and then opens the next one. After done,
 * dispose assembles the result through create. FieldTraverser reads an existing value by the same
 * field indexes, and the set methods return new copies instead of changing the receiver.
 */
namespace genrap.fileformat.types.erschema
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SQLMapping : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Builder state shared by the FieldConstr views made from it. next is the index of the
		/// next field to open. Each ...ConstrOrNull holds the open child builder for its field
		/// until that builder is disposed into the matching ...Val. isDone guards against a second
		/// done call.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class Constr
		{
			[com.ms.vjsharp.cor.InnerAttribute]
			[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			[com.ms.vjsharp.cor.JavaFlags(32)]
			public class FieldConstr : schema.runtime.accessors.constructors.StructConstr
			{
				[com.ms.vjsharp.cor.JavaFlags(32770)]
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private Constr owner;
				/// <summary>
				/// Closes the field opened by the last advance, found as next - 1. A value of -1
				/// means nothing has been opened yet. For 0 and 1 the child builder must exist, and
				/// its result moves into entitiesVal or relsVal. This is the only place the ...Val
				/// fields are filled, so dispose depends on it having run for every field.
				/// </summary>
				private void disposePrevious()
				{
					int previous;
					previous = owner.next - 1;
					switch (previous)
					{
						case -1:
							break;
						case 0:
							schema.runtime.err.SchemaException.ensure(owner.entitiesConstrOrNull != null);
							owner.entitiesVal = owner.entitiesConstrOrNull.dispose();
							owner.entitiesConstrOrNull = null;
							break;
						case 1:
							schema.runtime.err.SchemaException.ensure(owner.relsConstrOrNull != null);
							owner.relsVal = owner.relsConstrOrNull.dispose();
							owner.relsConstrOrNull = null;
							break;
						// Field 2 may have been skipped through skipNextDefField, which stores the
						// default directly and opens no child builder, so a null builder is
						// accepted here instead of checked.
						case 2:
							if (owner.functionsConstrOrNull != null)
							{
								owner.functionsVal = owner.functionsConstrOrNull
									.dispose();
								owner.functionsConstrOrNull = null;
							}
							break;
						// Reached when next was pushed past 3 by an earlier advance that itself
						// threw.
						default:
							throw schema.runtime.err.SchemaException.err();
					}
				}
				/// <summary>
				/// Finishes the previous field, then claims index next and opens a fresh child
				/// builder for it. The builder is recorded in the owner so that the following
				/// advance or done can dispose it. Example: the first call sees next 0, stores an
				/// entities builder, leaves next at 1 and returns that builder for the caller to
				/// fill.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					int index = owner.next;
					owner.next = index + 1;
					switch (index)
					{
						case 0:
							owner.entitiesConstrOrNull = EntitiesSQLMapping.constructor();
							return owner.entitiesConstrOrNull.asUntyped();
						case 1:
							owner.relsConstrOrNull = RelsSQLMapping.constructor();
							return owner.relsConstrOrNull.asUntyped();
						case 2:
							owner.functionsConstrOrNull = FunctionMapping.constructor();
							return owner.functionsConstrOrNull.asUntyped();
					}
					// Indexes of 3 and above have no field. The counter was already incremented,
					// so it stays past the end.
					throw schema.runtime.err.SchemaException.err();
				}
				/// <summary>
				/// None of the three fields is optional, so after disposing the previous field and
				/// advancing the counter this throws for every index.
				/// </summary>
				public virtual void skipNextOptField()
				{
					disposePrevious();
					int index = owner.next;
					owner.next = index + 1;
					throw schema.runtime.err.SchemaException.err();
				}
				/// <summary>
				/// Only field 2 has a default. Skipping it stores DEFAULT_FUNCTIONS_VALUE in
				/// functionsVal without a child builder, and disposePrevious later finds the
				/// functions builder null and leaves functionsVal as set.
				/// </summary>
				public virtual void skipNextDefField()
				{
					disposePrevious();
					int index = owner.next;
					owner.next = index + 1;
					if (index != 2)
					{
						throw schema.runtime.err.SchemaException.err();
					}
					owner.functionsVal = SQLMapping.DEFAULT_FUNCTIONS_VALUE;
				}
				/// <summary>
				/// Requires that done has not already run and that all three fields were advanced
				/// past (next == 3). It then disposes the last open field, so that all three ...Val
				/// fields are in place for dispose.
				/// </summary>
				public virtual void done()
				{
					schema.runtime.err.SchemaException.ensure(!owner.isDone);
					schema.runtime.err.SchemaException.ensure(owner.next == 3);
					disposePrevious();
					owner.isDone = true;
				}
				public FieldConstr(Constr owner)
					: base()
				{
					this.owner = owner;
					if (owner == null)
						com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
				}
				[com.ms.vjsharp.cor.JavaFlags(4227077)]
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				[com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override string ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}

			private System.Int32 next;
			private System.Boolean isDone;
			private genrap.fileformat.types.erschema.EntitiesSQLMapping.Constr entitiesConstrOrNull;
			private genrap.fileformat.types.erschema.RelsSQLMapping.Constr relsConstrOrNull;
			private genrap.fileformat.types.erschema.FunctionMapping.Constr functionsConstrOrNull;
			private genrap.fileformat.types.erschema.EntitiesSQLMapping entitiesVal;
			private genrap.fileformat.types.erschema.RelsSQLMapping relsVal;
			private genrap.fileformat.types.erschema.FunctionMapping functionsVal;
			[com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr()
			{
				next = 0;
				isDone = false;
				entitiesConstrOrNull = null;
				relsConstrOrNull = null;
				functionsConstrOrNull = null;
			}
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(
					(schema.runtime.accessors.constructors.StructConstr)new FieldConstr(this));
			}
			/// <summary>
			/// Valid only after done; create then rejects a null in any of the three collected
			/// parts.
			/// </summary>
			public virtual SQLMapping dispose()
			{
				schema.runtime.err.SchemaException.ensure(isDone);
				return SQLMapping.create(entitiesVal, relsVal, functionsVal);
			}
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}

		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(SQLMapping));
		public const string TYPE_NAME = "SQLMapping";
		private const System.Int32 TYPE_HASH = -1988833472;
		/// <summary>
		/// Cached hash code, where 0 means not yet computed (see GetHashCode).
		/// </summary>
		private System.Int32 hash;
		private readonly genrap.fileformat.types.erschema.EntitiesSQLMapping entities;
		private readonly genrap.fileformat.types.erschema.RelsSQLMapping rels;
		private readonly genrap.fileformat.types.erschema.FunctionMapping functions;
		/// <summary>
		/// Default for the functions field, used both when the builder skips field 2 and when
		/// FieldTraverser.isDefault compares field 2.
		/// </summary>
		private static readonly genrap.fileformat.types.erschema.FunctionMapping DEFAULT_FUNCTIONS_VALUE = genrap.fileformat.types.erschema.FunctionMapping.EMPTY;
		/// <summary>
		/// Performs no null checks; create and the set methods check their arguments before calling
		/// it.
		/// </summary>
		private SQLMapping(EntitiesSQLMapping entities, RelsSQLMapping rels, FunctionMapping functions)
			: base()
		{
			hash = 0;
			this.entities = entities;
			this.rels = rels;
			this.functions = functions;
		}
		/// <summary>
		/// Public factory that rejects a null for any of the three parts before calling the
		/// unchecked constructor.
		/// </summary>
		public static genrap.fileformat.types.erschema.SQLMapping create(genrap.fileformat.types.erschema.EntitiesSQLMapping entities, 
			genrap.fileformat.types.erschema.RelsSQLMapping rels, genrap.fileformat.types.erschema.FunctionMapping functions)
		{
			schema.runtime.err.SchemaException.ensure(entities != null);
			schema.runtime.err.SchemaException.ensure(rels != null);
			schema.runtime.err.SchemaException.ensure(functions != null);
			return new SQLMapping(entities, rels, functions);
		}
		public virtual genrap.fileformat.types.erschema.EntitiesSQLMapping getEntities()
		{
			return entities;
		}
		public virtual genrap.fileformat.types.erschema.RelsSQLMapping getRels()
		{
			return rels;
		}
		public virtual genrap.fileformat.types.erschema.FunctionMapping getFunctions()
		{
			return functions;
		}
		/// <summary>
		/// Returns a new instance with entities replaced and shares the other two parts with the
		/// receiver, which stays unchanged; setRels and setFunctions follow the same pattern.
		/// </summary>
		public virtual genrap.fileformat.types.erschema.SQLMapping setEntities(EntitiesSQLMapping entities)
		{
			schema.runtime.err.SchemaException.ensure(entities != null);
			return new SQLMapping(entities, rels, functions);
		}
		public virtual genrap.fileformat.types.erschema.SQLMapping setRels(RelsSQLMapping rels)
		{
			schema.runtime.err.SchemaException.ensure(rels != null);
			return new SQLMapping(entities, rels, functions);
		}
		public virtual genrap.fileformat.types.erschema.SQLMapping setFunctions(FunctionMapping functions)
		{
			schema.runtime.err.SchemaException.ensure(functions != null);
			return new SQLMapping(entities, rels, functions);
		}
		public override bool Equals(object obj)
		{
			return obj is SQLMapping && eq((SQLMapping)obj);
		}
		/// <summary>
		/// Short-cuts null as unequal and the same reference as equal, then compares part by part
		/// with each part's own eq, stopping at the first mismatch.
		/// </summary>
		public virtual bool eq(SQLMapping obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object)this == (object)obj)
			{
				return true;
			}
			return eqEntities(this, obj) && eqRels(this, obj) && eqFunctions(this, obj);
		}
		/// <summary>
		/// Two null parts count as equal and a null against a non-null part as unequal; otherwise
		/// EntitiesSQLMapping.eq decides. eqRels and eqFunctions apply the same rule to their
		/// parts.
		/// </summary>
		private static bool eqEntities(SQLMapping o1, SQLMapping o2)
		{
			genrap.fileformat.types.erschema.EntitiesSQLMapping left;
			left = o1.getEntities();
			genrap.fileformat.types.erschema.EntitiesSQLMapping right;
			right = o2.getEntities();
			return left != null ? (right != null && left.eq(right)) :
				right == null;
		}
		private static bool eqRels(SQLMapping o1, SQLMapping o2)
		{
			genrap.fileformat.types.erschema.RelsSQLMapping left;
			left = o1.getRels();
			genrap.fileformat.types.erschema.RelsSQLMapping right;
			right = o2.getRels();
			return left != null ? (right != null && left.eq(right)) :
				right == null;
		}
		private static bool eqFunctions(SQLMapping o1, SQLMapping o2)
		{
			genrap.fileformat.types.erschema.FunctionMapping left;
			left = o1.getFunctions();
			genrap.fileformat.types.erschema.FunctionMapping right;
			right = o2.getFunctions();
			return left != null ? (right != null && left.eq(right)) :
				right == null;
		}
		/// <summary>
		/// Renders as {entities=..., rels=..., functions=...} using each part's own string form.
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer stringBuffer;
			stringBuffer = new java.lang.StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("entities=");
			stringBuffer.append(((System.Object)getEntities()));
			stringBuffer.append(", ");
			stringBuffer.append("rels=");
			stringBuffer.append(((System.Object)getRels()));
			stringBuffer.append(", ");
			stringBuffer.append("functions=");
			stringBuffer.append(((System.Object)getFunctions()));
			stringBuffer.append("}");
			return stringBuffer.ToString();
		}
		/// <summary>
		/// Computed once and cached, starting from TYPE_HASH and XOR-ing in each part's hash
		/// shifted by a per-field constant. A result of 0 is replaced by TYPE_HASH so that the
		/// cache test hash == 0 never mistakes a computed value for a missing one. For example, if
		/// the XORs cancel to 0, the stored and returned hash is TYPE_HASH.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				System.Int32 i;
				i = TYPE_HASH;
				i = i ^ (entities.GetHashCode() + (System.Int32)693468433);
				i = i ^ (rels.GetHashCode() + (System.Int32)(-605702070));
				i = i ^ (functions.GetHashCode() + (System.Int32)623148107);
				hash = i != 0 ? i : TYPE_HASH;
			}
			return hash;
		}
		/// <summary>
		/// Exposes this value for generic, index-based reading through a FieldTraverser.
		/// </summary>
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(
				(schema.runtime.accessors.traversers.StructTraverser)new FieldTraverser(this));
		}
		/// <summary>
		/// Starts an empty builder: advance through all three fields in order, call done, then
		/// dispose.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static genrap.fileformat.types.erschema.SQLMapping.Constr constructor()
		{
			return new genrap.fileformat.types.erschema.SQLMapping.Constr();
		}
		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser
		{
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private SQLMapping owner;
			/// <summary>
			/// An index outside 0..2 throws instead of returning null.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(System.Int32 fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0:
						return owner.getEntities().traverser();
					case 1:
						return owner.getRels().traverser();
					case 2:
						return owner.getFunctions().traverser();
				}
				throw schema.runtime.err.SchemaException.err();
			}
			/// <summary>
			/// Only field 2 has a default, so fields 0 and 1 always report false. Field 2 is
			/// default when it equals DEFAULT_FUNCTIONS_VALUE by eq, and the null checks cover a
			/// null default or a null field.
			/// </summary>
			public virtual bool isDefault(System.Int32 fieldIndex)
			{
				if (fieldIndex != 2)
				{
					return false;
				}
				return SQLMapping.DEFAULT_FUNCTIONS_VALUE == null ?
					owner.getFunctions() == null :
					owner.getFunctions() != null && SQLMapping.DEFAULT_FUNCTIONS_VALUE
						.eq(owner.getFunctions());
			}
			public FieldTraverser(SQLMapping owner)
				: base()
			{
				this.owner = owner;
				if (owner == null)
					com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
			}
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
