using System;
using schema.runtime.datatypes;
using genrap.pdfgenerator.references;
using genrap.pdfgenerator.utils;
namespace genrap.pdfgenerator.images
{
	public class Image
	{
		public Image(int refNumber, int height, int width, schema.runtime.datatypes.SchemaBinary image)
			: base()
		{
			InitializeFields();
			global::ocean.common.Err.errN(image);
			this.refNumber = refNumber;
			this.height = height;
			this.width = width;
			this.image = image;
		}
		private const int COORDS_SIZE = 256;
		public virtual int getRefNumber()
		{
			return refNumber;
		}
		/// <summary>
		/// Fills a new array of the given size with a single value.
		/// </summary>
		private static bool[] createArray(int size, bool value)
		{
			bool[] arr = new System.Boolean[size];
			for (int i = 0;
			(i < size) ;
			i++)
			{
				arr[i] = value;
			}
			return arr;
		}
		/// <summary>
		/// Indexes at or beyond size are ignored rather than throwing. The same array is returned.
		/// </summary>
		private static bool[] set(bool[] arr, int size, int ind, bool value)
		{
			if (ind >= size)
			{
				return (bool[]) arr;
			}
			arr[ind] = value;
			return (bool[]) arr;
		}
		/// <summary>
		/// Returns the first index below size that holds value, or null.
		/// </summary>
		private static java.lang.Integer tryFindIndex(bool[] arr, int size, bool value)
		{
			for (int i = 0;
			(i < size) ;
			i++)
			{
				if (arr[i] == value)
				{
					return new java.lang.Integer(i);
				}
			}
			return null;
		}
		private readonly int height;
		private readonly int width;
		private readonly schema.runtime.datatypes.SchemaBinary image;
		private readonly int refNumber;
		private global::ocean.common.Monitor @lock;
		private void  InitializeFields()
		{
			this.@lock = new global::ocean.common.Monitor();
		}
	}
}
