/*
 * Finds link paths from initial nodes to a target entity through a node map, and turns each path
 * into a LinkTo remapper action. In the map, each node lists its enters, which are incoming edges
 * and loops. The public extractRemapperActions lengthens the allowed path one link at a time, from
 * 0 to 5 links. On each pass it restarts a depth-first walk from every node of the target entity
 * and keeps only paths of exactly that length, so shorter paths come first. The walk follows
 * enters backwards and appends one RelLink per edge while unwinding. The path counter, start time
 * and sticky stop flag are fields shared by the whole search and reset on each public call.
 */
using System;
namespace genrap.manip.impl.data.helpers
{

public partial class EntityActionsGenerator
{
	private const int MAX_LENGTH_PATH = 6;
	private const int MAX_PATH_COUNT = 100;
	private const int MAX_TIME = 3000;

	private int pathsCount;
	private int nodeCount;
	private long beginTime;
	private bool stop;
	/// <summary>
	/// Clock for the search time limit; beginTime holds its reading taken at the start of a search.
	/// </summary>
	private readonly ocean.common.Stopper stopper;
	/// <summary>
	/// Used only to resolve the identifier of each initial env reference placed in the produced
	/// actions.
	/// </summary>
	private readonly genrap.odl.intf.types.query.QueryEnv env;

	public EntityActionsGenerator(genrap.odl.intf.types.query.QueryEnv env)
	{
		pathsCount = 0;
		nodeCount = 0;
		beginTime = 0L;
		stop = false;
		this.env = env;
		stopper = new ocean.common.Stopper();
	}

	/// <summary>
	/// The search stops for good once MAX_PATH_COUNT paths are found or MAX_TIME milliseconds have
	/// passed since the search began.
	/// </summary>
	private bool isStop()
	{
		if (!stop && (pathsCount >= MAX_PATH_COUNT || stopper.getTime() - beginTime > MAX_TIME))
			stop = true;
		return stop;
	}

	public virtual genrap.reportschema.RemapperActionArray extractRemapperActions(genrap.manip.impl.types.NodeMap map, System.String entity)
	{
		// Counters and the stop flag are reset on each call so an instance can be reused; without
		// this a finished search would leave stop set and the next call would return empty.
		pathsCount = 0;
		nodeCount = 0;
		stop = false;
		beginTime = stopper.getTime();
		genrap.reportschema.RemapperActionArray ret = genrap.reportschema.RemapperActionArray.EMPTY;
		// Pass i collects only paths of exactly i links. For example, a loop enter on a target
		// node gives a 0-link action in pass 0, and an initial node two edges away gives a 2-link
		// action in pass 2.
		for (int i = 0; i < MAX_LENGTH_PATH && !stop; i++)
		{
			for (int j = 0; j < map.size() && !stop; j++)
			{
				if (!isStop() && map.get(j).getType().isNode()
					&& System.String.Equals(map.get(j).getEntity().getEntityName(), entity))
					ret = appendRemapperActions(ret, extractRemapperActions(map, j, 0, i));
			}
		}
		return ret;
	}

	/// <summary>
	/// Keeps only the actions isUseful accepts; ret is rebuilt from the value that add returns.
	/// </summary>
	private genrap.reportschema.RemapperActionArray appendRemapperActions(genrap.reportschema.RemapperActionArray ret, genrap.reportschema.RemapperActionArray array)
	{
		for (int i = 0; i < array.size(); i++)
		{
			genrap.reportschema.RemapperAction act = array.get(i);
			if (isUseful(act))
				ret = ret.add(act);
		}
		return ret;
	}

	private bool isUseful(genrap.reportschema.RemapperAction act)
	{
		// Non-link action kinds are kept as they are, and a LinkTo is kept only if its path never
		// steps straight back. Any other kind raises an inconsistent-schema error.
		if (act.isAddParam() || act.isAddOptParam() || act.isDomainAll() || act.isIterGroup() || act.isAddVParam() ||
			act.isLinkToValue() || act.isFunction())
			return true;
		else if (act.isLinkTo())
		{
			return isReasonable(act.asLinkTo().getLinkPath());
		}
		else
		{
			throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
		}
	}

