/*
 * Builds a graph of entity nodes reachable from the nodes in a SearchInfo frontier by a
 * breadth-first walk over an ER schema and its user-defined relationships. Nodes sit in a NodeMap
 * by index, with a NodeDict from entity name to index. Each node records its enters: incoming
 * edges keyed by source index, direction and relationship name, plus loop enters from frontier
 * nodes of the target entity. search adds those loops through checkInitial, then repeats oneStep
 * until the frontier is empty. searchOneToOne follows only edges whose far end is not many, while
 * searchAll follows every edge.
 */
using System;
namespace genrap.manip.impl.data.helpers
{

public class SearchPaths
{
	/// <summary>
	/// Relationships grouped by entity name; each relationship appears under both of its end
	/// entities.
	/// </summary>
	private readonly genrap.manip.impl.types.NodeRelationshipDefs edges;
	private readonly System.String entity;

	private SearchPaths(genrap.odl.intf.types.erschema.UserdefERSchema schema, System.String entity)
	{
		edges = createFastEdges(schema.getEr(), schema.getUf());
		this.entity = entity;
	}

	/// <summary>
	/// fwd is true in the entry stored under the relationship's from-entity and false under its
	/// to-entity. A relationship from an entity to itself is therefore stored twice under the same
	/// name, once per direction, and canGo and getDestDirection use the flag to tell the two apart.
	/// </summary>
	private genrap.manip.impl.types.NodeRelationshipDefs createFastEdges(genrap.odl.intf.types.erschema.ERSchema schema, genrap.odl.intf.types.erschema.UserDefRels udRels)
	{
		genrap.manip.impl.types.NodeRelationshipDefs ret = genrap.manip.impl.types.NodeRelationshipDefs.EMPTY;
		genrap.odl.intf.types.erschema.RelationshipDefs.Entry[] defs = schema.getRels().getAll();
		for (int i = 0; i < defs.Length; i++)
		{
			ret = addRel(ret, defs[i].value.getEntFrom().getEntityName(), genrap.manip.impl.types.RelationshipName.createErschemaRel(defs[i].key), defs[i].value, true);
			ret = addRel(ret, defs[i].value.getEntTo().getEntityName(), genrap.manip.impl.types.RelationshipName.createErschemaRel(defs[i].key), defs[i].value, false);
		}
		for (int i = 0; i < udRels.size(); i++)
		{
			genrap.odl.intf.types.expr.UserDefRel udr = udRels.get(i);
			genrap.manip.impl.types.RelationshipName name = genrap.manip.impl.types.RelationshipName.createUserDefRel(udr);
			genrap.odl.intf.types.expr.Relationship r = udr.getRel();
			ret = addRel(ret, r.getEntFrom().getEntityName(), name, r, true);
			ret = addRel(ret, r.getEntTo().getEntityName(), name, r, false);
		}
		return ret;
	}

	private genrap.manip.impl.types.NodeRelationshipDefs addRel(genrap.manip.impl.types.NodeRelationshipDefs defs, System.String entityName, genrap.manip.impl.types.RelationshipName relName, genrap.odl.intf.types.expr.Relationship relationship, System.Boolean fwd)
	{
		// An entity name seen for the first time starts from an empty list.
		genrap.manip.impl.types.NodeRelationship ret = defs.tryGet(entityName);
		if (ret == null)
			ret = genrap.manip.impl.types.NodeRelationship.EMPTY;
		return defs.put(entityName, ret.add(genrap.manip.impl.types.RelationshipWithName.create(relName, relationship, fwd)));
	}

