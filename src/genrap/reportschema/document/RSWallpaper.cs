/*
 * Holds an immutable pairing of an RSImage and a Positioning. create and the two set methods check
 * their arguments for null through SchemaException.ensure and build a new instance, leaving the
 * receiver unchanged. Equality goes through eq, which returns true at once for the same reference
 * and otherwise compares both parts with their own eq. GetHashCode mixes the two part hashes into
 * one value and caches it in a field.
 */
using genrap.reportschema.@base;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.reportschema.document
{
	
	public class RSWallpaper : ImmObject
	{
		private const int TYPE_HASH = -1268179775;
		
		/// <summary>
		/// Zero means the hash has not been computed yet. GetHashCode fills it on the first call
		/// and never stores zero.
		/// </summary>
		private int hash;
		
		private readonly RSImage image;
		
		private readonly Positioning positioning;
		
		private RSWallpaper(RSImage image, Positioning positioning)
		{
			hash = 0;
			this.image = image;
			this.positioning = positioning;
		}
		
		public static RSWallpaper create(RSImage image, Positioning positioning)
		{
			if (image == null)
				SchemaException.ensure(false);
			if (positioning == null)
				SchemaException.ensure(false);
			return new RSWallpaper(image, positioning);
		}
		
		public virtual RSImage getImage()
		{
			return image;
		}
		
		public virtual Positioning getPositioning()
		{
			return positioning;
		}
		
		public virtual RSWallpaper setImage(RSImage image)
		{
			if (image == null)
				SchemaException.ensure(false);
			// The current positioning is carried into the copy, so only the image changes.
			return new RSWallpaper(image, positioning);
		}
		
		public virtual RSWallpaper setPositioning(Positioning positioning)
		{
			if (positioning == null)
				SchemaException.ensure(false);
			return new RSWallpaper(image, positioning);
		}
		
		public override bool Equals(System.Object obj)
		{
			bool result;
			if (!(obj is RSWallpaper) || !this.eq((RSWallpaper)obj))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}
		
		public virtual bool eq(RSWallpaper obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((System.Object) this == (System.Object) obj)
			{
				return true;
			}
			if (!eqImage(this, obj) || !eqPositioning(this, obj))
			{
				return false;
			}
			return true;
		}
		
		private static bool eqImage(RSWallpaper o1, RSWallpaper o2)
		{
			RSImage v1 = o1.getImage();
			RSImage v2 = o2.getImage();
			// Both null counts as equal and exactly one null as unequal. Otherwise RSImage.eq
			// decides.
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
		
		private static bool eqPositioning(RSWallpaper o1, RSWallpaper o2)
		{
			Positioning v1 = o1.getPositioning();
			Positioning v2 = o2.getPositioning();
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
		
		public override System.String ToString()
		{
			System.Text.StringBuilder result = new System.Text.StringBuilder();
			result.Append("{");
			result.Append("image=");
			result.Append(getImage());
			result.Append(", ");
			result.Append("positioning=");
			result.Append(getPositioning());
			result.Append("}");
			return result.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int result = TYPE_HASH;
				result ^= (image.GetHashCode() + -1604979189);
				result ^= (positioning.GetHashCode() + -641070391);
				// A result of exactly 0 is replaced by TYPE_HASH, so the cached value cannot be
				// mistaken for the not-yet-computed marker and recomputed on every call.
				hash = result != 0?result:TYPE_HASH;
			}
			return hash;
		}
		
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
