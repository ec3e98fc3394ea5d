/*
 * Holds four dimension strings for a wizards setup dialog as an immutable value. create checks
 * that none is null, and each setter returns a fresh copy with one field replaced instead of
 * changing the receiver. Equality compares all four strings field by field. The hash code mixes
 * all four into a value that is cached in the hash field on first use, which is sound because the
 * fields never change after construction. ToString renders the same four fields as text.
 */
namespace genrap.ui.appLogic.mgrs.types
{
	using System;

	using java.lang;
	using global::schema.runtime.datatypes;
	using global::schema.runtime.err;

	public class WizardsSetupDialogState : ImmObject
	{
		/// <summary>
		/// Seed for the hash, and also the value stored in the cache when the mixed result happens
		/// to be zero.
		/// </summary>
		private const int TYPE_HASH = 1983284692;

		/// <summary>
		/// Lazily filled cache for GetHashCode, where 0 means not yet computed, which is why this
		/// is the only field that is not readonly.
		/// </summary>
		private int hash;
		private readonly string ecWidth;
		private readonly string ecHeight;
		private readonly string pdWidth;
		private readonly string pdHeight;

		/// <summary>
		/// Private so that every instance comes through create or a setter, and each of those
		/// rejects a null argument; the cache starts at 0 so each new copy computes its own hash.
		/// </summary>
		private WizardsSetupDialogState(string ecWidth, string ecHeight, string pdWidth, string pdHeight)
		{
			this.hash = 0;
			this.ecWidth = ecWidth;
			this.ecHeight = ecHeight;
			this.pdWidth = pdWidth;
			this.pdHeight = pdHeight;
		}

		/// <summary>
		/// Fails through SchemaException.ensure if any argument is null, so all four fields are
		/// non-null in every instance built here.
		/// </summary>
		public static WizardsSetupDialogState create(string ecWidth, string ecHeight, string pdWidth, string pdHeight)
		{
			SchemaException.ensure(ecWidth != null);
			SchemaException.ensure(ecHeight != null);
			SchemaException.ensure(pdWidth != null);
			SchemaException.ensure(pdHeight != null);
			return new WizardsSetupDialogState(ecWidth, ecHeight, pdWidth, pdHeight);
		}

		public virtual string getEcWidth()
		{
			return ecWidth;
		}

		public virtual string getEcHeight()
		{
			return ecHeight;
		}

		public virtual string getPdWidth()
		{
			return pdWidth;
		}

		public virtual string getPdHeight()
		{
			return pdHeight;
		}

		/// <summary>
		/// Copy-on-write: the new width goes in alongside the three current fields and the receiver
		/// is left as it was, so callers must keep the returned object.
		/// </summary>
		public virtual WizardsSetupDialogState setEcWidth(string ecWidth)
		{
			SchemaException.ensure(ecWidth != null);
			return new WizardsSetupDialogState(ecWidth, ecHeight, pdWidth, pdHeight);
		}

		public virtual WizardsSetupDialogState setEcHeight(string ecHeight)
		{
			SchemaException.ensure(ecHeight != null);
			return new WizardsSetupDialogState(ecWidth, ecHeight, pdWidth, pdHeight);
		}

		public virtual WizardsSetupDialogState setPdWidth(string pdWidth)
		{
			SchemaException.ensure(pdWidth != null);
			return new WizardsSetupDialogState(ecWidth, ecHeight, pdWidth, pdHeight);
		}

		public virtual WizardsSetupDialogState setPdHeight(string pdHeight)
		{
			SchemaException.ensure(pdHeight != null);
			return new WizardsSetupDialogState(ecWidth, ecHeight, pdWidth, pdHeight);
		}

		public override bool Equals(object obj)
		{
			// The type test runs before the cast, so a null or an object of another type yields
			// false without an exception.
			return obj is WizardsSetupDialogState && eq((WizardsSetupDialogState)obj);
		}

		public virtual bool eq(WizardsSetupDialogState obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (object.ReferenceEquals(this, obj))
			{
				return true;
			}
			// Stops at the first differing field; strings compare by content, so two states built
			// from equal text are equal even when the strings are separate objects.
			return eqEcWidth(this, obj) && eqEcHeight(this, obj) && eqPdWidth(this, obj) && eqPdHeight(this, obj);
		}

		/// <summary>
		/// Two nulls count as equal and a null against a value counts as unequal; otherwise the
		/// strings are compared by their characters.
		/// </summary>
		private static bool eqEcWidth(WizardsSetupDialogState o1, WizardsSetupDialogState o2)
		{
			string s1 = o1.getEcWidth();
			string s2 = o2.getEcWidth();
			if (s1 == null)
			{
				return (s2 == null);
			}
			return (!(s2 == null)) && s1.Equals((object)s2);
		}

		private static bool eqEcHeight(WizardsSetupDialogState o1, WizardsSetupDialogState o2)
		{
			string s1 = o1.getEcHeight();
			string s2 = o2.getEcHeight();
			if (s1 == null)
			{
				return (s2 == null);
			}
			return (!(s2 == null)) && s1.Equals((object)s2);
		}

		private static bool eqPdWidth(WizardsSetupDialogState o1, WizardsSetupDialogState o2)
		{
			string s1 = o1.getPdWidth();
			string s2 = o2.getPdWidth();
			if (s1 == null)
			{
				return (s2 == null);
			}
			return (!(s2 == null)) && s1.Equals((object)s2);
		}

		private static bool eqPdHeight(WizardsSetupDialogState o1, WizardsSetupDialogState o2)
		{
			string s1 = o1.getPdHeight();
			string s2 = o2.getPdHeight();
			if (s1 == null)
			{
				return (s2 == null);
			}
			return (!(s2 == null)) && s1.Equals((object)s2);
		}

		public override string ToString()
		{
			// Produces text such as {ecWidth=400, ecHeight=300, pdWidth=200, pdHeight=100}, with
			// fields in declaration order.
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("ecWidth=");
			sb.append(getEcWidth());
			sb.append(", ");
			sb.append("ecHeight=");
			sb.append(getEcHeight());
			sb.append(", ");
			sb.append("pdWidth=");
			sb.append(getPdWidth());
			sb.append(", ");
			sb.append("pdHeight=");
			sb.append(getPdHeight());
			sb.append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			// The hash is computed only while the cache still holds 0; because the fields are
			// readonly, a recomputation on another thread would store the same number.
			if (this.hash == 0)
			{
				// Each field's string hash plus its own fixed offset is XORed in, so the same text
				// in two different fields contributes different bits.
				int hash = TYPE_HASH;
				hash ^= (com.ms.vjsharp.lang.StringImpl.hashCode(this.ecWidth) + -42253192);
				hash ^= (com.ms.vjsharp.lang.StringImpl.hashCode(this.ecHeight) + -1742843723);
				hash ^= (com.ms.vjsharp.lang.StringImpl.hashCode(this.pdWidth) + 1158981858);
				hash ^= (com.ms.vjsharp.lang.StringImpl.hashCode(this.pdHeight) + 1135704459);
				// A zero result is replaced by TYPE_HASH so that 0 keeps meaning not yet computed
				// and the branch above does not rerun on every call.
				this.hash = ((hash != 0) ? hash : TYPE_HASH);
			}
			return this.hash;
		}

		public new virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
