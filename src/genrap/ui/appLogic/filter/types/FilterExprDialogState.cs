/*
 * Pairs the basic filter list and the extended filter list as one immutable state value, both
 * required to be non-null. create and the two set methods check their input and return a new
 * state, so changing one list keeps the other as it was. eq compares both lists through their own
 * eq, and Equals wraps it. GetHashCode combines both list hashes once and caches the result.
 */
namespace genrap.ui.appLogic.filter.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class FilterExprDialogState : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -774089668;

		/// <summary>
		/// Cached hash, with 0 meaning not yet computed; caching holds because both lists are
		/// readonly.
		/// </summary>
		private int hash;

		private readonly BasicFilters basic;

		private readonly ExtendedFilters extended;

		private FilterExprDialogState(BasicFilters basic, ExtendedFilters extended) : base()
		{
			this.hash = 0;
			this.basic = basic;
			this.extended = extended;
		}

		public static FilterExprDialogState create(BasicFilters basic, ExtendedFilters extended)
		{
			bool tmp = basic != null;
			schema.runtime.err.SchemaException.ensure(tmp);
			bool tmp1 = extended != null;
			schema.runtime.err.SchemaException.ensure(tmp1);
			return new FilterExprDialogState(basic, extended);
		}

		public virtual BasicFilters getBasic()
		{
			return this.basic;
		}

		public virtual ExtendedFilters getExtended()
		{
			return this.extended;
		}

		/// <summary>
		/// Returns a new state with basic replaced and extended carried over; setExtended mirrors
		/// this for the other list.
		/// </summary>
		public virtual FilterExprDialogState setBasic(BasicFilters basic)
		{
			bool tmp = basic != null;
			schema.runtime.err.SchemaException.ensure(tmp);
			return new FilterExprDialogState(basic, this.extended);
		}

		public virtual FilterExprDialogState setExtended(ExtendedFilters extended)
		{
			bool tmp = extended != null;
			schema.runtime.err.SchemaException.ensure(tmp);
			return new FilterExprDialogState(this.basic, extended);
		}

		public override bool Equals(object obj)
		{
			bool tmp = obj is FilterExprDialogState;
			if (tmp)
			{
				bool tmp1 = this.eq((FilterExprDialogState)obj);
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

		public virtual bool eq(FilterExprDialogState obj)
		{
			if (obj == null)
			{
				return false;
			}
			bool tmp = this == obj;
			// The same reference short-circuits; otherwise basic is compared first, and extended
			// only if basic matches.
			return tmp || FilterExprDialogState.eqBasic(this, obj) && FilterExprDialogState.eqExtended(this, obj);
		}

		/// <summary>
		/// Two nulls match and one null doesn't, though create and the setters let no null in.
		/// </summary>
		private static bool eqBasic(FilterExprDialogState o1, FilterExprDialogState o2)
		{
			genrap.ui.appLogic.filter.types.BasicFilters f1 = o1.getBasic();
			genrap.ui.appLogic.filter.types.BasicFilters f2 = o2.getBasic();
			if (f1 == null)
			{
				return f2 == null;
			}
			else if (f2 != null)
			{
				return f1.eq(f2);
			}
			else
			{
				return false;
			}
		}

		private static bool eqExtended(FilterExprDialogState o1, FilterExprDialogState o2)
		{
			genrap.ui.appLogic.filter.types.ExtendedFilters f1 = o1.getExtended();
			genrap.ui.appLogic.filter.types.ExtendedFilters f2 = o2.getExtended();
			if (f1 == null)
			{
				return f2 == null;
			}
			else if (f2 != null)
			{
				return f1.eq(f2);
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
			sb.append("basic=");
			sb.append(this.getBasic());
			sb.append(", ");
			sb.append("extended=");
			sb.append(this.getExtended());
			sb.append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			// Seeds with the type constant and XORs in each list hash plus its own offset, so two
			// lists that hash alike don't cancel out. A result of exactly 0 is replaced by the
			// seed to keep 0 meaning not computed.
			int tmp = this.hash;
			if (tmp == 0)
			{
				int tmp1 = -774089668;
				int tmp2 = tmp1;
				FilterExprDialogState t = this;
				tmp2 ^= t.basic.GetHashCode() + -1611783970;
				tmp2 ^= t.extended.GetHashCode() + 974693001;
				this.hash = tmp2 == 0 ? -774089668 : tmp2;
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
