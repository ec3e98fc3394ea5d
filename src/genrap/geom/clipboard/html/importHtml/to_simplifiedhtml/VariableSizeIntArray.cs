/*
 * Wraps an immutable IntArray so that it can be written at any index and read beyond its end. Each
 * change reassigns arr with the array the operation returns.
 */
using System;
using genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types;

namespace genrap.geom.clipboard.html.importHtml.to_simplifiedhtml {
	//does not check errors as nothing major happes if it does (at least not now)
	public class VariableSizeIntArray {
		private IntArray arr = IntArray.EMPTY;
		
		public void put(int i, int value)
		{
			// Pads with zeros up to index i, so put(3, 7) on an empty array gives [0, 0, 0, 7].
			while(i >= arr.size())
			{
				arr = arr.add(Int.create(0));
			}
			arr = arr.put(i, Int.create(value));
		}
		public int get(int i)
		{
			int ret;
			// Indexes at or past the end read as 0 without growing the array.
			if(i >= arr.size())
				ret = 0;
			else
				ret = arr.get(i).getValue();
			return ret;
		}
		
		/// <summary>
		/// Only positive entries drop by one; zeros and negatives stay as they are.
		/// </summary>
		public void decGreaterThanZeros()
		{
			for(int i = 0; i < arr.size(); i++)
			{
				int value = arr.get(i).getValue();
				if(value > 0)
				{
					arr = arr.put(i, Int.create(--value));
				}
			}
		}

		public int size() {
			return arr.size();
		}
		
		public int getMin() {
			int min = Int32.MaxValue;
			for(int i = 0; i < arr.size(); i++) {
				if(arr.get(i).getValue() < min) {
					min = arr.get(i).getValue();
				}
			}
			int ret;
			// An empty array gives 0 rather than Int32.MaxValue.
			if(min == Int32.MaxValue)
				ret = 0;
			else
				ret = min;
			return ret;
		}
		
		public int getMax() {
			// Starting at 0 means the result is never negative: [-3, -1] gives 0.
			int max = 0;
			for(int i = 0; i < arr.size(); i++) {
				if(arr.get(i).getValue() > max) {
					max = arr.get(i).getValue();
				}
			}
			int ret;
			ret = max;
			return ret;
		}
	}
}
