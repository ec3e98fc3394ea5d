/*
 * Works over an environment stack. getRootPath walks back from a stack position through each
 * item's preceding link expression and prepends each link path. The other helpers read the entity
 * or value type of an environment item.
 */
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.query;
using genrap.odl.intf.types.expr;
using genrap.manip.impl.err;
using genrap.manip.impl.types;

using ocean.common;

namespace genrap.manip.impl.common.helpers
{
	public class TailHelper
	{
		/// <summary>
		/// Because each step prepends, the path runs from the outermost item reached down to idx.
		/// The walk stops at an item with no link, at an index past the stack's end, or at a link
		/// whose env ref is a parameter.
		/// </summary>
		public static LinkPath getRootPath(EnvStack stack, int idx)
		{
			var path = LinkPath.EMPTY;
			while (true)
			{
				var searchRes = tryGetNextRef(stack, idx);
				if (searchRes == null)
				{
					break;
				}
				path = searchRes.getNextPath().concat(path);
				if (searchRes.tryGetNextStackPos() != null)
				{
					idx = searchRes.tryGetNextStackPos().intValue();
				}
				else
				{
					break;
				}
			}
			return (path);
		}

		private static RootSearchRes tryGetNextRef(EnvStack stack, int idx)
		{
			if (idx > stack.size() - 1)
			{
				return null;
			}
			var envStackItem = stack.get(idx);
			var prevElem = envStackItem.getPrevElem();
			if (prevElem.isLinkExpr())
			{
				var linkExpr = prevElem.asLinkExpr();
				var nextPos = tryGetNextPos(linkExpr.getEnvRef(), idx);
				return RootSearchRes.create(linkExpr.getLinkPath(), nextPos);
			}
			else if (prevElem.isNone())
			{
				return null;
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// A local env ref's stack index is relative, so the next position is prevIdx + ix + 1. For
		/// example, idx 2 with stack ix 0 continues at 3. A parameter ref ends the walk by
		/// returning null.
		/// </summary>
		private static java.lang.Integer tryGetNextPos(EnvRef @ref, int prevIdx)
		{
			if (@ref.isParam())
			{
				return null;
			}
			else if (@ref.isLocal())
			{
				return new java.lang.Integer(@ref.asLocal().getStackIx() + prevIdx + 1);
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		public static EntityRefOption getEntity(EnvItem item)
		{
			if (item.isEntity())
			{
				return item.asEntity();
			}
			else if (item.isValue())
			{
				return item.asValue().getDetailType();
			}
			else
				throw ManipErrors.inconsistentSchema();
		}

		/// <summary>
		/// Entity items have no value type and give null. Value items give their declared type.
		/// </summary>
		public static DataType tryGetValueType(EnvItem item)
		{
			if (item.isEntity())
			{
				return null;
			}
			else if (item.isValue())
			{
				return item.asValue().getType();
			}
			else
				throw ManipErrors.inconsistentSchema();
		}
	}
}
