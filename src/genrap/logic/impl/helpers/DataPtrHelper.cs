/*
 * Walks a DataPtr path through nested TreeData looking for an error field. Each array step looks
 * up a field by id, descends into the element at the step's index, and recurses on the rest of the
 * path through ptr.remove(0). An element step ends the walk by scanning its ids. A missing field,
 * a non-array field or an out-of-range index ends the search with null. tryGetErrorListing
 * descends the same way but reports the first error found on any array field, together with that
 * field's id.
 */
using System;

using ocean.common;
using genrap.odl.intf.types.datatypes;

using genrap.logic.intf.types;
using genrap.manip.intf.types;

namespace genrap.logic.impl.helpers
{
	public class DataPtrHelper
	{
		public static DataErrorInfo tryGetExprError( DataPtr dataPtr, TreeData data )
		{
			return tryFindExprError( dataPtr, data );
		}

		private static DataErrorInfo tryFindExprError( DataPtr ptr, TreeData data )
		{
			DataPtrKind tptr;
			// An empty path, including one emptied by recursion, yields no error.
			if ( ptr.size() == 0 )
			{
				return null;
			}
			tptr = ptr.get( 0 );
			if ( tptr.isElm() )
			{
				// An element step is examined only as the last step; for example, a path of an
				// element step followed by an array step yields null.
				if ( ptr.size() > 1 )
				{
					return null;
				}
				return tryFindError( tptr.asElm(), data );
			}
			else if ( tptr.isArr() )
			{
				DataPtrArr darr = tptr.asArr();
				FieldData fld = data.tryGet( darr.getId() );
				if ( fld == null )
				{
					return null;
				}
				DataErrorInfo erri = tryGetError( fld );
				// An error on the array field is returned only at the last step. With more steps
				// left, tryGetArrElem gives null for an error field, so a path like [arr a, elm x]
				// with field a an error yields null.
				if ( erri != null && ptr.size() == 1 )
				{
					return erri;
				}
				TreeData innerData = tryGetArrElem( darr.getIx(), fld );
				return innerData != null ? tryFindExprError( ptr.remove( 0 ), innerData ) : null;
			}
			else
			{
				throw Err.errM( tptr );
			}
		}

		/// <summary>
		/// Returns the first error among the ids in order and skips ids absent from data; null when
		/// none of them holds an error.
		/// </summary>
		private static DataErrorInfo tryFindError( DataPtrIds ids, TreeData data )
		{
			DataErrorInfo err = null;
			for ( int i = 0;i < ids.size();i ++)
			{
				FieldData fld = data.tryGet(ids.get( i ));
				if ( fld != null )
				{
					err = tryGetError( fld );
					if ( err != null )
					{
						break;
					}
				}
			}
			return err;
		}

		private static TreeData tryGetArrElem( Int32 ix, FieldData fld )
		{
			if ( fld.isScalar() )
			{
				return null;
			}
			else if ( fld.isIdent() )
			{
				return null;
			}
			else if ( fld.isArr() )
			{
				ArrData arr = fld.asArr();
				// An index at or beyond the size yields null; for example, ix 3 on a 3-element
				// array.
				return arr.size() > ix ? arr.get( ix ) : null;
			}
			else if ( fld.isNull() )
			{
				return null;
			}
			else if ( fld.isError() )
			{
				return null;
			}
			else
			{
				throw Err.errM( fld );
			}
		}

		/// <summary>
		/// Only an error field yields a result; every other known field kind gives null.
		/// </summary>
		private static DataErrorInfo tryGetError( FieldData fld )
		{
			if ( fld.isScalar() )
			{
				return null;
			}
			else if ( fld.isIdent() )
			{
				return null;
			}
			else if ( fld.isArr() )
			{
				return null;
			}
			else if ( fld.isNull() )
			{
				return null;
			}
			else if ( fld.isError() )
			{
				return fld.asError();
			}
			else
			{
				throw Err.errM( fld );
			}
		}


		public static ListingError tryGetErrorListing( DataPtr dataPtr, TreeData data )
		{
			return tryFindErrorListing( dataPtr, data );
		}

		private static ListingError tryFindErrorListing( DataPtr ptr, TreeData data )
		{
			DataPtrKind tptr;
			if ( ptr.size() == 0 )
			{
				return null;
			}
			tptr = ptr.get( 0 );
			if ( tptr.isElm() )
			{
				// An element step never yields a listing error, even as the last step.
				return null;
			}
			else if ( tptr.isArr() )
			{
				DataPtrArr darr = tptr.asArr();
				FieldData fld = data.tryGet( darr.getId() );
				if ( fld == null )
				{
					return null;
				}
				DataErrorInfo err = tryGetError(fld);
				// Unlike tryFindExprError, an error on an array field is reported at any depth,
				// paired with that field's id.
				if ( err != null )
				{
					return ListingError.create( darr.getId(), err );
				}
				TreeData innerData = tryGetArrElem( darr.getIx(), fld );
				return innerData !=	null ? tryFindErrorListing( ptr.remove( 0 ), innerData ) : null;
			}
			else
			{
				throw Err.errM( tptr );
			}
		}
	}//DataPtrHelper
}//namespace
