using genrap.geom.arrays.types;
namespace genrap.geom.layout.translator.ligaturizer
{
	/// <summary>
	/// Each KEYS list must be sorted ascending and aligned index by index with its VALUES list.
	/// </summary>
	public class ArabicFormsData
	{
		private static readonly IntList ISOLATED_KEYS;

		private static readonly IntList ISOLATED_VALUES;

		private static readonly IntList BEGIN_KEYS;

		private static readonly IntList BEGIN_VALUES;

		private static readonly IntList MEDIAL_KEYS;

		private static readonly IntList MEDIAL_VALUES;

		private static readonly IntList FINALS_KEYS;

		private static readonly IntList FINALS_VALUES;

		/// <summary>
		/// Binary search. On a match it keeps searching to the right, so duplicate keys return the
		/// last index; a missing key returns null.
		/// </summary>
		private static int? tryGetIndex(IntList ARR, int pattern)
		{
			int low = 0;
			int high = ARR.size() - 1;
			int? result = null;
			while (low <= high)
			{
				int mid = (low + high) / 2;
				int diff = pattern - ARR.get(mid);

				if (diff < 0)
				{
					high = mid - 1;
                }
				else
				{
					if (diff <= 0)
					{
						low = (mid + 1);

						result = mid;
						continue;
					}

					low = mid + 1;
                }
            }

			return result;
		}

		private static char? tryGetProperty(IntList KEYS, IntList VALS, int pattern)
		{
			int? index = ArabicFormsData.tryGetIndex(KEYS, pattern);
			char? result;
			if (index == null)
			{
				result = null;
            }
			else
			{
				result = (char)VALS.get(index.Value);
            }

			return result;
		}

		public static char? tryGetMedial(char ch)
		{
			return ArabicFormsData.tryGetProperty(ArabicFormsData.MEDIAL_KEYS, ArabicFormsData.MEDIAL_VALUES, ch);
		}

		public static char? tryGetFinal(char ch)
		{
			return ArabicFormsData.tryGetProperty(ArabicFormsData.FINALS_KEYS, ArabicFormsData.FINALS_VALUES, ch);
		}

		public static char? tryGetBegin(char ch)
		{
			return ArabicFormsData.tryGetProperty(ArabicFormsData.BEGIN_KEYS, ArabicFormsData.BEGIN_VALUES, ch);
		}

		public static char? tryGetIsolated(char ch)
		{
			return ArabicFormsData.tryGetProperty(ArabicFormsData.ISOLATED_KEYS, ArabicFormsData.ISOLATED_VALUES, ch);
		}
	}
}
