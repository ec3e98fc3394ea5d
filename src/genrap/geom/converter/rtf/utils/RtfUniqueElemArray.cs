/*
 * Keeps an immutable list of distinct strings, such as the colors RtfHelper.setBorderColor looks
 * up. addElem returns a new array only for an unseen string, so callers must keep the returned
 * value. getIndexOfElem gives the position plus one, so the first entry gives 1, and it gives 0
 * when the string is absent; setBorderColor writes that number as the border color index.
 */
using genrap.geom.converter.rtf.types;
using System;
namespace genrap.geom.converter.rtf.utils
{
	
	public class RtfUniqueElemArray
	{
		private readonly RtfElemArray elemArray;

		public RtfUniqueElemArray()
		{
			elemArray = RtfElemArray.EMPTY;
		}

		public RtfUniqueElemArray(RtfElemArray elemArray)
		{
			this.elemArray = elemArray;
		}

		public virtual int getIndexOfElem(string color)
		{
			int a;
			for (a = 0; a < elemArray.size(); a++)
			{
				if ((elemArray.get(a)).Equals(color))
				{
					int b = a + 1;
					return b;
				}
			}
			int c = 0;
			return c;
		}

		public virtual string get(int i)
		{
			return elemArray.get(i);
		}

		public virtual RtfUniqueElemArray addElem(string color)
		{
			bool flag = false;
            int num;
			for (num = 0; num < elemArray.size(); num++)
			{
                if ((elemArray.get(num)).Equals(color))
				{
					flag = true;
					break;
				}
			}
			RtfUniqueElemArray result;
			if (!flag)
			{
				result = new RtfUniqueElemArray(elemArray.add(color));
			}
			else
			{
				result = this;
			}
			return result;
		}

		public virtual int size()
		{
			int result = elemArray.size();
			return result;
		}
	}
}
