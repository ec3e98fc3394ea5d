/*
 * Immutable value types describe a chart in a report schema: its two axes, its background, a
 * conditional selector and the data area. The record-style classes (RSChartAxe, RSChartAxes,
 * RSChartDataArea) are built through a static create that tests each reference argument with
 * SchemaException.ensure, and each of their set methods returns a new instance with one field
 * replaced, leaving the receiver unchanged. The tagged classes (RSChartBackground, RSChartCondSel)
 * store an integer variant plus a boxed payload; is-methods test the tag, and as-methods ensure
 * the tag before casting. Equality runs through an eq method, and hashes are computed lazily and
 * cached in a field where zero means "not computed yet".
 */
using java.lang;
namespace genrap.reportschema.document
{
	using System;
	using com.ms.vjsharp.lang;
	using com.ms.vjsharp.util;
	using genrap.reportschema.@base;
	using schema.runtime;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using ocean.common;
	using com.ms.vjsharp.cor;
	
	/// <summary>Axe of chart graph</summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSChartAxe : ImmObject
	{
		/// <summary>
		/// Each of the four reference arguments has its null test passed to SchemaException.ensure
		/// before the private constructor runs; the two flags get only a constant true check.
		/// GetHashCode dereferences label, lineStyle, valueLabelStyle and valueLabelFormat without
		/// its own null tests, so it depends on these checks.
		/// </summary>
		public static RSChartAxe create(bool visible, RSChartLabel label, RSBorderLine lineStyle, RSFont valueLabelStyle, bool labelVisible, ExprFormatKind valueLabelFormat)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(label != null);
			SchemaException.ensure(lineStyle != null);
			SchemaException.ensure(valueLabelStyle != null);
			SchemaException.ensure(true);
			SchemaException.ensure(valueLabelFormat != null);
			return new RSChartAxe(visible, label, lineStyle, valueLabelStyle, labelVisible, valueLabelFormat);
		}
		
		private readonly bool visible;
		
		private readonly RSChartLabel label;
		
		private readonly RSBorderLine lineStyle;
		
		private readonly RSFont valueLabelStyle;
		
		private readonly bool labelVisible;
		
		private readonly ExprFormatKind valueLabelFormat;
		
		/// <summary>
		/// Seed for GetHashCode, and also the value stored in place of a computed hash of zero.
		/// </summary>
		private const int TYPE_HASH = - 1422961743;
		
		/// <summary>
		/// Cached hash; 0 means not yet computed. Because GetHashCode never stores 0, a computed
		/// result can never be mistaken for the unset state.
		/// </summary>
		private int hash;
		
		/// <summary>
		/// Performs no checks of its own. It is reached only from create and the set methods, which
		/// either test the new value or copy the existing fields of this instance.
		/// </summary>
		private RSChartAxe(bool visible, RSChartLabel label, RSBorderLine lineStyle, RSFont valueLabelStyle, bool labelVisible, ExprFormatKind valueLabelFormat)
		{
			this.hash = 0;
			this.visible = visible;
			this.label = label;
			this.lineStyle = lineStyle;
			this.valueLabelStyle = valueLabelStyle;
			this.labelVisible = labelVisible;
			this.valueLabelFormat = valueLabelFormat;
		}
		
		public virtual bool getVisible()
		{
			return this.visible;
		}
		
		/// <summary>
		/// Axe label
		/// 
		/// </summary>
		public virtual RSChartLabel getLabel()
		{
			return this.label;
		}
		
		/// <summary>Axe appearance</summary>
		public virtual RSBorderLine getLineStyle()
		{
			return this.lineStyle;
		}
		
		/// <summary>Value label appearance</summary>
		public virtual RSFont getValueLabelStyle()
		{
			return this.valueLabelStyle;
		}
		
		/// <summary>Use value labeles</summary>
		public virtual bool getLabelVisible()
		{
			return this.labelVisible;
		}
		
		/// <summary>Value format</summary>
		public virtual ExprFormatKind getValueLabelFormat()
		{
			return this.valueLabelFormat;
		}
		
		/// <summary>
		/// Replace visible
		/// </summary>
		/// <returns> new axe
		/// </returns>
		public virtual RSChartAxe setVisible(bool visible)
		{
			SchemaException.ensure(true);
			return new RSChartAxe(visible, label, lineStyle, valueLabelStyle, labelVisible, valueLabelFormat);
		}
		
