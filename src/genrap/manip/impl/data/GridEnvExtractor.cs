namespace genrap.manip.impl.data
{
	using ManipErrors = genrap.manip.impl.err.ManipErrors;
	using DataEnvManip = genrap.manip.impl.common.helpers.DataEnvManip;
	using ReportManip = genrap.manip.impl.structmanip.ReportManip;
	using QueryEnv = genrap.odl.intf.types.query.QueryEnv;
	using RSGrid = genrap.reportschema.document.RSGrid;
	using RSContent = genrap.reportschema.document.RSContent;
	using RSContentElem = genrap.reportschema.document.RSContentElem;
	using ReportSchema = genrap.reportschema.document.ReportSchema;
	using RSIterEdge = genrap.reportschema.selAndPtrs.RSIterEdge;
	using RSContentElemEdge = genrap.reportschema.selAndPtrs.RSContentElemEdge;
	using RSContentEdge = genrap.reportschema.selAndPtrs.RSContentEdge;
	using RSContentPtr = genrap.reportschema.selAndPtrs.RSContentPtr;
	using RSReportContPtr = genrap.reportschema.selAndPtrs.RSReportContPtr;
	using ERSchema = genrap.odl.intf.types.erschema.ERSchema;
	
	/// <summary>finds data env of given selection</summary>
	public class GridEnvExtractor
	{
		/// <summary>
		/// Finds environment inside given selection.
		/// </summary>
		/// <param name="schema">schema</param>
		/// <param name="env">current env</param>
		/// <param name="report">report</param>
		/// <param name="repPtr">section pointer</param>
		public static QueryEnv getGridEnv(ERSchema schema, QueryEnv env, ReportSchema report, RSReportContPtr repPtr)
		{
			// The pointer is a path of content edges from the section down to the selection.
			RSContentPtr ptr = repPtr.getPtr();
			//
			// skip to last grid - simple traversal is enough since
			// selection can't span more than one grid
			ptr = findLast(ptr);
			//
			// only grids, cannot be empty
			QueryEnv rv;
			// An empty pointer means no enclosing grid remains after trimming tables, so the env
			// passed in is already correct.
			if (ptr.eq(RSContentPtr.EMPTY))
			{
				rv =  env;
			}
			else
			{
				// The last edge points at the innermost grid; removing it leaves the path to the
				// content that holds that grid.
				int pos = ptr.size() - 1;
				RSContentEdge edge = ptr.get(pos);
				ptr = ptr.remove(pos);
				int gridPos = edge.getPos();
				RSContent content = ReportManip.getContent(report, repPtr.setPtr(ptr));
				//
				// this one certainly is a grid
				RSContentElem elem = content.getElems().get(gridPos);
				//
				RSContentElemEdge containerEdge = edge.getElemEdge();
				//
				if (containerEdge.isTable())
				{
					// grid cannot be directly in table
					throw ManipErrors.internalError();
				}
				else if (containerEdge.isGrid())
				{
					RSIterEdge iterEdge = containerEdge.asGrid().getRow();
					// In a detail row the caller's env already includes this grid's data level, so
					// no push is done.
					if (isDetail(iterEdge))
					{
						rv = env;
						return rv;
					}
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
				//
				if (elem.isGrid())
				{
					// push data level
					RSGrid gr = elem.asGrid();
					// Header, footer and page rows are outside the detail iteration, so the grid's
					// base reference is pushed to reach its data level.
					env = DataEnvManip.push(schema, env, gr.getBaseRef());
				}
				else if (elem.isPageBr() || elem.isPar() || elem.isTable() || elem.isChart())
				{
					// grid can't be inside a table
					throw ManipErrors.internalError();
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
				rv = env;
			}
			//
			return rv;
		}
		/// <summary>
		/// Trims trailing table edges from the pointer until a grid edge is last; if every edge is
		/// a table, the result is empty.
		/// </summary>
		private static RSContentPtr findLast(RSContentPtr ptr)
		{
			int pos = ptr.size() - 1;
			while (pos >= 0)
			{
				RSContentElemEdge elemEdge = ptr.get(pos).getElemEdge();
				// this must be a grid, table or page section
				if (elemEdge.isTable())
				{
					// some tables have no grids inside
					// this means any selection inside cannot be pasted
					ptr = ptr.remove(pos);
					// Removing the last edge keeps pos equal to the new last index.
					--pos;
				}
				else if (elemEdge.isGrid())
				{
					break;
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
			return ptr;
		}
		/// <summary>
		/// Returns true only for a detail row; any unrecognised row kind is treated as a schema
		/// inconsistency.
		/// </summary>
		private static bool isDetail(RSIterEdge iterEdge)
		{
			bool rv;
			if (iterEdge.isDetail())
			{
				rv = true;
			}
			else if (iterEdge.isHeader() || iterEdge.isFooter() || iterEdge.isPageHeader() || iterEdge.isPageFooter())
			{
				rv = false;
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return rv;
		}
	}
}