	/// <summary>
	/// Expands each distinct frontier node by every relationship canGo allows. The destination node
	/// is created on first sight, and its index joins the next frontier whether it is new or not.
	/// The walk ends only because canGo refuses an edge once insertEdgeWalk has stored it, since
	/// both build the key from the same source index, direction and relationship name.
	/// </summary>
	private genrap.manip.impl.types.SearchInfo oneStep(genrap.manip.impl.types.SearchInfo si, System.Boolean all)
	{
		genrap.manip.impl.types.NodePathArray paths = makeUniquePaths(si.getPaths());
		genrap.manip.impl.types.NodeDict dict = si.getNodeDict();
		genrap.manip.impl.types.NodeMap map = si.getNodeMap();
		genrap.manip.impl.types.NodePathArray ret = genrap.manip.impl.types.NodePathArray.EMPTY;
		for (int i = 0; i < paths.size(); i++)
		{
			int ix = paths.get(i);
			genrap.manip.impl.types.NodeRelationship candRel = edges.tryGet(map.get(ix).getEntity().getEntityName());
			for (int j = 0; candRel != null && j < candRel.size(); j++)
				if (canGo(map, dict, ix, candRel.get(j), all))
				{
					genrap.odl.intf.types.expr.EntityRef entTo = getDestEntity(map, ix, candRel.get(j).getRelationship());
					if (dict.tryGet(entTo.getEntityName()) == null)
					{
						map = map.add(genrap.manip.impl.types.NodeInfo.create(entTo, genrap.manip.impl.types.NodeInfoType.createNode(genrap.manip.impl.types.Enters.EMPTY)));
						// The new node is the last in the map, hence index size - 1.
						dict = dict.put(entTo.getEntityName(), map.size() - 1);
					}
					int ixTo = dict.tryGet(entTo.getEntityName()).intValue();
					ret = ret.add(ixTo);
					genrap.manip.impl.types.RelationshipWithName nwr = candRel.get(j);
					bool fwd = getDestDirection(map, ix, nwr.getRelationship(), nwr.getFwd());
					genrap.manip.impl.types.RelationshipName name = candRel.get(j).getName();
					genrap.odl.intf.types.expr.RelLink relLink;
					// A schema relationship is referenced by its name, while a user-defined one is
					// carried on the link itself.
					if (name.isErschemaRel())
					{
						relLink = genrap.odl.intf.types.expr.RelLink.create(genrap.odl.intf.types.expr.RelRef.create(name.asErschemaRel()), fwd, null);
					}
					else if (name.isUserDefRel())
					{
						relLink = genrap.odl.intf.types.expr.RelLink.create(genrap.odl.intf.types.expr.RelRef.create(""), fwd, name.asUserDefRel());
					}
					else
					{
						throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
					}
					map = insertEdgeWalk(map, ix, ixTo, relLink);
				}
		}
		return genrap.manip.impl.types.SearchInfo.create(map, dict, ret);
	}

	/// <summary>
	/// Gives the direction of the link leaving ixFrom: forward when it starts at the relationship's
	/// from-entity, backward when it starts at the to-entity. For a self-relationship both ends
	/// match, so the stored flag decides. An entity at neither end is an internal error.
	/// </summary>
	private System.Boolean getDestDirection(genrap.manip.impl.types.NodeMap map, System.Int32 ixFrom, genrap.odl.intf.types.expr.Relationship relationship, System.Boolean fwd)
	{
		System.String entName = map.get(ixFrom).getEntity().getEntityName();
		System.String entFrom = relationship.getEntFrom().getEntityName();
		System.String entTo = relationship.getEntTo().getEntityName();
		if (System.String.Equals(entFrom, entTo) && System.String.Equals(entFrom, entName))
			return fwd;
		if (System.String.Equals(entFrom, entName))
			return true;
		if (System.String.Equals(entTo, entName))
			return false;
		throw genrap.manip.impl.err.ManipErrors.internalError();
	}

	/// <summary>
	/// Returns the other end of the relationship; for a self-relationship the from side matches
	/// first, giving the same entity.
	/// </summary>
	private genrap.odl.intf.types.expr.EntityRef getDestEntity(genrap.manip.impl.types.NodeMap map, System.Int32 ixFrom, genrap.odl.intf.types.expr.Relationship relationship)
	{
		System.String entName = map.get(ixFrom).getEntity().getEntityName();
		if (System.String.Equals(relationship.getEntFrom().getEntityName(), entName))
			return relationship.getEntTo();
		if (System.String.Equals(relationship.getEntTo().getEntityName(), entName))
			return relationship.getEntFrom();
		throw genrap.manip.impl.err.ManipErrors.internalError();
	}

	/// <summary>
	/// Removes duplicate indices by keying them on their decimal text; the output order is whatever
	/// getAllValues yields, not the input order.
	/// </summary>
	private genrap.manip.impl.types.NodePathArray makeUniquePaths(genrap.manip.impl.types.NodePathArray paths)
	{
		genrap.manip.impl.types.IntDict ids = genrap.manip.impl.types.IntDict.EMPTY;
		genrap.manip.impl.types.NodePathArray ret = genrap.manip.impl.types.NodePathArray.EMPTY;
		for (int i = 0; i < paths.size(); i++)
			ids = ids.put(paths.get(i) + "", paths.get(i));
		int[] values = ids.getAllValues();
		for (int i = 0; i < values.Length; i++)
			ret = ret.add(values[i]);
		return ret;
	}

