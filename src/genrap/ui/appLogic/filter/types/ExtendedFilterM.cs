/*
 * Wraps a single non-null query string as an immutable value with value-based equality and a
 * cached hash. create and setQuery both check the string and build a new object. Because query is
 * the only field, setQuery uses nothing from the current instance.
 */
namespace genrap.ui.appLogic.filter.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ExtendedFilterM : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -557652932;

		/// <summary>
		/// Cached hash, with 0 meaning not yet computed; the query is readonly, so the cached value
		/// stays valid.
		/// </summary>
		private int hash;

		private readonly string query;

		private ExtendedFilterM(string query) : base()
		{
			this.hash = 0;
			this.query = query;
		}

		public static ExtendedFilterM create(string query)
		{
			bool tmp = query != null;
			schema.runtime.err.SchemaException.ensure(tmp);
			return new ExtendedFilterM(query);
		}

		public virtual string getQuery()
		{
			return this.query;
		}

		public virtual ExtendedFilterM setQuery(string query)
		{
			bool tmp = query != null;
			schema.runtime.err.SchemaException.ensure(tmp);
			return new ExtendedFilterM(query);
		}

		public override bool Equals(object obj)
		{
			bool tmp = obj is ExtendedFilterM;
			if (tmp)
			{
				bool tmp1 = this.eq((ExtendedFilterM)obj);
				if (tmp1)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		public virtual bool eq(ExtendedFilterM obj)
		{
			if (obj == null)
			{
				return false;
			}
			bool tmp = this == obj;
			return tmp || ExtendedFilterM.eqQuery(this, obj);
		}

		private static bool eqQuery(ExtendedFilterM o1, ExtendedFilterM o2)
		{
			string f1 = o1.getQuery();
			string f2 = o2.getQuery();
			if (f1 == null)
			{
				return f2 == null;
			}
			else if (f2 != null)
			{
				// Compares the query text through the J# string helper, so two objects built from
				// equal strings are equal.
				return com.ms.vjsharp.lang.StringImpl.equals(f1, f2);
			}
			else
			{
				return false;
			}
		}

		public override string ToString()
		{
			java.lang.StringBuffer tmp = new java.lang.StringBuffer();
			java.lang.StringBuffer sb = tmp;
			sb.append("{");
			sb.append("query=");
			sb.append(this.getQuery());
			sb.append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			// Seeds with the type constant and XORs in the query's hash plus a fixed offset. If
			// that result is exactly 0, the seed is stored instead, keeping 0 free to mean not
			// computed.
			int tmp = this.hash;
			if (tmp == 0)
			{
				int tmp1 = -557652932;
				int tmp2 = tmp1;
				ExtendedFilterM t = this;
				tmp2 ^= com.ms.vjsharp.lang.StringImpl.hashCode(t.query) + -1597348488;
				this.hash = tmp2 == 0 ? -557652932 : tmp2;
			}
			return this.hash;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

	}
}
