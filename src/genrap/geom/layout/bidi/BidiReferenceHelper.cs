// BidiReferenceHelper: checks and fills ranges of bidi type arrays for BidiReference and WeakTypesResolver.
namespace genrap.geom.layout.bidi
{
	public class BidiReferenceHelper
	{
		/// <summary>
		/// Throws when a type in types[start, limit) is not one of codes; a resolution step that
		/// meets a type it does not expect means an earlier step went wrong.
		/// </summary>
		public static void assertOnly(sbyte[] types, int start, int limit, sbyte[] codes)
		{
			for (int i = start; i < limit; i++)
			{
				sbyte t = types[i];
				bool found = false;
				for (int j = 0; j < codes.Length; j++)
				{
					if (t == codes[j])
					{
						found = true;
						break;
					}
				}
				if (!found)
					throw ocean.common.Err.err("invalid bidi type " + t + " at " + i);
			}
		}

		/// <summary>
		/// Sets types[start, limit) to newType.
		/// </summary>
		public static void setTypes(sbyte[] types, int start, int limit, sbyte newType)
		{
			for (int i = start; i < limit; i++)
				types[i] = newType;
		}
	}
}
