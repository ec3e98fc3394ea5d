/*
 * Holds one immutable font description of twelve fields, of which only density may be null. create
 * and the setters check for nulls and build new instances, and equality and the lazily cached hash
 * cover all twelve fields. Constr and its FieldConstr build a font from stored data. A reader asks
 * for each field's sub-builder in the fixed order 0 to 11, or skips the field. disposePrevious
 * collects the previous field into Constr's value fields, done closes the build, and dispose then
 * passes the values through create. FieldTraverser exposes the same twelve fields by the same
 * indexes for writing, and isDefault reports which of fields 3 to 11 equal the defaults that
 * skipNextDefField stores.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.fileformat.types.@base;
using schema.runtime;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using System.ComponentModel;

namespace genrap.fileformat.types.document
{
	/// <summary>
	/// Every field is readonly and the constructor is private, so each instance comes from create,
	/// a setter or Constr.dispose, all of which check the required fields.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSFont : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(RSFont));

		public const  string TYPE_NAME = "RSFont";

		/// <summary>
		/// Seeds GetHashCode and stands in for a computed hash of zero, so the cache field never
		/// holds zero once filled.
		/// </summary>
		private const int TYPE_HASH = -1868529104;

		/// <summary>
		/// Cached hash, where 0 means not yet computed; a new instance built by a setter starts at
		/// 0 and computes its own.
		/// </summary>
		private int hash;


		/// <summary>
		/// Compared with string.Equals, which is ordinal and case-sensitive, but hashed with
		/// StringImpl.hashCode.
		/// </summary>
		private readonly string fontName;


		private readonly Length fontSize;


		/// <summary>
		/// The only field that may hold null, which is why its getter is named tryGetDensity and
		/// why its equality, hash and traverser code each handle null.
		/// </summary>
		private readonly Length density;


		/// <summary>
		/// Required in create even though it has a default; the default applies only when a reader
		/// skips the field through skipNextDefField.
		/// </summary>
		private readonly Length newDensity;


		private readonly Color color;


		private readonly Color bgColor;


		private readonly bool bold;


		private readonly bool italic;


		private readonly Strike strike;


		private readonly SubSup subSup;


		private readonly Underline underline;


		private readonly Shade shade;


		/// <summary>
		/// A length of 0 in "pt"; skipNextDefField stores it for field 3, and isDefault compares
		/// against it, so reading and writing share one value.
		/// </summary>
		private static readonly Length DEFAULT_NEWDENSITY_VALUE = Length.create(0, "pt");


		/// <summary>
		/// skipNextDefField stores this color when field 4 is skipped, and isDefault tests against
		/// it, so changing it changes both at once.
		/// </summary>
		private static readonly Color DEFAULT_COLOR_VALUE = Color.createColor("#000000");


		private static readonly Color DEFAULT_BGCOLOR_VALUE = Color.createTransparent();

		/// <summary>
		/// skipNextDefField and isDefault write and test false literally rather than reading this
		/// constant, so changing it alone affects neither.
		/// </summary>
		private const bool DEFAULT_BOLD_VALUE = false;

		private const bool DEFAULT_ITALIC_VALUE = false;


		private static readonly Strike DEFAULT_STRIKE_VALUE = Strike.createNone();


		private static readonly SubSup DEFAULT_SUBSUP_VALUE = SubSup.createNone();


		private static readonly Underline DEFAULT_UNDERLINE_VALUE = Underline.createNone();


		private static readonly Shade DEFAULT_SHADE_VALUE = Shade.createNone();

		/// <summary>
		/// Performs no checks; callers must pass non-null values for every field except density, as
		/// create and the setters do.
		/// </summary>
		private RSFont(string fontName, Length fontSize, Length density, Length newDensity, Color color, Color bgColor, bool bold, bool italic, Strike strike, SubSup subSup, Underline underline, Shade shade)
		{
			hash = 0;
			this.fontName = fontName;
			this.fontSize = fontSize;
			this.density = density;
			this.newDensity = newDensity;
			this.color = color;
			this.bgColor = bgColor;
			this.bold = bold;
			this.italic = italic;
			this.strike = strike;
			this.subSup = subSup;
			this.underline = underline;
			this.shade = shade;
		}

		/// <summary>
		/// Every argument except densityOrNull must be non-null; a null one makes ensure fail.
		/// Density is the only optional field.
		/// </summary>
		public static RSFont create(string fontName, Length fontSize, Length densityOrNull, Length newDensity, Color color, Color bgColor, bool bold, bool italic, Strike strike, SubSup subSup, Underline underline, Shade shade)
		{
			SchemaException.ensure(fontName != null);
			SchemaException.ensure(fontSize != null);
			SchemaException.ensure(newDensity != null);
			SchemaException.ensure(color != null);
			SchemaException.ensure(bgColor != null);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(strike != null);
			SchemaException.ensure(subSup != null);
			SchemaException.ensure(underline != null);
			SchemaException.ensure(shade != null);
			// densityOrNull is passed on unchecked, so a null here gives a font with no density.
			return new RSFont(fontName, fontSize, densityOrNull, newDensity, color, bgColor, bold, italic, strike, subSup, underline, shade);
		}

		public virtual string getFontName()
		{
			return fontName;
		}

		public virtual Length getFontSize()
		{
			return fontSize;
		}

		/// <summary>
		/// Returns null when the font has no density; callers must test for it.
		/// </summary>
		public virtual Length tryGetDensity()
		{
			return density;
		}

		public virtual Length getNewDensity()
		{
			return newDensity;
		}

		public virtual Color getColor()
		{
			return color;
		}

		public virtual Color getBgColor()
		{
			return bgColor;
		}

		public virtual bool getBold()
		{
			return bold;
		}

		public virtual bool getItalic()
		{
			return italic;
		}

		public virtual Strike getStrike()
		{
			return strike;
		}

		public virtual SubSup getSubSup()
		{
			return subSup;
		}

		public virtual Underline getUnderline()
		{
			return underline;
		}

		public virtual Shade getShade()
		{
			return shade;
		}

		/// <summary>
		/// Returns a new instance with one field changed; this instance is left as it is.
		/// </summary>
		public virtual RSFont setFontName(string fontName)
		{
			SchemaException.ensure(fontName != null);
			// Copies the other eleven fields as they are; hash is reset to 0 by the constructor,
			// so the copy never reuses this instance's cached value.
			return new RSFont(fontName, fontSize, density, newDensity, color, bgColor, bold, italic, strike, subSup, underline, shade);
		}

		public virtual RSFont setFontSize(Length fontSize)
		{
			SchemaException.ensure(fontSize != null);
			return new RSFont(fontName, fontSize, density, newDensity, color, bgColor, bold, italic, strike, subSup, underline, shade);
		}

		/// <summary>
		/// Density is optional, so unlike the other setters, null is accepted here and clears the
		/// value.
		/// </summary>
		public virtual RSFont setDensity(Length densityOrNull)
		{
			// setDensity(null) gives a font that equals any other font whose other fields match
			// and that also has no density.
			return new RSFont(fontName, fontSize, densityOrNull, newDensity, color, bgColor, bold, italic, strike, subSup, underline, shade);
		}

		public virtual RSFont setNewDensity(Length newDensity)
		{
			SchemaException.ensure(newDensity != null);
			return new RSFont(fontName, fontSize, density, newDensity, color, bgColor, bold, italic, strike, subSup, underline, shade);
		}

		public virtual RSFont setColor(Color color)
		{
			SchemaException.ensure(color != null);
			return new RSFont(fontName, fontSize, density, newDensity, color, bgColor, bold, italic, strike, subSup, underline, shade);
		}

		public virtual RSFont setBgColor(Color bgColor)
		{
			SchemaException.ensure(bgColor != null);
			return new RSFont(fontName, fontSize, density, newDensity, color, bgColor, bold, italic, strike, subSup, underline, shade);
		}

		/// <summary>
		/// Always builds a new instance, even when bold already has this value.
		/// </summary>
		public virtual RSFont setBold(bool bold)
		{
			SchemaException.ensure(true);
			return new RSFont(fontName, fontSize, density, newDensity, color, bgColor, bold, italic, strike, subSup, underline, shade);
		}

		public virtual RSFont setItalic(bool italic)
		{
			SchemaException.ensure(true);
			return new RSFont(fontName, fontSize, density, newDensity, color, bgColor, bold, italic, strike, subSup, underline, shade);
		}

		public virtual RSFont setStrike(Strike strike)
		{
			SchemaException.ensure(strike != null);
			return new RSFont(fontName, fontSize, density, newDensity, color, bgColor, bold, italic, strike, subSup, underline, shade);
		}

		public virtual RSFont setSubSup(SubSup subSup)
		{
			SchemaException.ensure(subSup != null);
			return new RSFont(fontName, fontSize, density, newDensity, color, bgColor, bold, italic, strike, subSup, underline, shade);
		}

		public virtual RSFont setUnderline(Underline underline)
		{
			SchemaException.ensure(underline != null);
			return new RSFont(fontName, fontSize, density, newDensity, color, bgColor, bold, italic, strike, subSup, underline, shade);
		}

		public virtual RSFont setShade(Shade shade)
		{
			SchemaException.ensure(shade != null);
			return new RSFont(fontName, fontSize, density, newDensity, color, bgColor, bold, italic, strike, subSup, underline, shade);
		}

		public override bool Equals(object obj)
		{
			// eq does the field comparison; a non-RSFont or null obj fails the type test and
			// returns false.
			return (obj is RSFont) && eq((RSFont)obj);
		}

		/// <summary>
		/// Compares all twelve fields by value, with null equal only to null; the same instance
		/// returns true at once.
		/// </summary>
		public virtual bool eq(RSFont obj)
		{
			if (obj == null)
			{
				return false;
			}

			if (this == obj)
			{
				return true;
			}

			// Stops at the first field that differs.
			return eqFontName(this, obj) && eqFontSize(this, obj) && eqDensity(this, obj) && eqNewDensity(this, obj) && eqColor(this, obj) && eqBgColor(this, obj) && eqBold(this, obj) && eqItalic(this, obj) && eqStrike(this, obj) && eqSubSup(this, obj) && eqUnderline(this, obj) && eqShade(this, obj);
		}

		private static bool eqFontName(RSFont o1, RSFont o2)
		{
			string o1Tok = o1.getFontName();
			string o2Tok = o2.getFontName();
			// Ordinal comparison, so "Serif" and "serif" count as different fonts.
			return (o1Tok == null) ? o2Tok == null : ((o2Tok != null && o1Tok.Equals(o2Tok)));
		}

		private static bool eqFontSize(RSFont o1, RSFont o2)
		{
			Length o1Tok = o1.getFontSize();
			Length o2Tok = o2.getFontSize();
			return (o1Tok == null) ? o2Tok == null : ((o2Tok != null && o1Tok.eq(o2Tok)));
		}

		private static bool eqDensity(RSFont o1, RSFont o2)
		{
			Length o1Tok = o1.tryGetDensity();
			Length o2Tok = o2.tryGetDensity();
			// Of the null branches in these comparers, only this one can be taken, because every
			// other field is checked non-null on every path that builds an instance.
			return (o1Tok == null) ? o2Tok == null : ((o2Tok != null && o1Tok.eq(o2Tok)));
		}

		private static bool eqNewDensity(RSFont o1, RSFont o2)
		{
			Length o1Tok = o1.getNewDensity();
			Length o2Tok = o2.getNewDensity();
			return (o1Tok == null) ? o2Tok == null : ((o2Tok != null && o1Tok.eq(o2Tok)));
		}

		private static bool eqColor(RSFont o1, RSFont o2)
		{
			Color o1Tok = o1.getColor();
			Color o2Tok = o2.getColor();
			return (o1Tok == null) ? o2Tok == null : ((o2Tok != null && o1Tok.eq(o2Tok)));
		}

		private static bool eqBgColor(RSFont o1, RSFont o2)
		{
			Color o1Tok = o1.getBgColor();
			Color o2Tok = o2.getBgColor();
			return (o1Tok == null) ? o2Tok == null : ((o2Tok != null && o1Tok.eq(o2Tok)));
		}

		private static bool eqBold(RSFont o1, RSFont o2)
		{
			bool o1Tok = o1.getBold();
			bool o2Tok = o2.getBold();
			// Plain value comparison; bool fields have no null case.
			return (o1Tok == o2Tok);
		}

		private static bool eqItalic(RSFont o1, RSFont o2)
		{
			bool o1Tok = o1.getItalic();
			bool o2Tok = o2.getItalic();
			return (o1Tok == o2Tok);
		}

		private static bool eqStrike(RSFont o1, RSFont o2)
		{
			Strike o1Tok = o1.getStrike();
			Strike o2Tok = o2.getStrike();
			return (o1Tok == null) ? o2Tok == null : ((o2Tok != null && o1Tok.eq(o2Tok)));
		}

		private static bool eqSubSup(RSFont o1, RSFont o2)
		{
			SubSup o1Tok = o1.getSubSup();
			SubSup o2Tok = o2.getSubSup();
			return (o1Tok == null) ? o2Tok == null : ((o2Tok != null && o1Tok.eq(o2Tok)));
		}

		private static bool eqUnderline(RSFont o1, RSFont o2)
		{
			Underline o1Tok = o1.getUnderline();
			Underline o2Tok = o2.getUnderline();
			return (o1Tok == null) ? o2Tok == null : ((o2Tok != null && o1Tok.eq(o2Tok)));
		}

		private static bool eqShade(RSFont o1, RSFont o2)
		{
			Shade o1Tok = o1.getShade();
			Shade o2Tok = o2.getShade();
			return (o1Tok == null) ? o2Tok == null : ((o2Tok != null && o1Tok.eq(o2Tok)));
		}

		public override string ToString()
		{
			// Prints the fields in declaration order, for example "{fontName=..., fontSize=...,
			// density=..., ...}", for diagnostics.
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("fontName=");
			sb.append(getFontName());
			sb.append(", ");
			sb.append("fontSize=");
			sb.append((object)getFontSize());
			sb.append(", ");
			sb.append("density=");
			sb.append((object)tryGetDensity());
			sb.append(", ");
			sb.append("newDensity=");
			sb.append((object)getNewDensity());
			sb.append(", ");
			sb.append("color=");
			sb.append((object)getColor());
			sb.append(", ");
			sb.append("bgColor=");
			sb.append((object)getBgColor());
			sb.append(", ");
			sb.append("bold=");
			sb.append(getBold());
			sb.append(", ");
			sb.append("italic=");
			sb.append(getItalic());
			sb.append(", ");
			sb.append("strike=");
			sb.append((object)getStrike());
			sb.append(", ");
			sb.append("subSup=");
			sb.append((object)getSubSup());
			sb.append(", ");
			sb.append("underline=");
			sb.append((object)getUnderline());
			sb.append(", ");
			sb.append("shade=");
			sb.append((object)getShade());
			sb.append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			// Zero marks "not yet computed", so the hash is cached lazily on first use; the fields
			// are readonly, so the cached value cannot go stale.
			if (hash == 0)
			{
				int result = TYPE_HASH;
				// The compound assignment evaluates the whole right side first, so each step is
				// result = result ^ (fieldHash + constant).
				result ^= (StringImpl.hashCode(fontName)) + (-1133940534);
				result ^= (fontSize.GetHashCode()) + (-1133783488);
				// Density may be null, so a null density still mixes in its constant; a null and a
				// non-null density then differ in the hash.
				result ^= (density != null) ? (density.GetHashCode() + (-850954856)) : (-850954856);
				result ^= (newDensity.GetHashCode()) + (52990072);
				// color and bgColor add different constants, so swapping two different colors
				// between them generally changes the hash even though XOR is order-independent.
				result ^= (color.GetHashCode()) + (-1610449901);
				result ^= (bgColor.GetHashCode()) + (1686435534);
				// Bold uses two different constants for true and false so the flag always changes
				// the result rather than mixing in zero.
				result ^= (bold) ? (-606169131) : (606169130);
				// The two italic constants are bitwise complements of each other (as are the two
				// bold ones), so toggling the flag flips every bit of its contribution.
				result ^= (italic) ? (1791722368) : (-1791722369);
				// Called without null checks, since create and the setters reject a null strike,
				// subSup, underline or shade.
				result ^= (strike.GetHashCode()) + (2078517506);
				result ^= (subSup.GetHashCode()) + (2078943550);
				result ^= (underline.GetHashCode()) + (-263242884);
				result ^= (shade.GetHashCode()) + (-1595893027);
				// A result of exactly zero is replaced by TYPE_HASH, since zero would look
				// uncomputed and force a recompute on every call.
				hash = (result != 0) ? result : TYPE_HASH;
			}

			return hash;
		}

		public virtual SchemaTraverser traverser()
		{
			// Gives the file format indexed access to the fields through FieldTraverser.
			return new SchemaTraverser(new FieldTraverser(this));
		}

		/// <summary>
		/// Each call returns a fresh builder; a builder serves one build only, since done fails on
		/// a second call.
		/// </summary>
		[JavaFlags(25)]
		public static RSFont.Constr constructor()
		{
			return new RSFont.Constr();
		}

		/// <summary>
		/// Returns base.MemberwiseClone, a shallow copy that shares field references and carries
		/// the cached hash, which stays valid because the fields are identical; the result of
		/// ObjectImpl.clone is discarded.
		/// </summary>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Index of the next field to hand out or skip; it runs from 0 to 12.
			/// </summary>
			private int next;
			/// <summary>
			/// Set only by FieldConstr.done; dispose refuses to run until it is true.
			/// </summary>
			private bool isDone;
			/// <summary>
			/// The sub-builder fields are non-null only between being handed out by nextFieldConstr
			/// and being collected by disposePrevious.
			/// </summary>
			private SimpleConstr fontNameConstrOrNull;
			private Length.Constr fontSizeConstrOrNull;
			private Length.Constr densityConstrOrNull;
			private Length.Constr newDensityConstrOrNull;
			private Color.Constr colorConstrOrNull;
			private Color.Constr bgColorConstrOrNull;
			private SimpleConstr boldConstrOrNull;
			private SimpleConstr italicConstrOrNull;
			private Strike.Constr strikeConstrOrNull;
			private SubSup.Constr subSupConstrOrNull;
			private Underline.Constr underlineConstrOrNull;
			private Shade.Constr shadeConstrOrNull;
			/// <summary>
			/// The value fields fill one at a time as disposePrevious collects a field or a skip
			/// stores a value; reference values stay null until then.
			/// </summary>
			private string fontNameVal;
			private Length fontSizeVal;
			private Length densityVal;
			private Length newDensityVal;
			private Color colorVal;
			private Color bgColorVal;
			/// <summary>
			/// Bools start as false, so a bool that is never collected reads as false, which
			/// matches its default.
			/// </summary>
			private bool boldVal;
			private bool italicVal;
			private Strike strikeVal;
			private SubSup subSupVal;
			private Underline underlineVal;
			private Shade shadeVal;

			[JavaFlags(2)]
			public Constr()
			{
				next = 0;
				isDone = false;
				fontNameConstrOrNull = null;
				fontSizeConstrOrNull = null;
				densityConstrOrNull = null;
				newDensityConstrOrNull = null;
				colorConstrOrNull = null;
				bgColorConstrOrNull = null;
				boldConstrOrNull = null;
				italicConstrOrNull = null;
				strikeConstrOrNull = null;
				subSupConstrOrNull = null;
				underlineConstrOrNull = null;
				shadeConstrOrNull = null;
			}

			/// <summary>
			/// Each call wraps a new FieldConstr around this same builder, so every wrapper shares
			/// next, the sub-builders and the collected values.
			/// </summary>
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new RSFont.Constr.FieldConstr(this));
			}

			/// <summary>
			/// Only valid after done() has run; create then re-checks that every required value is
			/// non-null.
			/// </summary>
			public virtual RSFont dispose()
			{
				SchemaException.ensure(isDone);
				// For example, after twelve fields are built or skipped and done succeeds, this
				// passes the collected values on; a required value left null still fails in
				// create.
				return RSFont.create(fontNameVal, fontSizeVal, densityVal, newDensityVal, colorVal, bgColorVal, boldVal, italicVal, strikeVal, subSupVal, underlineVal, shadeVal);
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return (ObjectImpl.jloToString(this));
			}

			[InnerAttribute]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			[JavaFlags(32)]
			public class FieldConstr : StructConstr
			{
				/// <summary>
				/// The builder whose state this wrapper reads and writes; FieldConstr keeps no
				/// state of its own.
				/// </summary>
				[JavaFlags(32770)]
				[EditorBrowsable(EditorBrowsableState.Never)]
				private Constr csn;

				/// <summary>
				/// Must run before next advances, since it reads next - 1; for example, with next
				/// at 2 it collects field 1 into fontSizeVal and clears its builder.
				/// </summary>
				private void disposePrevious()
				{
					// The switch is on next - 1, the field whose sub-builder was handed out last;
					// -1 means none has been started yet, so there is nothing to collect.
					switch (csn.next - 1)
					{
						case -1:

						{
							break;
						}

						case 0:

						{
							// Font name and size are required, so a field builder must have been
							// issued for them; a skip leaves this null and fails here.
							SchemaException.ensure(csn.fontNameConstrOrNull != null);
							// The simple value is read as a string; a sub-builder that did not
							// build a string value is handled by asString, not here.
							csn.fontNameVal = csn.fontNameConstrOrNull.dispose().asString();
							csn.fontNameConstrOrNull = null;
							break;
						}

						case 1:

						{
							SchemaException.ensure(csn.fontSizeConstrOrNull != null);
							csn.fontSizeVal = csn.fontSizeConstrOrNull.dispose();
							csn.fontSizeConstrOrNull = null;
							break;
						}

						case 2:

						{
							// A null builder here means the field was skipped, and the skip
							// already stored its value (null or a default), so it must not be
							// overwritten.
							if (csn.densityConstrOrNull != null)
							{
								csn.densityVal = csn.densityConstrOrNull.dispose();
								csn.densityConstrOrNull = null;
							}

							break;
						}

						case 3:

						{
							// A null builder for fields 3 to 11 means skipNextDefField has already
							// stored the default, which must be kept.
							if (csn.newDensityConstrOrNull != null)
							{
								csn.newDensityVal = csn.newDensityConstrOrNull.dispose();
								csn.newDensityConstrOrNull = null;
							}

							break;
						}

						case 4:

						{
							if (csn.colorConstrOrNull != null)
							{
								csn.colorVal = csn.colorConstrOrNull.dispose();
								csn.colorConstrOrNull = null;
							}

							break;
						}

						case 5:

						{
							if (csn.bgColorConstrOrNull != null)
							{
								csn.bgColorVal = csn.bgColorConstrOrNull.dispose();
								csn.bgColorConstrOrNull = null;
							}

							break;
						}

						case 6:

						{
							if (csn.boldConstrOrNull != null)
							{
								// Bold and italic use plain simple builders, read back with
								// asBool.
								csn.boldVal = csn.boldConstrOrNull.dispose().asBool();
								csn.boldConstrOrNull = null;
							}

							break;
						}

						case 7:

						{
							if (csn.italicConstrOrNull != null)
							{
								csn.italicVal = csn.italicConstrOrNull.dispose().asBool();
								csn.italicConstrOrNull = null;
							}

							break;
						}

						case 8:

						{
							if (csn.strikeConstrOrNull != null)
							{
								csn.strikeVal = csn.strikeConstrOrNull.dispose();
								csn.strikeConstrOrNull = null;
							}

							break;
						}

						case 9:

						{
							if (csn.subSupConstrOrNull != null)
							{
								csn.subSupVal = csn.subSupConstrOrNull.dispose();
								csn.subSupConstrOrNull = null;
							}

							break;
						}

						case 10:

						{
							if (csn.underlineConstrOrNull != null)
							{
								csn.underlineVal = csn.underlineConstrOrNull.dispose();
								csn.underlineConstrOrNull = null;
							}

							break;
						}

						case 11:

						{
							if (csn.shadeConstrOrNull != null)
							{
								csn.shadeVal = csn.shadeConstrOrNull.dispose();
								csn.shadeConstrOrNull = null;
							}

							break;
						}

						default:
						{
							// Reached only when next - 1 is above 11, which happens after an
							// out-of-range call has already pushed next past 12.
							throw SchemaException.err();
						}
					}
				}

				public virtual UntypedConstr nextFieldConstr()
				{
					// Collects the value of the field before this one first, because each field's
					// sub-builder is only valid until the next field is requested.
					disposePrevious();
					int fieldIndex;
					// Read before the increment, so the switch picks the field being requested now
					// while next points at the following one.
					fieldIndex = csn.next;
					// Fields must be visited strictly in order 0 to 11; each call advances by one,
					// so a thirteenth call reaches the default branch and throws.
					csn.next = fieldIndex + 1;
					switch (fieldIndex)
					{
						case 0:

						{
							// The builder is both stored for disposePrevious and returned to the
							// caller, so the caller fills the very object that is collected later.
							csn.fontNameConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(csn.fontNameConstrOrNull);
						}

						case 1:

						{
							csn.fontSizeConstrOrNull = Length.constructor();
							return csn.fontSizeConstrOrNull.asUntyped();
						}

						case 2:

						{
							csn.densityConstrOrNull = Length.constructor();
							return csn.densityConstrOrNull.asUntyped();
						}

						case 3:

						{
							csn.newDensityConstrOrNull = Length.constructor();
							return csn.newDensityConstrOrNull.asUntyped();
						}

						case 4:

						{
							csn.colorConstrOrNull = Color.constructor();
							return csn.colorConstrOrNull.asUntyped();
						}

						case 5:

						{
							csn.bgColorConstrOrNull = Color.constructor();
							return csn.bgColorConstrOrNull.asUntyped();
						}

						case 6:

						{
							csn.boldConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(csn.boldConstrOrNull);
						}

						case 7:

						{
							csn.italicConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(csn.italicConstrOrNull);
						}

						case 8:

						{
							csn.strikeConstrOrNull = Strike.constructor();
							return csn.strikeConstrOrNull.asUntyped();
						}

						case 9:

						{
							csn.subSupConstrOrNull = SubSup.constructor();
							return csn.subSupConstrOrNull.asUntyped();
						}

						case 10:

						{
							csn.underlineConstrOrNull = Underline.constructor();
							return csn.underlineConstrOrNull.asUntyped();
						}

						case 11:

						{
							csn.shadeConstrOrNull = Shade.constructor();
							return csn.shadeConstrOrNull.asUntyped();
						}

						default:

						{
							throw SchemaException.err();
						}
					}
				}

				/// <summary>
				/// Only density (field 2) is optional; skipping any other field throws, and the
				/// stored value stays null.
				/// </summary>
				public virtual void skipNextOptField()
				{
					// For example, with next at 2 after font size was handed out, this collects
					// font size, advances next to 3 and records no density.
					disposePrevious();
					int fieldIndex;
					fieldIndex = csn.next;
					// next advances before the switch, so a skip of a non-optional field throws
					// yet still consumes that index.
					csn.next = fieldIndex + 1;
					switch (fieldIndex)
					{
						case 2:

						{
							csn.densityVal = null;
							break;
						}

						default:
						{
							throw SchemaException.err();
						}
					}
				}

				/// <summary>
				/// Fields 3 to 11 have defaults; skipping one stores its default instead of
				/// building it. Fields 0 to 2 cannot be skipped this way.
				/// </summary>
				public virtual void skipNextDefField()
				{
					// For example, with next at 4 this collects newDensity (field 3) or keeps its
					// stored default, then stores DEFAULT_COLOR_VALUE for field 4 and moves next
					// to 5.
					disposePrevious();
					int fieldIndex;
					fieldIndex = csn.next;
					csn.next = fieldIndex + 1;
					switch (fieldIndex)
					{
						case 3:

						{
							csn.newDensityVal = RSFont.DEFAULT_NEWDENSITY_VALUE;
							break;
						}

						case 4:

						{
							csn.colorVal = RSFont.DEFAULT_COLOR_VALUE;
							break;
						}

						case 5:

						{
							csn.bgColorVal = RSFont.DEFAULT_BGCOLOR_VALUE;
							break;
						}

						case 6:

						{
							// The literal false is the bold default, the same value isDefault
							// treats as the default for field 6.
							csn.boldVal = false;
							break;
						}

						case 7:

						{
							csn.italicVal = false;
							break;
						}

						case 8:

						{
							csn.strikeVal = RSFont.DEFAULT_STRIKE_VALUE;
							break;
						}

						case 9:

						{
							csn.subSupVal = RSFont.DEFAULT_SUBSUP_VALUE;
							break;
						}

						case 10:

						{
							csn.underlineVal = RSFont.DEFAULT_UNDERLINE_VALUE;
							break;
						}

						case 11:

						{
							csn.shadeVal = RSFont.DEFAULT_SHADE_VALUE;
							break;
						}

						default:
						{
							throw SchemaException.err();
						}
					}
				}

				public virtual void done()
				{
					bool isDoneAwVal = true;
					// Fails on a second call to done, since isDone XOR true is false once isDone
					// is set.
					SchemaException.ensure(csn.isDone ^ isDoneAwVal);
					// All twelve fields must have been visited or skipped before completion.
					SchemaException.ensure(csn.next == 12);
					// Collects the last field (index 11), because no later call to nextFieldConstr
					// will do it.
					disposePrevious();
					// Once set, dispose can run, and any further done, nextFieldConstr or skip
					// call fails.
					csn.isDone = isDoneAwVal;
				}

				public FieldConstr(Constr a)
				{
					csn = a;
					if (a == null)
					{
						ObjectImpl.getClass(a);
					}
				}

				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[JavaFlags(4227077)]
				public virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[JavaFlags(4227073)]
				public override string ToString()
				{
					return (ObjectImpl.jloToString(this));
				}
			}
		}

		[JavaFlags(32)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[InnerAttribute]
		public class FieldTraverser : StructTraverser
		{
			/// <summary>
			/// The font being written; the traverser reads it through its getters, and since the
			/// font is immutable the values cannot change during a walk.
			/// </summary>
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private RSFont cso;

			/// <summary>
			/// Field indexes here follow the same 0 to 11 order as the builder; the two must stay
			/// in step.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0:

					{
						// Font name and the two flags are wrapped as simple values; every other
						// field hands over its own type's traverser.
						return new SchemaTraverser(SimpleVal.createString(cso.getFontName()));
					}

					case 1:

					{
						return cso.getFontSize().traverser();
					}

					case 2:

					{
						// An absent density gives a null traverser rather than a traverser of
						// null.
						if (cso.tryGetDensity() == null)
						{
							return null;
						}

						return cso.tryGetDensity().traverser();
					}

					case 3:

					{
						return cso.getNewDensity().traverser();
					}

					case 4:

					{
						return cso.getColor().traverser();
					}

					case 5:

					{
						return cso.getBgColor().traverser();
					}

					case 6:

					{
						// Written as a simple bool even when it holds the default false; isDefault
						// is what tells the writer it may leave the field out.
						return new SchemaTraverser(SimpleVal.createBool(cso.getBold()));
					}

					case 7:

					{
						return new SchemaTraverser(SimpleVal.createBool(cso.getItalic()));
					}

					case 8:

					{
						return cso.getStrike().traverser();
					}

					case 9:

					{
						return cso.getSubSup().traverser();
					}

					case 10:

					{
						return cso.getUnderline().traverser();
					}

					case 11:

					{
						return cso.getShade().traverser();
					}

					default:
					{
						throw SchemaException.err();
					}
				}
			}

			/// <summary>
			/// Tells the writer whether a field holds its default. Fields without a default (0 to
			/// 2) and unknown indexes return false.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				// For example, a font whose color equals DEFAULT_COLOR_VALUE by eq returns true
				// for index 4, and a bold font returns false for index 6.
				switch (fieldIndex)
				{
					case 3:

					{
						return (RSFont.DEFAULT_NEWDENSITY_VALUE == null) ? cso.getNewDensity() == null : ((cso.getNewDensity() != null && RSFont.DEFAULT_NEWDENSITY_VALUE.eq(cso.getNewDensity())));
					}

					case 4:

					{
						return (RSFont.DEFAULT_COLOR_VALUE == null) ? cso.getColor() == null : ((cso.getColor() != null && RSFont.DEFAULT_COLOR_VALUE.eq(cso.getColor())));
					}

					case 5:

					{
						return (RSFont.DEFAULT_BGCOLOR_VALUE == null) ? cso.getBgColor() == null : ((cso.getBgColor() != null && RSFont.DEFAULT_BGCOLOR_VALUE.eq(cso.getBgColor())));
					}

					case 6:

					{
						// The bold and italic defaults are false, so a field is at its default
						// exactly when it is false.
						return (!(cso.getBold()));
					}

					case 7:

					{
						return (!(cso.getItalic()));
					}

					case 8:

					{
						return (RSFont.DEFAULT_STRIKE_VALUE == null) ? cso.getStrike() == null : ((cso.getStrike() != null && RSFont.DEFAULT_STRIKE_VALUE.eq(cso.getStrike())));
					}

					case 9:

					{
						return (RSFont.DEFAULT_SUBSUP_VALUE == null) ? cso.getSubSup() == null : ((cso.getSubSup() != null && RSFont.DEFAULT_SUBSUP_VALUE.eq(cso.getSubSup())));
					}

					case 10:

					{
						return (RSFont.DEFAULT_UNDERLINE_VALUE == null) ? cso.getUnderline() == null : ((cso.getUnderline() != null && RSFont.DEFAULT_UNDERLINE_VALUE.eq(cso.getUnderline())));
					}

					case 11:

					{
						return (RSFont.DEFAULT_SHADE_VALUE == null) ? cso.getShade() == null : ((cso.getShade() != null && RSFont.DEFAULT_SHADE_VALUE.eq(cso.getShade())));
					}
				}

				return false;
			}

			public FieldTraverser(RSFont a)
			{
				cso = a;
				if (a == null)
				{
					ObjectImpl.getClass(a);
				}
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return (ObjectImpl.jloToString(this));
			}
		}
	}
}