	/// <summary>
	/// Rejects a path in which two consecutive links use the same relationship in opposite
	/// directions, such as R forward then R backward, which returns to the entity it just left. XOR
	/// with DIRECTION negates prev's direction. Paths of 0 or 1 links always pass.
	/// </summary>
	private bool isReasonable(genrap.odl.intf.types.expr.LinkPath linkPath)
	{
		const bool DIRECTION = true;

		int size = linkPath.size();
		if (size < 2) return true;
		genrap.odl.intf.types.expr.RelLink prev = linkPath.get(0);
		for (int i = 1; i < size; i++)
		{
			genrap.odl.intf.types.expr.RelLink curr = linkPath.get(i);
			if (curr.getRelRef().eq(prev.getRelRef()) && curr.getForward() == (prev.getForward() ^ DIRECTION))
				return false;
			prev = curr;
		}
		return true;
	}

	public static genrap.manip.impl.types.EntityInfoArray getAvaliableEntities(genrap.odl.intf.types.erschema.ERSchema schema, genrap.manip.impl.types.DataContext context)
	{
		return extractDataContext(schema, context);
	}

	/// <summary>
	/// Params come first, each as an entity info that refers to the param by its key. Then the
	/// stack iterators are pushed in order onto an env built from params and vparams, and the
	/// entities that env exposes are appended.
	/// </summary>
	private static genrap.manip.impl.types.EntityInfoArray extractDataContext(genrap.odl.intf.types.erschema.ERSchema schema, genrap.manip.impl.types.DataContext ctx)
	{
		genrap.manip.impl.types.EntityInfoArray ret = genrap.manip.impl.types.EntityInfoArray.EMPTY;
		genrap.reportschema.document.RSEntityParams.Entry[] @params = ctx.getParams().getAll();
		for (int i = 0; i < @params.Length; i++)
			ret = ret.add(genrap.manip.impl.types.EntityInfo.create(@params[i].value.getRef(), genrap.odl.intf.types.expr.EnvRef.createParam(@params[i].key)));
		genrap.odl.intf.types.query.QueryEnv env = genrap.manip.impl.common.helpers.DataEnvHelpers.createEmpty(ctx.getParams(), ctx.getVparams());
		genrap.manip.impl.types.RSIterRefArray stackIter = ctx.getStack();
		for (int i = 0; i < stackIter.size(); i++)
			env = genrap.manip.impl.common.helpers.DataEnvManip.push(schema, env, stackIter.get(i));
		ret = ret.concat(genrap.manip.impl.common.helpers.DataEnvHelpers.getStackEntitiesInfo(env));
		return ret;
	}

	/// <summary>
	/// Depth-first step in which length counts the links walked so far. An initial node ends a path
	/// but counts only when reached at exactly maxLength; a node continues through its enters; any
	/// other node type is an inconsistent schema.
	/// </summary>
	private genrap.reportschema.RemapperActionArray extractRemapperActions(genrap.manip.impl.types.NodeMap map, System.Int32 ix, System.Int32 length, System.Int32 maxLength)
	{
		if (length > maxLength)
			return genrap.reportschema.RemapperActionArray.EMPTY;
		genrap.manip.impl.types.NodeInfo info = map.get(ix);
		if (info.getType().isInitial())
		{
			if (length == maxLength)
				return extractRemapperActionsFromInitial(info.getEntity(), info.getType().asInitial());
			else
				return genrap.reportschema.RemapperActionArray.EMPTY;
		}
		if (info.getType().isNode())
			return extractRemapperActionsFromNode(cleanMapNode(map, ix), info.getType().asNode(), length, maxLength);
		throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
	}

