/*
 * Holds an immutable record of ten positioning settings: three flags saying whether content may be
 * stretched, centered or tiled, an integer weight for each of those three modes, and a
 * preferred-full-size flag and a stretch flag for each axis. Instances come only from create, and
 * each set method returns a new instance with one field replaced, so a value never changes after
 * it is built. eq compares all ten fields and backs Equals. GetHashCode mixes the same ten fields
 * and caches the result in hash, the only mutable field.
 */
using schema.runtime.err;
using schema.runtime.datatypes;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;

namespace genrap.geom.clipboard.html.importHtml.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PositioningVars : ImmObject
	{
		/// <summary>
		/// Cached hash code, where 0 means not yet computed, which is why GetHashCode never stores
		/// 0; every copy made by a set method goes through the constructor and so starts at 0
		/// again.
		/// </summary>
		private int hash;

		private readonly bool mayBeStretched;

		private readonly bool mayBeCentered;

		private readonly bool mayBeTiled;

		private readonly int stretchedWeight;

		private readonly int centeredWeight;

		private readonly int tiledWeight;

		private readonly bool isPrefVertFullSize;

		private readonly bool isPrefHorizFullSize;

		private readonly bool isSetVertStretch;

		private readonly bool isSetHorizStretch;

		private const int TYPE_HASH = 1520015301;

		/// <summary>
		/// Private, so create and the set methods are the only ways to build an instance; arguments
		/// are stored as given, with no bounds on the weights.
		/// </summary>
		private PositioningVars(bool mayBeStretched, bool mayBeCentered, bool mayBeTiled, int stretchedWeight, int centeredWeight, int tiledWeight, bool isPrefVertFullSize, bool isPrefHorizFullSize, bool isSetVertStretch, bool isSetHorizStretch)
		{
			hash = 0;
			this.mayBeStretched = mayBeStretched;
			this.mayBeCentered = mayBeCentered;
			this.mayBeTiled = mayBeTiled;
			this.stretchedWeight = stretchedWeight;
			this.centeredWeight = centeredWeight;
			this.tiledWeight = tiledWeight;
			this.isPrefVertFullSize = isPrefVertFullSize;
			this.isPrefHorizFullSize = isPrefHorizFullSize;
			this.isSetVertStretch = isSetVertStretch;
			this.isSetHorizStretch = isSetHorizStretch;
		}

		/// <summary>
		/// Builds a new instance from all ten values, taken in constructor order; each weight may
		/// be any int, including negatives.
		/// </summary>
		public static PositioningVars create(bool mayBeStretched, bool mayBeCentered, bool mayBeTiled, int stretchedWeight, int centeredWeight, int tiledWeight, bool isPrefVertFullSize, bool isPrefHorizFullSize, bool isSetVertStretch, bool isSetHorizStretch)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new PositioningVars(mayBeStretched, mayBeCentered, mayBeTiled, stretchedWeight, centeredWeight, tiledWeight, isPrefVertFullSize, isPrefHorizFullSize, isSetVertStretch, isSetHorizStretch);
		}

		public virtual bool getMayBeStretched()
		{
			return mayBeStretched;
		}

		public virtual bool getMayBeCentered()
		{
			return mayBeCentered;
		}

		public virtual bool getMayBeTiled()
		{
			return mayBeTiled;
		}

		/// <summary>
		/// The three weights are plain ints; nothing in this type ties them to the matching may-be
		/// flags or limits their range.
		/// </summary>
		public virtual int getStretchedWeight()
		{
			return stretchedWeight;
		}

		public virtual int getCenteredWeight()
		{
			return centeredWeight;
		}

		public virtual int getTiledWeight()
		{
			return tiledWeight;
		}

		public virtual bool getIsPrefVertFullSize()
		{
			return isPrefVertFullSize;
		}

		public virtual bool getIsPrefHorizFullSize()
		{
			return isPrefHorizFullSize;
		}

		public virtual bool getIsSetVertStretch()
		{
			return isSetVertStretch;
		}

		public virtual bool getIsSetHorizStretch()
		{
			return isSetHorizStretch;
		}

		/// <summary>
		/// Like every set method below, leaves this instance untouched and returns a fresh copy
		/// that differs only in the named field, so callers must keep the return value.
		/// </summary>
		public virtual PositioningVars setMayBeStretched(bool mayBeStretched)
		{
			SchemaException.ensure(true);
			return new PositioningVars(mayBeStretched, mayBeCentered, mayBeTiled, stretchedWeight, centeredWeight, tiledWeight, isPrefVertFullSize, isPrefHorizFullSize, isSetVertStretch, isSetHorizStretch);
		}

		public virtual PositioningVars setMayBeCentered(bool mayBeCentered)
		{
			SchemaException.ensure(true);
			return new PositioningVars(mayBeStretched, mayBeCentered, mayBeTiled, stretchedWeight, centeredWeight, tiledWeight, isPrefVertFullSize, isPrefHorizFullSize, isSetVertStretch, isSetHorizStretch);
		}

		public virtual PositioningVars setMayBeTiled(bool mayBeTiled)
		{
			SchemaException.ensure(true);
			return new PositioningVars(mayBeStretched, mayBeCentered, mayBeTiled, stretchedWeight, centeredWeight, tiledWeight, isPrefVertFullSize, isPrefHorizFullSize, isSetVertStretch, isSetHorizStretch);
		}

		public virtual PositioningVars setStretchedWeight(int stretchedWeight)
		{
			SchemaException.ensure(true);
			return new PositioningVars(mayBeStretched, mayBeCentered, mayBeTiled, stretchedWeight, centeredWeight, tiledWeight, isPrefVertFullSize, isPrefHorizFullSize, isSetVertStretch, isSetHorizStretch);
		}

		public virtual PositioningVars setCenteredWeight(int centeredWeight)
		{
			SchemaException.ensure(true);
			return new PositioningVars(mayBeStretched, mayBeCentered, mayBeTiled, stretchedWeight, centeredWeight, tiledWeight, isPrefVertFullSize, isPrefHorizFullSize, isSetVertStretch, isSetHorizStretch);
		}

		public virtual PositioningVars setTiledWeight(int tiledWeight)
		{
			SchemaException.ensure(true);
			return new PositioningVars(mayBeStretched, mayBeCentered, mayBeTiled, stretchedWeight, centeredWeight, tiledWeight, isPrefVertFullSize, isPrefHorizFullSize, isSetVertStretch, isSetHorizStretch);
		}

		public virtual PositioningVars setIsPrefVertFullSize(bool isPrefVertFullSize)
		{
			SchemaException.ensure(true);
			return new PositioningVars(mayBeStretched, mayBeCentered, mayBeTiled, stretchedWeight, centeredWeight, tiledWeight, isPrefVertFullSize, isPrefHorizFullSize, isSetVertStretch, isSetHorizStretch);
		}

		public virtual PositioningVars setIsPrefHorizFullSize(bool isPrefHorizFullSize)
		{
			SchemaException.ensure(true);
			return new PositioningVars(mayBeStretched, mayBeCentered, mayBeTiled, stretchedWeight, centeredWeight, tiledWeight, isPrefVertFullSize, isPrefHorizFullSize, isSetVertStretch, isSetHorizStretch);
		}

		public virtual PositioningVars setIsSetVertStretch(bool isSetVertStretch)
		{
			SchemaException.ensure(true);
			return new PositioningVars(mayBeStretched, mayBeCentered, mayBeTiled, stretchedWeight, centeredWeight, tiledWeight, isPrefVertFullSize, isPrefHorizFullSize, isSetVertStretch, isSetHorizStretch);
		}

		public virtual PositioningVars setIsSetHorizStretch(bool isSetHorizStretch)
		{
			SchemaException.ensure(true);
			return new PositioningVars(mayBeStretched, mayBeCentered, mayBeTiled, stretchedWeight, centeredWeight, tiledWeight, isPrefVertFullSize, isPrefHorizFullSize, isSetVertStretch, isSetHorizStretch);
		}

		public override bool Equals(object obj)
		{
			int result;
			// Anything that is not a PositioningVars, including null, compares unequal; otherwise
			// the field-by-field check in eq decides.
			if (!(obj is PositioningVars) || !eq((PositioningVars)obj))
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
			return (byte)result != 0;
		}

		/// <summary>
		/// Returns false for null and true at once for the same reference; otherwise compares the
		/// ten fields in declaration order and stops at the first difference.
		/// </summary>
		public virtual bool eq(PositioningVars obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqMayBeStretched(this, obj) && eqMayBeCentered(this, obj) && eqMayBeTiled(this, obj) && eqStretchedWeight(this, obj) && eqCenteredWeight(this, obj) && eqTiledWeight(this, obj) && eqIsPrefVertFullSize(this, obj) && eqIsPrefHorizFullSize(this, obj) && eqIsSetVertStretch(this, obj) && eqIsSetHorizStretch(this, obj);
		}

		/// <summary>
		/// Each eq helper reads one field from both objects through its getter and compares with
		/// ==; because the getters are virtual, a subclass override changes what is compared.
		/// </summary>
		private static bool eqMayBeStretched(PositioningVars o1, PositioningVars o2)
		{
			bool b = o1.getMayBeStretched();
			bool mayBeStretched = o2.getMayBeStretched();
			return b == mayBeStretched;
		}

		private static bool eqMayBeCentered(PositioningVars o1, PositioningVars o2)
		{
			bool b = o1.getMayBeCentered();
			bool mayBeCentered = o2.getMayBeCentered();
			return b == mayBeCentered;
		}

		private static bool eqMayBeTiled(PositioningVars o1, PositioningVars o2)
		{
			bool b = o1.getMayBeTiled();
			bool mayBeTiled = o2.getMayBeTiled();
			return b == mayBeTiled;
		}

		private static bool eqStretchedWeight(PositioningVars o1, PositioningVars o2)
		{
			int i = o1.getStretchedWeight();
			int stretchedWeight = o2.getStretchedWeight();
			return i == stretchedWeight;
		}

		private static bool eqCenteredWeight(PositioningVars o1, PositioningVars o2)
		{
			int i = o1.getCenteredWeight();
			int centeredWeight = o2.getCenteredWeight();
			return i == centeredWeight;
		}

		private static bool eqTiledWeight(PositioningVars o1, PositioningVars o2)
		{
			int i = o1.getTiledWeight();
			int tiledWeight = o2.getTiledWeight();
			return i == tiledWeight;
		}

		private static bool eqIsPrefVertFullSize(PositioningVars o1, PositioningVars o2)
		{
			bool b = o1.getIsPrefVertFullSize();
			bool isPrefVertFullSize = o2.getIsPrefVertFullSize();
			return b == isPrefVertFullSize;
		}

		private static bool eqIsPrefHorizFullSize(PositioningVars o1, PositioningVars o2)
		{
			bool b = o1.getIsPrefHorizFullSize();
			bool isPrefHorizFullSize = o2.getIsPrefHorizFullSize();
			return b == isPrefHorizFullSize;
		}

		private static bool eqIsSetVertStretch(PositioningVars o1, PositioningVars o2)
		{
			bool b = o1.getIsSetVertStretch();
			bool isSetVertStretch = o2.getIsSetVertStretch();
			return b == isSetVertStretch;
		}

		private static bool eqIsSetHorizStretch(PositioningVars o1, PositioningVars o2)
		{
			bool b = o1.getIsSetHorizStretch();
			bool isSetHorizStretch = o2.getIsSetHorizStretch();
			return b == isSetHorizStretch;
		}

		/// <summary>
		/// Builds one brace-wrapped text listing all ten fields as name=value pairs in declaration
		/// order, separated by a comma and a space and read through the virtual getters.
		/// </summary>
		public override string ToString()
		{
			StringBuffer stringBuffer = new StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("mayBeStretched=");
			stringBuffer.append(getMayBeStretched());
			stringBuffer.append(", ");
			stringBuffer.append("mayBeCentered=");
			stringBuffer.append(getMayBeCentered());
			stringBuffer.append(", ");
			stringBuffer.append("mayBeTiled=");
			stringBuffer.append(getMayBeTiled());
			stringBuffer.append(", ");
			stringBuffer.append("stretchedWeight=");
			stringBuffer.append(getStretchedWeight());
			stringBuffer.append(", ");
			stringBuffer.append("centeredWeight=");
			stringBuffer.append(getCenteredWeight());
			stringBuffer.append(", ");
			stringBuffer.append("tiledWeight=");
			stringBuffer.append(getTiledWeight());
			stringBuffer.append(", ");
			stringBuffer.append("isPrefVertFullSize=");
			stringBuffer.append(getIsPrefVertFullSize());
			stringBuffer.append(", ");
			stringBuffer.append("isPrefHorizFullSize=");
			stringBuffer.append(getIsPrefHorizFullSize());
			stringBuffer.append(", ");
			stringBuffer.append("isSetVertStretch=");
			stringBuffer.append(getIsSetVertStretch());
			stringBuffer.append(", ");
			stringBuffer.append("isSetHorizStretch=");
			stringBuffer.append(getIsSetHorizStretch());
			stringBuffer.append("}");
			return stringBuffer.ToString();
		}

		public override int GetHashCode()
		{
			// The hash is computed on the first request only; every field it reads is readonly, so
			// the cached value stays valid for the life of the instance.
			if (hash == 0)
			{
				// Starts from TYPE_HASH and XORs in one term per field. For each flag the true and
				// false constants are bitwise complements, e.g. 205746163 when mayBeStretched is
				// false and -205746164 when true, so toggling a flag flips every bit of its term.
				// Weights enter as weight plus a fixed offset, and under C#'s default unchecked
				// arithmetic that sum wraps for weights near int.MaxValue.
				int num = 1520015301;
				num ^= ((!mayBeStretched) ? 205746163 : (-205746164));
				num ^= ((!mayBeCentered) ? (-1921513741) : 1921513740);
				num ^= ((!mayBeTiled) ? (-575693087) : 575693086);
				num ^= stretchedWeight + 1211583148;
				num ^= centeredWeight + 2079565980;
				num ^= tiledWeight + 1486244414;
				num ^= ((!isPrefVertFullSize) ? 1832005665 : (-1832005666));
				num ^= ((!isPrefHorizFullSize) ? (-1921506640) : 1921506639);
				num ^= ((!isSetVertStretch) ? (-450457581) : 450457580);
				num ^= ((!isSetHorizStretch) ? (-1280719954) : 1280719953);
				// A mix that comes out as 0 is replaced by TYPE_HASH, so the 0 sentinel is never
				// cached and the hash is not recomputed on every call.
				hash = ((num != 0) ? num : 1520015301);
			}
			return hash;
		}

		/// <summary>
		/// Calls ObjectImpl.clone and then returns a shallow copy from System.Object's
		/// MemberwiseClone; the copy carries over any cached hash, which stays correct because
		/// every field is equal.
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
