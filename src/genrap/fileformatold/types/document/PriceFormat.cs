/*
 * Holds a price format, a currency string paired with a BaseNumberFormat, as an immutable value
 * with schema metadata. create and the set methods reject null and return new instances. Equality
 * compares the string by value and the number format by its eq, and the hash is computed once and
 * cached. traverser and constructor link the type to the schema runtime.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.fileformatold.types.@base;
using java.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformatold.types.document
{
	public partial class PriceFormat : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(PriceFormat));

		public const string TYPE_NAME = "PriceFormat";

		/// <summary>
		/// Seed for GetHashCode, and the value stored if the mixed hash is zero.
		/// </summary>
		private const int TYPE_HASH = -1460903296;

		/// <summary>
		/// Cached hash; 0 stands for not yet computed.
		/// </summary>
		private int hash;

		private readonly string curency;

		private readonly BaseNumberFormat numer;

		private PriceFormat(string curency, BaseNumberFormat numer)
		{
			hash = 0;
			this.curency = curency;
			this.numer = numer;
		}

		public static PriceFormat create(string curency, BaseNumberFormat numer)
		{
			SchemaException.ensure(curency != null);
			SchemaException.ensure(numer != null);
			return new PriceFormat(curency, numer);
		}

		public virtual string getCurency()
		{
			return curency;
		}

		public virtual BaseNumberFormat getNumer()
		{
			return numer;
		}

		public virtual PriceFormat setCurency(string curency)
		{
			SchemaException.ensure(curency != null);
			return new PriceFormat(curency, numer);
		}

		public virtual PriceFormat setNumer(BaseNumberFormat numer)
		{
			SchemaException.ensure(numer != null);
			return new PriceFormat(curency, numer);
		}

		public override bool Equals(object obj)
		{
			return obj is PriceFormat && eq((PriceFormat)obj);
		}

		/// <summary>
		/// The same instance is equal at once. Otherwise the currency is compared with string
		/// Equals, by value, and the number format with its eq.
		/// </summary>
		public virtual bool eq(PriceFormat obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqCurency(this, obj) && eqNumer(this, obj);
		}

		private static bool eqCurency(PriceFormat o1, PriceFormat o2)
		{
			string v1 = o1.getCurency();
			string v2 = o2.getCurency();
			if (v1 == null)
			{
				return v2 == null;
			}
			return v2 != null && v1.Equals(v2);
		}

		private static bool eqNumer(PriceFormat o1, PriceFormat o2)
		{
			BaseNumberFormat v1 = o1.getNumer();
			BaseNumberFormat v2 = o2.getNumer();
			if (v1 == null)
			{
				return v2 == null;
			}
			return v2 != null && v1.eq(v2);
		}

		/// <summary>
		/// Produces text of the form {curency=..., numer=...}, with each field appended in turn.
		/// </summary>
		public override string ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("curency=");
			buf.append(getCurency());
			buf.append(", ");
			buf.append("numer=");
			buf.append(getNumer());
			buf.append("}");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			// The currency hash comes from StringImpl.hashCode and the number format's from its
			// GetHashCode; each is offset by a constant and XORed into TYPE_HASH. A zero result
			// becomes TYPE_HASH, so the cache, which treats 0 as empty, still takes effect.
			if (hash == 0)
			{
				int hc = TYPE_HASH;
				hc ^= StringImpl.hashCode(curency) + -1277110833;
				hc ^= numer.GetHashCode() + -1600111773;
				hash = ((hc != 0) ? hc : TYPE_HASH);
			}
			return hash;
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new StructTraverserImpl(this));
		}

		public static Constr constructor()
		{
			return new Constr();
		}

		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
