/*
 * Holds an optional image for picture content as an immutable value. Equality treats two missing
 * images as equal, and the hash is cached after first use.
 */
using genrap.reportschema.@base;
using schema.runtime.datatypes;
using schema.runtime.err;
using io = System.IO;

namespace genrap.rtfimporter.types
{

	public class PictureContent : ImmObject
	{
	
		private const int TYPE_HASH = 506544571;
		private int hash = 0;
	
		private readonly RSImage pic;
	
		private PictureContent(RSImage picOrNull)
		{
			pic = picOrNull;
		}
	
		public static PictureContent create(RSImage picOrNull)
		{
			return new PictureContent(picOrNull);
		}
	
	
	
		public virtual RSImage tryGetPic()
		{
			return pic;
		}
	

		/// <summary>
		/// The image is the only field, so the new instance carries nothing over from this one.
		/// </summary>
		public virtual PictureContent setPic(RSImage picOrNull)
		{
			return new PictureContent(picOrNull);
		}
	
	
		public override bool Equals(object obj)
		{
			return (obj is PictureContent && eq((PictureContent)obj));
		}
	
		public virtual bool eq(PictureContent /* PictureContent */ obj)
		{
			if (obj == null)
				return false;	
			if (this == obj)
				return true;	
			// Equal when both images are missing or the first image's eq accepts the second.
			return eqPic(this,obj);
		}
	
		private static bool eqPic(PictureContent o1, PictureContent o2)
		{
			RSImage f1 = o1.tryGetPic();
			RSImage f2 = o2.tryGetPic();
			return 
				(f1 == null  ?  f2 == null  :  (f2 != null && f1.eq(f2)));
		}

	
		public override string ToString()
		{
			var s = new io.StringWriter();
			s.Write("{");
			s.Write("pic=");
			s.Write((object)tryGetPic() ?? "null");
			s.Write("}");
			return s.ToString();
		}
	
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				hash = TYPE_HASH;
				// With no image only the constant is XORed in, giving TYPE_HASH ^ 1227385402.
				hash ^= (pic != null) ? pic.GetHashCode() + 1227385402 : 1227385402;
				hash = hash != 0 ? hash : TYPE_HASH;
			}
			return hash;
		}
	}

}
