/*
 * Collects chars into runs of equal weight. A change of weight flushes the pending run into the
 * array as one WeightText. For example, a, b and c with weights 1, 1 and 2 give ("ab",1) and
 * ("c",2).
 */
using java.lang;
using genrap.geom.geom_doc;
using genrap.geom.layout.types;

namespace genrap.geom.layout.translator.ligaturizer
{
	public class WeightTextArrayHelper
	{
		private WeightTextArray arr;
		/// <summary>
		/// Null until the first char arrives, so the first char never triggers a flush.
		/// </summary>
		private int? lastWeightOrNull;
		private string lastChars;
		public WeightTextArrayHelper()
		{
			arr = new WeightTextArray();
			lastWeightOrNull = null;
			lastChars = "";
		}
		public virtual void addChar(char ch, int weight)
		{
			int? lastWeightXOrNull = lastWeightOrNull;
			if (lastWeightXOrNull == null)
				lastWeightOrNull = weight;
			else
			{
				if (lastWeightXOrNull.Value != weight)
				{
					arr = arr.add(WeightText.create(lastChars, lastWeightXOrNull.Value));
					lastChars = "";
					lastWeightOrNull = weight;
				}
			}
			lastChars = new StringBuffer(lastChars).append(ch).ToString();
		}
		/// <summary>
		/// Adds the still-pending run, if any, to the result.
		/// </summary>
		public virtual WeightTextArray getArray()
		{
			int? lastWeightXOrNull = lastWeightOrNull;
			WeightTextArray ret;
			if (lastWeightXOrNull == null)
				ret = arr;
			else
				ret = arr.add(WeightText.create(lastChars, lastWeightXOrNull.Value));
			return ret;
		}
	}
}
