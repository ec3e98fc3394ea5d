/*
 * Holds an immutable pair of header/footer values, one named normal and one named page, and lets
 * the schema runtime build and walk it generically. Instances come only from create or the
 * setters, so both fields are checked non-null and a change yields a new object. Construction goes
 * through Constr: its nested FieldsConstr hands out a sub-constructor per field in order (normal,
 * then page), finishes each one when the next is requested or on done, and only then lets
 * Constr.dispose produce the value. FieldsTraverser does the reverse, exposing each field's own
 * traverser by index.
 */
namespace genrap.fileformatold.types.document
{

using SchemaException = schema.runtime.err.SchemaException;
using ImmObject = schema.runtime.datatypes.ImmObject;
using StructConstr = schema.runtime.accessors.constructors.StructConstr;
using UntypedConstr = schema.runtime.accessors.constructors.UntypedConstr;
using SchemaTraverser = schema.runtime.accessors.traversers.SchemaTraverser;
using StructTraverser = schema.runtime.accessors.traversers.StructTraverser;
using Schema = schema.runtime.types.Schema;

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class RSIterHeaders : ImmObject
{
	/// <summary>
	/// Runtime descriptor of this struct: the type name and hash, then the fields normal and page,
	/// each with its field type.
	/// </summary>
	public static readonly Schema SCHEMA = new Schema(new object[] {polyglot.ext.schema.@internal.types.VariantFormats.structTypeInfo("RSIterHeaders", 1593097293, "RSIterHeaders", "normal", null, "RSHeaderFooter", "page", null, "RSPageHeaderFooter")});
	public const string TYPE_NAME = "RSIterHeaders";

	/// <summary>
	/// Seeds GetHashCode and also replaces a computed hash of zero, so the cache below never stores
	/// the "not yet computed" marker.
	/// </summary>
	private const int TYPE_HASH = 1593097293;

	/// <summary>
	/// Lazily cached hash; 0 means it has not been computed yet.
	/// </summary>
	private int hash;

	private readonly RSHeaderFooter normal;

	private readonly RSPageHeaderFooter page;

	private RSIterHeaders(RSHeaderFooter normal, RSPageHeaderFooter page)
	{
		this.normal = normal;
		this.page = page;
	}

	/// <summary>
	/// The only public way to make an instance; a null for either field raises a SchemaException.
	/// </summary>
	public static RSIterHeaders create(RSHeaderFooter normal, RSPageHeaderFooter page)
	{
		SchemaException.ensure(normal != null);
		SchemaException.ensure(page != null);
		return new RSIterHeaders(normal, page);
	}

	public virtual RSHeaderFooter getNormal()
	{
		return normal;
	}

	public virtual RSPageHeaderFooter getPage()
	{
		return page;
	}

	/// <summary>
	/// Leaves this object unchanged and returns a copy with the new normal value and the current
	/// page value.
	/// </summary>
	public virtual RSIterHeaders setNormal(RSHeaderFooter normal)
	{
		SchemaException.ensure(normal != null);
		return new RSIterHeaders(normal, page);
	}

	/// <summary>
	/// Same as setNormal but replaces page; the null check keeps the non-null rule for every
	/// instance.
	/// </summary>
	public virtual RSIterHeaders setPage(RSPageHeaderFooter page)
	{
		SchemaException.ensure(page != null);
		return new RSIterHeaders(normal, page);
	}

	public override bool Equals(object obj)
	{
		return obj is RSIterHeaders && eq((RSIterHeaders) obj);
	}

	/// <summary>
	/// Tries the reference-identity shortcut first, then compares both fields with their own eq
	/// methods.
	/// </summary>
	public virtual bool eq(RSIterHeaders obj)
	{
		return obj != null && (this == obj || (eqNormal(this, obj) && eqPage(this, obj)));
	}

	/// <summary>
	/// Two nulls count as equal and one null as unequal; only when both are present is the field
	/// type's eq used.
	/// </summary>
	private static bool eqNormal(RSIterHeaders o1, RSIterHeaders o2)
	{
		RSHeaderFooter v1 = o1.getNormal();
		RSHeaderFooter v2 = o2.getNormal();
		return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
	}

	private static bool eqPage(RSIterHeaders o1, RSIterHeaders o2)
	{
		RSPageHeaderFooter v1 = o1.getPage();
		RSPageHeaderFooter v2 = o2.getPage();
		return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
	}

	/// <summary>
	/// Produces text of the form {normal=&lt;normal&gt;, page=&lt;page&gt;} using each field's own
	/// ToString.
	/// </summary>
	public override string ToString()
	{
		java.lang.StringBuffer builder = new java.lang.StringBuffer();
		builder.append("{");
		builder.append("normal=");
		builder.append((object) getNormal());
		builder.append(", ");
		builder.append("page=");
		builder.append((object) getPage());
		builder.append("}");
		return builder.ToString();
	}

	public override int GetHashCode()
	{
		// Mixes each field hash, offset by a fixed constant, into TYPE_HASH with XOR; additions
		// wrap on overflow. If the result is 0 it stores TYPE_HASH, so a nonzero hash is always
		// cached and reused.
		if (hash == 0)
		{
			int h = TYPE_HASH;
			h ^= normal.GetHashCode() + unchecked( (int)(0x73150637));
			h ^= page.GetHashCode() + unchecked( (int)(0xDBE4BFDF));
			hash = h != 0 ? h : TYPE_HASH;
		}

		return hash;
	}

	public virtual SchemaTraverser traverser()
	{
		return new SchemaTraverser(new FieldsTraverser(this));
	}

	[com.ms.vjsharp.cor.JavaFlags(25)]
	public static Constr constructor()
	{
		return new Constr();
	}
	[com.ms.vjsharp.cor.JavaFlags(41)]
	public class Constr
	{
		/// <summary>
		/// Index of the next field to start: 0 before normal, 1 before page, 2 once both have been
		/// started.
		/// </summary>
		private int next = 0;

		private bool isDone = false;

		/// <summary>
		/// Sub-constructor for the field currently being built; cleared back to null once its value
		/// has been taken out.
		/// </summary>
		private RSHeaderFooter.Constr normalConstrOrNull = null;

		private RSPageHeaderFooter.Constr pageConstrOrNull = null;

		private RSHeaderFooter normalVal;

		private RSPageHeaderFooter pageVal;

		public Constr() : base()
		{
		}

		public virtual UntypedConstr asUntyped()
		{
			return new UntypedConstr(new FieldsConstr(this));
		}

		/// <summary>
		/// Throws unless FieldsConstr.done has run; the finished field values then go through
		/// create, so the null checks apply again.
		/// </summary>
		public virtual RSIterHeaders dispose()
		{
			SchemaException.ensure(isDone);
			return RSIterHeaders.create(normalVal, pageVal);
		}
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
		[com.ms.vjsharp.cor.InnerAttribute]
		public class FieldsConstr : StructConstr
		{
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private RSIterHeaders.Constr owner;

			/// <summary>
			/// Finishes whichever field was started last, chosen from next - 1. With next 0 nothing
			/// has started (case -1); with next 1 the normal sub-constructor is disposed into
			/// normalVal; with next 2 the page one into pageVal. Any larger index throws.
			/// </summary>
			private void disposePrevious()
			{
				switch (owner.next - 1)
				{
					case 0: 
						SchemaException.ensure(owner.normalConstrOrNull != null);
						owner.normalVal = owner.normalConstrOrNull.dispose();
						owner.normalConstrOrNull = null;
						break;

					case 1: 
						SchemaException.ensure(owner.pageConstrOrNull != null);
						owner.pageVal = owner.pageConstrOrNull.dispose();
						owner.pageConstrOrNull = null;
						break;

					case -1: 
						break;

					default: 
						throw SchemaException.err();
				}
			}

			public virtual UntypedConstr nextFieldConstr()
			{
				disposePrevious();
				// The post-increment picks the field to start and moves the cursor on. The first
				// call returns a constructor for normal, the second finishes normal and returns
				// one for page, and a third throws.
				switch (owner.next++)
				{
					case 0: 
						owner.normalConstrOrNull = RSHeaderFooter.constructor();
						return owner.normalConstrOrNull.asUntyped();

					case 1: 
						owner.pageConstrOrNull = RSPageHeaderFooter.constructor();
						return owner.pageConstrOrNull.asUntyped();

					default: 
						throw SchemaException.err();
				}
			}

			/// <summary>
			/// No field of this struct is optional, so after finishing the previous field every
			/// index reaches the default case and throws.
			/// </summary>
			public virtual void skipNextOptField()
			{
				disposePrevious();
				switch (owner.next++)
				{
					default: 
						throw SchemaException.err();
				}
			}

			/// <summary>
			/// No field has a default value, so skipping one is always an error.
			/// </summary>
			public virtual void skipNextDefField()
			{
				throw SchemaException.err();
			}

			/// <summary>
			/// Valid only once and only after both fields have been started (next == 2). The page
			/// field is finished here, since no later nextFieldConstr call will finish it.
			/// </summary>
			public virtual void done()
			{
				SchemaException.ensure(owner.isDone ? false : true);
				SchemaException.ensure(owner.next == 2 ? true : false);
				disposePrevious();
				owner.isDone = true;
			}

			public FieldsConstr(Constr a)
			{
				owner = a;
			}
		}
	}
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
	[com.ms.vjsharp.cor.JavaFlags(32)]
	[com.ms.vjsharp.cor.InnerAttribute]
	public class FieldsTraverser : StructTraverser
	{
		[com.ms.vjsharp.cor.JavaFlags(32770)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		private RSIterHeaders owner;

		/// <summary>
		/// Index 0 is normal and 1 is page, the same order as construction; any other index throws.
		/// </summary>
		public virtual SchemaTraverser tryGetField(int fieldIndex)
		{
			switch (fieldIndex)
			{
				case 0: 
					return owner.getNormal().traverser();

				case 1: 
					return owner.getPage().traverser();

				default: 
					throw SchemaException.err();
			}
		}

		/// <summary>
		/// Always false, because no field of this struct has a default.
		/// </summary>
		public virtual bool isDefault(int fieldIndex)
		{
			return false;
		}

		public FieldsTraverser(RSIterHeaders a)
		{
			owner = a;
		}
	}
}
}
