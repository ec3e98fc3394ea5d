
/*
 * Holds a single showConditions flag in an immutable object. Both create and setShowConditions
 * build a fresh instance rather than changing an existing one, and equality compares only the
 * flag. The hash code is computed on first request and cached in a mutable field.
 */
namespace genrap.config
{
	using System.Runtime.CompilerServices;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using java.lang;
	using schema.runtime.datatypes;
	using schema.runtime.err;

	public class CondSelFlags : ImmObject
	{
		private const int TYPE_HASH = -1105129553;

		/// <summary>
		/// Zero marks the hash as not yet computed, which is why GetHashCode never stores zero.
		/// </summary>
		private int hash;

		private readonly bool showConditions;

		private CondSelFlags(bool showConditions)
		{
			hash = 0;
			this.showConditions = showConditions;
		}

		public static CondSelFlags create(bool showConditions)
		{
			SchemaException.ensure(true);
			return new CondSelFlags(showConditions);
		}

		public virtual bool getShowConditions()
		{
			return showConditions;
		}

		public virtual CondSelFlags setShowConditions(bool showConditions)
		{
			SchemaException.ensure(true);
			return new CondSelFlags(showConditions);
		}

		public override bool Equals(object obj)
		{
			return (obj is CondSelFlags && eq((CondSelFlags) obj)) ? true : false;
		}

		/// <summary>
		/// The reference check lets an instance match itself without reading the flag.
		/// </summary>
		public virtual bool eq(CondSelFlags obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqShowConditions(this, obj);
		}

		private static bool eqShowConditions(CondSelFlags o1, CondSelFlags o2)
		{
			bool flag = o1.getShowConditions();
			bool flag2 = o2.getShowConditions();
			return (flag == flag2) ? true : false;
		}

		public override string ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("showConditions=");
			sb.append(getShowConditions());
			sb.append("}");
			return sb.ToString();
		}

		/// <summary>
		/// When the flag is false the type constant is XORed with 1012920602, and when it is true
		/// with -1012920603. A result of zero would be replaced by the type constant, so a stored
		/// value is never mistaken for an empty cache.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int num = -1105129553;
				num ^= (!showConditions) ? 1012920602 : -1012920603;
				hash = ((num == 0) ? -1105129553 : num);
			}
			return hash;
		}

		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