	/// <summary>
	/// Stores on destIx an edge enter pointing back to ix, and destIx must be a plain node. An
	/// existing enter with the same key is replaced, so each key appears once.
	/// </summary>
	private genrap.manip.impl.types.NodeMap insertEdgeWalk(genrap.manip.impl.types.NodeMap map, System.Int32 ix, System.Int32 destIx, genrap.odl.intf.types.expr.RelLink link)
	{
		genrap.manip.impl.types.NodeInfo info = map.get(destIx);
		if (!info.getType().isNode())
			throw genrap.manip.impl.err.ManipErrors.internalError();
		genrap.manip.impl.types.NodePath action = genrap.manip.impl.types.NodePath.createEdge(genrap.manip.impl.types.NodePathEdge.create(link, ix));
		genrap.manip.impl.types.Enters enters = putKey(getKey(ix, link), action, info.getType().asNode());
		return map.put(destIx, info.setType(genrap.manip.impl.types.NodeInfoType.createNode(enters)));
	}

	/// <summary>
	/// Rebuilds the relationship name from the link: the user-defined relation when the link
	/// carries one, otherwise the schema name from its RelRef. The result must equal the key the
	/// other overload builds for canGo.
	/// </summary>
	private genrap.manip.impl.types.EntersKey getKey(System.Int32 ix, genrap.odl.intf.types.expr.RelLink link)
	{
		genrap.odl.intf.types.expr.UserDefRel udr = link.tryGetUserDefRel();
		genrap.manip.impl.types.RelationshipName name;
		if (udr != null)
		{
			name = genrap.manip.impl.types.RelationshipName.createUserDefRel(udr);
		}
		else
		{
			name = genrap.manip.impl.types.RelationshipName.createErschemaRel(link.getRelRef().getRelName());
		}
		return genrap.manip.impl.types.EntersKey.create(ix, genrap.manip.impl.types.EntersKeySpec.createLink(genrap.manip.impl.types.EntersKeyLink.create(link.getForward(), name)));
	}

	private genrap.manip.impl.types.EntersKey getKey(System.Int32 ixFrom, genrap.manip.impl.types.RelationshipName name, System.Boolean fwd)
	{
		return genrap.manip.impl.types.EntersKey.create(ixFrom, genrap.manip.impl.types.EntersKeySpec.createLink(genrap.manip.impl.types.EntersKeyLink.create(fwd, name)));
	}

	/// <summary>
	/// Adds a loop enter from ix to destIx keyed by ix alone, so one frontier node gives at most
	/// one loop per destination.
	/// </summary>
	private genrap.manip.impl.types.NodeMap insertEmptyWalk(genrap.manip.impl.types.NodeMap map, System.Int32 ix, System.Int32 destIx)
	{
		genrap.manip.impl.types.NodeInfo info = map.get(destIx);
		if (!info.getType().isNode())
			throw genrap.manip.impl.err.ManipErrors.internalError();
		genrap.manip.impl.types.Enters enters = putKey(mkKey(ix), genrap.manip.impl.types.NodePath.createLoop(ix), info.getType().asNode());
		return map.put(destIx, info.setType(genrap.manip.impl.types.NodeInfoType.createNode(enters)));
	}

	private genrap.manip.impl.types.EntersKey mkKey(System.Int32 ix)
	{
		return genrap.manip.impl.types.EntersKey.create(ix, genrap.manip.impl.types.EntersKeySpec.createNone());
	}

