/*
 * Represents a choice among five row kinds, header, pageHeader, detail, pageFooter and footer,
 * none of them carrying data. Each kind is one shared instance, identified by an integer 0 to 4,
 * and the create methods return these shared instances. The schema runtime builds a value through
 * Constr and VariantsConstr: pick a kind by name, call done, then dispose. VariantsTraverser
 * reports a value's kind name when the value is walked. The names accepted on construction match
 * those produced by ToString and getVariantName.
 */
namespace genrap.fileformatold.types.document
{

using SchemaException = schema.runtime.err.SchemaException;
using Err = ocean.common.Err;
using ImmObject = schema.runtime.datatypes.ImmObject;
using VariantConstr = schema.runtime.accessors.constructors.VariantConstr;
using UntypedConstr = schema.runtime.accessors.constructors.UntypedConstr;
using SchemaTraverser = schema.runtime.accessors.traversers.SchemaTraverser;
using VariantTraverser = schema.runtime.accessors.traversers.VariantTraverser;
using Schema = schema.runtime.types.Schema;

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class RSIterRow : ImmObject
{
	/// <summary>
	/// Runtime descriptor listing the five variant names, each paired with a null entry.
	/// </summary>
	public static readonly Schema SCHEMA = new Schema(new object[] {polyglot.ext.schema.@internal.types.VariantFormats.variantTypeInfo("RSIterRow", 222986785, new string[] {"header", null, "pageHeader", null, "detail", null, "pageFooter", null, "footer", null})});
	public const string TYPE_NAME = "RSIterRow";

	private const int TYPE_HASH = 222986785;

	/// <summary>
	/// Shared instances, one per kind; because each create method returns one of them, two values
	/// of the same kind are also the same object.
	/// </summary>
	private static readonly RSIterRow CONST_HEADER = new RSIterRow(0);

	private static readonly RSIterRow CONST_PAGEHEADER = new RSIterRow(1);

	private static readonly RSIterRow CONST_DETAIL = new RSIterRow(2);

	private static readonly RSIterRow CONST_PAGEFOOTER = new RSIterRow(3);

	private static readonly RSIterRow CONST_FOOTER = new RSIterRow(4);

	/// <summary>
	/// Kind index: 0 header, 1 pageHeader, 2 detail, 3 pageFooter, 4 footer.
	/// </summary>
	private readonly int variant;

	private RSIterRow(int variant)
	{
		this.variant = variant;
	}

	public static RSIterRow createHeader()
	{
		return CONST_HEADER;
	}

	public static RSIterRow createPageHeader()
	{
		return CONST_PAGEHEADER;
	}

	public static RSIterRow createDetail()
	{
		return CONST_DETAIL;
	}

	public static RSIterRow createPageFooter()
	{
		return CONST_PAGEFOOTER;
	}

	public static RSIterRow createFooter()
	{
		return CONST_FOOTER;
	}

	/// <summary>
	/// Throws through Err.errM when the index falls outside the five known kinds; otherwise it does
	/// nothing.
	/// </summary>
	public virtual void match()
	{
		if (!(isHeader() || isPageHeader() || isDetail() || isPageFooter() || isFooter()))
		{
			throw Err.errM(this);
		}
	}

	public virtual bool isHeader()
	{
		return variant == 0 ? true : false;
	}

	public virtual bool isPageHeader()
	{
		return variant == 1 ? true : false;
	}

	public virtual bool isDetail()
	{
		return variant == 2 ? true : false;
	}

	public virtual bool isPageFooter()
	{
		return variant == 3 ? true : false;
	}

	public virtual bool isFooter()
	{
		return variant == 4 ? true : false;
	}

	public override string ToString()
	{
		if (isHeader())
		{
			return "header";
		}
		else if (isPageHeader())
		{
			return "pageHeader";
		}
		else if (isDetail())
		{
			return "detail";
		}
		else if (isPageFooter())
		{
			return "pageFooter";
		}
		else if (isFooter())
		{
			return "footer";
		}
		else
		{
			throw SchemaException.err();
		}
	}

	/// <summary>
	/// Two values are equal exactly when their kind indexes match; null is never equal.
	/// </summary>
	public virtual bool eq(RSIterRow obj)
	{
		return obj != null && variant == obj.variant ? true : false;
	}

	public override bool Equals(object obj)
	{
		return obj is RSIterRow && eq((RSIterRow) obj);
	}

	public override int GetHashCode()
	{
		// Since ^ binds more loosely than + and *, this computes (variant * (variant - 79) + 1601)
		// ^ TYPE_HASH. For detail (2) that is 2 * -77 + 1601 = 1447, XORed with TYPE_HASH.
		return unchecked( (int)variant * (variant - 79) + 1601 ^ TYPE_HASH);
	}

	public virtual SchemaTraverser traverser()
	{
		return new SchemaTraverser(new VariantsTraverser(this));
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
		/// -1 until a kind is picked; untypedVariantConstr lets this happen only once.
		/// </summary>
		private int chosen = -1;

		private RSIterRow resultOrNull = null;

		public Constr() : base()
		{
		}

		public virtual UntypedConstr asUntyped()
		{
			return new UntypedConstr(new VariantsConstr(this));
		}

		/// <summary>
		/// Throws unless VariantsConstr.done has already stored a result.
		/// </summary>
		public virtual RSIterRow dispose()
		{
			SchemaException.ensure(resultOrNull != null);
			return resultOrNull;
		}
		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
		public class VariantsConstr : VariantConstr
		{
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private RSIterRow.Constr owner;

			/// <summary>
			/// No kind carries a value, so asking for a typed sub-constructor always throws.
			/// </summary>
			public virtual UntypedConstr typedVariantConstr(string variantName)
			{
				throw SchemaException.err();
			}

			/// <summary>
			/// Maps a kind name to its index; an unknown name, or a second call after a kind was
			/// already chosen, throws.
			/// </summary>
			public virtual void untypedVariantConstr(string variantName)
			{
				SchemaException.ensure(owner.chosen == -1 ? true : false);
				if (variantName.Equals("header"))
				{
					owner.chosen = 0;
				}
				else if (variantName.Equals("pageHeader"))
				{
					owner.chosen = 1;
				}
				else if (variantName.Equals("detail"))
				{
					owner.chosen = 2;
				}
				else if (variantName.Equals("pageFooter"))
				{
					owner.chosen = 3;
				}
				else if (variantName.Equals("footer"))
				{
					owner.chosen = 4;
				}
				else
				{
					throw SchemaException.err();
				}
			}

			/// <summary>
			/// Turns the chosen index into its shared instance; throws if no kind was chosen (still
			/// -1) or if done has already run.
			/// </summary>
			public virtual void done()
			{
				SchemaException.ensure(owner.resultOrNull == null ? true : false);
				switch (owner.chosen)
				{
					case 0: 
						owner.resultOrNull = RSIterRow.createHeader();
						break;

					case 1: 
						owner.resultOrNull = RSIterRow.createPageHeader();
						break;

					case 2: 
						owner.resultOrNull = RSIterRow.createDetail();
						break;

					case 3: 
						owner.resultOrNull = RSIterRow.createPageFooter();
						break;

					case 4: 
						owner.resultOrNull = RSIterRow.createFooter();
						break;

					default: 
						throw SchemaException.err();
				}
			}

			public VariantsConstr(RSIterRow.Constr a)
			{
				owner = a;
			}
		}
	}
	[com.ms.vjsharp.cor.InnerAttribute]
	[com.ms.vjsharp.cor.JavaFlags(32)]
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
	public class VariantsTraverser : VariantTraverser
	{
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[com.ms.vjsharp.cor.JavaFlags(32770)]
		private RSIterRow owner;

		/// <summary>
		/// Returns null because no kind has a payload to walk.
		/// </summary>
		public virtual SchemaTraverser tryGetValue()
		{
			return null;
		}

		public virtual string getVariantName()
		{
			if (owner.isHeader())
			{
				return "header";
			}
			else if (owner.isPageHeader())
			{
				return "pageHeader";
			}
			else if (owner.isDetail())
			{
				return "detail";
			}
			else if (owner.isPageFooter())
			{
				return "pageFooter";
			}
			else if (owner.isFooter())
			{
				return "footer";
			}
			else
			{
				throw SchemaException.err();
			}
		}

		public VariantsTraverser(RSIterRow a)
		{
			owner = a;
		}
	}
}
}
