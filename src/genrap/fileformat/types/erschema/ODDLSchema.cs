/*
 * An immutable record pairs a required ERSchema with a required Mapping. It offers a checked
 * factory, setters that return copies, field-by-field equality, a cached hash, a text form and a
 * traverser that reads field 0 (er) and field 1 (mapping). The nested Constr builds an instance
 * through its FieldsConstr: nextFieldConstr is called twice, each call finishing the previous
 * child constructor before opening the next. Then done is called once and dispose is called on the
 * Constr. Neither field can be skipped, so both skip methods always throw.
 */
using System;

namespace genrap.fileformat.types.erschema
{
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ODDLSchema : schema.runtime.datatypes.ImmObject
{
	public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(ODDLSchema));
	public const String TYPE_NAME = "ODDLSchema";
	private const int TYPE_HASH = -1538848482;
	/// <summary>
	/// Zero means the hash has not been computed. GetHashCode never stores zero, so a computed hash
	/// is kept for good.
	/// </summary>
	private int hash;
	private readonly ERSchema er;
	private readonly Mapping mapping;

	/// <summary>
	/// Makes no checks. Only create and the setters call it, and both reject null, so er and
	/// mapping are always non-null.
	/// </summary>
	private ODDLSchema(ERSchema er, Mapping mapping)
	{
		hash = 0;
		this.er = er;
		this.mapping = mapping;
	}

	/// <summary>
	/// Both arguments go through SchemaException.ensure before the instance is built.
	/// </summary>
	public static ODDLSchema create(ERSchema er, Mapping mapping)
	{
		schema.runtime.err.SchemaException.ensure(er != null);
		schema.runtime.err.SchemaException.ensure(mapping != null);
		return new ODDLSchema(er, mapping);
	}

	public virtual ERSchema getEr()
	{
		return er;
	}

	public virtual Mapping getMapping()
	{
		return mapping;
	}

	/// <summary>
	/// The setters return a new instance that keeps the other field and starts with hash 0. The
	/// receiver is left unchanged.
	/// </summary>
	public virtual ODDLSchema setEr(ERSchema er)
	{
		schema.runtime.err.SchemaException.ensure(er != null);
		return new ODDLSchema(er, mapping);
	}

	public virtual ODDLSchema setMapping(Mapping mapping)
	{
		schema.runtime.err.SchemaException.ensure(mapping != null);
		return new ODDLSchema(er, mapping);
	}

	public override bool Equals(Object obj)
	{
		return obj is ODDLSchema && eq((ODDLSchema)obj);
	}

	/// <summary>
	/// Null gives false and the same reference gives true. Otherwise er is compared first and
	/// mapping only if er matches, each with its own eq.
	/// </summary>
	public virtual bool eq(ODDLSchema obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (this == obj)
		{
			return true;
		}
		return eqEr(this, obj) && eqMapping(this, obj);
	}

	/// <summary>
	/// The null branches count two nulls as equal, though instances from create never hold null.
	/// </summary>
	private static bool eqEr(ODDLSchema o1, ODDLSchema o2)
	{
		ERSchema v1 = o1.getEr();
		ERSchema v2 = o2.getEr();
		if (v1 == null)
		{
			return v2 == null;
		}
		else
		{
			return v2 != null && v1.eq(v2);
		}
	}

	private static bool eqMapping(ODDLSchema o1, ODDLSchema o2)
	{
		Mapping v1 = o1.getMapping();
		Mapping v2 = o2.getMapping();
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
		sb.append("er=");
		sb.append((object)getEr());
		sb.append(", ");
		sb.append("mapping=");
		sb.append((object)getMapping());
		sb.append("}");
		return sb.ToString();
	}

	/// <summary>
	/// XORs each field's hash, shifted by its own constant, into TYPE_HASH. A result of 0 is
	/// replaced by TYPE_HASH so that 0 keeps meaning "not yet computed".
	/// </summary>
	public override int GetHashCode()
	{
		if (hash == 0)
		{
			int h = TYPE_HASH;
			h ^= er.GetHashCode() - 1345880579;
			h ^= mapping.GetHashCode() - 1566115458;
			hash = h == 0 ? TYPE_HASH : h;
		}
		return hash;
	}

	public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
	{
		return new schema.runtime.accessors.traversers.SchemaTraverser
			(new ODDLSchema.FieldsTraverser(this));
	}

	[com.ms.vjsharp.cor.JavaFlags(25)]
	public static ODDLSchema.Constr constructor()
	{
		return new ODDLSchema.Constr();
	}

