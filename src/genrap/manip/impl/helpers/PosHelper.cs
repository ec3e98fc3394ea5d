namespace genrap
{
namespace manip
{
namespace impl
{
namespace helpers
{
/// <summary> Helper provides assessors to position in content and grid according to
/// SelectionCommON.
/// </summary>
public class PosHelper
{
	/// <summary> MAX_POS is dependent on constants used in SelectionCommon.</summary>
	public const int MAX_POS = 4;
	
	/// <summary> isValidPosition checks if at the specified position in the grid there is
	/// element.
	/// </summary>
	public static bool isValidPosition(genrap.reportschema.document.RSGrid gr, int pos)
	{
		// Positions run top to bottom: 0 header, 1 page header, 2 detail, 3 page footer, 4 footer;
		// any other value throws wrongData.
		switch (pos)
		{
			
			case 0: 
				return gr.tryGetNormalHeader() != null;
			
			case 1: 
				return gr.tryGetPageHeader() != null;
			
			// The detail row is never checked against the grid, so position 2 is always valid.
			case 2: 
				return true;
			
			case 3: 
				return gr.tryGetPageFooter() != null;
			
			case 4: 
				return gr.tryGetNormalFooter() != null;
			
			default:
                throw genrap.manip.impl.err.ManipErrors.wrongData();
		}
	}
	
	/// <summary>
	/// Maps an edge to the same 0..4 order used by isValidPosition; an edge of no known kind throws
	/// inconsistentSchema.
	/// </summary>
	public static int getGridPos(genrap.reportschema.selAndPtrs.RSIterEdge edge)
	{
		if (edge.isHeader())
		{
			return 0;
		}
		else if (edge.isPageHeader())
		{
			return 1;
		}
		else if (edge.isDetail())
		{
			return 2;
		}
		else if (edge.isPageFooter())
		{
			return 3;
		}
        else if (edge.isFooter())
        {
            return 4;
        }
        throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
    }

	/// <summary>
	/// Same mapping as the edge overload, applied to a row kind.
	/// </summary>
	public static int getGridPos(genrap.reportschema.document.RSIterRow row)
	{
		if (row.isHeader())
		{
			return 0;
		}
		else if (row.isPageHeader())
		{
			return 1;
		}
		else if (row.isDetail())
		{
			return 2;
		}
		else if (row.isPageFooter())
		{
			return 3;
		}
		
		else if (row.isFooter())
		{
			return 4;
		}
		throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
	}
	
	/// <summary> getIterPos returns the position of the row in the grid,
	/// the same as getGridPos.
	/// </summary>
	/// <param name="row">a row for which position is to be computed.
	/// </param>
	public static int getIterPos(genrap.reportschema.document.RSIterRow row)
	{
		if (row.isHeader())
		{
			return 0;
		}
		else if (row.isPageHeader())
		{
			return 1;
		}
		else if (row.isDetail())
		{
			return 2;
		}
		else if (row.isPageFooter())
		{
			return 3;
		}
		
		else if (row.isFooter())
		{
			return 4;
		}
		throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
	}
	
	/// <summary> getIterPos returns the position of the edge in the grid,
	/// the same as getGridPos.
	/// </summary>
	/// <param name="edge">an edge for which position is to be computed.
	/// </param>
	public static int getIterPos(genrap.reportschema.selAndPtrs.RSIterEdge edge)
	{
		if (edge.isHeader())
		{
			return 0;
		}
		else if (edge.isPageHeader())
		{
			return 1;
		}
		else if (edge.isDetail())
		{
			return 2;
		}
		else if (edge.isPageFooter())
		{
			return 3;
		}
		
		else if (edge.isFooter())
		{
			return 4;
		}
		throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
	}
	
	/// <summary>
	/// First existing row from the top: 0 if there is a header, else 1 if there is a page header,
	/// else 2, since detail always exists.
	/// </summary>
	public static int getBegin(genrap.reportschema.document.RSGrid grid)
	{
		return (((grid.tryGetNormalHeader() != null))?0:((grid.tryGetPageHeader() != null))?1:2);
    }

	/// <summary>
	/// Last existing row from the bottom: 4 with a footer, else 3 with a page footer, else 2
	/// (detail).
	/// </summary>
	public static int getEnd(genrap.reportschema.document.RSGrid grid)
	{
		return (((grid.tryGetNormalFooter() != null))?4:((grid.tryGetPageFooter() != null))?3:2);
    }

	/// <summary>
	/// Lowest position whose flag is set, e.g. isPageHead and isFoot give 1; all flags false throws
	/// wrongData.
	/// </summary>
	public static int getBegin(bool isHead, bool isPageHead, bool isDetail, bool isFoot, bool isPageFoot)
	{
		if (isHead)
		{
			return 0;
		}
		else if (isPageHead)
		{
			return 1;
		}
		else if (isDetail)
		{
			return 2;
		}
		else if (isPageFoot)
		{
			return 3;
		}
		
		else if (isFoot)
		{
			return 4;
		}
		throw genrap.manip.impl.err.ManipErrors.wrongData();
	}
	
	/// <summary>
	/// Highest position whose flag is set, e.g. isPageHead and isFoot give 4; all flags false
	/// throws wrongData.
	/// </summary>
	public static int getEnd(bool isHead, bool isPageHead, bool isDetail, bool isFoot, bool isPageFoot)
	{
		if (isFoot)
		{
			return 4;
		}
		else if (isPageFoot)
		{
			return 3;
		}
		else if (isDetail)
		{
			return 2;
		}
		else if (isPageHead)
		{
			return 1;
		}
		else if (isHead)
		{
			return 0;
		}
		throw genrap.manip.impl.err.ManipErrors.wrongData();
	}
	
	/// <summary>
	/// Detail (2) can never be returned; isHeader picks the header side, isPage picks the page
	/// variant, e.g. (false, true) gives 3.
	/// </summary>
	public static int getPos(bool isHeader, bool isPage)
	{
		if (isHeader)
		{
			if (isPage)
			{
				return 1;
			}
			else
			{
				return 0;
			}
		}
		else if (isPage)
		{
			return 3;
		}
		else
		{
			return 4;
		}
	}
	
	/// <summary>
	/// Inverse of getGridPos: builds the row kind for 0..4, anything else throws wrongData.
	/// </summary>
	public static genrap.reportschema.document.RSIterRow setPos(int pos)
	{
		if (pos == 0)
		{
			return genrap.reportschema.document.RSIterRow.createHeader();
		}
		else if (pos == 1)
		{
			return genrap.reportschema.document.RSIterRow.createPageHeader();
		}
		else if (pos == 2)
		{
			return genrap.reportschema.document.RSIterRow.createDetail();
		}
		else if (pos == 3)
		{
			return genrap.reportschema.document.RSIterRow.createPageFooter();
		}
		else if (pos == 4)
		{
			return genrap.reportschema.document.RSIterRow.createFooter();
		}
		throw genrap.manip.impl.err.ManipErrors.wrongData();
	}
}
}
}
}
}
