/*
 * Holds the current RTF color as an immutable value. create and setCurColor each reject a null
 * color and return a new instance instead of changing this one. Equality compares the held color
 * through its own eq method. The hash is computed on first use and cached in a field, with zero
 * reserved to mean not yet computed.
 */
namespace genrap.rtfimporter.types
{
	using System;

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ColorState : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -1022908658;
		
		/// <summary>
		/// Cached hash. A value of 0 means it has not been computed yet, which is why GetHashCode
		/// never stores 0.
		/// </summary>
		private int hash;
		private readonly genrap.convertschema.rtf.RtfColor curColor;
		
		private ColorState(genrap.convertschema.rtf.RtfColor curColor)
		{
			hash = 0;
			this.curColor = curColor;
		}
		
		public static ColorState create(genrap.convertschema.rtf.RtfColor curColor)
		{
			schema.runtime.err.SchemaException.ensure(curColor != null);
			return new ColorState(curColor);
		}
		
		public virtual genrap.convertschema.rtf.RtfColor getCurColor()
		{
			return curColor;
		}
		
		/// <summary>
		/// Returns a new ColorState; this instance keeps its old color.
		/// </summary>
		public virtual ColorState setCurColor(genrap.convertschema.rtf.RtfColor curColor)
		{
			schema.runtime.err.SchemaException.ensure(curColor != null);
			return new ColorState(curColor);
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is ColorState && eq((ColorState) obj);
		}
		
		public virtual bool eq(ColorState obj)
		{
			if (obj == null)
				return false;
			// The same-reference check short-circuits before the colors are compared.
			if (this == obj)
				return true;
			return eqCurColor(this, obj);
		}
		
		private static bool eqCurColor(ColorState o1, ColorState o2)
		{
			genrap.convertschema.rtf.RtfColor x1 = o1.getCurColor();
			genrap.convertschema.rtf.RtfColor x2 = o2.getCurColor();
			return
				(x1 == null ? x2 == null : x2 != null && x1.eq(x2));
		}
		
		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("curColor=");
			buf.Append(getCurColor());
			buf.Append("}");
			return buf.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Because + binds tighter than ^, this XORs TYPE_HASH with the sum of the color's
				// hash and the constant; in an unchecked context the sum wraps on overflow.
				h = h ^ curColor.GetHashCode() + -967091629;
				// A computed 0 is replaced by TYPE_HASH so the cache check above does not
				// recompute on every call.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// base.MemberwiseClone makes a shallow copy, so the clone shares curColor and carries
			// over the cached hash.
			return base.MemberwiseClone();
		}
	}
}
