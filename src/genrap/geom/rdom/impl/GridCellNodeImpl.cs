/*
 * Presents one grid cell by combining the cell's schema record, its content node, its grid edge
 * and the grid node it belongs to. Margin, border and header and footer border lines are taken
 * from the grid, and the cell's own margin is layered on the grid margin. The background is
 * resolved per selection: a colour produced by the content's data formatting takes priority over
 * the cell's stored background style.
 */
using System;
using com.ms.vjsharp.cor;
using genrap.geom.common;
using genrap.geom.data.types;
using genrap.geom.data.formating;
using genrap.reportschema.selAndPtrs;
using genrap.geom.rdom.intf;
using genrap.reportschema.document;
using genrap.reportschema.@base;
namespace genrap.geom.rdom.impl{
	[JavaInterfaces("1;genrap/geom/rdom/intf/RDOM+GridCellNode;"), JavaFlags(32)]
	public class GridCellNodeImpl : RDOM.GridCellNode{
		
		private readonly RSCell cell;
		private readonly RDOM.ContentNode content;
		private readonly RSGridEdge edge;
		private readonly RDOM.GridNode node;
		public GridCellNodeImpl(RSCell cell, RDOM.ContentNode content, RSGridEdge edge, RDOM.GridNode node) {
			this.cell = cell;
			this.content = content;
			this.edge = edge;
			this.node = node;
		}
		
		public virtual RDOM.ContentNode getContent() {
			return this.content;
		}
		
		public virtual RSCell getCell() {
			return this.cell;
		}
		
		public virtual RSGridEdge getEdge() {
			return this.edge;
		}
		
		/// <summary>
		/// The cell margin is optional, so MarginHelper combines whatever the cell has with the
		/// grid-wide margin.
		/// </summary>
		public virtual RSMargin getMargin() {
			RSCell rSCell = this.getCell();
			RSMargin gridMargin = this.node.getRS().getMargin();
			return MarginHelper.applyCellMargin(rSCell.tryGetMargin(), gridMargin);
		}
		
		public virtual RSVAlign getVAlign() {
			return this.cell.getVAlign();
		}
		
		public virtual RSGridBorder getBorder() {
			return this.node.getRS().getBorder();
		}
		
		public virtual RSBorderLines getHeaderHBorders() {
			return this.node.getHeaderHBorders();
		}
		
		public virtual RSBorderLines getFooterHBorders() {
			return this.node.getFooterHBorders();
		}
		
		/// <summary>
		/// The selection is narrowed to the cell content in this edge's column; a non-null
		/// formatted colour becomes a solid fill, otherwise the cell's own background style is
		/// kept.
		/// </summary>
		public virtual BackgroundStyle getBgStyle(GridSelAccessor sel) {
			Color bgColor = this.getContent().tryGetBgColor(sel.getCellContent(this.edge.getCol()));
			BackgroundStyle result;
			if (bgColor != null) {
				result = BackgroundStyle.createSolidFill(bgColor);
			} else {
				result = this.cell.getBackgroundStyle();
			}
			return result;
		}
		
		/// <summary>
		/// The content node receives all modifiers of the grid selection, not only those of this
		/// cell's column.
		/// </summary>
		public virtual ExprValues prapareGridCells(GridSelAccessor sel) {
			return this.getContent().getGridCellsExprValues(sel.getAllModifiers());
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
		public virtual Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(4227073)]
		public override string ToString() {
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
