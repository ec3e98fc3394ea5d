/*
 * Represents a chart type as one of four named variants, pie, bar, stackedBar and line, numbered 0
 * to 3. Each factory returns a shared constant, and equality compares only the variant number.
 * Constr's VariantConstrImpl picks a variant by name, and done then fixes the result for dispose.
 * No variant carries a value, so the typed constructor path always fails and the traverser never
 * offers a payload. ToString, the constructor and the traverser use identical names, so a
 * traversed value can be rebuilt through Constr.
 */
using System;

using java.lang;

using ocean.common;

using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

using com.ms.vjsharp.lang;

namespace genrap.fileformatold.types.document
{

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class RSChartType : schema.runtime.datatypes.ImmObject
{
	public static readonly schema.runtime.types.Schema SCHEMA = schema.runtime.types.Schema.load(typeof(genrap.fileformatold.types.document.RSChartType), "schema/CV](hic>ab****esrhdLLLu117");
	public const System.String TYPE_NAME = "RSChartType";
	private const int TYPE_HASH = -1161573641;
	/// <summary>
	/// One shared instance per variant; the create methods return these, so the private constructor
	/// is only called here.
	/// </summary>
	private static readonly RSChartType CONST_PIE = new RSChartType(0);
	private static readonly RSChartType CONST_BAR = new RSChartType(1);
	private static readonly RSChartType CONST_STACKEDBAR = new RSChartType(2);
	private static readonly RSChartType CONST_LINE = new RSChartType(3);
	/// <summary>
	/// 0 is pie, 1 bar, 2 stackedBar and 3 line; every is-method, name lookup and the hash use this
	/// number.
	/// </summary>
	private readonly int variant;
	private RSChartType(int variant)
	{
		this.variant = variant;
	}
	public static RSChartType createPie()
	{
		return CONST_PIE;
	}
	public static RSChartType createBar()
	{
		return CONST_BAR;
	}
	public static RSChartType createStackedBar()
	{
		return CONST_STACKEDBAR;
	}
	public static RSChartType createLine()
	{
		return CONST_LINE;
	}
	/// <summary>
	/// Checks that the variant is one of the four known numbers and otherwise ends in Err.errM; no
	/// branch does any work.
	/// </summary>
	public virtual void match()
	{
		if (isPie())
		{
		}
		else if (isBar())
		{
		}
		else if (isStackedBar())
		{
		}
		else if (isLine())
		{
		}
		else
		{
			throw Err.errM(this);
		}
	}
	public virtual bool isPie()
	{
		return variant == 0;
	}
	public virtual bool isBar()
	{
		return variant == 1;
	}
	public virtual bool isStackedBar()
	{
		return variant == 2;
	}
	public virtual bool isLine()
	{
		return variant == 3;
	}
	public override System.String ToString()
	{
		if (this.isPie ()) { return "pie"; } else if (this.isBar ()) { return "bar"; } else if (this.isStackedBar ()) { return "stackedBar"; }  else if (this.isLine ()) { return "line"; }  else { throw SchemaException.err (); }
		
	}
	/// <summary>
	/// Compares only the variant number, so any two instances of the same variant are equal, not
	/// just the shared constants.
	/// </summary>
	public virtual bool eq(RSChartType obj)
	{
		if (obj == null)
		{
			return false;
		}
		else if (variant == obj.variant)
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	public override bool Equals(System.Object obj)
	{
		if (!(obj is RSChartType) || !(eq ((RSChartType)obj)))
		{
			return false;
		}
		else
		{
			return true;
		}
	}
	public override int GetHashCode()
	{
		// Because + binds tighter than ^, this is (variant*(variant-79)+1601) XOR TYPE_HASH. The
		// bases are 1601, 1523, 1447 and 1373 for pie, bar, stackedBar and line. Since the bases
		// differ and are XORed with the same constant, the four hashes differ.
		return variant * (variant - 79) + 1601 ^ TYPE_HASH;
	}
	public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
	{
		return new SchemaTraverser(new RSChartType.VariantTraverserImpl(this));
	}
	[com.ms.vjsharp.cor.JavaFlags(25)]
	public static Constr constructor()
	{
		return new Constr();
	}
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	public virtual System.Object MemberwiseClone()
	{
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
	[com.ms.vjsharp.cor.JavaFlags(41)]
	public class Constr
	{
		/// <summary>
		/// -1 until untypedVariantConstr names a variant, then 0 to 3 in the same numbering as
		/// RSChartType.
		/// </summary>
		private int chosen;
		private RSChartType resultOrNull;
		[com.ms.vjsharp.cor.JavaFlags(2)]
		public Constr()
		{
			chosen = - 1;
			resultOrNull = null;
		}
		public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
		{
			return new UntypedConstr(new RSChartType.Constr.VariantConstrImpl(this));
		}
		/// <summary>
		/// Valid only after done has stored the chosen constant.
		/// </summary>
		public virtual RSChartType dispose()
		{
			SchemaException.ensure(resultOrNull != null);
			return resultOrNull;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
		public class VariantConstrImpl : schema.runtime.accessors.constructors.VariantConstr
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			private RSChartType.Constr constr;

			/// <summary>
			/// No chart type carries a value, so naming any variant through the typed path fails.
			/// </summary>
			public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(System.String variantName)
			{
				throw SchemaException.err();
			}
			/// <summary>
			/// Accepts exactly the four names that ToString prints, and any other name fails. The
			/// chosen check rejects naming a second variant.
			/// </summary>
			public virtual void untypedVariantConstr(System.String variantName)
			{
				SchemaException.ensure(constr.chosen == -1);
				if (StringImpl.equals(variantName, "pie"))
				{
					constr.chosen = 0;
				}
				else if (StringImpl.equals(variantName, "bar"))
				{
					constr.chosen = 1;
				}
				else if (StringImpl.equals(variantName, "stackedBar"))
				{
					constr.chosen = 2;
				}
				else if (StringImpl.equals(variantName, "line"))
				{
					constr.chosen = 3;
				}
				else
				{
					throw SchemaException.err();
				}
			}
			/// <summary>
			/// Maps the chosen number to its shared constant. If no name was given, chosen is still
			/// -1 and reaches the failing default case. A second call fails the resultOrNull check.
			/// </summary>
			public virtual void done()
			{
				SchemaException.ensure(constr.resultOrNull == null);
				switch (constr.chosen)
				{
					case 0:
						constr.resultOrNull = RSChartType.createPie();
						break;
					case 1:
						constr.resultOrNull = RSChartType.createBar();
						break;
					case 2:
						constr.resultOrNull = RSChartType.createStackedBar();
						break;
					case 3:
						constr.resultOrNull = RSChartType.createLine();
						break;
					default:
						throw SchemaException.err();
				}
			}
			public VariantConstrImpl(RSChartType.Constr constr)
			{
				this.constr = constr;
				if (constr == null)
				{
					ObjectImpl.getClass(constr);
				}
			}
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}

		} // end of class VariantConstrImpl

	} // end of class Constr

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
	[com.ms.vjsharp.cor.InnerAttribute]
	[com.ms.vjsharp.cor.JavaFlags(32)]
	public class VariantTraverserImpl : schema.runtime.accessors.traversers.VariantTraverser
	{
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[com.ms.vjsharp.cor.JavaFlags(32770)]
		private RSChartType owner;

		/// <summary>
		/// Always null, since none of the variants holds a payload.
		/// </summary>
		public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue()
		{
			return null;
		}
		/// <summary>
		/// Uses the same names that VariantConstrImpl accepts, so the result can be fed back
		/// through Constr.
		/// </summary>
		public virtual System.String getVariantName()
		{
			if(owner.isPie ()) { return "pie"; }if(owner.isBar ()) { return "bar"; }if(owner.isStackedBar ()) { return "stackedBar"; }if(owner.isLine ()) { return "line"; }throw SchemaException.err ();
		}
		public VariantTraverserImpl(RSChartType owner)
		{
			this.owner = owner;
			if (owner == null)
			{
				ObjectImpl.getClass(owner);
			}
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}

	} // end of class VariantTraverserImpl

} // end of class RSChartType

} // end of namespace genrap.fileformatold.types.document
