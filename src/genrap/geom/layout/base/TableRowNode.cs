/*
 * Gives one table row of a node by index and reads its schema data: the row's set height, its
 * cells, and the horizontal border lines above and below it. getUpperBorders reads entry rowIx of
 * the node's horizontal borders, and getBottomBorders reads entry rowIx + 1.
 */
using genrap.geom.rdom.intf;
using genrap.reportschema.document;
using genrap.reportschema;
using ocean.common;
using genrap.geom.layout.typeset;
using genrap.geom.geom_doc;
using genrap.geom.arrays.types;
using genrap.geom.data.formating;
using genrap.geom.layout.helpers;
using genrap.geom.layout.types;

namespace genrap.geom.layout.@base
{
	public class TableRowNode
	{
        private readonly RDOM.TableNode node;
        private readonly int rowIx;

        public TableRowNode(RDOM.TableNode node, int rowIx)
        {
            this.node = node;
            this.rowIx = rowIx;
        }

        public static TableRowNode createRow(RDOM.TableNode node, int rowIx)
		{
			return new TableRowNode(node, rowIx);
		}

		/// <summary>
		/// Each call builds a new cell view for this row and the given column.
		/// </summary>
		public virtual TableCellNode getCell(int colIx)
		{
            TableCellNode ret = new TableCellNode(node, rowIx, colIx);
			return ret;
		}

        public virtual RSRowHeight tryGetRowHeight()
        {
            return node.getRS().getRows().get(rowIx).tryGetHeight();
        }

        public virtual RSBorderLines getUpperBorders()
        {
            return node.getRS().getHorizBorders().get(rowIx);
        }

        public virtual RSBorderLines getBottomBorders()
        {
            return node.getRS().getHorizBorders().get(rowIx + 1);
        }
    }
}
