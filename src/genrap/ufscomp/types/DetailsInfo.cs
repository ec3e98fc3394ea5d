/*
 * Stores an optional entity node and a display flag as an immutable record. Unlike the other
 * record types here, the node may be null: create and setDetailsType accept null, so callers of
 * tryGetDetailsType must check its result. Equality and hashing both handle the null node
 * explicitly, and the hash is computed once and cached.
 */
using System;

namespace genrap.ufscomp.types { 
  public class DetailsInfo : schema.runtime.datatypes.ImmObject {

		private DetailsInfo(genrap.ufscomp.types.UFTEntityNd detailsType, bool display)
		{
			@hash = 0;
			this.@detailsType = detailsType;
			this.@display = display;
		}

		public static DetailsInfo create(genrap.ufscomp.types.UFTEntityNd detailsTypeOrNull, bool display)
		{
			// This check always passes; no argument is constrained, a null node included.
			schema.runtime.err.SchemaException.ensure(/* no constraints */true);
			return new DetailsInfo(detailsTypeOrNull, display);
		}

		/// <summary>
		/// Returns null when the record was built without a node.
		/// </summary>
		public virtual genrap.ufscomp.types.UFTEntityNd tryGetDetailsType()
		{
			return detailsType;
		}

		public virtual bool getDisplay()
		{
			return display;
		}

		public virtual  DetailsInfo setDetailsType(genrap.ufscomp.types.UFTEntityNd detailsTypeOrNull)
		{
			return new DetailsInfo(detailsTypeOrNull, display);
		}

		public virtual  DetailsInfo setDisplay(bool display)
		{
			schema.runtime.err.SchemaException.ensure(/* no constraints */true);
			return new DetailsInfo(detailsType, display);
		}

		public override bool Equals(System.Object obj)
		{
			return (obj is DetailsInfo) && eq((DetailsInfo)obj);
		}

		public virtual bool eq(DetailsInfo obj)
		{
			if (obj == null)
				return false;
			if (this == (System.Object)obj)
				return true;
			return eqDetailsType(this, obj) && eqDisplay(this, obj);
		}

		/// <summary>
		/// Two records with null nodes are equal here; one null and one non-null node are not.
		/// </summary>
		private static bool eqDetailsType(DetailsInfo o1, DetailsInfo o2)
		{
			genrap.ufscomp.types.UFTEntityNd v1 = o1.tryGetDetailsType();
			genrap.ufscomp.types.UFTEntityNd v2 = o2.tryGetDetailsType();

			if (v1 == null)
			{	if (v2 != null) return false;	}
			else 
			{	if (v2 == null || !v1.eq(v2)) return false;	}

			return true;
		}

		private static bool eqDisplay(DetailsInfo o1, DetailsInfo o2)
		{
			bool v1 = o1.getDisplay();
			bool v2 = o2.getDisplay();

			if (v1 != v2) return false;

			return true;
		}

		public override System.String ToString()
		{
            System.Text.StringBuilder result = new System.Text.StringBuilder();

			result.Append("{");
			result.Append("detailsType=");  result.Append(tryGetDetailsType());  result.Append(", ");
			result.Append("display=");  result.Append(getDisplay());
			result.Append("}");

			return result.ToString() ;
		}

		private const int TYPE_HASH =  - 365002256;

		private int hash;

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;

				// A null node adds just the bare offset, which is the same contribution as a node
				// whose own hash is 0.
				h ^= detailsType != null ? detailsType.GetHashCode() + 1758793036 : 1758793036;     
				// false adds 731907725 and true adds -731907726, its bitwise complement, so
				// flipping display flips every bit of h.
				h ^= !display ?  731907725 : -731907726;     

				hash = h == 0 ? TYPE_HASH : h;
			}
			return hash;
		}

		private readonly genrap.ufscomp.types.UFTEntityNd @detailsType;
		private readonly bool @display;
	}
}
