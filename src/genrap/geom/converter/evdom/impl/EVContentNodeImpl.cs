// EVContentNodeImpl: hands out the visible elements of one report content (paragraphs, tables, grids, charts, page breaks) as export-view nodes, one at a time.
namespace genrap.geom.converter.evdom.impl
{
	using genrap.geom.common;
	using genrap.geom.data.formating;
	using genrap.geom.converter.evdom.intf;
	using genrap.geom.converter.evdom.types;
	using genrap.geom.converter.evdom.helpers.links;
	using genrap.geom.rdom.intf;
	using genrap.reportschema.document;
	using Dim = genrap.geom.converter.evdom.helpers.types.Dim;

	/// <summary>
	/// Elements hidden by their conditional modifiers are skipped. The selection accessor is
	/// narrowed element by element, so tryGetNext walks the content once, front to back. Links
	/// come from the content's own link list; a link of an enclosing cell (parentLinkOrNull) is
	/// passed on to every element, which gives it precedence.
	/// </summary>
	public class EVContentNodeImpl : EVDOM.EVContentNode
	{
		private readonly RDOM.ContentNode contentNode;
		private readonly TextMetrics tm;
		private readonly Dim contextDim;
		private readonly string parentLinkOrNull;
		private readonly ContentLinkAccessor linkAcc;
		private readonly ContentSelAccessor startAcc;
		private ContentSelAccessor selAcc;
		private int nextPos;

		public EVContentNodeImpl(RDOM.ContentNode contentNode, TextMetrics tm, ContentSelAccessor selAcc, Dim contextDim, string parentLinkOrNull)
		{
			this.contentNode = contentNode;
			this.tm = tm;
			this.contextDim = contextDim;
			this.parentLinkOrNull = parentLinkOrNull;
			this.startAcc = selAcc.enterContent(contentNode.getRS());
			this.selAcc = this.startAcc;
			this.linkAcc = ContentLinkAccessor.create(contentNode.getRS().getLinks(), contentNode.getPtr());
			this.nextPos = 0;
		}

		/// <summary>
		/// The next visible element, or null past the last one.
		/// </summary>
		public virtual EVDOM.EVContentElemNode tryGetNext()
		{
			while (nextPos < contentNode.size())
			{
				int pos = nextPos++;
				selAcc = selAcc.trimToElem(pos);
				EVDOM.EVContentElemNode node = tryConvert(contentNode.getElem(pos), pos);
				if (node != null)
					return node;
			}
			return null;
		}

		/// <summary>
		/// True when no element of the content is visible; how far tryGetNext has got does not
		/// matter.
		/// </summary>
		public virtual bool isEmpty()
		{
			ContentSelAccessor acc = startAcc;
			for (int pos = 0; pos < contentNode.size(); pos++)
			{
				acc = acc.trimToElem(pos);
				if (!isHidden(contentNode.getElem(pos), acc))
					return false;
			}
			return true;
		}

		private EVDOM.EVContentElemNode tryConvert(RDOM.ContentElemNode elem, int pos)
		{
			if (isHidden(elem, selAcc))
				return null;
			if (elem.isPar())
			{
				RDOM.ParNode par = elem.asPar();
				ParSelAccessor parAcc = selAcc.getCurrentParSelAccessor();
				ParLinkAccessor parLinks = linkAcc.currentParAccesor(par.getRS(), pos);
				return new EVParNodeImpl(par, tm, parAcc, contextDim, parLinks, parentLinkOrNull);
			}
			if (elem.isTable())
			{
				RDOM.TableNode table = elem.asTable();
				TableSelAccessor tableAcc = selAcc.getCurrentTableSelAccessor(table.getRS());
				TableLinkAccessor tableLinks = linkAcc.currentTableAccesor(table.getRS(), pos);
				return new TableElem(new EVTableNodeImpl(table, tm, tableAcc, contextDim, tableLinks, parentLinkOrNull));
			}
			if (elem.isGrid())
			{
				RDOM.GridNode grid = elem.asGrid();
				GridSelAccessor gridAcc = getGridSelAccessor(grid, selAcc);
				GridLinkAccessor gridLinks = linkAcc.currentGridAccesor(grid.getRS(), pos);
				return new TableElem(new EVGridNodeImpl(grid, tm, gridAcc, contextDim, gridLinks, parentLinkOrNull));
			}
			if (elem.isChart())
				return new EVChartNodeImpl(elem.asChart(), tm, contextDim, parentLinkOrNull);
			if (elem.isPageBr())
				return new PageBrElem();
			throw GeomErr.errM(elem.getRS());
		}

		/// <summary>
		/// Whether the element's whole-element modifiers hide it, read through the accessor already
		/// trimmed to it. A grid's selection values are filled from its own expressions first.
		/// </summary>
		private static bool isHidden(RDOM.ContentElemNode elem, ContentSelAccessor acc)
		{
			if (elem.isPar())
			{
				ParSelAccessor parAcc = acc.getCurrentParSelAccessor();
				return elem.asPar().isHidden(parAcc.getWholeElemModifiers(elem.asPar().getRS()), parAcc.getSelValues());
			}
			if (elem.isTable())
			{
				RSTable table = elem.asTable().getRS();
				TableSelAccessor tableAcc = acc.getCurrentTableSelAccessor(table);
				return elem.asTable().isHidden(tableAcc.getWholeElemModifiers(table), tableAcc.getSelValues());
			}
			if (elem.isGrid())
			{
				RDOM.GridNode grid = elem.asGrid();
				GridSelAccessor gridAcc = getGridSelAccessor(grid, acc);
				return grid.isHidden(gridAcc.getWholeElemModifiers(grid.getRS()), gridAcc.getSelValues());
			}
			if (elem.isChart())
				return elem.asChart().isHidden(acc.getCurrentChartModifiers(), acc.getSelValues());
			if (elem.isPageBr())
				return elem.asPageBr().isHidden(acc.getCurrentPageBrModifiers(), acc.getSelValues());
			throw GeomErr.errM(elem.getRS());
		}

		private static GridSelAccessor getGridSelAccessor(RDOM.GridNode grid, ContentSelAccessor acc)
		{
			GridSelAccessor gridAcc = acc.getCurrentGridSelAccessor(grid.getRS());
			return gridAcc.updateSelValues(grid.getExprValues(gridAcc.getAllModifiers()));
		}

		/// <summary>
		/// A table or grid as a content element.
		/// </summary>
		private class TableElem : EVDOM.EVContentElemNode
		{
			private readonly EVDOM.EVTableNode table;

			public TableElem(EVDOM.EVTableNode table)
			{
				this.table = table;
			}

			public virtual bool isPar() { return false; }
			public virtual bool isTable() { return true; }
			public virtual bool isPageBr() { return false; }
			public virtual EVPar asPar() { throw GeomErr.err(); }
			public virtual EVDOM.EVTableNode asTable() { return table; }
		}

		/// <summary>
		/// A page break, which has neither paragraph nor table.
		/// </summary>
		private class PageBrElem : EVDOM.EVContentElemNode
		{
			public virtual bool isPar() { return false; }
			public virtual bool isTable() { return false; }
			public virtual bool isPageBr() { return true; }
			public virtual EVPar asPar() { throw GeomErr.err(); }
			public virtual EVDOM.EVTableNode asTable() { throw GeomErr.err(); }
		}
	}
}
