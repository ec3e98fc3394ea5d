/*
 * Turns a PanelBorder into pixel spacing. Total insets sum the inner and outer margins on each
 * side, the horizontal and vertical overheads are built from those totals, and the per-side
 * offsets read the outer margin alone. Every method treats a none border as zero and throws
 * through Err.errM for a border that is neither none nor a value.
 */
#region Imports

using ocean.common;
using genrap.ui.framework.types;

#endregion

namespace genrap.ui.framework
{
	public class PanelBorderHelper
	{
		#region Methods
		#region Public
		#region Static
		/// <summary>
		/// Each side is inner plus outer margin; for example, inner top 2 and outer top 3 give a
		/// top of 5. Insets.create takes top, bottom, left, right in that order, so keep the
		/// argument order when editing.
		/// </summary>
		public static Insets countTotalInsets(PanelBorder border)
		{
            Insets insets;
            if (border.isNone())
            {
				insets = Insets.create(0, 0, 0, 0);
            }
            else
            {
                // A border that is neither none nor a value has no margins to read, so it is
                // reported as an error rather than treated as zero.
                if (!border.isValue())
                {
                    throw Err.errM(border);
                }
                else
                {
                    BorderValue bv = border.asValue();
                    insets = Insets.create(bv.getInnerMargin().getTop() + bv.getOuterMargin().getTop(), 
                        bv.getInnerMargin().getBottom() + bv.getOuterMargin().getBottom(),
                        bv.getInnerMargin().getLeft() + bv.getOuterMargin().getLeft(), 
                        bv.getInnerMargin().getRight() + bv.getOuterMargin().getRight());
                }
            }

			return insets;
		}

		/// <summary>
		/// Takes left plus right of the total insets, so both margins count on both sides; inner
		/// left 1 and outer left 4, with the same on the right, give 10.
		/// </summary>
		public static int countHorizontalOverhead(PanelBorder border)
		{
			Insets insets = countTotalInsets(border);
            int hOverhead = insets.getLeft() + insets.getRight();

			return hOverhead;
		}

		/// <summary>
		/// Works like the horizontal case but adds top and bottom: the space a panel loses
		/// vertically to its border.
		/// </summary>
		public static int countVerticalOverhead(PanelBorder border)
		{
			Insets insets = countTotalInsets(border);
            int vOverhead = insets.getTop() + insets.getBottom();

			return vOverhead;
		}

		/// <summary>
		/// Uses only the outer margin, so the offset stops where the inner margin begins; with
		/// outer top 3 and inner top 2 it returns 3, while the total insets give 5.
		/// </summary>
		public static int getTopOffset(PanelBorder border)
		{
			int offset;
            if (border.isNone())
            { 
                offset = 0;
            }
            else
            {
                if (border.isValue())
                {
                    offset = border.asValue().getOuterMargin().getTop();
                }
                else
                {
                    throw Err.errM(border);
                }
            }

			return offset;
		}

		/// <summary>
		/// Bottom counterpart of getTopOffset, with the same none and error handling.
		/// </summary>
		public static int getBottomOffset(PanelBorder border)
		{
			int offset;
            if (border.isNone())
            { 
                offset = 0;
            }
            else
            {
                if (border.isValue())
                {
                    offset = border.asValue().getOuterMargin().getBottom();
                }
                else
                {
                    throw Err.errM(border);
                }
            }

			return offset;
		}

		/// <summary>
		/// Left counterpart of getTopOffset, reading only the outer left margin.
		/// </summary>
		public static int getLeftOffset(PanelBorder border)
		{
			int offset;
            if (border.isNone())
            { 
                offset = 0;
            }
            else
            {
                if (border.isValue())
                {
                    offset = border.asValue().getOuterMargin().getLeft();
                }
                else
                {
                    throw Err.errM(border);
                }
            }

            return offset;
		}

		/// <summary>
		/// Right counterpart of getTopOffset, reading only the outer right margin.
		/// </summary>
		public static int getRightOffset(PanelBorder border)
		{
			int offset;
            if (border.isNone())
            { 
                offset = 0;
            }
            else
            {
                if (border.isValue())
                {
                    offset = border.asValue().getOuterMargin().getRight();
                }
                else
                {
                    throw Err.errM(border);
                }
            }

            return offset;
		}
		#endregion
		#endregion
		#endregion
	}
}
