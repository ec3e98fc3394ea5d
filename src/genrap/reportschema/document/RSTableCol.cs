/*
 * Holds an immutable table-column description whose only property is an optional width. Instances
 * come from create or setWidth, and each call builds a new object rather than changing an existing
 * one. Equality treats two missing widths as equal and otherwise defers to the width's own eq. The
 * hash code is computed on first request and then cached.
 */
namespace genrap.reportschema.document
{
	using System;
	using IEnumerator = System.Collections.IEnumerator;
	
	
	
	
	
	
	/// <summary> RSTableCol
	/// 
	/// 
	/// 
	/// 
	/// 
	/// 
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSTableCol:schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Cached hash, where 0 means "not yet computed"; GetHashCode never stores 0, so the cache
		/// is filled at most once.
		/// </summary>
		private int hash;
		private const int TYPE_HASH = 540094515;
		public static RSTableCol create(genrap.reportschema.@base.Length widthOrNull)
		{
			
			return new RSTableCol(widthOrNull);
		}
		
		
		/// <Project-specific>
		/// ================================================================
		/// Project-specific
		/// ================================================================
		/// </Project-specific>
		private readonly genrap.reportschema.@base.Length width;
		private RSTableCol(genrap.reportschema.@base.Length width)
		{
			hash = 0;
			this.width = width;
		}

		public virtual genrap.reportschema.@base.Length tryGetWidth()
		{
			return width;
		}
		
		/// <summary>
		/// Returns a fresh instance with the given width (null allowed) and leaves this one
		/// unchanged.
		/// </summary>
		public virtual RSTableCol setWidth(genrap.reportschema.@base.Length widthOrNull)
		{
			return new RSTableCol(widthOrNull);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (obj is RSTableCol) && eq((RSTableCol) obj);
		}
		
		public virtual bool eq(RSTableCol obj)
		{
			
			if (obj == null)
			return false;
			
			
			// A reference match skips the field comparison.
			if (this == obj)
			return true;
			
			
			return eqWidth(this, obj);
		}
		
		private static bool eqWidth(RSTableCol o1, RSTableCol o2)
		{
			genrap.reportschema.@base.Length a = o1.tryGetWidth();
			genrap.reportschema.@base.Length b = o2.tryGetWidth();
			// Two null widths count as equal; a null and a non-null width never do.
			if (a == null)
			{
				return (b == null);
			}
			else
			{
				return (b != null && a.eq(b));
			}
		}
		
		public  override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			
			sb.Append("{");


			sb.Append("width=");
			// The cast to object lets ?? fall back to the string "null" when no width is set.
			sb.Append((object) this.tryGetWidth() ?? "null");
			
			sb.Append("}");
			return sb.ToString();
		}
		
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;


                // A null width contributes the bare constant, while a non-null width adds that
                // constant to its own hash (int addition wraps).
                h ^= width == null?- 1592165770:width.GetHashCode() + - 1592165770;
				// If the XOR happens to give 0, TYPE_HASH is stored instead, so the cache check
				// above still sees a computed value.
				hash = h == 0?TYPE_HASH:h;
			}
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// Returns the shallow copy from base.MemberwiseClone; the result of the
			// ObjectImpl.clone call above is not used.
			return base.MemberwiseClone();
		}
	}
}
