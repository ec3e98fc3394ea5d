/*
 * Holds the two inputs of a chart-element delete request, a user id and a chart element pointer,
 * as an immutable value. Instances come from create or from the setUserId and setChartElemPtr
 * copies, each of which checks that the supplied field is non-null. Equality compares the user id
 * as a string and the pointer through its eq, and the hash is computed lazily and cached.
 */
namespace genrap.logic.intf.types
{
	public class DeleteChartElem : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1366047490;
		/// <summary>
		/// Cached hash, where 0 means not yet computed.
		/// </summary>
		private int hash;
		private readonly System.String userId;
		private readonly genrap.reportschema.selAndPtrs.RSChartElemPtr chartElemPtr;
		private DeleteChartElem(System.String userId, genrap.reportschema.selAndPtrs.RSChartElemPtr chartElemPtr)
		{
			this.hash = 0;
			this.userId = userId;
			this.chartElemPtr = chartElemPtr;
		}
		public static genrap.logic.intf.types.DeleteChartElem create(System.String userId, genrap.reportschema.selAndPtrs.RSChartElemPtr chartElemPtr)
		{
			schema.runtime.err.SchemaException.ensure((userId != null ? 1 : 0) != 0);
			schema.runtime.err.SchemaException.ensure((chartElemPtr != null ? 1 : 0) != 0);
			return new genrap.logic.intf.types.DeleteChartElem(userId, chartElemPtr);
		}
		public virtual System.String getUserId()
		{
			return this.userId;
		}
		/// <summary>
		/// Returns a new instance with the other field carried over; this instance is unchanged,
		/// and the copy starts with an empty hash cache.
		/// </summary>
		public virtual genrap.logic.intf.types.DeleteChartElem setUserId(System.String userId)
		{
			schema.runtime.err.SchemaException.ensure((userId != null ? 1 : 0) != 0);
			return new genrap.logic.intf.types.DeleteChartElem(userId, this.chartElemPtr);
		}
		public virtual genrap.reportschema.selAndPtrs.RSChartElemPtr getChartElemPtr()
		{
			return this.chartElemPtr;
		}
		public virtual genrap.logic.intf.types.DeleteChartElem setChartElemPtr(genrap.reportschema.selAndPtrs.RSChartElemPtr chartElemPtr)
		{
			schema.runtime.err.SchemaException.ensure((chartElemPtr != null ? 1 : 0) != 0);
			return new genrap.logic.intf.types.DeleteChartElem(this.userId, chartElemPtr);
		}
		public  override bool Equals(System.Object obj)
		{
			return ((obj is DeleteChartElem) && eq((DeleteChartElem) obj) ? true : false);
		}
		public virtual bool eq(genrap.logic.intf.types.DeleteChartElem obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			if (eqUserId(this, obj) && eqChartElemPtr(this, obj))
				return true;
			return false;
		}
		/// <summary>
		/// Both null counts as equal and exactly one null as unequal; create and the setters keep
		/// both fields non-null, so in practice this is a plain string comparison.
		/// </summary>
		private static bool eqUserId(genrap.logic.intf.types.DeleteChartElem o1, genrap.logic.intf.types.DeleteChartElem o2)
		{
			System.String v1 = o1.getUserId();
			System.String v2 = o2.getUserId();
			if (v1 == null)
			{
				if (v2 != null)
					return false;
			}
			else if (v2 != null)
			{
				if (!v1.Equals(v2))
					return false;
			}
			else
			{
				return false;
			}
			return true;
		}
		private static bool eqChartElemPtr(genrap.logic.intf.types.DeleteChartElem o1, genrap.logic.intf.types.DeleteChartElem o2)
		{
			genrap.reportschema.selAndPtrs.RSChartElemPtr v1 = o1.getChartElemPtr();
			genrap.reportschema.selAndPtrs.RSChartElemPtr v2 = o2.getChartElemPtr();
			if (v1 == null)
			{
				if (v2 != null)
					return false;
			}
			else if (v2 != null)
			{
				if (!v1.eq(v2))
					return false;
			}
			else
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Produces text such as {userId=u1, chartElemPtr=...}, using the pointer's own ToString.
		/// </summary>
		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("userId" + "=");
			buf.Append(getUserId());
			buf.Append(", ");
			buf.Append("chartElemPtr" + "=");
			buf.Append(getChartElemPtr());
			buf.Append("}");
			return buf.ToString();
		}
		/// <summary>
		/// XORs TYPE_HASH with each field's hash plus a per-field constant, so swapping values
		/// between fields changes the result; the non-null checks on construction keep these
		/// GetHashCode calls from hitting null.
		/// </summary>
		public  override int GetHashCode()
		{
			if (this.hash == 0)
			{
				this.hash = TYPE_HASH;
				this.hash ^= getUserId().GetHashCode() + 2134472598;
				this.hash ^= this.chartElemPtr.GetHashCode() + 2087889009;
				if (this.hash == 0)
					this.hash = TYPE_HASH;
			}
			return this.hash;
		}
		public new virtual System.Object MemberwiseClone()
		{
			return base.MemberwiseClone();
		}
	}
}
