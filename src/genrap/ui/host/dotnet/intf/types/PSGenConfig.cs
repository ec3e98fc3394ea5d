/*
 * Holds immutable PostScript generation options: two flags, enableDeflateCompression and
 * embedFontsOnEachPage, and a PSGradientType for gradientGeneration. create and
 * setGradientGeneration reject a null gradient type. Each set method returns a new instance and
 * leaves the receiver unchanged. eq compares the flags directly and compares the gradient type
 * through PSGradientType.eq. GetHashCode caches a mix of the same three fields.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.host.dotnet.intf.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class PSGenConfig : ImmObject
    {
		private const int TYPE_HASH = 162196463;
		/// <summary>
		/// Lazily filled hash cache, where zero means not yet computed.
		/// </summary>
		private int hash;
		private readonly bool enableDeflateCompression;
		private readonly bool embedFontsOnEachPage;
		/// <summary>
		/// Never null once built through create or setGradientGeneration. GetHashCode relies on
		/// this.
		/// </summary>
		private readonly PSGradientType gradientGeneration;
		
		/// <summary>
		/// Private, so the null check in create or setGradientGeneration cannot be bypassed.
		/// </summary>
		private PSGenConfig(bool enableDeflateCompression, bool embedFontsOnEachPage, PSGradientType gradientGeneration)
		{
			this.hash = 0;
			this.enableDeflateCompression = enableDeflateCompression;
			this.embedFontsOnEachPage = embedFontsOnEachPage;
			this.gradientGeneration = gradientGeneration;
		}
		
		public static PSGenConfig create(bool enableDeflateCompression, bool embedFontsOnEachPage, PSGradientType gradientGeneration)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			// The gradient type is the only field that is checked; the two flag checks are
			// constant true.
			SchemaException.ensure(null != gradientGeneration);
			return new PSGenConfig(enableDeflateCompression, embedFontsOnEachPage, gradientGeneration);
		}
		
		public virtual bool getEnableDeflateCompression()
		{
			return this.enableDeflateCompression;
		}
		
		public virtual bool getEmbedFontsOnEachPage()
		{
			return this.embedFontsOnEachPage;
		}
		
		public virtual PSGradientType getGradientGeneration()
		{
			return this.gradientGeneration;
		}
		
		public virtual PSGenConfig setEnableDeflateCompression(bool enableDeflateCompression)
		{
			SchemaException.ensure(true);
			return new PSGenConfig(enableDeflateCompression, this.embedFontsOnEachPage, this.gradientGeneration);
		}
		
		public virtual PSGenConfig setEmbedFontsOnEachPage(bool embedFontsOnEachPage)
		{
			SchemaException.ensure(true);
			return new PSGenConfig(this.enableDeflateCompression, embedFontsOnEachPage, this.gradientGeneration);
		}
		
		/// <summary>
		/// Same non-null rule as create. The returned copy starts with an empty hash cache.
		/// </summary>
		public virtual PSGenConfig setGradientGeneration(PSGradientType gradientGeneration)
		{
			SchemaException.ensure(null != gradientGeneration);
			return new PSGenConfig(this.enableDeflateCompression, this.embedFontsOnEachPage, gradientGeneration);
		}
		
		public override bool Equals(object obj)
		{
			return (obj is PSGenConfig && this.eq((PSGenConfig)obj));
		}
		
		public virtual bool eq(PSGenConfig obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object)this == (object)obj)
			{
				return true;
			}
			// Checks the flags first and the gradient type last, stopping at the first mismatch.
			return (PSGenConfig.eqEnableDeflateCompression(this, obj) && PSGenConfig.eqEmbedFontsOnEachPage(this, obj) && PSGenConfig.eqGradientGeneration(this, obj));
		}
		
		private static bool eqEnableDeflateCompression(PSGenConfig o1, PSGenConfig o2)
		{
			bool v1 = o1.getEnableDeflateCompression();
			bool v2 = o2.getEnableDeflateCompression();
			return (v1 == v2);
		}
		
		private static bool eqEmbedFontsOnEachPage(PSGenConfig o1, PSGenConfig o2)
		{
			bool v1 = o1.getEmbedFontsOnEachPage();
			bool v2 = o2.getEmbedFontsOnEachPage();
			return (v1 == v2);
		}
		
		private static bool eqGradientGeneration(PSGenConfig o1, PSGenConfig o2)
		{
			PSGradientType v1 = o1.getGradientGeneration();
			PSGradientType v2 = o2.getGradientGeneration();
			// Compares by value. Two separate createFunction(3) results are distinct objects but
			// still equal here, because PSGradientType.eq compares the variant and the boxed
			// number.
			return (null == v1 ? 
				null == v2 : 
				null != v2 && v1.eq(v2));
		}
		
		public override string ToString()
		{
			java.lang.StringBuffer bld = new java.lang.StringBuffer();
			bld.append("{");
			bld.append("enableDeflateCompression=");
			bld.append(this.getEnableDeflateCompression());
			bld.append(", ");
			bld.append("embedFontsOnEachPage=");
			bld.append(this.getEmbedFontsOnEachPage());
			bld.append(", ");
			bld.append("gradientGeneration=");
			// The cast to object makes the gradient type's own ToString produce none, shades or
			// function(n).
			bld.append((object)this.getGradientGeneration());
			bld.append("}");
			return bld.ToString();
		}
		
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				// The true and false constants are bitwise complements (~687277969 == -687277970).
				h ^= (enableDeflateCompression ? -687277970 : 687277969);
				h ^= (embedFontsOnEachPage ? -1188523638 : 1188523637);
				// Uses PSGradientType.GetHashCode, which is built from the same variant and
				// payload that its eq compares.
				h ^= (gradientGeneration.GetHashCode() + 316019128);
				// Zero is replaced by TYPE_HASH so that the cache check does not recompute on
				// every call.
				this.hash = (h == 0 ? TYPE_HASH : h);
			}
			return this.hash;
		}
		
		/// <summary>
		/// Shallow copy that shares the gradient type instance and the cached hash.
		/// </summary>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
