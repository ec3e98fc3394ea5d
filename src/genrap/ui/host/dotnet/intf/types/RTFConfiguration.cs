/*
 * Holds two immutable boolean options for RTF output, hiResPictures and wordpadCompatibility.
 * create and both set methods accept any values, and each set method returns a new instance
 * without touching the receiver. eq compares the two flags. GetHashCode caches an XOR of TYPE_HASH
 * with one constant per flag.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.host.dotnet.intf.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RTFConfiguration : ImmObject
    {
		private const int TYPE_HASH = 573551890;
		/// <summary>
		/// Lazily filled hash cache, where zero means not yet computed.
		/// </summary>
		private int hash;
		private readonly bool hiResPictures;
		private readonly bool wordpadCompatibility;
		
		/// <summary>
		/// Private, so instances come only from create or the setters.
		/// </summary>
		private RTFConfiguration(bool hiResPictures, bool wordpadCompatibility)
		{
			this.hash = 0;
			this.hiResPictures = hiResPictures;
			this.wordpadCompatibility = wordpadCompatibility;
		}
		
		/// <summary>
		/// Neither flag is constrained, so both checks are constant true.
		/// </summary>
		public static RTFConfiguration create(bool hiResPictures, bool wordpadCompatibility)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new RTFConfiguration(hiResPictures, wordpadCompatibility);
		}
		
		public virtual bool getHiResPictures()
		{
			return this.hiResPictures;
		}
		
		public virtual bool getWordpadCompatibility()
		{
			return this.wordpadCompatibility;
		}
		
		/// <summary>
		/// Returns a copy with only hiResPictures replaced. The copy's hash cache starts empty.
		/// </summary>
		public virtual RTFConfiguration setHiResPictures(bool hiResPictures)
		{
			SchemaException.ensure(true);
			return new RTFConfiguration(hiResPictures, this.wordpadCompatibility);
		}
		
		public virtual RTFConfiguration setWordpadCompatibility(bool wordpadCompatibility)
		{
			SchemaException.ensure(true);
			return new RTFConfiguration(this.hiResPictures, wordpadCompatibility);
		}
		
		public override bool Equals(object obj)
		{
			return (obj is RTFConfiguration && this.eq((RTFConfiguration)obj));
		}
		
		public virtual bool eq(RTFConfiguration obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object)this == (object)obj)
			{
				return true;
			}
			// Equal only when both flags match.
			return (RTFConfiguration.eqHiResPictures(this, obj) && RTFConfiguration.eqWordpadCompatibility(this, obj));
		}
		
		private static bool eqHiResPictures(RTFConfiguration o1, RTFConfiguration o2)
		{
			bool v1 = o1.getHiResPictures();
			bool v2 = o2.getHiResPictures();
			return (v1 == v2);
		}
		
		private static bool eqWordpadCompatibility(RTFConfiguration o1, RTFConfiguration o2)
		{
			bool v1 = o1.getWordpadCompatibility();
			bool v2 = o2.getWordpadCompatibility();
			return (v1 == v2);
		}
		
		public override string ToString()
		{
			java.lang.StringBuffer bld = new java.lang.StringBuffer();
			bld.append("{");
			bld.append("hiResPictures=");
			bld.append(this.getHiResPictures());
			bld.append(", ");
			bld.append("wordpadCompatibility=");
			bld.append(this.getWordpadCompatibility());
			bld.append("}");
			return bld.ToString();
		}
		
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				// The constants are bitwise complements, so with both flags false h is TYPE_HASH ^
				// 507413275 ^ 388219912. Turning hiResPictures on flips every bit of the first
				// term.
				h ^= (hiResPictures ? -507413276 : 507413275);
				h ^= (wordpadCompatibility ? -388219913 : 388219912);
				// Only four flag combinations exist, so there are at most four distinct hashes. A
				// zero result is stored as TYPE_HASH.
				this.hash = (h == 0 ? TYPE_HASH : h);
			}
			return this.hash;
		}
		
		/// <summary>
		/// Calls ObjectImpl.clone(this), then returns a shallow copy with the same flags and cached
		/// hash. The attribute lists CloneNotSupportedException as a possible throw.
		/// </summary>
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
