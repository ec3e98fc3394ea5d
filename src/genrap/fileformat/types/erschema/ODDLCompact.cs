/*
 * An immutable record holds three required parts: entities, rels and functions. It offers a
 * checked factory, setters that return copies, field-by-field equality, a cached hash, a text form
 * and a traverser that reads fields by index 0 to 2. The nested Constr builds one instance field
 * by field through its FieldsConstr. That class hands out a child constructor for each field in
 * order and finishes the previous child before starting the next. The functions field may be
 * skipped instead, and then it takes FunctionMapping.EMPTY. Callers must go through fields 0, 1
 * and 2, call done once, then call dispose on the Constr.
 */
using System;

namespace genrap.fileformat.types.erschema
{
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ODDLCompact : schema.runtime.datatypes.ImmObject
{
	public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(ODDLCompact));
	public const String TYPE_NAME = "ODDLCompact";
	private const int TYPE_HASH = -1426335930;
	/// <summary>
	/// Zero means the hash has not been computed yet. GetHashCode never stores zero, so once the
	/// hash is filled in it is reused and not computed again.
	/// </summary>
	private int hash;
	private readonly EntitiesCompact entities;
	private readonly RelsCompact rels;
	private readonly FunctionMapping functions;
	/// <summary>
	/// The value taken when the builder skips field 2 with skipNextDefField, and the value
	/// isDefault compares field 2 against.
	/// </summary>
	private static readonly FunctionMapping DEFAULT_FUNCTIONS_VALUE = FunctionMapping.EMPTY;

	/// <summary>
	/// Makes no checks of its own. It is only called from create and the setters, and those reject
	/// null first, so every instance has three non-null fields.
	/// </summary>
	private ODDLCompact(EntitiesCompact entities, RelsCompact rels, FunctionMapping functions)
	{
		hash = 0;
		this.entities = entities;
		this.rels = rels;
		this.functions = functions;
	}

	/// <summary>
	/// Each argument goes through SchemaException.ensure before the instance is built.
	/// </summary>
	public static ODDLCompact create(EntitiesCompact entities, RelsCompact rels, FunctionMapping functions)
	{
		schema.runtime.err.SchemaException.ensure(entities != null);
		schema.runtime.err.SchemaException.ensure(rels != null);
		schema.runtime.err.SchemaException.ensure(functions != null);
		return new ODDLCompact(entities, rels, functions);
	}

	public virtual EntitiesCompact getEntities()
	{
		return entities;
	}

	public virtual RelsCompact getRels()
	{
		return rels;
	}

	public virtual FunctionMapping getFunctions()
	{
		return functions;
	}

	/// <summary>
	/// The setters leave this instance unchanged and return a new one. That copy shares the other
	/// two fields and starts with hash 0, so its hash is computed afresh.
	/// </summary>
	public virtual ODDLCompact setEntities(EntitiesCompact entities)
	{
		schema.runtime.err.SchemaException.ensure(entities != null);
		return new ODDLCompact(entities, rels, functions);
	}

	public virtual ODDLCompact setRels(RelsCompact rels)
	{
		schema.runtime.err.SchemaException.ensure(rels != null);
		return new ODDLCompact(entities, rels, functions);
	}

	public virtual ODDLCompact setFunctions(FunctionMapping functions)
	{
		schema.runtime.err.SchemaException.ensure(functions != null);
		return new ODDLCompact(entities, rels, functions);
	}

	public override bool Equals(Object obj)
	{
		return obj is ODDLCompact && eq((ODDLCompact)obj);
	}

	/// <summary>
	/// Null gives false and the same reference gives true. Otherwise the fields are compared with
	/// their own eq in the order entities, rels, functions, and the comparison stops at the first
	/// mismatch.
	/// </summary>
	public virtual bool eq(ODDLCompact obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (this == obj)
		{
			return true;
		}
		return eqEntities(this, obj) && eqRels(this, obj) && eqFunctions(this, obj);
	}

	/// <summary>
	/// The null branches treat two nulls as equal, though instances built through create never hold
	/// null.
	/// </summary>
	private static bool eqEntities(ODDLCompact o1, ODDLCompact o2)
	{
		EntitiesCompact v1 = o1.getEntities();
		EntitiesCompact v2 = o2.getEntities();
		if (v1 == null)
		{
			return v2 == null;
		}
		else
		{
			return v2 != null && v1.eq(v2);
		}
	}

