/*
 * Holds an entity name and its AttrPrivileges as a two-field value whose fields are readonly.
 * Every path that builds one goes through create or the setters, which reject null for either
 * field. Building runs through Constr: asUntyped yields a FieldsConstr that hands out field
 * constructors strictly in order, name first and then attrs. Each field is finalized into
 * entityNameVal or attrsVal when the next one starts or when done is called, after which dispose
 * passes both to create. Reading runs through traverser, whose FieldsTraverser exposes the two
 * fields by index 0 and 1.
 */
using System;
using System.ComponentModel;
using genrap.fileformat.types.erschema;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using StringImpl = com.ms.vjsharp.lang.StringImpl;

namespace genrap.fileformat.types.erschema
{
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class EntityPrivilege : ImmObject
{
	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual Object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone((Object) this);
		return base.MemberwiseClone();
	}

	/// <summary>
	/// next counts the field constructors handed out so far. The OrNull fields hold the constructor
	/// still being filled, and the Val fields hold finished values.
	/// </summary>
	[com.ms.vjsharp.cor.JavaFlags(41)]
	public class Constr
	{
		[com.ms.vjsharp.cor.JavaFlags(2)]
		public Constr()
		{
			this.next = 0;
			this.isDone = false;
			this.entityNameConstrOrNull = null;
			this.attrsConstrOrNull = null;
		}

		public virtual UntypedConstr asUntyped()
		{
			return new UntypedConstr((StructConstr) new FieldsConstr(this));
		}