	/// <summary>
	/// qty is the quantity at the far end of the step: stepping from A over a relationship from A
	/// to B reads qtyTo, and stepping from B reads qtyFrom. With all false, a many far end blocks
	/// the step. An unseen destination is always allowed; a known one only if it has no enter with
	/// this source, direction and name yet.
	/// </summary>
	private System.Boolean canGo(genrap.manip.impl.types.NodeMap map, genrap.manip.impl.types.NodeDict dict, System.Int32 ixFrom, genrap.manip.impl.types.RelationshipWithName rel, System.Boolean all)
	{
		System.String entFrom = map.get(ixFrom).getEntity().getEntityName();
		genrap.odl.intf.types.expr.Relationship relationship = rel.getRelationship();
		System.String entName;
		genrap.odl.intf.types.expr.RelQty qty;
		System.String start = relationship.getEntFrom().getEntityName();
		System.String end = relationship.getEntTo().getEntityName();
		if (System.String.Equals(start, end) && System.String.Equals(start, entFrom))
		{
			if (rel.getFwd())
			{
				entName = end;
				qty = relationship.getQtyTo();
			}
			else
			{
				entName = start;
				qty = relationship.getQtyFrom();
			}
		}
		else if (System.String.Equals(start, entFrom))
		{
			entName = relationship.getEntTo().getEntityName();
			qty = relationship.getQtyTo();
		}
		else if (System.String.Equals(end, entFrom))
		{
			entName = relationship.getEntFrom().getEntityName();
			qty = relationship.getQtyFrom();
		}
		else
		{
			throw genrap.manip.impl.err.ManipErrors.internalError();
		}
		if (!all && qty.isMany())
			return false;
		if (dict.tryGet(entName) == null)
			return true;
		genrap.manip.impl.types.RelationshipName name = rel.getName();
		return !hasKey(getKey(ixFrom, name, rel.getFwd()),
					map.get(dict.tryGet(entName).intValue()).getType().asNode());
	}

	private genrap.manip.impl.types.SearchInfo search(genrap.manip.impl.types.SearchInfo si, System.Boolean all)
	{
		si = checkInitial(si);
		// Each pass replaces the frontier with the destinations oneStep reached; the loop ends on
		// a pass that takes no edge.
		for (; si.getPaths().size() > 0; si = oneStep(si, all))
			;
		return si;
	}

	/// <summary>
	/// For every frontier node whose entity is the target, ensures a node for that entity exists
	/// and gives it a loop enter back to the frontier node. The frontier itself is passed on
	/// unchanged.
	/// </summary>
	private genrap.manip.impl.types.SearchInfo checkInitial(genrap.manip.impl.types.SearchInfo si)
	{
		genrap.manip.impl.types.NodeMap map = si.getNodeMap();
		genrap.manip.impl.types.NodeDict dict = si.getNodeDict();
		genrap.manip.impl.types.NodePathArray paths = si.getPaths();
		for (int i = 0; i < paths.size(); i++)
		{
			int ix = paths.get(i);
			if (System.String.Equals(map.get(ix).getEntity().getEntityName(), entity))
			{
				if (dict.tryGet(entity) == null)
				{
					map = map.add(genrap.manip.impl.types.NodeInfo.create(map.get(ix).getEntity(), genrap.manip.impl.types.NodeInfoType.createNode(genrap.manip.impl.types.Enters.EMPTY)));
					dict = dict.put(entity, map.size() - 1);
				}
				int ixTo = dict.tryGet(entity).intValue();
				map = insertEmptyWalk(map, ix, ixTo);
			}
		}
		return genrap.manip.impl.types.SearchInfo.create(map, dict, paths);
	}

	/// <summary>
	/// Each call builds a fresh relationship table from the schema.
	/// </summary>
	public static genrap.manip.impl.types.SearchInfo searchOneToOne(genrap.odl.intf.types.erschema.UserdefERSchema schema, genrap.manip.impl.types.SearchInfo si, System.String entity)
	{
		SearchPaths sp = new SearchPaths(schema, entity);
		return sp.search(si, false);
	}

	public static genrap.manip.impl.types.SearchInfo searchAll(genrap.odl.intf.types.erschema.UserdefERSchema schema, genrap.manip.impl.types.SearchInfo si, System.String entity)
	{
		SearchPaths sp = new SearchPaths(schema, entity);
		return sp.search(si, true);
	}

	/// <summary>
	/// Linear scan that replaces the first entry with an equal key, or appends when none matches.
	/// </summary>
	private static genrap.manip.impl.types.Enters putKey(genrap.manip.impl.types.EntersKey key, genrap.manip.impl.types.NodePath value, genrap.manip.impl.types.Enters enters)
	{
		for (int i = 0; i < enters.size(); i++)
		{
			if (enters.get(i).getKey().eq(key))
				return enters.put(i, genrap.manip.impl.types.EntersNode.create(key, value));
		}
		return enters.add(genrap.manip.impl.types.EntersNode.create(key, value));
	}

	private System.Boolean hasKey(genrap.manip.impl.types.EntersKey key, genrap.manip.impl.types.Enters enters)
	{
		for (int i = 0; i < enters.size(); i++)
		{
			if (enters.get(i).getKey().eq(key))
				return true;
		}
		return false;
	}
}
}
