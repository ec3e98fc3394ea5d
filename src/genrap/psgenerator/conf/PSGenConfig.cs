/*
 * Holds two boolean settings and a PSGradientType choice as an immutable value. create and
 * setGradientGeneration require a non-null gradient, and every setter returns a new instance with
 * the other fields copied over. eq compares the flags first and then delegates the gradient
 * comparison to PSGradientType.eq. GetHashCode mixes in the gradient's own hash and caches the
 * result in the instance.
 */
using System;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.cor;

namespace genrap.psgenerator.conf
{
	public class PSGenConfig : ImmObject
	{
		private const int TYPE_HASH = 162196463;
		/// <summary>
		/// Cached hash code, where 0 means not yet computed.
		/// </summary>
		private       int hash;
		
		private readonly bool enableDeflateCompression;
		private readonly bool embedFontsOnEachPage;
		/// <summary>
		/// Kept non-null by the checks in create and setGradientGeneration. GetHashCode
		/// dereferences it with no null test, so it depends on that rule.
		/// </summary>
		private readonly PSGradientType gradientGeneration;
		private PSGenConfig(bool enableDeflateCompression, bool embedFontsOnEachPage,
		                    PSGradientType gradientGeneration)
		{
			this.hash = 0;
			this.enableDeflateCompression = enableDeflateCompression;
			this.embedFontsOnEachPage = embedFontsOnEachPage;
			this.gradientGeneration = gradientGeneration;
		}
		
		// --- Constructor
		public static PSGenConfig create(bool enableDeflateCompression, bool embedFontsOnEachPage,
		                                 PSGradientType gradientGeneration)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			// Only the gradient is constrained here. The two flag checks pass a constant true.
			SchemaException.ensure(gradientGeneration != null);
			return new PSGenConfig(enableDeflateCompression, embedFontsOnEachPage, gradientGeneration);
		}

		// --- Getters
		public virtual bool getEnableDeflateCompression()
		{
			return enableDeflateCompression;
		}
		public virtual bool getEmbedFontsOnEachPage()
		{
			return embedFontsOnEachPage;
		}
		public virtual PSGradientType getGradientGeneration()
		{
			return gradientGeneration;
		}
		
		// --- Changers
		public virtual PSGenConfig setEnableDeflateCompression(bool enableDeflateCompression)
		{
			SchemaException.ensure(true);
			return new PSGenConfig(enableDeflateCompression, embedFontsOnEachPage, gradientGeneration);
		}
		public virtual PSGenConfig setEmbedFontsOnEachPage(bool embedFontsOnEachPage)
		{
			SchemaException.ensure(true);
			return new PSGenConfig(enableDeflateCompression, embedFontsOnEachPage, gradientGeneration);
		}
		public virtual PSGenConfig setGradientGeneration(PSGradientType gradientGeneration)
		{
			SchemaException.ensure(gradientGeneration != null);
			// The non-null rule from create is repeated here, so a replaced config can never hold
			// a null gradient.
			return new PSGenConfig(enableDeflateCompression, embedFontsOnEachPage, gradientGeneration);
		}


		public override bool Equals(Object obj)
		{
			return (obj is PSGenConfig && eq((PSGenConfig)obj));
		}
		public virtual bool eq(PSGenConfig obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;

			// The two cheap boolean comparisons run before the gradient comparison. && stops at
			// the first difference.
			return eqEnableDeflateCompression(this, obj) && eqEmbedFontsOnEachPage(this, obj)
				&& eqGradientGeneration(this, obj);
		}
		
		private static bool eqEnableDeflateCompression(PSGenConfig o1, PSGenConfig o2)
		{
			bool enableDeflateCompression1 = o1.getEnableDeflateCompression();
			bool enableDeflateCompression2 = o2.getEnableDeflateCompression();
			return enableDeflateCompression1 == enableDeflateCompression2;
		}
		private static bool eqEmbedFontsOnEachPage(PSGenConfig o1, PSGenConfig o2)
		{
			bool embedFontsOnEachPage1 = o1.getEmbedFontsOnEachPage();
			bool embedFontsOnEachPage2 = o2.getEmbedFontsOnEachPage();
			return embedFontsOnEachPage1 == embedFontsOnEachPage2;
		}
		private static bool eqGradientGeneration(PSGenConfig o1, PSGenConfig o2)
		{
			PSGradientType gradientGeneration1 = o1.getGradientGeneration();
			PSGradientType gradientGeneration2 = o2.getGradientGeneration();
			// Both null counts as equal, and one null as unequal. Non-null gradients are compared
			// by PSGradientType.eq, which matches both the variant and the payload.
			if (gradientGeneration1 == null) { return gradientGeneration2 == null; } else
			if (gradientGeneration2 == null) { return false; }
			return gradientGeneration1.eq(gradientGeneration2);
		}

		public override String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("enableDeflateCompression="); buf.append(getEnableDeflateCompression());
			buf.append(", ");
			buf.append("embedFontsOnEachPage="); buf.append(getEmbedFontsOnEachPage());
			buf.append(", ");
			// The cast to Object selects the object overload of append, so the gradient appears in
			// its text form, such as none, shades or function(3).
			buf.append("gradientGeneration="); buf.append((Object)getGradientGeneration());
			buf.append("}");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// The true and false constants for each flag are bitwise complements of each
				// other, so flipping a flag inverts all bits of its contribution.
				h ^= !enableDeflateCompression ? 687277969 /* PSGenConfig.enableDeflateCompression*/ : -687277970;
				h ^= !embedFontsOnEachPage ? 1188523637 /* PSGenConfig.embedFontsOnEachPage*/ : -1188523638;
				// The gradient's own hash is offset by a field-specific constant before XOR. A
				// null gradient here would throw.
				h ^= gradientGeneration.GetHashCode() + 316019128 /* PSGenConfig.gradientGeneration*/;
				// A zero result is stored as TYPE_HASH so the cache check above does not recompute
				// it on every call.
				hash = h == 0 ? TYPE_HASH : h;
			}
			return hash;
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			// Returns a shallow copy that shares the same PSGradientType instance as the original.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
