/*
 * Represents a chart series colour as an immutable value with two variants: a default with no
 * payload, or a custom string. Instances come from the factory methods or from Constr. Constr's
 * VariantConstrImpl lets a schema reader pick a variant by name and fill any payload through a
 * nested SimpleConstr; done must run before dispose hands out the result. VariantTraverserImpl
 * goes the other way, giving the schema runtime the variant name and the custom string. Equality
 * and the cached hash both depend on the variant number and the payload.
 */
using System;

using java.lang;

using ocean.common;

using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

using com.ms.vjsharp.lang;

namespace genrap.fileformatold.types.document
{

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class RSChartSerieColor : schema.runtime.datatypes.ImmObject
{
	public static readonly schema.runtime.types.Schema SCHEMA = schema.runtime.types.Schema.load(typeof(genrap.fileformatold.types.document.RSChartSerieColor), "schema/G){([hiD{(ab>**ahqe>ab}r}l}s}b{'c$233A100p100LH9300---u000/t0>c000A100p100LH2800-+++/u7t000c999A100p100LH0000+++/u2t117");
	public const System.String TYPE_NAME = "RSChartSerieColor";
	private const int TYPE_HASH = -614574780;
	/// <summary>
	/// Cached hash code, where 0 means not yet computed, which is why GetHashCode never stores 0.
	/// </summary>
	private int hash;
	/// <summary>
	/// Shared instance returned by createDefault, so every default colour is the same object.
	/// </summary>
	private static readonly RSChartSerieColor CONST_DEFAULT = new RSChartSerieColor(0);
	/// <summary>
	/// 0 selects the default variant and 1 the custom one; isDefault, isCustom, ToString and the
	/// traverser all dispatch on this number.
	/// </summary>
	private readonly int variant;
	/// <summary>
	/// Null for the default variant and a non-null string for custom, because the two-argument
	/// constructor rejects null; eq relies on this pairing.
	/// </summary>
	private readonly object value;
	private RSChartSerieColor(int variant)
	{
		hash = 0;
		this.variant = variant;
		value = null;
	}
	private RSChartSerieColor(int variant, object value)
	{
		hash = 0;
		// A variant that carries a payload must have one, so a null value is rejected by the
		// ensure check.
		SchemaException.ensure(value != null);
		this.variant = variant;
		this.value = value;
	}
	public static RSChartSerieColor createDefault()
	{
		return CONST_DEFAULT;
	}
	/// <summary>
	/// Each call builds a new instance, unlike createDefault, so two custom colours with the same
	/// string are equal by Equals but are not the same object.
	/// </summary>
	public static RSChartSerieColor createCustom(System.String value)
	{
		return new RSChartSerieColor(1, value);
	}
	public virtual bool isDefault()
	{
		return variant == 0;
	}
	public virtual bool isCustom()
	{
		return variant == 1;
	}
	/// <summary>
	/// Only valid on a custom colour; on the default one the ensure check fails instead of the
	/// method returning null.
	/// </summary>
	public virtual System.String asCustom()
	{
		SchemaException.ensure(isCustom());
		return (value).ToString();
	}
	public virtual void match()
	{
		if (isDefault())
		{
		}
		else if (isCustom())
		{
		}
		else
		{
			throw Err.errM(this);
		}
	}
	/// <summary>
	/// Same dispatch as match, but for the custom variant it also reads the payload through
	/// asCustom; any variant number other than 0 or 1 ends in Err.errM.
	/// </summary>
	public virtual void matchUnpack()
	{
		if (isDefault())
		{
		}
		else if (isCustom())
		{
			asCustom();
		}
		else
		{
			throw Err.errM(this);
		}
	}
	public override System.String ToString()
	{
		if (isDefault())
		{
			return "default";
		}
		else if (isCustom())
		{
			// A custom colour holding red prints as custom(red); the default prints as the bare
			// word default.
			return (new System.Text.StringBuilder()).Append("custom(").Append(asCustom()).Append(")").ToString();
		}
		else
		{
			throw SchemaException.err();
		}
	}
	/// <summary>
	/// Identity is checked first. After that the variants must match, and the payloads must either
	/// both be null or be equal by Equals. For example, custom(a) against another custom(a)
	/// instance is true, while default against any custom is false because the variants differ.
	/// </summary>
	public virtual bool eq(RSChartSerieColor obj)
	{
		if (obj == null)
		{
			return false;
		}
		else if (this == obj)
		{
			return true;
		}
		else if (variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value)))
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
		if (!(obj is RSChartSerieColor) || !(eq ((RSChartSerieColor)obj)))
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
		// Computed once and cached. The base is variant*(variant-79)+1601, so default gives 1601
		// and custom gives 1*(-78)+1601 = 1523. A custom colour then XORs in its string hash,
		// while the default has no payload and XORs in TYPE_HASH.
		if (hash == 0)
		{
			int h = variant * (variant - 79) + 1601;
			if (value != null)
			{
				h ^= (value is System.String ? StringImpl.hashCode((System.String)value) : ObjectImpl.hashCode(value));
			}
			else
			{
				h ^= TYPE_HASH;
			}
			// we never hash to zero, so that we can use it as a sentinel for "not yet computed"
			hash = h != 0?h:TYPE_HASH;
		}
		return hash;
	}
	public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
	{
		// Wraps a VariantTraverserImpl bound to this colour so the schema runtime can read its
		// variant and payload.
		return new SchemaTraverser(new RSChartSerieColor.VariantTraverserImpl(this));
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
		/// Sub-constructor for the custom payload, created only when typedVariantConstr picks
		/// custom and read back in done.
		/// </summary>
		private SimpleConstr customConstr;
		/// <summary>
		/// -1 until a variant is picked, then 0 for default or 1 for custom, matching the variant
		/// numbers of RSChartSerieColor.
		/// </summary>
		private int chosen;
		/// <summary>
		/// Set by done and returned by dispose; while it is still null, done has not run.
		/// </summary>
		private RSChartSerieColor resultOrNull;
		[com.ms.vjsharp.cor.JavaFlags(2)]
		public Constr()
		{
			customConstr = null;
			chosen = - 1;
			resultOrNull = null;
		}
		public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
		{
			return new UntypedConstr(new RSChartSerieColor.Constr.VariantConstrImpl(this));
		}
		/// <summary>
		/// Must follow done on the untyped constructor; before that resultOrNull is null and the
		/// ensure check fails.
		/// </summary>
		public virtual RSChartSerieColor dispose()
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

		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		public class VariantConstrImpl : schema.runtime.accessors.constructors.VariantConstr
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			private RSChartSerieColor.Constr constr;

			/// <summary>
			/// Handles variants that carry a value, and only custom is accepted. The caller must
			/// fill the returned constructor with a string before done reads it. The chosen == -1
			/// check means a variant can be picked only once per Constr.
			/// </summary>
			public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(System.String variantName)
			{
				SchemaException.ensure(constr.chosen == -1);
				if (StringImpl.equals(variantName, "custom"))
				{
					constr.chosen = 1;
					constr.customConstr = SimpleConstr.create();
					return new UntypedConstr(constr.customConstr);
				}
				throw SchemaException.err();
			}
			/// <summary>
			/// Handles variants without a value, and only default is accepted here, so asking for
			/// custom this way, or for default through typedVariantConstr, fails.
			/// </summary>
			public virtual void untypedVariantConstr(System.String variantName)
			{
				SchemaException.ensure(constr.chosen == -1);
				if (StringImpl.equals(variantName, "default"))
				{
					constr.chosen = 0;
				}
				else
				{
					throw SchemaException.err();
				}
			}
			/// <summary>
			/// Turns the chosen number into a finished colour; for custom it disposes the nested
			/// constructor and reads its string. It can run only once, since a second call finds
			/// resultOrNull set. It also fails if no variant was picked, because chosen is still
			/// -1.
			/// </summary>
			public virtual void done()
			{
				SchemaException.ensure(constr.resultOrNull == null);
				switch (constr.chosen)
				{
					case 0:
						constr.resultOrNull = RSChartSerieColor.createDefault();
						break;
					case 1:
						constr.resultOrNull = RSChartSerieColor.createCustom(constr.customConstr.dispose().asString());
						break;
					default:
						throw SchemaException.err();
				}
			}
			public VariantConstrImpl(RSChartSerieColor.Constr constr)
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

	[com.ms.vjsharp.cor.InnerAttribute]
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
	[com.ms.vjsharp.cor.JavaFlags(32)]
	public class VariantTraverserImpl : schema.runtime.accessors.traversers.VariantTraverser
	{
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[com.ms.vjsharp.cor.JavaFlags(32770)]
		private RSChartSerieColor owner;

		/// <summary>
		/// Default has no payload, so the runtime gets null; custom yields its string wrapped as a
		/// simple value.
		/// </summary>
		public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue()
		{
			if (owner.isDefault())
			{
				return null;
			}
			if (owner.isCustom())
			{
				return new SchemaTraverser(SimpleVal.createString(owner.asCustom()));
			}
			throw SchemaException.err();
		}
		/// <summary>
		/// Returns the same names that VariantConstrImpl accepts, so a traversed value can be
		/// rebuilt through Constr.
		/// </summary>
		public virtual System.String getVariantName()
		{
			if (owner.isDefault())
			{
				return "default";
			}
			if (owner.isCustom())
			{
				return "custom";
			}
			throw SchemaException.err();
		}
		public VariantTraverserImpl(RSChartSerieColor owner)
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

} // end of class RSChartSerieColor

} // end of namespace genrap.fileformatold.types.document