		/// <summary>
		/// Requires done to have run; create then rejects a null name or attrs.
		/// </summary>
		public virtual EntityPrivilege dispose()
		{
			schema.runtime.err.SchemaException.ensure(this.isDone);
			return EntityPrivilege.create(this.entityNameVal, this.attrsVal);
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone((Object) this);
			return base.MemberwiseClone();
		}

		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString((Object) this);
		}

		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
		[com.ms.vjsharp.cor.InnerAttribute]
		public class FieldsConstr : StructConstr
		{
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone((Object) this);
				return base.MemberwiseClone();
			}

			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString((Object) this);
			}

			[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			private Constr owner;

			public FieldsConstr(Constr a)
			{
				owner = a;
				if (a == null)
				{
					com.ms.vjsharp.lang.ObjectImpl.getClass((Object) a);
				}
			}

			/// <summary>
			/// Finalizes the field handed out by the previous nextFieldConstr call, at index next -
			/// 1, and clears its constructor. Example: on the second nextFieldConstr call next is
			/// 1, so field 0's SimpleConstr is disposed into entityNameVal. Before the first call
			/// next is 0, previous is -1 and nothing happens.
			/// </summary>
			private void disposePrevious()
			{
				int previous = owner.next - 1;
				if (previous != -1)
				{
					switch (previous)
					{
					case 0:
					{
						bool ok = owner.entityNameConstrOrNull != null;
						schema.runtime.err.SchemaException.ensure(ok);
						owner.entityNameVal = owner.entityNameConstrOrNull.dispose().asString();
						owner.entityNameConstrOrNull = null;
						break;
					}

					case 1:
					{
						bool ok = owner.attrsConstrOrNull != null;
						schema.runtime.err.SchemaException.ensure(ok);
						owner.attrsVal = owner.attrsConstrOrNull.dispose();
						owner.attrsConstrOrNull = null;
						break;
					}

					// Only indices 0 and 1 exist as fields.
					default:
					{
						throw schema.runtime.err.SchemaException.err();
					}

					}
				}
			}

			/// <summary>
			/// Advances next before returning, so calls must come in field order; a third call
			/// first finalizes attrs and then fails on index 2.
			/// </summary>
			public virtual UntypedConstr nextFieldConstr()
			{
				disposePrevious();
				int fieldIndex = owner.next++;
				switch (fieldIndex)
				{
				case 0:
				{
					owner.entityNameConstrOrNull = SimpleConstr.create();
					return new UntypedConstr(owner.entityNameConstrOrNull);
				}

				case 1:
				{
					owner.attrsConstrOrNull = AttrPrivileges.constructor();
					return owner.attrsConstrOrNull.asUntyped();
				}

				default:
				{
					throw schema.runtime.err.SchemaException.err();
				}

				}
			}

			/// <summary>
			/// Neither field is optional: after finalizing the previous field and advancing next,
			/// this always fails.
			/// </summary>
			public virtual void skipNextOptField()
			{
				disposePrevious();
				owner.next++;
				throw schema.runtime.err.SchemaException.err();
			}

			/// <summary>
			/// No field has a default, so this always fails.
			/// </summary>
			public virtual void skipNextDefField()
			{
				throw schema.runtime.err.SchemaException.err();
			}

			/// <summary>
			/// Requires an unfinished build with exactly both fields started (next == 2).
			/// disposePrevious then finalizes attrs, the last field, before isDone is set so that
			/// dispose may proceed.
			/// </summary>
			public virtual void done()
			{
				bool ok = true;
				schema.runtime.err.SchemaException.ensure(this.owner.isDone ^ ok);
				schema.runtime.err.SchemaException.ensure(this.owner.next == 2);
				this.disposePrevious();
				this.owner.isDone = true;
			}
		}

		private int next;

		private bool isDone;

		private SimpleConstr entityNameConstrOrNull;

		private AttrPrivileges.Constr attrsConstrOrNull;

		private String entityNameVal;

		private AttrPrivileges attrsVal;
	}

	[com.ms.vjsharp.cor.JavaFlags(25)]
	public static Constr constructor()
	{
		return new Constr();
	}

	private EntityPrivilege(String entityName, AttrPrivileges attrs)
	{
		this.hash = 0;
		this.entityName = entityName;
		this.attrs = attrs;
	}

	/// <summary>
	/// Both arguments must be non-null, so getEntityName and getAttrs never return null on an
	/// instance built here.
	/// </summary>
	public static EntityPrivilege create(String entityName, AttrPrivileges attrs)
	{
		bool ok = entityName != null;
		schema.runtime.err.SchemaException.ensure(ok);
		ok = attrs != null;
		schema.runtime.err.SchemaException.ensure(ok);
		return new EntityPrivilege(entityName, attrs);
	}

	public virtual String getEntityName()
	{
		return this.entityName;
	}

	public virtual AttrPrivileges getAttrs()
	{
		return this.attrs;
	}

	/// <summary>
	/// Returns a new instance with the name replaced and attrs shared; this instance stays
	/// unchanged because both fields are readonly.
	/// </summary>
	public virtual EntityPrivilege setEntityName(String entityName)
	{
		bool ok = entityName != null;
		schema.runtime.err.SchemaException.ensure(ok);
		return new EntityPrivilege(entityName, this.attrs);
	}

	public virtual EntityPrivilege setAttrs(AttrPrivileges attrs)
	{
		bool ok = attrs != null;
		schema.runtime.err.SchemaException.ensure(ok);
		return new EntityPrivilege(this.entityName, attrs);
	}

	public override bool Equals(object obj)
	{
		return obj is EntityPrivilege && eq((EntityPrivilege) obj);
	}

	/// <summary>
	/// The same reference short-circuits to true. Otherwise the name is compared with
	/// StringImpl.equals and attrs with AttrPrivileges.eq, and each helper treats two nulls as
	/// equal.
	/// </summary>
	public virtual bool eq(EntityPrivilege obj)
	{
		if (obj == null)
		{
			return false;
		}
		if ((Object) this == (Object) obj)
		{
			return true;
		}
		if (!eqEntityName(this, obj) || !eqAttrs(this, obj))
		{
			return false;
		}
		return true;
	}

	private static bool eqEntityName(EntityPrivilege o1, EntityPrivilege o2)
	{
		String s1 = o1.getEntityName();
		String s2 = o2.getEntityName();
		if (s1 == null)
		{
			if (s2 != null)
			{
				return false;
			}
		}
		else if (s2 == null || !StringImpl.equals(s1, (Object) s2))
		{
			return false;
		}
		return true;
	}

	private static bool eqAttrs(EntityPrivilege o1, EntityPrivilege o2)
	{
		AttrPrivileges v1 = o1.getAttrs();
		AttrPrivileges v2 = o2.getAttrs();
		if (v1 == null)
		{
			if (v2 != null)
			{
				return false;
			}
		}
		else if (v2 == null || !v1.eq(v2))
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Produces {entityName=..., attrs=...}, using attrs' own string form.
	/// </summary>
	public override String ToString()
	{
		java.lang.StringBuffer buffer = new java.lang.StringBuffer();
		buffer.append("{");
		buffer.append("entityName=");
		buffer.append(getEntityName());
		buffer.append(", ");
		buffer.append("attrs=");
		buffer.append((Object) getAttrs());
		buffer.append("}");
		return buffer.ToString();
	}

	/// <summary>
	/// Cached in hash, with 0 meaning not yet computed. It starts from TYPE_HASH and XORs in the
	/// name hash and the attrs hash, each shifted by a fixed constant. A result of 0 is replaced by
	/// TYPE_HASH so the cache is not recomputed on every call. attrs is not null here, because
	/// every construction path checks it.
	/// </summary>
	public override int GetHashCode()
	{
		if (this.hash == 0)
		{
			int result = TYPE_HASH;
			result ^= StringImpl.hashCode(this.entityName) + 717310558;
			result ^= this.attrs.GetHashCode() + -1612140206;
			this.hash = result != 0 ? result : TYPE_HASH;
		}
		return this.hash;
	}

	public virtual SchemaTraverser traverser()
	{
		return new SchemaTraverser((StructTraverser) new FieldsTraverser(this));
	}

	[com.ms.vjsharp.cor.JavaFlags(32)]
	[com.ms.vjsharp.cor.InnerAttribute]
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
	public class FieldsTraverser : StructTraverser
	{
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone((Object) this);
			return base.MemberwiseClone();
		}

		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString((Object) this);
		}

		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
		[com.ms.vjsharp.cor.JavaFlags(32770)]
		private EntityPrivilege owner;

		public FieldsTraverser(EntityPrivilege a)
		{
			owner = a;
			if (a == null)
			{
				com.ms.vjsharp.lang.ObjectImpl.getClass((Object) a);
			}
		}

		/// <summary>
		/// Index 0 wraps the name as a string SimpleVal, and index 1 delegates to attrs' own
		/// traverser; any other index fails.
		/// </summary>
		public virtual SchemaTraverser tryGetField(int fieldIndex)
		{
			switch (fieldIndex)
			{
			case 0:
			{
				return new SchemaTraverser(SimpleVal.createString(this.owner.getEntityName()));
			}

			case 1:
			{
				return this.owner.getAttrs().traverser();
			}

			default:
			{
				throw schema.runtime.err.SchemaException.err();
			}

			}
		}

		/// <summary>
		/// Always false, matching skipNextDefField: neither field has a default.
		/// </summary>
		public virtual bool isDefault(int fieldIndex)
		{
			return false;
		}
	}

	public static readonly Schema SCHEMA = new Schema(typeof(EntityPrivilege));

	public const String TYPE_NAME = "EntityPrivilege";

	private const int TYPE_HASH = -2005886482;

	private int hash;

	private readonly String entityName;

	private readonly AttrPrivileges attrs;
}
}
