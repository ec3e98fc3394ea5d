/*
 * Holds two long values as a value object whose setters return a new pair with one side replaced.
 * Equality compares a1 and then a2 with long.Equals. The hash is a 31-based polynomial over both
 * values, cached after the first call.
 */
using System;
using ocean.common;
using schema.runtime.datatypes;

namespace genrap.geom.data.types
{
	public class TwoLongs : ImmObject
	{
		private const int TYPE_HASH = 1857374891;
		private int hash = 0;
		private readonly long a1;
		private readonly long a2;

		private TwoLongs(long a1, long a2)
		{
			this.a1 = a1;
			this.a2 = a2;
		}

		/// <summary>
		/// No argument checks apply, since any pair of longs is accepted.
		/// </summary>
		public static TwoLongs create(long a1, long a2)
		{
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			return new TwoLongs(a1, a2);
		}

		public virtual long getA1()
		{
			return a1;
		}

		public virtual long getA2()
		{
			return a2;
		}

		public virtual TwoLongs setA1(long a1)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new TwoLongs(a1, a2);
		}

		public virtual TwoLongs setA2(long a2)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new TwoLongs(a1, a2);
		}

		/// <summary>
		/// Equals and GetHashCode are both overridden, so equal pairs share a hash.
		/// </summary>
		public override bool Equals(object obj)
			{
			return (obj is TwoLongs && eq((TwoLongs)obj));
		}

		public override int GetHashCode()
		{
			if (hash == 0) {
				// unchecked keeps the multiply-add wrapping on overflow even under checked
				// compilation, computing (TYPE_HASH*31 + a1.GetHashCode())*31 + a2.GetHashCode().
				// A result of 0 is not distinguished from the empty cache, so it is recomputed on
				// each call with the same outcome.
				hash = unchecked((TYPE_HASH * 31 + a1.GetHashCode()) * 31 + a2.GetHashCode());}
			return hash;
		}

		public virtual bool eq(TwoLongs obj)
			{
			if (obj == null) {
				return false;}
			// The identity shortcut returns before any field is compared.
			if (this == obj) {
				return true;}
			return (
			  true
			  && eqA1(this,obj)
			  && eqA2(this,obj)
			);
		}

		private static bool eqA1(TwoLongs o1, TwoLongs o2)
			{
			long v1 = o1.getA1();
			long v2 = o2.getA1();
			return v1.Equals(v2);
		}

		private static bool eqA2(TwoLongs o1, TwoLongs o2)
			{
			long v1 = o1.getA2();
			long v2 = o2.getA2();
			return v1.Equals(v2);
		}

		public override string ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("a1=");
			// Prints text such as {a1=3, a2=-7}.
			sb.Append(getA1());
			sb.Append(", ");
			sb.Append("a2=");
			sb.Append(getA2());
			sb.Append("}");
			return sb.ToString();
		}

		public new virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

	}

}
