/*
 * Chains two mappers into one AllMapper, so that a break or caret goes through the first mapper
 * and then through the second.
 */
namespace genrap.manip.impl.shape.mappers
{
	using AllMapper = genrap.manip.impl.shape.intf.AllMapper;
	using RSLinePtr = genrap.reportschema.RSLinePtr;
	using RSCaret   = genrap.reportschema.selAndPtrs.RSCaret;
	using Err       = ocean.common.Err;

	public class AllMapperCombiner : AllMapper
	{
		private readonly AllMapper firstMapper;
		private readonly AllMapper secondMapper;

		public AllMapperCombiner( AllMapper firstMapper, AllMapper secondMapper  )
		{
			this.firstMapper  = firstMapper;
			this.secondMapper = secondMapper;
		}

		/// <summary>
		/// A null break, or one that the first mapper drops by returning null, yields null without
		/// consulting the second mapper.
		/// </summary>
		public virtual RSLinePtr tryMap( RSLinePtr pBrOrNull )
		{
			if ( pBrOrNull == null )
			{
				return null;
			}
			else
			{
				RSLinePtr br = firstMapper.tryMap( pBrOrNull );
				if ( br == null )
				{
					return null;
				}
				else
				{
					return secondMapper.tryMap( br );
				}
			}
		}

		public virtual RSCaret map( RSCaret sel )
		{
			// A null caret is rejected before either mapper runs.
			Err.ensure( sel != null );
			return secondMapper.map( firstMapper.map( sel ) );
		}
	}
}
