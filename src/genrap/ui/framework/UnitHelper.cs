/*
 * Converts graphic units to pixels. Virtual units already hold pixel values. Character and row
 * units are scaled by the size of a typographic "m" measured in the given font.
 */
#region Imports

using System.Drawing;
using com.ms.vjsharp.util;
using ocean.common;
using genrap.ui.framework.types;

#endregion

namespace genrap.ui.framework
{
	public class UnitHelper
	{
		#region Methods
		#region Public
		#region Static
		public static int getPx(HVirtualGraphicUnit unit)
		{
			return unit.getValue();
		}

		public static int getPx(VVirtualGraphicUnit unit)
		{
			return unit.getValue();
		}

		/// <summary>
		/// The Graphics passed in is disposed here, so callers must not use it afterward. The width
		/// is converted to an int before multiplying; a converted width of 7 with 10 characters
		/// gives 70.
		/// </summary>
		public static int getPx(CharGraphicUnit unit, Font font, Graphics g)
		{
			StringFormat format = StringFormat.GenericTypographic;
			SizeF stringSize = g.MeasureString("m", font, new PointF(0,0), format);                        
			g.Dispose();                        
			int value = Utilities.floatToInt(stringSize.Width) * unit.getNumChars();
			return value;
		}

		/// <summary>
		/// Works like the character case but multiplies the measured height by the row count; it
		/// also disposes g.
		/// </summary>
		public static int getPx(RowGraphicUnit unit, Font font, Graphics g)
		{
            StringFormat format = StringFormat.GenericTypographic;
            SizeF stringSize = g.MeasureString("m", font, new PointF(0, 0), format);
            g.Dispose();     
			int value = Utilities.floatToInt(stringSize.Height) * unit.getNumRows();
			return value;
		}
		#endregion
		#endregion
		#endregion
	}
}