		/// <summary>
		/// Replace axe label
		/// </summary>
		/// <returns> new axe
		/// </returns>
		public virtual RSChartAxe setLabel(RSChartLabel label)
		{
			// A null label is tested here, just as in create, before the new axe is built from the
			// receiver's other fields.
			SchemaException.ensure(label != null);
			return new RSChartAxe(visible, label, lineStyle, valueLabelStyle, labelVisible, valueLabelFormat);
		}
		
		/// <summary>
		/// Replace Axe appearance
		/// </summary>
		/// <returns> new axe
		/// </returns>
		public virtual RSChartAxe setLineStyle(RSBorderLine lineStyle)
		{
			SchemaException.ensure(lineStyle != null);
			return new RSChartAxe(visible, label, lineStyle, valueLabelStyle, labelVisible, valueLabelFormat);
		}
		
		/// <summary>
		/// Replace value label appearance
		/// </summary>
		/// <returns> new axe
		/// </returns>
		public virtual RSChartAxe setValueLabelStyle(RSFont valueLabelStyle)
		{
			SchemaException.ensure(valueLabelStyle != null);
			return new RSChartAxe(visible, label, lineStyle, valueLabelStyle, labelVisible, valueLabelFormat);
		}
		
		/// <summary>
		/// Replace label visible
		/// </summary>
		/// <returns> new axe
		/// </returns>
		public virtual RSChartAxe setLabelVisible(bool labelVisible)
		{
			SchemaException.ensure(true);
			return new RSChartAxe(visible, label, lineStyle, valueLabelStyle, labelVisible, valueLabelFormat);
		}
		
		/// <summary>
		/// Replace value format
		/// </summary>
		/// <returns> new axe
		/// </returns>
		public virtual RSChartAxe setValueLabelFormat(ExprFormatKind valueLabelFormat)
		{
			SchemaException.ensure(valueLabelFormat != null);
			return new RSChartAxe(visible, label, lineStyle, valueLabelStyle, labelVisible, valueLabelFormat);
		}
		
		/// <summary>
		/// The type test accepts any RSChartAxe, and then eq does the field comparison; a non-axe
		/// or null argument yields false.
		/// </summary>
		public  override bool Equals(System.Object obj)
		{
			return obj is RSChartAxe && eq((RSChartAxe) obj);
		}
		
		/// <summary>
		/// Null gives false and the same reference gives true at once. Otherwise the six field
		/// comparisons run in order and stop at the first mismatch.
		/// </summary>
		public virtual bool eq(RSChartAxe obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((System.Object) this == (System.Object) obj)
			{
				return true;
			}
			return eqVisible(this, obj) && eqLabel(this, obj) && eqLineStyle(this, obj) && eqValueLabelStyle(this, obj) && eqLabelVisible(this, obj) && eqValueLabelFormat(this, obj);
		}
		
		private static bool eqVisible(RSChartAxe o1, RSChartAxe o2)
		{
			bool v1 = o1.getVisible();
			bool v2 = o2.getVisible();
			return v1 == v2;
		}
		
		private static bool eqLabel(RSChartAxe o1, RSChartAxe o2)
		{
			RSChartLabel f1 = o1.getLabel();
			RSChartLabel f2 = o2.getLabel();
			// Null-safe comparison: two nulls are equal and one null is unequal; otherwise the
			// field type's own eq decides. The same pattern recurs for every reference field in
			// this file.
			return f1 == null?f2 == null:(f2 != null && f1.eq(f2));
		}
		
		private static bool eqLineStyle(RSChartAxe o1, RSChartAxe o2)
		{
			RSBorderLine f1 = o1.getLineStyle();
			RSBorderLine f2 = o2.getLineStyle();
			return f1 == null?f2 == null:(f2 != null && f1.eq(f2));
		}
		
		private static bool eqValueLabelStyle(RSChartAxe o1, RSChartAxe o2)
		{
			RSFont f1 = o1.getValueLabelStyle();
			RSFont f2 = o2.getValueLabelStyle();
			return f1 == null?f2 == null:(f2 != null && f1.eq(f2));
		}
		