	private static bool eqRels(ODDLCompact o1, ODDLCompact o2)
	{
		RelsCompact v1 = o1.getRels();
		RelsCompact v2 = o2.getRels();
		if (v1 == null)
		{
			return v2 == null;
		}
		else
		{
			return v2 != null && v1.eq(v2);
		}
	}

	private static bool eqFunctions(ODDLCompact o1, ODDLCompact o2)
	{
		FunctionMapping v1 = o1.getFunctions();
		FunctionMapping v2 = o2.getFunctions();
		if (v1 == null)
		{
			return v2 == null;
		}
		else
		{
			return v2 != null && v1.eq(v2);
		}
	}

	public override string ToString()
	{
		java.lang.StringBuffer sb = new java.lang.StringBuffer();
		sb.append("{");
		sb.append("entities=");
		sb.append((object)getEntities());
		sb.append(", ");
		sb.append("rels=");
		sb.append((object)getRels());
		sb.append(", ");
		sb.append("functions=");
		sb.append((object)getFunctions());
		sb.append("}");
		return sb.ToString();
	}

	/// <summary>
	/// Starts from TYPE_HASH and XORs in each field's hash shifted by its own constant, so equal
	/// field hashes in different slots do not cancel out. If the XOR happens to come out as 0,
	/// TYPE_HASH is stored instead, which keeps 0 free as the "not computed" marker.
	/// </summary>
	public override int GetHashCode()
	{
		if (hash == 0)
		{
			int h = TYPE_HASH;
			h ^= entities.GetHashCode() + 693468433;
			h ^= rels.GetHashCode() - 605702070;
			h ^= functions.GetHashCode() + 623148107;
			hash = h == 0 ? TYPE_HASH : h;
		}
		return hash;
	}

	/// <summary>
	/// Wraps a FieldsTraverser over this instance. Its field indexes are the same ones Constr uses.
	/// </summary>
	public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
	{
		return new schema.runtime.accessors.traversers.SchemaTraverser
			(new ODDLCompact.FieldsTraverser(this));
	}

