/*
 * Orders report band kinds as header, page header, detail, page footer, footer, and steps between
 * neighbouring kinds. RSIterRow and RSIterEdge both reduce to the same rank 0 to 4 through asInt.
 * Every comparison uses only those ranks, so two edges of one kind compare equal whatever else
 * they carry; isDeepEqual is the check that also compares the per-kind value.
 */
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;

namespace genrap.geom.common
{
	public class GridRowHelper {
		public static bool isEqual(RSIterRow row1, RSIterRow row2) {
			return asInt(row1) == asInt(row2);
		}

		public static bool isAfter(RSIterRow row1, RSIterRow row2) {
			return asInt(row1) > asInt(row2);
		}

		public static bool isBefore(RSIterRow row1, RSIterRow row2) {
			return asInt(row1) < asInt(row2);
		}

		public static bool isAfterOrEqual(RSIterRow row, RSIterRow row1) {
			return ! isBefore(row, row1);
		}

		public static bool isBeforeOrEqual(RSIterRow row, RSIterRow row1) {
			return ! isAfter(row, row1);
		}

		/// <summary>
		/// Inclusive on both ends: with header as row1 and detail as row2, page header and detail
		/// both pass. If row1 ranks after row2, nothing passes.
		/// </summary>
		public static bool isBetweenOrEqual(RSIterRow what, RSIterRow row1, RSIterRow row2) {
			return  ! (asInt(what) < asInt(row1) || asInt(what) > asInt(row2));
		}

		/// <summary>
		/// Exclusive on both ends, so adjacent kinds such as header and page header have nothing
		/// between them.
		/// </summary>
		public static bool isBetween(RSIterRow what, RSIterRow row1, RSIterRow row2) {
			return  ! (asInt(what) <= asInt(row1) || asInt(what) >= asInt(row2));
		}

		public static bool isEqual(RSIterEdge row1, RSIterEdge row2) {
			return asInt(row1) == asInt(row2);
		}

		public static bool isAfter(RSIterEdge row1, RSIterEdge row2) {
			return asInt(row1) > asInt(row2);
		}

		public static bool isBefore(RSIterEdge row1, RSIterEdge row2) {
			return asInt(row1) < asInt(row2);
		}

		public static bool isAfterOrEqual(RSIterEdge row, RSIterEdge row1) {
			return ! isBefore(row, row1);
		}

		public static bool isBeforeOrEqual(RSIterEdge row, RSIterEdge row1) {
			return ! isAfter(row, row1);
		}

		public static bool isBetweenOrEqual(RSIterEdge what, RSIterEdge row1, RSIterEdge row2) {
			return  ! (asInt(what) < asInt(row1) || asInt(what) > asInt(row2));
		}

		public static bool isBetween(RSIterEdge what, RSIterEdge row1, RSIterEdge row2) {
			return  ! (asInt(what) <= asInt(row1) || asInt(what) >= asInt(row2));
		}

		/// <summary>
		/// Every comparison above relies on this rank order; a row of none of the five kinds throws
		/// rather than getting a rank.
		/// </summary>
		public static int asInt(RSIterRow row) {
			if( row.isHeader() ) {
				return 0;
			} else if( row.isPageHeader() ) {
				return 1;
			} else if( row.isDetail() ) {
				return 2;
			} else if( row.isPageFooter() ) {
				return 3;
			} else if( row.isFooter() ) {
				return 4;
			} else {
				throw GeomErr.err();
			}
		}

		public static int asInt(RSIterEdge row) {
			if( row.isHeader() ) {
				return 0;
			} else if( row.isPageHeader() ) {
				return 1;
			} else if( row.isDetail() ) {
				return 2;
			} else if( row.isPageFooter() ) {
				return 3;
			} else if( row.isFooter() ) {
				return 4;
			} else {
				throw GeomErr.err();
			}
		}

		/// <summary>
		/// The result comes from the no-argument factory of the same kind, so only the kind carries
		/// over from the edge.
		/// </summary>
		public static RSIterRow asRow(RSIterEdge edge) {
			if( edge.isDetail() ) {
				return RSIterRow.createDetail();
			} else if( edge.isHeader() ) {
				return RSIterRow.createHeader();
			} else if( edge.isFooter() ) {
				return RSIterRow.createFooter();
			} else if( edge.isPageHeader() ) {
				return RSIterRow.createPageHeader();
			} else if( edge.isPageFooter() ) {
				return RSIterRow.createPageFooter();
			} else {
				throw GeomErr.err();
			}
		}

		/// <summary>
		/// Steps forward through header, page header, detail, page footer, footer, then null. Each
		/// new edge is created with 0, whatever value the input edge held.
		/// </summary>
		public static RSIterEdge tryGetNextRow(RSIterEdge row) {
			if( row.isDetail() ) {
				return RSIterEdge.createPageFooter(0);
			} else if( row.isHeader() ) {
				return RSIterEdge.createPageHeader(0);
			} else if( row.isFooter() ) {
				return null;
			} else if( row.isPageHeader() ) {
				return RSIterEdge.createDetail(0);
			} else if( row.isPageFooter() ) {
				return RSIterEdge.createFooter(0);
			} else {
				throw GeomErr.errM(row);
			}
		}

		/// <summary>
		/// Walks the same chain backwards and returns null before the header.
		/// </summary>
		public static RSIterEdge tryGetPreviousRow(RSIterEdge row) {
			if( row.isDetail() ) {
				return RSIterEdge.createPageHeader(0);
			} else if( row.isHeader() ) {
				return null;
			} else if( row.isFooter() ) {
				return RSIterEdge.createPageFooter(0);
			} else if( row.isPageHeader() ) {
				return RSIterEdge.createHeader(0);
			} else if( row.isPageFooter() ) {
				return RSIterEdge.createDetail(0);
			} else {
				throw GeomErr.errM(row);
			}
		}

		/// <summary>
		/// The kinds must match before the accessor values are compared with ==. Differing kinds
		/// fall through to false, and an unknown kind of r1 throws.
		/// </summary>
		public static bool isDeepEqual(RSIterEdge r1, RSIterEdge r2) {
			if( r1.isDetail() ) {
				if( r2.isDetail() ) {
					return r1.asDetail() == r2.asDetail();
				}
			} else if( r1.isHeader() ) {
				if( r2.isHeader() ) {
					return r1.asHeader() == r2.asHeader();
				}
			} else if( r1.isFooter() ) {
				if( r2.isFooter() ) {
					return r1.asFooter() == r2.asFooter();
				}
			} else if( r1.isPageHeader() ) {
				if( r2.isPageHeader() ) {
					return r1.asPageHeader() == r2.asPageHeader();
				}
			} else if( r1.isPageFooter() ) {
				if( r2.isPageFooter() ) {
					return r1.asPageFooter() == r2.asPageFooter();
				}
			} else {
				throw ocean.common.Err.errM(r1);
			}
			return false;
		}

	}
}