		private static bool eqLabelVisible(RSChartAxe o1, RSChartAxe o2)
		{
			bool v1 = o1.getLabelVisible();
			bool v2 = o2.getLabelVisible();
			return v1 == v2;
		}
		
		private static bool eqValueLabelFormat(RSChartAxe o1, RSChartAxe o2)
		{
			ExprFormatKind f1 = o1.getValueLabelFormat();
			ExprFormatKind f2 = o2.getValueLabelFormat();
			return f1 == null?f2 == null:(f2 != null && f1.eq(f2));
		}
		
		/// <summary>
		/// Produces the form {visible=true, label=..., lineStyle=..., valueLabelStyle=...,
		/// labelVisible=false, valueLabelFormat=...}, with nested values rendered by their own
		/// ToString through StringBuffer.append.
		/// </summary>
		public  override System.String ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("visible=");
			sb.append(getVisible());
			sb.append(", ");
			sb.append("label=");
			sb.append(getLabel());
			sb.append(", ");
			sb.append("lineStyle=");
			sb.append(getLineStyle());
			sb.append(", ");
			sb.append("valueLabelStyle=");
			sb.append(getValueLabelStyle());
			sb.append(", ");
			sb.append("labelVisible=");
			sb.append(getLabelVisible());
			sb.append(", ");
			sb.append("valueLabelFormat=");
			sb.append(getValueLabelFormat());
			sb.append("}");
			return sb.ToString();
		}
		
		/// <summary>
		/// Starts from TYPE_HASH and XORs in one term per field. Each flag contributes one of two
		/// fixed constants, and each reference contributes its own hash plus a per-field offset, so
		/// the same nested value in different fields adds different terms. A zero result is
		/// replaced by TYPE_HASH so the cache sentinel keeps its meaning.
		/// </summary>
		public  override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				h ^= (visible)?- 1936928478:1936928477;
				h ^= label.GetHashCode() + - 1602565212;
				h ^= lineStyle.GetHashCode() + - 1043412275;
				h ^= valueLabelStyle.GetHashCode() + - 593679330;
				h ^= (labelVisible)?1546001454:- 1546001455;
				h ^= valueLabelFormat.GetHashCode() + - 1601194198;
				this.hash = (h != 0)?h:TYPE_HASH;
			}
			return this.hash;
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			// build-in class type, ignore
			ObjectImpl.clone(this);
			// Returns a shallow copy from the base object, so the copy shares every field
			// reference and also carries over the cached hash.
			return base.MemberwiseClone();
		}
	}
	
	/// <summary>Axes of chart graph</summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSChartAxes : ImmObject
	{
		/// <summary>
		/// Both axes are tested as non-null; GetHashCode later calls GetHashCode on x and y
		/// directly.
		/// </summary>
		public static RSChartAxes create(RSChartAxe x, RSChartAxe y)
		{
			SchemaException.ensure(x != null);
			SchemaException.ensure(y != null);
			return new RSChartAxes(x, y);
		}
		
		/// <summary>
		/// Set only through create, setX, setY and the private constructor, each of which passes a
		/// value that has been tested or copied.
		/// </summary>
		private readonly RSChartAxe x;
		
		private readonly RSChartAxe y;
		
		private const int TYPE_HASH = - 1162140958;
		
		private int hash;
		
		/// <summary>
		/// Starts with the cached hash unset; x and y are stored as given.
		/// </summary>
		private RSChartAxes(RSChartAxe x, RSChartAxe y)
		{
			this.hash = 0;
			this.x = x;
			this.y = y;
		}
		
		/// <summary>X Axe</summary>
		/// <returns> x </returns>
		public virtual RSChartAxe getX()
		{
			return this.x;
		}
		
		/// <summary>Y Axe</summary>
		/// <returns> y </returns>
		public virtual RSChartAxe getY()
		{
			return this.y;
		}
		
		/// <summary>X Axe</summary>
		/// <returns> x </returns>
		/// <returns> x </returns>
		public virtual RSChartAxes setX(RSChartAxe x)
		{
			// Builds a new pair with x replaced and the receiver's y shared by reference.
			SchemaException.ensure(x != null);
			return new RSChartAxes(x, y);
		}
		
		/// <summary>Y Axe</summary>
		/// <returns> y </returns>
		/// <returns> y </returns>
		public virtual RSChartAxes setY(RSChartAxe y)
		{
			// Builds a new pair with y replaced and the receiver's x shared by reference.
			SchemaException.ensure(y != null);
			return new RSChartAxes(x, y);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return obj is RSChartAxes && eq((RSChartAxes) obj);
		}
		
		public virtual bool eq(RSChartAxes obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((System.Object) this == (System.Object) obj)
			{
				return true;
			}
			// Compares x first and then y; each uses RSChartAxe.eq through the null-safe helpers
			// below.
			return eqX(this, obj) && eqY(this, obj);
		}
		
		private static bool eqX(RSChartAxes o1, RSChartAxes o2)
		{
			RSChartAxe f1 = o1.getX();
			RSChartAxe f2 = o2.getX();
			return f1 == null?f2 == null:(f2 != null && f1.eq(f2));
		}
		
		private static bool eqY(RSChartAxes o1, RSChartAxes o2)
		{
			RSChartAxe f1 = o1.getY();
			RSChartAxe f2 = o2.getY();
			return f1 == null?f2 == null:(f2 != null && f1.eq(f2));
		}
		
		/// <summary>
		/// Produces {x=..., y=...}, with each axe rendered by its own ToString.
		/// </summary>
		public  override System.String ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("x=");
			sb.append(getX());
			sb.append(", ");
			sb.append("y=");
			sb.append(getY());
			sb.append("}");
			return sb.ToString();
		}
		
		/// <summary>
		/// The two offsets differ by one, so the two axes contribute different terms even when
		/// their hashes are equal. If both axes are the same object, the terms do not cancel to
		/// zero the way a plain XOR of two equal hashes would.
		/// </summary>
		public  override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				h ^= x.GetHashCode() + - 874699480;
				h ^= y.GetHashCode() + - 874699479;
				this.hash = (h != 0)?h:TYPE_HASH;
			}
			return this.hash;
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			// build-in class type, ignore
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
	
	/// <summary>Background of Chart</summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSChartBackground : ImmObject
	{
		/// <summary>
		/// Tag selecting the payload kind: 0 is a Color, 1 a Gradient and 2 an RSChartImage. It is
		/// set only by the three create factories.
		/// </summary>
		private readonly int variant;
		
		/// <summary>
		/// Payload whose runtime type matches the variant; the as-methods cast it without any
		/// further type test.
		/// </summary>
		private readonly System.Object value;
		
		private const int TYPE_HASH = - 1425600725;
		
		private int hash;
		
		/// <summary>
		/// The null test here covers all three factories, so the payload is never null once
		/// construction succeeds through them.
		/// </summary>
		private RSChartBackground(int variant, System.Object value)
		{
			this.hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		/// <summary>Background color</summary>
		/// <returns> color
		/// </returns>
		public static RSChartBackground createColor(Color value)
		{
			// Variant 0. The Color reference is stored as the payload.
			return new RSChartBackground(0, value);
		}
		
		/// <summary>Background gradient</summary>
		/// <returns> gradient
		/// </returns>
		public static RSChartBackground createGradient(Gradient value)
		{
			return new RSChartBackground(1, value);
		}
		
		/// <summary>Background image</summary>
		/// <returns> image
		/// </returns>
		public static RSChartBackground createImage(RSChartImage value)
		{
			return new RSChartBackground(2, value);
		}
		
		/// <summary> 
		/// Creates a new RSChartBackground using createGradient method.
		/// The purpose of this method is to make it easier to use RSChartBackground
		/// when collecting Chart data from Database or XML file.
		/// 
		/// </summary>
		public static RSChartBackground mkGradient(System.String color1, System.String color2)
		{
			return RSChartBackground.createGradient(Gradient.create(color1, color2));
		}
		
		/// <summary> 
		/// Creates a new RSChartBackground using createImage method.
		/// The purpose of this method is to make it easier to use RSChartBackground
		/// when collecting Chart data from Database or XML file.
		/// 
		/// </summary>
		public static RSChartBackground mkImage(int width, int heigth, SchemaBinary data)
		{
			// Builds an RSChartImage from the width, height and binary data, then wraps it as
			// variant 2.
			return RSChartBackground.createImage(RSChartImage.create(width, heigth, data));
		}
		
		public virtual bool isColor()
		{
			return variant == 0;
		}
		
		public virtual Color asColor()
		{
			// The tag is ensured before the cast, so asking a gradient or image background for its
			// color goes through SchemaException.ensure and never reaches the cast with the wrong
			// tag.
			SchemaException.ensure(isColor());
			return (Color) this.value;
		}
		
		public virtual bool isGradient()
		{
			return variant == 1;
		}
		
		public virtual Gradient asGradient()
		{
			SchemaException.ensure(isGradient());
			return (Gradient) this.value;
		}
		
		public virtual bool isImage()
		{
			return variant == 2;
		}
		
		public virtual RSChartImage asImage()
		{
			SchemaException.ensure(isImage());
			return (RSChartImage) this.value;
		}
		
		/// <summary>
		/// Only verifies that the tag is one of the three known variants. Anything else raises
		/// Err.errM with this instance; the branches themselves do nothing.
		/// </summary>
		public virtual void  match()
		{
			if (isColor())
			{
			}
			else if (isGradient())
			{
			}
			else if (isImage())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		/// <summary>
		/// Like match, but each branch also calls the matching as-method, which exercises the tag
		/// check and the cast on the payload.
		/// </summary>
		public virtual void  matchUnpack()
		{
			if (isColor())
			{
				asColor();
			}
			else if (isGradient())
			{
				asGradient();
			}
			else if (isImage())
			{
				asImage();
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		/// <summary>
		/// Renders the variant name around the payload, for example "color(" followed by the
		/// color's own text and ")".
		/// </summary>
		public  override System.String ToString()
		{
			if (isColor())
			{
				return new StringBuffer().append("color(").append(asColor()).append(")").ToString();
			}
			else if (isGradient())
			{
				return new StringBuffer().append("gradient(").append(asGradient()).append(")").ToString();
			}
			else if (isImage())
			{
				return new StringBuffer().append("image(").append(asImage()).append(")").ToString();
			}
			else
			{
				// Reached only when the tag is outside 0 to 2.
				throw SchemaException.err();
			}
		}
		
		public virtual bool eq(RSChartBackground obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((System.Object) this == (System.Object) obj)
			{
				return true;
			}
			// Requires equal tags and then compares the payloads with Equals, not eq. Two
			// backgrounds are therefore equal exactly when their payload types' Equals says so.
			return this.variant == obj.variant && (this.value == null?obj.value == null:(obj.value != null && this.value.Equals(obj.value)));
		}
		
		public  override bool Equals(System.Object obj)
		{
			return obj is RSChartBackground && eq((RSChartBackground) obj);
		}
		
		public  override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// The seed depends only on the tag: variant 0 gives 1601, variant 1 gives
				// 1*(1-79)+1601 = 1523, and variant 2 gives 2*(2-79)+1601 = 1447. The payload hash
				// is then XORed in.
				int h = this.variant * (this.variant - 79) + 1601;
				System.Object f = this.value;
				if (f != null)
				{
					// Strings are hashed through StringImpl.hashCode and everything else through
					// ObjectImpl.hashCode; the null branch below is not reached for instances
					// built by the factories.
					h ^= (f is System.String)?StringImpl.hashCode((System.String) f):ObjectImpl.hashCode(f);
				}
				else
				{
					h ^= TYPE_HASH;
				}
				// A zero result is replaced by TYPE_HASH, which keeps 0 free as the "not computed"
				// marker.
				this.hash = (h != 0)?h:TYPE_HASH;
			}
			return this.hash;
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			// build-in class type, ignore
			ObjectImpl.clone(this);
			// Shallow copy: it shares the payload reference and carries over the cached hash.
			return base.MemberwiseClone();
		}
	}
	
	/// <summary>Conditional chooser for same Chart entities</summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSChartCondSel : ImmObject
	{
		private const int TYPE_HASH = 1915386107;
		
		private int hash;
		
		/// <summary>
		/// Shared instance for the payload-free x-axis variant, so repeated calls to createXAxisSel
		/// return the same object and eq succeeds on the reference check.
		/// </summary>
		private static readonly RSChartCondSel CONST_XAXISSEL = new RSChartCondSel(0);
		
		/// <summary>
		/// Shared instance for the payload-free y-axis variant, built the same way as the x-axis
		/// one.
		/// </summary>
		private static readonly RSChartCondSel CONST_YAXISSEL = new RSChartCondSel(1);
		
		/// <summary>
		/// Tag: 0 is the x axis, 1 the y axis and 2 a series with an integer payload.
		/// </summary>
		private readonly int variant;
		
		private readonly System.Object value;
		
		/// <summary>
		/// Used only for the two payload-free variants, whose value stays null.
		/// </summary>
		private RSChartCondSel(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		
		/// <summary>
		/// Used for the series variant; the payload must be non-null.
		/// </summary>
		private RSChartCondSel(int variant, System.Object value)
		{
			this.hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		/// <summary>x axe in group clause selected</summary>
		/// <returns> xAxisSel
		/// </returns>
		public static RSChartCondSel createXAxisSel()
		{
			return CONST_XAXISSEL;
		}
		
		/// <summary>y axe in group clause selected</summary>
		/// <returns> yAxisSel
		/// </returns>
		public static RSChartCondSel createYAxisSel()
		{
			return CONST_YAXISSEL;
		}
		
		/// <summary>Serie in group clause selected</summary>
		/// <returns> serieSel
		/// </returns>
		public static RSChartCondSel createSerieSel(int value)
		{
			// Each call builds a new instance with the index boxed as an Integer. Two selectors
			// for the same index are distinct objects, and eq relies on Integer.Equals to match
			// them.
			return new RSChartCondSel(2, new Integer(value));
		}
		
		public virtual bool isXAxisSel()
		{
			return variant == 0;
		}
		
		public virtual bool isYAxisSel()
		{
			return variant == 1;
		}
		
		public virtual bool isSerieSel()
		{
			return variant == 2;
		}
		
		/// <summary>
		/// The tag is ensured before unboxing, so calling this on an axis selector goes through
		/// SchemaException.ensure instead of casting a null payload.
		/// </summary>
		public virtual int asSerieSel()
		{
			SchemaException.ensure(isSerieSel());
			return ((Integer) this.value).intValue();
		}
		
		public virtual void  match()
		{
			if (isXAxisSel())
			{
			}
			else if (isYAxisSel())
			{
			}
			else if (isSerieSel())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		/// <summary>
		/// Only the series branch has a payload, so it is the only branch that unpacks anything.
		/// </summary>
		public virtual void  matchUnpack()
		{
			if (isXAxisSel())
			{
			}
			else if (isYAxisSel())
			{
			}
			else if (isSerieSel())
			{
				asSerieSel();
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		public  override System.String ToString()
		{
			if (isXAxisSel())
			{
				return "xAxisSel";
			}
			else if (isYAxisSel())
			{
				return "yAxisSel";
			}
			else if (isSerieSel())
			{
				// For example, createSerieSel(3) renders as "serieSel(3)"; the two axis variants
				// render as fixed names.
				return new StringBuffer().append("serieSel").append("(").append(asSerieSel()).append(")").ToString();
			}
			else
			{
				throw SchemaException.err();
			}
		}
		
		public virtual bool eq(RSChartCondSel obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((System.Object) this == (System.Object) obj)
			{
				return true;
			}
			// For the axis variants both payloads are null, so equal tags alone make them equal.
			// For series selectors the boxed indices are compared with Equals.
			return this.variant == obj.variant && (this.value == null?obj.value == null:(obj.value != null && this.value.Equals(obj.value)));
		}
		
		public  override bool Equals(System.Object obj)
		{
			return obj is RSChartCondSel && eq((RSChartCondSel) obj);
		}
		
		public  override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// The seed is 1601 for the x axis, 1523 for the y axis and 1447 for a series. The
				// axis variants take the null branch and XOR in TYPE_HASH; a series XORs in the
				// hash of its boxed index.
				int h = this.variant * (this.variant - 79) + 1601;
				System.Object f = this.value;
				if (f != null)
				{
					h ^= (f is System.String)?StringImpl.hashCode((System.String) f):ObjectImpl.hashCode(f);
				}
				else
				{
					h ^= TYPE_HASH;
				}
				this.hash = (h != 0)?h:TYPE_HASH;
			}
			return this.hash;
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			// build-in class type, ignore
			ObjectImpl.clone(this);
			// Shallow copy. For the two shared axis instances, the copy is a new object that is
			// still equal to them through eq.
			return base.MemberwiseClone();
		}
	}
	
	/// <summary>Data space of chart</summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSChartDataArea : ImmObject
	{
		/// <summary>
		/// Background and both grid styles are tested as non-null; the two visibility flags receive
		/// only constant checks. GetHashCode dereferences the three references directly.
		/// </summary>
		public static RSChartDataArea create(RSAreaFill background, RSBorderLine hGridStyle, RSBorderLine vGridStyle, bool hGridVisible, bool vGridVisible)
		{
			SchemaException.ensure(background != null);
			SchemaException.ensure(hGridStyle != null);
			SchemaException.ensure(vGridStyle != null);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new RSChartDataArea(background, hGridStyle, vGridStyle, hGridVisible, vGridVisible);
		}
		
		private readonly RSAreaFill background;
		
		private readonly RSBorderLine hGridStyle;
		
		private readonly RSBorderLine vGridStyle;
		
		private readonly bool hGridVisible;
		
		private readonly bool vGridVisible;
		
		private const int TYPE_HASH = 1618568340;
		
		private int hash;
		
		/// <summary>
		/// No checks of its own; callers pass tested or copied values, and the hash cache starts
		/// unset.
		/// </summary>
		private RSChartDataArea(RSAreaFill background, RSBorderLine hGridStyle, RSBorderLine vGridStyle, bool hGridVisible, bool vGridVisible)
		{
			this.hash = 0;
			this.background = background;
			this.hGridStyle = hGridStyle;
			this.vGridStyle = vGridStyle;
			this.hGridVisible = hGridVisible;
			this.vGridVisible = vGridVisible;
		}
		
		/// <summary>Background of space</summary>
		public virtual RSAreaFill getBackground()
		{
			return this.background;
		}
		
		/// <summary>
		/// Appearance of row grid
		/// 
		/// </summary>
		public virtual RSBorderLine getHGridStyle()
		{
			return this.hGridStyle;
		}
		
		/// <summary>
		/// Appearance of column grid
		/// 
		/// </summary>
		public virtual RSBorderLine getVGridStyle()
		{
			return this.vGridStyle;
		}
		
		/// <summary>Is row grid are visible</summary>
		public virtual bool getHGridVisible()
		{
			return this.hGridVisible;
		}
		
		/// <summary>
		/// Is column grid are visible
		/// 
		/// </summary>
		public virtual bool getVGridVisible()
		{
			return this.vGridVisible;
		}
		
		/// <summary>
		/// Replace background
		/// </summary>
		/// <returns> new space
		/// </returns>
		public virtual RSChartDataArea setBackground(RSAreaFill background)
		{
			// Returns a new data area with the background replaced and the other four fields
			// shared by reference.
			SchemaException.ensure(background != null);
			return new RSChartDataArea(background, hGridStyle, vGridStyle, hGridVisible, vGridVisible);
		}
		
		/// <summary>
		/// Replace row grid appearance
		/// </summary>
		/// <returns> new space
		/// </returns>
		public virtual RSChartDataArea setHGridStyle(RSBorderLine hGridStyle)
		{
			// Returns a new data area with the row grid style replaced; a null style is tested
			// first.
			SchemaException.ensure(hGridStyle != null);
			return new RSChartDataArea(background, hGridStyle, vGridStyle, hGridVisible, vGridVisible);
		}
		
		/// <summary>
		/// Replace column grid appearance
		/// </summary>
		/// <returns> new space
		/// </returns>
		public virtual RSChartDataArea setVGridStyle(RSBorderLine vGridStyle)
		{
			// Returns a new data area with the column grid style replaced; a null style is tested
			// first.
			SchemaException.ensure(vGridStyle != null);
			return new RSChartDataArea(background, hGridStyle, vGridStyle, hGridVisible, vGridVisible);
		}
		
		/// <summary>
		/// Replace row grid visible
		/// </summary>
		/// <returns> new space
		/// </returns>
		public virtual RSChartDataArea setHGridVisible(bool hGridVisible)
		{
			// Returns a copy with the row grid flag replaced.
			SchemaException.ensure(true);
			return new RSChartDataArea(background, hGridStyle, vGridStyle, hGridVisible, vGridVisible);
		}
		
		/// <summary>
		/// Replace column grid visible
		/// </summary>
		/// <returns> new space
		/// </returns>
		public virtual RSChartDataArea setVGridVisible(bool vGridVisible)
		{
			// Returns a copy with the column grid flag replaced.
			SchemaException.ensure(true);
			return new RSChartDataArea(background, hGridStyle, vGridStyle, hGridVisible, vGridVisible);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return obj is RSChartDataArea && eq((RSChartDataArea) obj);
		}
		
		public virtual bool eq(RSChartDataArea obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((System.Object) this == (System.Object) obj)
			{
				return true;
			}
			// Short-circuits in field order: the background first, then both grid styles, then
			// both flags.
			return eqBackground(this, obj) && eqHGridStyle(this, obj) && eqVGridStyle(this, obj) && eqHGridVisible(this, obj) && eqVGridVisible(this, obj);
		}
		
		private static bool eqBackground(RSChartDataArea o1, RSChartDataArea o2)
		{
			RSAreaFill f1 = o1.getBackground();
			RSAreaFill f2 = o2.getBackground();
			// The background is compared with RSAreaFill.eq once both sides are known to be
			// non-null.
			return f1 == null?f2 == null:(f2 != null && f1.eq(f2));
		}
		
		private static bool eqHGridStyle(RSChartDataArea o1, RSChartDataArea o2)
		{
			RSBorderLine f1 = o1.getHGridStyle();
			RSBorderLine f2 = o2.getHGridStyle();
			return f1 == null?f2 == null:(f2 != null && f1.eq(f2));
		}
		
		private static bool eqVGridStyle(RSChartDataArea o1, RSChartDataArea o2)
		{
			RSBorderLine f1 = o1.getVGridStyle();
			RSBorderLine f2 = o2.getVGridStyle();
			return f1 == null?f2 == null:(f2 != null && f1.eq(f2));
		}
		
		private static bool eqHGridVisible(RSChartDataArea o1, RSChartDataArea o2)
		{
			bool v1 = o1.getHGridVisible();
			bool v2 = o2.getHGridVisible();
			return v1 == v2;
		}
		
		private static bool eqVGridVisible(RSChartDataArea o1, RSChartDataArea o2)
		{
			bool v1 = o1.getVGridVisible();
			bool v2 = o2.getVGridVisible();
			return v1 == v2;
		}
		
		/// <summary>
		/// Produces {background=..., hGridStyle=..., vGridStyle=..., hGridVisible=...,
		/// vGridVisible=...}, with nested values rendered by their own ToString.
		/// </summary>
		public  override System.String ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("background=");
			sb.append(getBackground());
			sb.append(", ");
			sb.append("hGridStyle=");
			sb.append(getHGridStyle());
			sb.append(", ");
			sb.append("vGridStyle=");
			sb.append(getVGridStyle());
			sb.append(", ");
			sb.append("hGridVisible=");
			sb.append(getHGridVisible());
			sb.append(", ");
			sb.append("vGridVisible=");
			sb.append(getVGridVisible());
			sb.append("}");
			return sb.ToString();
		}
		
		public  override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// The two grid styles get different offsets, so swapping the row and column styles
				// generally changes the hash even though both are RSBorderLine values.
				int h = TYPE_HASH;
				h ^= background.GetHashCode() + 868316798;
				h ^= hGridStyle.GetHashCode() + - 2078608429;
				h ^= vGridStyle.GetHashCode() + - 534830203;
				// Each flag XORs in one of two fixed constants for true and false, so flipping a
				// flag always changes the result.
				h ^= (hGridVisible)?1959052820:- 1959052821;
				h ^= (vGridVisible)?- 528756410:528756409;
				// A zero result is replaced by TYPE_HASH so the cached value is never 0.
				this.hash = (h != 0)?h:TYPE_HASH;
			}
			return this.hash;
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			// build-in class type, ignore
			ObjectImpl.clone(this);
			// Shallow copy: it shares every field reference and the cached hash.
			return base.MemberwiseClone();
		}
	}
}