	[com.ms.vjsharp.cor.JavaFlags(25)]
	public static ODDLCompact.Constr constructor()
	{
		return new ODDLCompact.Constr();
	}

	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}

	[com.ms.vjsharp.cor.JavaFlags(41)]
	public class Constr
	{
		/// <summary>
		/// The index of the next field to hand out or skip. The field at next - 1 is the one whose
		/// child constructor may still be open.
		/// </summary>
		private int next;
		private bool isDone;
		/// <summary>
		/// The open child constructor for a field. It is null before the field starts and again
		/// after disposePrevious has finished it.
		/// </summary>
		private EntitiesCompact.Constr entitiesConstrOrNull;
		private RelsCompact.Constr relsConstrOrNull;
		private FunctionMapping.Constr functionsConstrOrNull;
		private EntitiesCompact entitiesVal;
		private RelsCompact relsVal;
		private FunctionMapping functionsVal;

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
			return new schema.runtime.accessors.constructors.UntypedConstr(new 
				ODDLCompact.Constr.FieldsConstr(this));
		}

		/// <summary>
		/// Valid only after done. create then checks once more that all three collected values are
		/// non-null.
		/// </summary>
		public virtual ODDLCompact dispose()
		{
			schema.runtime.err.SchemaException.ensure(isDone);
			return ODDLCompact.create(entitiesVal, relsVal, functionsVal);
		}

		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
		[com.ms.vjsharp.cor.InnerAttribute]
		public class FieldsConstr : schema.runtime.accessors.constructors.StructConstr
		{
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private ODDLCompact.Constr outer;

			public FieldsConstr(ODDLCompact.Constr outer)
			{
				this.outer = outer;
			}

			/// <summary>
			/// Finishes the child constructor of the field at next - 1 and stores its value. At -1
			/// nothing has started yet. Fields 0 and 1 cannot be skipped, so a child must be open
			/// for them. For field 2 the child may be null, because skipNextDefField has already
			/// stored the default. Any other index throws.
			/// </summary>
			private void disposePrevious()
			{
				switch (outer.next - 1)
				{
					case -1:
					{
						break;
					}

					case 0:
					{
						schema.runtime.err.SchemaException.ensure(outer.entitiesConstrOrNull != null);
						outer.entitiesVal = outer.entitiesConstrOrNull.dispose();
						outer.entitiesConstrOrNull = null;
						break;
					}

					case 1:
					{
						schema.runtime.err.SchemaException.ensure(outer.relsConstrOrNull != null);
						outer.relsVal = outer.relsConstrOrNull.dispose();
						outer.relsConstrOrNull = null;
						break;
					}

					case 2:
					{
						if (outer.functionsConstrOrNull != null)
						{
							outer.functionsVal = outer.functionsConstrOrNull.dispose();
							outer.functionsConstrOrNull = null;
						}
						break;
					}

					default:
					{
						throw schema.runtime.err.SchemaException.err();
					}
				}
			}

			/// <summary>
			/// Finishes the previous field, then opens a child for field next and advances next.
			/// For example, the first call sees next 0, has nothing to finish, opens entities and
			/// leaves next at 1. The second call stores entitiesVal, opens rels and leaves next at
			/// 2. A fourth call throws.
			/// </summary>
			public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr
				()
			{
				disposePrevious();
				switch (outer.next++)
				{
					case 0:
					{
						outer.entitiesConstrOrNull = EntitiesCompact.constructor();
						return outer.entitiesConstrOrNull.asUntyped();
					}

					case 1:
					{
						outer.relsConstrOrNull = RelsCompact.constructor();
						return outer.relsConstrOrNull.asUntyped();
					}

					case 2:
					{
						outer.functionsConstrOrNull = FunctionMapping.constructor();
						return outer.functionsConstrOrNull.asUntyped();
					}

					default:
					{
						throw schema.runtime.err.SchemaException.err();
					}
				}
			}

			/// <summary>
			/// This record has no optional fields, so this always throws, though only after
			/// finishing the previous field and advancing next.
			/// </summary>
			public virtual void skipNextOptField()
			{
				disposePrevious();
				switch (outer.next++)
				{
					default:
					{
						throw schema.runtime.err.SchemaException.err();
					}
				}
			}

			/// <summary>
			/// Only field 2 has a default. Skipping it stores EMPTY without opening a child, which
			/// is why disposePrevious accepts a null child at index 2.
			/// </summary>
			public virtual void skipNextDefField()
			{
				disposePrevious();
				switch (outer.next++)
				{
					case 2:
					{
						outer.functionsVal = ODDLCompact.DEFAULT_FUNCTIONS_VALUE;
						break;
					}

					default:
					{
						throw schema.runtime.err.SchemaException.err();
					}
				}
			}

			/// <summary>
			/// May run only once, and only when next is 3, meaning all three fields were opened or
			/// skipped. It then finishes the last field and marks the builder ready for dispose.
			/// </summary>
			public virtual void done()
			{
				schema.runtime.err.SchemaException.ensure(!outer.isDone);
				schema.runtime.err.SchemaException.ensure(outer.next == 3);
				disposePrevious();
				outer.isDone = true;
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

	[com.ms.vjsharp.cor.JavaFlags(32)]
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;"
		)]
	[com.ms.vjsharp.cor.InnerAttribute]
	public class FieldsTraverser : schema.runtime.accessors.traversers.StructTraverser
	{
		[com.ms.vjsharp.cor.JavaFlags(32770)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		private ODDLCompact target;

		public FieldsTraverser(ODDLCompact target)
		{
			this.target = target;
		}

		/// <summary>
		/// Maps an index to the traverser of that field's value. Any index other than 0, 1 or 2
		/// throws.
		/// </summary>
		public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int
			 fieldIndex)
		{
			switch (fieldIndex)
			{
				case 0:
				{
					return target.getEntities().traverser();
				}

				case 1:
				{
					return target.getRels().traverser();
				}

				case 2:
				{
					return target.getFunctions().traverser();
				}

				default:
				{
					throw schema.runtime.err.SchemaException.err();
				}
			}
		}

		/// <summary>
		/// Only field 2 can be at its default. The check uses the eq of EMPTY, so a functions value
		/// equal to it counts as default. Every other index reports false.
		/// </summary>
		public virtual bool isDefault(int fieldIndex)
		{
			switch (fieldIndex)
			{
				case 2:
				{
					return DEFAULT_FUNCTIONS_VALUE == null ? target.getFunctions() == 
						null : DEFAULT_FUNCTIONS_VALUE.eq(target.getFunctions());
				}

				default:
				{
					return false;
				}
			}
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
}
}