	private genrap.reportschema.RemapperActionArray extractRemapperActionsFromInitial(genrap.odl.intf.types.expr.EntityRef entity, genrap.odl.intf.types.expr.EnvRef envRef)
	{
		genrap.reportschema.RemapperActionArray ret = genrap.reportschema.RemapperActionArray.EMPTY;
		// Each completed path increments pathsCount, which isStop compares with MAX_PATH_COUNT;
		// once stopped, no further paths are produced.
		if (isStop())
			return ret;
		pathsCount++;
		return ret.add(genrap.reportschema.RemapperAction.createLinkTo(genrap.reportschema.LinkToAction.create(entity, envRef, genrap.odl.intf.types.expr.LinkPath.EMPTY,
			genrap.manip.impl.common.helpers.DataEnvHelpers.getIdent(envRef, env))));
	}

	private genrap.manip.impl.types.NodeMap cleanMapNode(genrap.manip.impl.types.NodeMap map, System.Int32 ix)
	{
		genrap.manip.impl.types.NodeMap ret = map.put(ix,
				genrap.manip.impl.types.NodeInfo.create(map.get(ix).getEntity(),
					genrap.manip.impl.types.NodeInfoType.createNode(
							genrap.manip.impl.types.Enters.EMPTY)));
		return ret;
	}

	private genrap.reportschema.RemapperActionArray extractRemapperActionsFromNode(genrap.manip.impl.types.NodeMap map, genrap.manip.impl.types.Enters enters, System.Int32 length, System.Int32 maxLength)
	{
		genrap.reportschema.RemapperActionArray ret = genrap.reportschema.RemapperActionArray.EMPTY;
		for (int i = 0; i < enters.size(); i++)
		{
			nodeCount++;
			if (isStop())
				break;
			genrap.manip.impl.types.NodePath act = enters.get(i).getValue();
			// A loop ends the path at an initial node without adding a link, so it is taken only
			// when no more links may be added.
			if (act.isLoop())
			{
				if (length == maxLength)
					ret = ret.add(goByLoopEdge(map.get(act.asLoop())));
			}
			else if (act.isEdge())
			{
				// Deeper actions return with their links ordered from the initial node towards
				// this edge's target, and this edge's link is appended last; isUseful then filters
				// the result.
				ret = appendRemapperActions(
										ret,
										makeActionsLongerByRel(act.asEdge().getRef(),
												extractRemapperActions(map, act.asEdge().getIx(), length + 1, maxLength)));
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
		}
		return ret;
	}

	private static genrap.reportschema.RemapperActionArray makeActionsLongerByRel(genrap.odl.intf.types.expr.RelLink link, genrap.reportschema.RemapperActionArray array)
	{
		// The update step rewrites entry i before i grows. Every action here must be a LinkTo, or
		// makeLinkPathLongerByRel raises an internal error.
		for (int i = 0; i < array.size(); array = array.put(i, makeLinkPathLongerByRel(link, array.get(i))), i++)
			;
		return array;
	}

	private static genrap.reportschema.RemapperAction makeLinkPathLongerByRel(genrap.odl.intf.types.expr.RelLink link, genrap.reportschema.RemapperAction action)
	{
		if (!action.isLinkTo())
			throw genrap.manip.impl.err.ManipErrors.internalError();
		genrap.reportschema.LinkToAction lta = action.asLinkTo();
		lta = lta.setLinkPath(lta.getLinkPath().add(link));
		return genrap.reportschema.RemapperAction.createLinkTo(lta);
	}

	/// <summary>
	/// The loop's source must be an initial node; the action links to it with an empty path.
	/// </summary>
	private genrap.reportschema.RemapperAction goByLoopEdge(genrap.manip.impl.types.NodeInfo info)
	{
		if (!info.getType().isInitial())
			throw genrap.manip.impl.err.ManipErrors.internalError();
		return genrap.reportschema.RemapperAction.createLinkTo(genrap.reportschema.LinkToAction.create(info.getEntity(), info.getType().asInitial(), genrap.odl.intf.types.expr.LinkPath.EMPTY,
			genrap.manip.impl.common.helpers.DataEnvHelpers.getIdent(info.getType().asInitial(), env)));
	}
}
}
