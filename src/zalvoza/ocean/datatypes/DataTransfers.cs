/*
 * Holds a fixed array of DataTransfer, built from a single DataTransfer or from a copy of a
 * caller's array, and exposes its length and elements by index.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace zalvoza.ocean.datatypes
{
	public class DataTransfers
	{
		private readonly DataTransfer[] dts;
		public DataTransfers(DataTransfer dt):
			base()
		{
			this.dts = new DataTransfer[]
			{
				dt
			};
		}
		public DataTransfers(DataTransfer[] dts):
			base()
		{
			// The array is copied element by element, so later changes to the caller's array do
			// not reach this object.
			int num = dts.Length;
			int num2 = 0;
			this.dts = new DataTransfer[num];
			while (num2 < num)
			{
				this.dts[num2] = dts[num2];
				num2++;
			}
		}
		public virtual int size()
		{
			int result = this.dts.Length;
			return result;
		}
		/// <summary>
		/// An index outside 0..size()-1 throws the array's index exception.
		/// </summary>
		public virtual DataTransfer get(int i)
		{
			return this.dts[i];
		}
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[JavaFlags(4227073)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
