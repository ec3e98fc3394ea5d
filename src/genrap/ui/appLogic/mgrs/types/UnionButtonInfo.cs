/*
 * Immutable set of three flags recording whether next, previous and OK are enabled. create and the
 * three set methods are the only ways to build one, and a setter returns a new instance with the
 * named flag replaced and the other two copied. Equality compares all three flags in turn. The
 * hash XORs one constant per flag into a seed and caches the result.
 */
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.mgrs.types
{
	public class UnionButtonInfo : ImmObject
	{
		private const int TYPE_HASH = -1822684401;

		/// <summary>
		/// Cached hash, where zero means not yet computed.
		/// </summary>
		private int hash;

		private readonly bool nextEnabled;

		private readonly bool prevEnabled;

		private readonly bool okEnabled;

		private UnionButtonInfo(bool nextEnabled, bool prevEnabled, bool okEnabled)
			: base()
		{
			hash = 0;
			this.nextEnabled = nextEnabled;
			this.prevEnabled = prevEnabled;
			this.okEnabled = okEnabled;
		}

		public static UnionButtonInfo create(bool nextEnabled, bool prevEnabled, bool okEnabled)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new UnionButtonInfo(nextEnabled, prevEnabled, okEnabled);
		}

		public virtual bool getNextEnabled()
		{
			return nextEnabled;
		}

		public virtual bool getPrevEnabled()
		{
			return prevEnabled;
		}

		public virtual bool getOkEnabled()
		{
			return okEnabled;
		}

		/// <summary>
		/// Builds a new instance; the receiver keeps its flags.
		/// </summary>
		public virtual UnionButtonInfo setNextEnabled(bool nextEnabled)
		{
			SchemaException.ensure(true);
			return new UnionButtonInfo(nextEnabled, prevEnabled, okEnabled);
		}

		public virtual UnionButtonInfo setPrevEnabled(bool prevEnabled)
		{
			SchemaException.ensure(true);
			return new UnionButtonInfo(nextEnabled, prevEnabled, okEnabled);
		}

		public virtual UnionButtonInfo setOkEnabled(bool okEnabled)
		{
			SchemaException.ensure(true);
			return new UnionButtonInfo(nextEnabled, prevEnabled, okEnabled);
		}

		public override bool Equals(object obj)
		{
			return obj is UnionButtonInfo && eq((UnionButtonInfo)obj);
		}

		public virtual bool eq(UnionButtonInfo obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// The && chain stops at the first differing flag, checking next, then previous, then
			// OK.
			return eqNextEnabled(this, obj) && eqPrevEnabled(this, obj) && eqOkEnabled(this, obj);
		}

		private static bool eqNextEnabled(UnionButtonInfo o1, UnionButtonInfo o2)
		{
			bool nextEnabled = o1.getNextEnabled();
			bool nextEnabled2 = o2.getNextEnabled();
			return nextEnabled == nextEnabled2;
		}

		private static bool eqPrevEnabled(UnionButtonInfo o1, UnionButtonInfo o2)
		{
			bool prevEnabled = o1.getPrevEnabled();
			bool prevEnabled2 = o2.getPrevEnabled();
			return prevEnabled == prevEnabled2;
		}

		private static bool eqOkEnabled(UnionButtonInfo o1, UnionButtonInfo o2)
		{
			bool okEnabled = o1.getOkEnabled();
			bool okEnabled2 = o2.getOkEnabled();
			return okEnabled == okEnabled2;
		}

		public override string ToString()
		{
			StringBuffer stringBuffer = new StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("nextEnabled=");
			stringBuffer.append(getNextEnabled());
			stringBuffer.append(", ");
			stringBuffer.append("prevEnabled=");
			stringBuffer.append(getPrevEnabled());
			stringBuffer.append(", ");
			stringBuffer.append("okEnabled=");
			stringBuffer.append(getOkEnabled());
			stringBuffer.append("}");
			return stringBuffer.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int num = -1822684401;
				// For each flag, the constant used when true is the bitwise complement of the one
				// used when false. Toggling one flag therefore complements the whole hash, and
				// toggling two gives the original hash back. States differing in two flags share a
				// hash, and eq tells them apart.
				num ^= ((!nextEnabled) ? 761398913 : (-761398914));
				num ^= ((!prevEnabled) ? (-852507199) : 852507198);
				num ^= ((!okEnabled) ? 443057546 : (-443057547));
				// Zero is replaced by the type constant so the cached hash is never mistaken for
				// an uncomputed one.
				hash = ((num != 0) ? num : -1822684401);
			}
			return hash;
		}

		public new virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