	[com.ms.vjsharp.cor.JavaFlags(41)]
	public class Constr
	{
		/// <summary>
		/// The index of the next field to open. The field at next - 1 is the one whose child
		/// constructor may still be open.
		/// </summary>
		private int next;
		private bool isDone;
		private ERSchema.Constr erConstrOrNull;
		private Mapping.Constr mappingConstrOrNull;
		private ERSchema erVal;
		private Mapping mappingVal;

		[com.ms.vjsharp.cor.JavaFlags(2)]
		public Constr()
		{
			next = 0;
			isDone = false;
			erConstrOrNull = null;
			mappingConstrOrNull = null;
		}

		public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
		{
			return new schema.runtime.accessors.constructors.UntypedConstr(new 
				ODDLSchema.Constr.FieldsConstr(this));
		}

		/// <summary>
		/// Valid only after done has run. create checks again that both values are non-null.
		/// </summary>
		public virtual ODDLSchema dispose()
		{
			schema.runtime.err.SchemaException.ensure(isDone);
			return ODDLSchema.create(erVal, mappingVal);
		}

		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
		[com.ms.vjsharp.cor.InnerAttribute]
		public class FieldsConstr : schema.runtime.accessors.constructors.StructConstr
		{
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private ODDLSchema.Constr outer;

			public FieldsConstr(ODDLSchema.Constr outer)
			{
				this.outer = outer;
			}

			/// <summary>
			/// Stores the value of the child opened for field next - 1 and clears it. Both fields
			/// are required, so an open child must exist at index 0 or 1. At -1 nothing has
			/// started, and any other index throws.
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
						schema.runtime.err.SchemaException.ensure(outer.erConstrOrNull != null);
						outer.erVal = outer.erConstrOrNull.dispose();
						outer.erConstrOrNull = null;
						break;
					}

					case 1:
					{
						schema.runtime.err.SchemaException.ensure(outer.mappingConstrOrNull != null);
						outer.mappingVal = outer.mappingConstrOrNull.dispose();
						outer.mappingConstrOrNull = null;
						break;
					}

					default:
					{
						throw schema.runtime.err.SchemaException.err();
					}
				}
			}

			/// <summary>
			/// For example, the first call (next 0) opens er and leaves next at 1. The second call
			/// stores erVal, opens mapping and leaves next at 2. A third call finishes mapping and
			/// then throws.
			/// </summary>
			public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr
				()
			{
				disposePrevious();
				switch (outer.next++)
				{
					case 0:
					{
						outer.erConstrOrNull = ERSchema.constructor();
						return outer.erConstrOrNull.asUntyped();
					}

					case 1:
					{
						outer.mappingConstrOrNull = Mapping.constructor();
						return outer.mappingConstrOrNull.asUntyped();
					}

					default:
					{
						throw schema.runtime.err.SchemaException.err();
					}
				}
			}

			/// <summary>
			/// No field is optional, so this always throws after finishing the previous field and
			/// advancing next.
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
			/// No field has a default, so this throws at once, without finishing the open child or
			/// moving next.
			/// </summary>
			public virtual void skipNextDefField()
			{
				throw schema.runtime.err.SchemaException.err();
			}

			/// <summary>
			/// May run only once, and only after both fields have been opened (next is 2). It
			/// finishes the mapping child, which lets dispose go ahead.
			/// </summary>
			public virtual void done()
			{
				schema.runtime.err.SchemaException.ensure(!outer.isDone);
				schema.runtime.err.SchemaException.ensure(outer.next == 2);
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

	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}

	[com.ms.vjsharp.cor.JavaFlags(32)]
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;"
		)]
	[com.ms.vjsharp.cor.InnerAttribute]
	public class FieldsTraverser : schema.runtime.accessors.traversers.StructTraverser
	{
		[com.ms.vjsharp.cor.JavaFlags(32770)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		private ODDLSchema target;

		public FieldsTraverser(ODDLSchema target)
		{
			this.target = target;
		}

		/// <summary>
		/// Index 0 gives the er traverser and index 1 the mapping traverser, matching the Constr
		/// order. Any other index throws.
		/// </summary>
		public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int
			 fieldIndex)
		{
			switch (fieldIndex)
			{
				case 0:
				{
					return target.getEr().traverser();
				}

				case 1:
				{
					return target.getMapping().traverser();
				}

				default:
				{
					throw schema.runtime.err.SchemaException.err();
				}
			}
		}

		/// <summary>
		/// No field has a default, so every index reports false.
		/// </summary>
		public virtual bool isDefault(int fieldIndex)
		{
			switch (fieldIndex)
			{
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
