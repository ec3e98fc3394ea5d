/*
 * Immutable value holding eleven optional font attributes (name, size, density, colors, bold,
 * italic, strike, sub/superscript, underline, shade), where null means the attribute is absent.
 * Instances are made directly through create or the set methods, each of which returns a new
 * object, or step by step through Constr, whose RSFontModifierStructConstr accepts the fields one
 * at a time in a fixed index order 0 to 10 and builds the object once done has run.
 * RSFontModifierStructTraverser reads an instance back out using the same indices, so the
 * constructor parameter order, the Constr indices and the traverser indices must stay aligned.
 * Equality and the cached hash treat null as a value of its own, equal only to another null.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using System;
using System.ComponentModel;
namespace genrap.fileformat.types.document
{
	//===----------------------------------------------------------------------===//
	/// <summary>
	/// GENERATED: Inmutable class for the type 'RSFontModifier'.
	/// 
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSFontModifier : ImmObject
	{
		/// <summary>
		/// Schema descriptor built from this class's own Type, shared by all instances.
		/// </summary>
		public static readonly Schema SCHEMA = new Schema(typeof(RSFontModifier));

		public const System.String TYPE_NAME = "RSFontModifier";

		/// <summary>
		/// Seed for GetHashCode and also the stored value when the XOR of all terms comes out as
		/// zero; it must stay nonzero for the hash cache to work.
		/// </summary>
		private const int TYPE_HASH = 1560131879;

		/// <summary>
		/// Lazily computed hash, where 0 means not computed yet; it is the only field written after
		/// construction.
		/// </summary>
		private int hash = 0;

		/// <summary>
		/// Each attribute field below may be null, meaning the attribute is not set.
		/// </summary>
		private readonly System.String fontName;

		private readonly genrap.fileformat.types.@base.Length fontSize;

		private readonly genrap.fileformat.types.@base.Length density;

		private readonly genrap.fileformat.types.@base.Color color;

		private readonly genrap.fileformat.types.@base.Color bgColor;

		private readonly java.lang.Boolean bold;

		private readonly java.lang.Boolean italic;

		private readonly genrap.fileformat.types.@base.Strike strike;

		private readonly genrap.fileformat.types.@base.SubSup subSup;

		private readonly genrap.fileformat.types.@base.Underline underline;

		private readonly genrap.fileformat.types.@base.Shade shade;

		/// <summary>
		/// Stores the arguments as given, nulls included, with no validation; create and the set
		/// methods are the only ways to call it.
		/// </summary>
		private RSFontModifier(System.String fontName, genrap.fileformat.types.@base.Length fontSize, genrap.fileformat.types.@base.Length density, genrap.fileformat.types.@base.Color color, genrap.fileformat.types.@base.Color bgColor, java.lang.Boolean bold, java.lang.Boolean italic, genrap.fileformat.types.@base.Strike strike, genrap.fileformat.types.@base.SubSup subSup, genrap.fileformat.types.@base.Underline underline, genrap.fileformat.types.@base.Shade shade)
		{
			{
				this.fontName = fontName;
				this.fontSize = fontSize;
				this.density = density;
				this.color = color;
				this.bgColor = bgColor;
				this.bold = bold;
				this.italic = italic;
				this.strike = strike;
				this.subSup = subSup;
				this.underline = underline;
				this.shade = shade;
			}
		}

		/// <summary>
		/// Plain factory that forwards every argument unchanged; any of them may be null.
		/// </summary>
		public static RSFontModifier create(System.String fontNameOrNull, genrap.fileformat.types.@base.Length fontSizeOrNull, genrap.fileformat.types.@base.Length densityOrNull, genrap.fileformat.types.@base.Color colorOrNull, genrap.fileformat.types.@base.Color bgColorOrNull, java.lang.Boolean boldOrNull, java.lang.Boolean italicOrNull, genrap.fileformat.types.@base.Strike strikeOrNull, genrap.fileformat.types.@base.SubSup subSupOrNull, genrap.fileformat.types.@base.Underline underlineOrNull, genrap.fileformat.types.@base.Shade shadeOrNull)
		{
			return new RSFontModifier(fontNameOrNull, fontSizeOrNull, densityOrNull, colorOrNull, bgColorOrNull, boldOrNull, italicOrNull, strikeOrNull, subSupOrNull, underlineOrNull, shadeOrNull);
		}

		/// <summary>
		/// Each tryGet method returns the stored field directly, so the caller must handle null for
		/// an absent attribute.
		/// </summary>
		public virtual System.String tryGetFontName()
		{
			return fontName;
		}

		public virtual genrap.fileformat.types.@base.Length tryGetFontSize()
		{
			return fontSize;
		}

		public virtual genrap.fileformat.types.@base.Length tryGetDensity()
		{
			return density;
		}

		public virtual genrap.fileformat.types.@base.Color tryGetColor()
		{
			return color;
		}

		public virtual genrap.fileformat.types.@base.Color tryGetBgColor()
		{
			return bgColor;
		}

		public virtual java.lang.Boolean tryGetBold()
		{
			return bold;
		}

		public virtual java.lang.Boolean tryGetItalic()
		{
			return italic;
		}

		public virtual genrap.fileformat.types.@base.Strike tryGetStrike()
		{
			return strike;
		}

		public virtual genrap.fileformat.types.@base.SubSup tryGetSubSup()
		{
			return subSup;
		}

		public virtual genrap.fileformat.types.@base.Underline tryGetUnderline()
		{
			return underline;
		}

		public virtual genrap.fileformat.types.@base.Shade tryGetShade()
		{
			return shade;
		}

		/// <summary>
		/// Each set method returns a new instance with one field replaced and the rest copied,
		/// leaving this one unchanged; the copy starts with hash 0 and computes its own hash on
		/// demand.
		/// </summary>
		public virtual RSFontModifier setFontName(System.String fontNameOrNull)
		{
			return new RSFontModifier(fontNameOrNull, fontSize, density, color, bgColor, bold, italic, strike, subSup, underline, shade);
		}

		public virtual RSFontModifier setFontSize(genrap.fileformat.types.@base.Length fontSizeOrNull)
		{
			return new RSFontModifier(fontName, fontSizeOrNull, density, color, bgColor, bold, italic, strike, subSup, underline, shade);
		}

		public virtual RSFontModifier setDensity(genrap.fileformat.types.@base.Length densityOrNull)
		{
			return new RSFontModifier(fontName, fontSize, densityOrNull, color, bgColor, bold, italic, strike, subSup, underline, shade);
		}

		public virtual RSFontModifier setColor(genrap.fileformat.types.@base.Color colorOrNull)
		{
			return new RSFontModifier(fontName, fontSize, density, colorOrNull, bgColor, bold, italic, strike, subSup, underline, shade);
		}

		public virtual RSFontModifier setBgColor(genrap.fileformat.types.@base.Color bgColorOrNull)
		{
			return new RSFontModifier(fontName, fontSize, density, color, bgColorOrNull, bold, italic, strike, subSup, underline, shade);
		}

		public virtual RSFontModifier setBold(java.lang.Boolean boldOrNull)
		{
			return new RSFontModifier(fontName, fontSize, density, color, bgColor, boldOrNull, italic, strike, subSup, underline, shade);
		}

		public virtual RSFontModifier setItalic(java.lang.Boolean italicOrNull)
		{
			return new RSFontModifier(fontName, fontSize, density, color, bgColor, bold, italicOrNull, strike, subSup, underline, shade);
		}

		public virtual RSFontModifier setStrike(genrap.fileformat.types.@base.Strike strikeOrNull)
		{
			return new RSFontModifier(fontName, fontSize, density, color, bgColor, bold, italic, strikeOrNull, subSup, underline, shade);
		}

		public virtual RSFontModifier setSubSup(genrap.fileformat.types.@base.SubSup subSupOrNull)
		{
			return new RSFontModifier(fontName, fontSize, density, color, bgColor, bold, italic, strike, subSupOrNull, underline, shade);
		}

		public virtual RSFontModifier setUnderline(genrap.fileformat.types.@base.Underline underlineOrNull)
		{
			return new RSFontModifier(fontName, fontSize, density, color, bgColor, bold, italic, strike, subSup, underlineOrNull, shade);
		}

		public virtual RSFontModifier setShade(genrap.fileformat.types.@base.Shade shadeOrNull)
		{
			return new RSFontModifier(fontName, fontSize, density, color, bgColor, bold, italic, strike, subSup, underline, shadeOrNull);
		}

		/// <summary>
		/// Only another RSFontModifier can be equal; any other type, or null, gives false before eq
		/// is reached.
		/// </summary>
		public override System.Boolean Equals(System.Object obj)
		{
			return (obj is RSFontModifier) && eq((RSFontModifier)obj);
		}

		/// <summary>
		/// Returns false on null and true on the same reference, then compares fields in
		/// declaration order.
		/// </summary>
		public virtual System.Boolean eq(RSFontModifier obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// The && chain stops at the first field that differs, so later comparers are not
			// called.
			return eqFontName(this, obj) && eqFontSize(this, obj) && eqDensity(this, obj) && eqColor(this, obj) && eqBgColor(this, obj) && eqBold(this, obj) && eqItalic(this, obj) && eqStrike(this, obj) && eqSubSup(this, obj) && eqUnderline(this, obj) && eqShade(this, obj);
		}

		/// <summary>
		/// Each comparer follows one pattern: both null is equal, exactly one null is unequal,
		/// otherwise the values are compared; the font name uses string Equals.
		/// </summary>
		private static System.Boolean eqFontName(RSFontModifier o1, RSFontModifier o2)
		{
			System.String v1 = o1.tryGetFontName();
			System.String v2 = o2.tryGetFontName();
			if (v1 != null ? v2 == null || !v1.Equals(v2) : v2 != null)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Nested schema types are compared with their own eq method, not Equals.
		/// </summary>
		private static System.Boolean eqFontSize(RSFontModifier o1, RSFontModifier o2)
		{
			genrap.fileformat.types.@base.Length v1 = o1.tryGetFontSize();
			genrap.fileformat.types.@base.Length v2 = o2.tryGetFontSize();
			if (v1 != null ? v2 == null || !v1.eq(v2) : v2 != null)
			{
				return false;
			}
			return true;
		}

		private static System.Boolean eqDensity(RSFontModifier o1, RSFontModifier o2)
		{
			genrap.fileformat.types.@base.Length v1 = o1.tryGetDensity();
			genrap.fileformat.types.@base.Length v2 = o2.tryGetDensity();
			if (v1 != null ? v2 == null || !v1.eq(v2) : v2 != null)
			{
				return false;
			}
			return true;
		}

		private static System.Boolean eqColor(RSFontModifier o1, RSFontModifier o2)
		{
			genrap.fileformat.types.@base.Color v1 = o1.tryGetColor();
			genrap.fileformat.types.@base.Color v2 = o2.tryGetColor();
			if (v1 != null ? v2 == null || !v1.eq(v2) : v2 != null)
			{
				return false;
			}
			return true;
		}

		private static System.Boolean eqBgColor(RSFontModifier o1, RSFontModifier o2)
		{
			genrap.fileformat.types.@base.Color v1 = o1.tryGetBgColor();
			genrap.fileformat.types.@base.Color v2 = o2.tryGetBgColor();
			if (v1 != null ? v2 == null || !v1.eq(v2) : v2 != null)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Boxed booleans are compared with Equals, so two separate Boolean objects holding the
		/// same value match.
		/// </summary>
		private static System.Boolean eqBold(RSFontModifier o1, RSFontModifier o2)
		{
			java.lang.Boolean v1 = o1.tryGetBold();
			java.lang.Boolean v2 = o2.tryGetBold();
			if (v1 != null ? v2 == null || !v1.Equals(v2) : v2 != null)
			{
				return false;
			}
			return true;
		}

		private static System.Boolean eqItalic(RSFontModifier o1, RSFontModifier o2)
		{
			java.lang.Boolean v1 = o1.tryGetItalic();
			java.lang.Boolean v2 = o2.tryGetItalic();
			if (v1 != null ? v2 == null || !v1.Equals(v2) : v2 != null)
			{
				return false;
			}
			return true;
		}

		private static System.Boolean eqStrike(RSFontModifier o1, RSFontModifier o2)
		{
			genrap.fileformat.types.@base.Strike v1 = o1.tryGetStrike();
			genrap.fileformat.types.@base.Strike v2 = o2.tryGetStrike();
			if (v1 != null ? v2 == null || !v1.eq(v2) : v2 != null)
			{
				return false;
			}
			return true;
		}

		private static System.Boolean eqSubSup(RSFontModifier o1, RSFontModifier o2)
		{
			genrap.fileformat.types.@base.SubSup v1 = o1.tryGetSubSup();
			genrap.fileformat.types.@base.SubSup v2 = o2.tryGetSubSup();
			if (v1 != null ? v2 == null || !v1.eq(v2) : v2 != null)
			{
				return false;
			}
			return true;
		}

		private static System.Boolean eqUnderline(RSFontModifier o1, RSFontModifier o2)
		{
			genrap.fileformat.types.@base.Underline v1 = o1.tryGetUnderline();
			genrap.fileformat.types.@base.Underline v2 = o2.tryGetUnderline();
			if (v1 != null ? v2 == null || !v1.eq(v2) : v2 != null)
			{
				return false;
			}
			return true;
		}

		private static System.Boolean eqShade(RSFontModifier o1, RSFontModifier o2)
		{
			genrap.fileformat.types.@base.Shade v1 = o1.tryGetShade();
			genrap.fileformat.types.@base.Shade v2 = o2.tryGetShade();
			if (v1 != null ? v2 == null || !v1.eq(v2) : v2 != null)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Builds a brace-enclosed list of name=value pairs in field order, for example
		/// "{fontName=X, fontSize=..., ..., shade=...}".
		/// </summary>
		public override System.String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("fontName=");
			sb.append(tryGetFontName());
			sb.append(", ");
			sb.append("fontSize=");
			// The cast to object selects the object overload of append for the nested value.
			sb.append((object)tryGetFontSize());
			sb.append(", ");
			sb.append("density=");
			sb.append((object)tryGetDensity());
			sb.append(", ");
			sb.append("color=");
			sb.append((object)tryGetColor());
			sb.append(", ");
			sb.append("bgColor=");
			sb.append((object)tryGetBgColor());
			sb.append(", ");
			sb.append("bold=");
			sb.append((object)tryGetBold());
			sb.append(", ");
			sb.append("italic=");
			sb.append((object)tryGetItalic());
			sb.append(", ");
			sb.append("strike=");
			sb.append((object)tryGetStrike());
			sb.append(", ");
			sb.append("subSup=");
			sb.append((object)tryGetSubSup());
			sb.append(", ");
			sb.append("underline=");
			sb.append((object)tryGetUnderline());
			sb.append(", ");
			sb.append("shade=");
			sb.append((object)tryGetShade());
			sb.append("}");
			return sb.ToString();
		}

		/// <summary>
		/// XOR of one term per field: a present field adds its own constant to its hash, and an
		/// absent field uses the constant alone, so setting a field to null still changes the
		/// result.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				System.Int32 typeHash = TYPE_HASH;
				// The string hash comes from StringImpl.hashCode rather than the .NET string hash.
				typeHash ^= fontName != null ? StringImpl.hashCode(fontName) + -1133940534 : -1133940534;
				typeHash ^= fontSize != null ? fontSize.GetHashCode() + -1133783488 : -1133783488;
				typeHash ^= density != null ? density.GetHashCode() + -850954856 : -850954856;
				typeHash ^= color != null ? color.GetHashCode() + -1610449901 : -1610449901;
				typeHash ^= bgColor != null ? bgColor.GetHashCode() + 1686435534 : 1686435534;
				typeHash ^= bold != null ? bold.GetHashCode() + -606169131 : -606169131;
				typeHash ^= italic != null ? italic.GetHashCode() + 1791722368 : 1791722368;
				typeHash ^= strike != null ? strike.GetHashCode() + 2078517506 : 2078517506;
				typeHash ^= subSup != null ? subSup.GetHashCode() + 2078943550 : 2078943550;
				typeHash ^= underline != null ? underline.GetHashCode() + -263242884 : -263242884;
				typeHash ^= shade != null ? shade.GetHashCode() + -1595893027 : -1595893027;
				// A result of zero would look like "not computed" and be recomputed on every call,
				// so it is replaced by TYPE_HASH; for example, an XOR of 0 is stored as
				// 1560131879.
				hash = typeHash != 0 ? typeHash : TYPE_HASH;
			}
			return hash;
		}

		/// <summary>
		/// Exposes this instance to generic schema code through a struct traverser that reads
		/// fields by index.
		/// </summary>
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new RSFontModifierStructTraverser(this));
		}

		/// <summary>
		/// Returns a fresh construction state each time; one Constr builds one value.
		/// </summary>
		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new Constr();
		}

		//===--------------------------------------------------------------------===//
		/// <summary>
		/// GENERATED: Construction state for 'RSFontModifier'.
		/// 
		/// RUNTIME: This is only one of the constructors available for an inmutable
		/// type. The other us to pass all the individual values directly.
		/// </summary>
		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Index of the next field to be supplied, from 0 to 10; it reaches 11 after the last
			/// field has been supplied or skipped.
			/// </summary>
			private System.Int32 next = 0;

			/// <summary>
			/// Set by done; dispose checks it before it builds the result.
			/// </summary>
			private System.Boolean isDone = false;

			/// <summary>
			/// The sub-constructor fields hold the builder for the field currently being filled;
			/// each is non-null only from nextFieldConstr until disposePrevious turns it into a
			/// value.
			/// </summary>
			private SimpleConstr fontNameConstrOrNull = null;

			private genrap.fileformat.types.@base.Length.Constr fontSizeConstrOrNull = null;

			private genrap.fileformat.types.@base.Length.Constr densityConstrOrNull = null;

			private genrap.fileformat.types.@base.Color.Constr colorConstrOrNull = null;

			private genrap.fileformat.types.@base.Color.Constr bgColorConstrOrNull = null;

			private SimpleConstr boldConstrOrNull = null;

			private SimpleConstr italicConstrOrNull = null;

			private genrap.fileformat.types.@base.Strike.Constr strikeConstrOrNull = null;

			private genrap.fileformat.types.@base.SubSup.Constr subSupConstrOrNull = null;

			private genrap.fileformat.types.@base.Underline.Constr underlineConstrOrNull = null;

			private genrap.fileformat.types.@base.Shade.Constr shadeConstrOrNull = null;

			/// <summary>
			/// The Val fields hold finished values and stay null for skipped fields.
			/// </summary>
			private System.String fontNameVal;

			private genrap.fileformat.types.@base.Length fontSizeVal;

			private genrap.fileformat.types.@base.Length densityVal;

			private genrap.fileformat.types.@base.Color colorVal;

			private genrap.fileformat.types.@base.Color bgColorVal;

			private java.lang.Boolean boldVal;

			private java.lang.Boolean italicVal;

			private genrap.fileformat.types.@base.Strike strikeVal;

			private genrap.fileformat.types.@base.SubSup subSupVal;

			private genrap.fileformat.types.@base.Underline underlineVal;

			private genrap.fileformat.types.@base.Shade shadeVal;

			[JavaFlags(2)]
			public Constr()
			{
			}

			/// <summary>
			/// Wraps this state in the struct adapter that drives the field sequence for generic
			/// construction code.
			/// </summary>
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new RSFontModifierStructConstr(this));
			}

			/// <summary>
			/// Checks through SchemaException.ensure that done has run, then builds the value;
			/// isDone is never reset, so every later call builds a new instance from the same
			/// values.
			/// </summary>
			public virtual RSFontModifier dispose()
			{
				SchemaException.ensure(isDone);
				return RSFontModifier.create(fontNameVal, fontSizeVal, densityVal, colorVal, bgColorVal, boldVal, italicVal, strikeVal, subSupVal, underlineVal, shadeVal);
			}

			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;"), InnerAttribute, JavaFlags(32)]
			public class RSFontModifierStructConstr : StructConstr
			{
				/// <summary>
				/// Back reference to the construction state that this adapter updates.
				/// </summary>
				[JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
				private Constr constr;

				/// <summary>
				/// Finishes the field at index next-1 by disposing its sub-constructor into the
				/// matching Val field and clearing the sub-constructor. For example, with next at 3
				/// it finishes density. When next is 0 (case -1) nothing has started yet. If that
				/// field was skipped, its sub-constructor is null, so the null left by
				/// skipNextOptField stays.
				/// </summary>
				private void disposePrevious()
				{
					switch (constr.next - 1)
					{
					case -1: break;
					case 0:
						{
							if (constr.fontNameConstrOrNull != null)
							{
								// Text fields arrive through SimpleConstr and are read back as a
								// string.
								constr.fontNameVal = constr.fontNameConstrOrNull.dispose().asString();
								constr.fontNameConstrOrNull = null;
							}
							break;
						}
					case 1:
						{
							if (constr.fontSizeConstrOrNull != null)
							{
								constr.fontSizeVal = constr.fontSizeConstrOrNull.dispose();
								constr.fontSizeConstrOrNull = null;
							}
							break;
						}
					case 2:
						{
							if (constr.densityConstrOrNull != null)
							{
								constr.densityVal = constr.densityConstrOrNull.dispose();
								constr.densityConstrOrNull = null;
							}
							break;
						}
					case 3:
						{
							if (constr.colorConstrOrNull != null)
							{
								constr.colorVal = constr.colorConstrOrNull.dispose();
								constr.colorConstrOrNull = null;
							}
							break;
						}
					case 4:
						{
							if (constr.bgColorConstrOrNull != null)
							{
								constr.bgColorVal = constr.bgColorConstrOrNull.dispose();
								constr.bgColorConstrOrNull = null;
							}
							break;
						}
					case 5:
						{
							if (constr.boldConstrOrNull != null)
							{
								// Boolean fields are read as a primitive bool and boxed into
								// java.lang.Boolean to fit the nullable field.
								constr.boldVal = new java.lang.Boolean(constr.boldConstrOrNull.dispose().asBool());
								constr.boldConstrOrNull = null;
							}
							break;
						}
					case 6:
						{
							if (constr.italicConstrOrNull != null)
							{
								constr.italicVal = new java.lang.Boolean(constr.italicConstrOrNull.dispose().asBool());
								constr.italicConstrOrNull = null;
							}
							break;
						}
					case 7:
						{
							if (constr.strikeConstrOrNull != null)
							{
								constr.strikeVal = constr.strikeConstrOrNull.dispose();
								constr.strikeConstrOrNull = null;
							}
							break;
						}
					case 8:
						{
							if (constr.subSupConstrOrNull != null)
							{
								constr.subSupVal = constr.subSupConstrOrNull.dispose();
								constr.subSupConstrOrNull = null;
							}
							break;
						}
					case 9:
						{
							if (constr.underlineConstrOrNull != null)
							{
								constr.underlineVal = constr.underlineConstrOrNull.dispose();
								constr.underlineConstrOrNull = null;
							}
							break;
						}
					case 10:
						{
							if (constr.shadeConstrOrNull != null)
							{
								constr.shadeVal = constr.shadeConstrOrNull.dispose();
								constr.shadeConstrOrNull = null;
							}
							break;
						}

					// Reached when next is above 11, that is, after the sequence has already gone
					// past its end.
					default:
						{
							throw SchemaException.err();
						}
					}
				}

				/// <summary>
				/// Finishes the previous field, then opens a sub-constructor for the field at index
				/// next and advances next. The caller must fill the returned constructor before the
				/// next call, because that call disposes it. For example, with next at 0 it creates
				/// a SimpleConstr for fontName and leaves next at 1.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					// The post-increment means the switch sees the old index while next already
					// points to the following field.
					switch (constr.next++)
					{
					case 0:
						{
							constr.fontNameConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(constr.fontNameConstrOrNull);
						}

					case 1:
						{
							constr.fontSizeConstrOrNull = genrap.fileformat.types.@base.Length.constructor();
							return constr.fontSizeConstrOrNull.asUntyped();
						}

					case 2:
						{
							constr.densityConstrOrNull = genrap.fileformat.types.@base.Length.constructor();
							return constr.densityConstrOrNull.asUntyped();
						}

					case 3:
						{
							constr.colorConstrOrNull = genrap.fileformat.types.@base.Color.constructor();
							return constr.colorConstrOrNull.asUntyped();
						}

					case 4:
						{
							constr.bgColorConstrOrNull = genrap.fileformat.types.@base.Color.constructor();
							return constr.bgColorConstrOrNull.asUntyped();
						}

					case 5:
						{
							constr.boldConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(constr.boldConstrOrNull);
						}

					case 6:
						{
							constr.italicConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(constr.italicConstrOrNull);
						}

					case 7:
						{
							constr.strikeConstrOrNull = genrap.fileformat.types.@base.Strike.constructor();
							return constr.strikeConstrOrNull.asUntyped();
						}

					case 8:
						{
							constr.subSupConstrOrNull = genrap.fileformat.types.@base.SubSup.constructor();
							return constr.subSupConstrOrNull.asUntyped();
						}

					case 9:
						{
							constr.underlineConstrOrNull = genrap.fileformat.types.@base.Underline.constructor();
							return constr.underlineConstrOrNull.asUntyped();
						}

					case 10:
						{
							constr.shadeConstrOrNull = genrap.fileformat.types.@base.Shade.constructor();
							return constr.shadeConstrOrNull.asUntyped();
						}

					// Asking for a field past index 10 throws, although next has already been
					// incremented by the switch expression.
					default:
						{
							throw SchemaException.err();
						}
					}
				}

				/// <summary>
				/// Follows the same sequence as nextFieldConstr but records null for the field
				/// instead of opening a builder; every index from 0 to 10 accepts a skip because
				/// all fields are optional.
				/// </summary>
				public virtual void skipNextOptField()
				{
					disposePrevious();
					switch (constr.next++)
					{
					case 0:
						{
							constr.fontNameVal = null;
							break;
						}
					case 1:
						{
							constr.fontSizeVal = null;
							break;
						}
					case 2:
						{
							constr.densityVal = null;
							break;
						}
					case 3:
						{
							constr.colorVal = null;
							break;
						}
					case 4:
						{
							constr.bgColorVal = null;
							break;
						}
					case 5:
						{
							constr.boldVal = null;
							break;
						}
					case 6:
						{
							constr.italicVal = null;
							break;
						}
					case 7:
						{
							constr.strikeVal = null;
							break;
						}
					case 8:
						{
							constr.subSupVal = null;
							break;
						}
					case 9:
						{
							constr.underlineVal = null;
							break;
						}
					case 10:
						{
							constr.shadeVal = null;
							break;
						}

					default:
						{
							throw SchemaException.err();
						}
					}
				}

				/// <summary>
				/// No field has a default value, so this always throws; this matches isDefault
				/// returning false for every index.
				/// </summary>
				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}

				/// <summary>
				/// Closes the sequence exactly once. The last field has no following
				/// nextFieldConstr call to finish it, so disposePrevious runs here to finish field
				/// 10.
				/// </summary>
				public virtual void done()
				{
					// The checks run before disposePrevious, so a second done call, or a call with
					// fewer than 11 fields handled, fails before any state changes.
					SchemaException.ensure(!constr.isDone);
					SchemaException.ensure(constr.next == 11);
					disposePrevious();
					constr.isDone = true;
				}

				/// <summary>
				/// Calling GetType on a null argument throws NullReferenceException, so a null
				/// state fails here at construction rather than at first use.
				/// </summary>
				public RSFontModifierStructConstr(Constr a)
				{
					constr = a;
					if (a == null)
					{
						a.GetType();
					}
				}
			}
		}
		/// <summary>
		/// Read-side counterpart of RSFontModifierStructConstr; it exposes each field by the same
		/// index order 0 to 10.
		/// </summary>
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;"), InnerAttribute, JavaFlags(32)]
		public class RSFontModifierStructTraverser : StructTraverser
		{
			[EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
			private RSFontModifier modifier;

			/// <summary>
			/// Returns null for an absent field; strings and booleans are wrapped in a SimpleVal,
			/// and nested schema types return their own traverser. For example, index 5 with bold
			/// set to true gives a traverser over a bool value true.
			/// </summary>
			public virtual SchemaTraverser tryGetField(System.Int32 fieldIndex)
			{
				switch (fieldIndex)
				{
				case 0:
					{
						return modifier.tryGetFontName() != null ? new SchemaTraverser(SimpleVal.createString(modifier.tryGetFontName())) : null;
					}

				case 1:
					{
						return modifier.tryGetFontSize() != null ? modifier.tryGetFontSize().traverser() : null;
					}

				case 2:
					{
						return modifier.tryGetDensity() != null ? modifier.tryGetDensity().traverser() : null;
					}

				case 3:
					{
						return modifier.tryGetColor() != null ? modifier.tryGetColor().traverser() : null;
					}

				case 4:
					{
						return modifier.tryGetBgColor() != null ? modifier.tryGetBgColor().traverser() : null;
					}

				case 5:
					{
						// booleanValue unboxes the stored Boolean before it is wrapped.
						return modifier.tryGetBold() != null ? new SchemaTraverser(SimpleVal.createBool(modifier.tryGetBold().booleanValue())) : null;
					}

				case 6:
					{
						return modifier.tryGetItalic() != null ? new SchemaTraverser(SimpleVal.createBool(modifier.tryGetItalic().booleanValue())) : null;
					}

				case 7:
					{
						return modifier.tryGetStrike() != null ? modifier.tryGetStrike().traverser() : null;
					}

				case 8:
					{
						return modifier.tryGetSubSup() != null ? modifier.tryGetSubSup().traverser() : null;
					}

				case 9:
					{
						return modifier.tryGetUnderline() != null ? modifier.tryGetUnderline().traverser() : null;
					}

				case 10:
					{
						return modifier.tryGetShade() != null ? modifier.tryGetShade().traverser() : null;
					}

				default:
					{
						throw SchemaException.err();
					}
				}
			}

			/// <summary>
			/// No field has a default, so every index reports false.
			/// </summary>
			public virtual System.Boolean isDefault(System.Int32 fieldIndex)
			{
				return false;
			}

			/// <summary>
			/// As in the construction adapter, GetType on a null argument throws here, so a
			/// traverser never holds a null instance.
			/// </summary>
			public RSFontModifierStructTraverser(RSFontModifier a)
			{
				modifier = a;
				if (a == null)
				{
					a.GetType();
				}
			}
		}
	}
}
