/*
 * Immutable pair of a RSReportContPtr and an RSExprElemPtr. create and the set methods check that
 * the parts are non-null and return a fresh instance, so a stored instance never changes. Equality
 * compares both parts with their eq methods. The hash mixes both parts' hashes once and caches the
 * result.
 */
namespace genrap.reportschema.selAndPtrs
{
	using java.lang;

	public class RSExprPtr : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1092612920;
		/// <summary>
		/// Cached hash; 0 means not yet computed.
		/// </summary>
		private int hash;
		private readonly RSReportContPtr contentPtr;
		private readonly RSExprElemPtr elemPtr;

		/// <summary>
		/// Does no checks of its own; create and the set methods check their arguments before
		/// calling it.
		/// </summary>
		private RSExprPtr(RSReportContPtr contentPtr, RSExprElemPtr elemPtr)
		{
			this.hash = 0;
			this.contentPtr = contentPtr;
			this.elemPtr = elemPtr;
		}

		public static RSExprPtr create(
					RSReportContPtr contentPtr, RSExprElemPtr elemPtr
		)
		{
			schema.runtime.err.SchemaException.ensure((contentPtr != null) ? 
                           true : false);
			schema.runtime.err.SchemaException.ensure((elemPtr != null) ? 
                           true : false);
			return new RSExprPtr(contentPtr, elemPtr);
		}

		public virtual RSReportContPtr getContentPtr()
		{
			return this.contentPtr;
		}

		public virtual RSExprElemPtr getElemPtr()
		{
			return this.elemPtr;
		}

		public virtual RSExprPtr setContentPtr(RSReportContPtr contentPtr)
		{
			schema.runtime.err.SchemaException.ensure((contentPtr != null) ? 
                           true : false);
			// Reuses the current elemPtr, so only contentPtr differs in the copy.
			return new RSExprPtr(contentPtr, this.elemPtr);
		}

		public virtual RSExprPtr setElemPtr(RSExprElemPtr elemPtr)
		{
			schema.runtime.err.SchemaException.ensure((elemPtr != null) ? 
						true : false);
			return new RSExprPtr(this.contentPtr, elemPtr);
		}

		public override bool Equals(object obj)
		{
			return ((! (obj is RSExprPtr)) 
						||(! this.eq((RSExprPtr) obj))) ? 
							false : true;
		}

		public virtual bool eq(RSExprPtr obj)
		{
			// Identical references short-circuit to true. Otherwise contentPtr is compared first,
			// and elemPtr is skipped when the content pointers differ.
			return ((obj == null) ? false : (((this == obj) ? true : 
				   ((eqContentPtr(this, obj) && eqElemPtr(this, obj)))) ? 
                    true : false));
		}

		private static bool eqContentPtr(RSExprPtr o1, RSExprPtr o2)
		{
			RSReportContPtr a = o1.getContentPtr();
			RSReportContPtr b = o2.getContentPtr();
			return ((a == null) ? (b == null) : ((b != null) && 
                    a.eq(b))) ? true : false;
		}

		private static bool eqElemPtr(RSExprPtr o1, RSExprPtr o2)
		{
			RSExprElemPtr a = o1.getElemPtr();
			RSExprElemPtr b = o2.getElemPtr();
			return ((a == null) ? (b == null) : ((b != null) && 
                    a.eq(b))) ? true : false;
		}

		public override string ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("contentPtr=");
			buf.append((object) this.getContentPtr());
			buf.append(", ");
			buf.append("elemPtr=");
			buf.append((object) this.getElemPtr());
			buf.append("}");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int retVal = RSExprPtr.TYPE_HASH;
				// Each part's hash is added to its own constant before being XORed in. The fields
				// are non-null by construction, so no null test is needed here.
				retVal ^= this.contentPtr.GetHashCode() + 
                   (- 1829918459);
				retVal ^= this.elemPtr.GetHashCode() + 228438415;
				// Zero is replaced by TYPE_HASH so the value stored here never looks uncomputed.
				this.hash = (retVal != 0) ? retVal : RSExprPtr.TYPE_HASH;
			}
			return this.hash;
		}
	}
}
