/*
 * Indexes a TreeData by entity and walks relationships across it. create scans the tree once per
 * ER-schema entity, recording each element's ID value in shortcuts and its position, with its
 * chain of enclosing elements, in treePositions. Key navigation, record listing and position
 * lookup then read those tables. Path walks move between positions in two ways: structurally,
 * forward into child arrays or backward to the nearest enclosing element, or through user-defined
 * relations matched by equality conditions. Those relation walks can be sped up by the indexes in
 * map, which stays empty until update runs. Entities mapped with a base-entity filter are read
 * under the base name and narrowed by evaluating the filter expression per record.
 */
using System;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.odl_xml.types;
using genrap.odl_common;
using genrap.odl_common.types;
using ocean.common;

namespace genrap.odl_xml.engine
{
	
	public class TreeDataWalker
	{
		/// <summary>
		/// Per-entity ID lists, keyed by the REL form of the ER entity name, in the order the tree
		/// walk in create collected them; every key navigation method reads from here.
		/// </summary>
		private readonly XmlEntityShortcuts shortcuts;
		/// <summary>
		/// Per-entity tables from ID value to TreePosition, so a record's key can be turned back
		/// into its place in the tree together with its enclosing elements.
		/// </summary>
		private readonly XmlEntityPositions treePositions;
		
		private readonly EntitiesXMLMapping xmlMapping;
		private readonly ERSchema er;
		private readonly TreeData tree;
		/// <summary>
		/// Optional nested walker taken from the query computer at creation; convert recurses
		/// through this chain, and filter passes it to a new XmlQueryComputer when evaluating
		/// filter expressions.
		/// </summary>
		private readonly TreeDataWalker treeDataWalkerOrNull;
		/// <summary>
		/// The only mutable field: it starts as EMPTY in create and is replaced wholesale by
		/// update, so tryGetAllByRel can use indexes only after update has run.
		/// </summary>
		private XmlEntityIndexesMap map;
		
		/// <summary>
		/// Snapshots the walker into a TreeDataWalkerState, converting the nested walker chain
		/// first, so the whole chain is captured down to the first null link.
		/// </summary>
		public static TreeDataWalkerState convert(TreeDataWalker a)
		{
			TreeDataWalker b = a.treeDataWalkerOrNull;
			TreeDataWalkerState c = (b != null)?TreeDataWalker.convert(b):null;
			return TreeDataWalkerState.create(a.shortcuts, a.treePositions, a.xmlMapping, a.er, a.tree, a.map, c);
		}
		
		/// <summary>
		/// Rebuilds a walker from a state snapshot, mirroring the other convert; the indexes in the
		/// map are carried over as stored rather than rebuilt.
		/// </summary>
		public static TreeDataWalker convert(TreeDataWalkerState a)
		{
			TreeDataWalkerState b = a.tryGetTreeDataWalker();
			TreeDataWalker c = (b != null)?TreeDataWalker.convert(b):null;
			return new TreeDataWalker(a.getShortcuts(), a.getTreePositions(), a.getXmlMapping(), a.getEr(), a.getTree(), c, a.getMap());
		}
		
		private TreeDataWalker(XmlEntityShortcuts shortcuts, XmlEntityPositions treePositions, EntitiesXMLMapping xmlMapping, global::genrap.odl.intf.types.erschema.ERSchema er, global::genrap.odl.intf.types.datatypes.TreeData tree, TreeDataWalker treeDataWalkerOrNull, XmlEntityIndexesMap map)
		{
			this.shortcuts = shortcuts;
			this.treePositions = treePositions;
			
			this.xmlMapping = xmlMapping;
			this.er = er;
			this.tree = tree;
			this.treeDataWalkerOrNull = treeDataWalkerOrNull;
			this.map = map;
		}
		
		/// <summary>
		/// Builds both lookup tables in one pass over the schema's entities; the index map is left
		/// empty.
		/// </summary>
		public static TreeDataWalker create(global::genrap.odl.intf.types.datatypes.TreeData tree, global::genrap.odl.intf.types.erschema.ERSchema er, global::genrap.odl.intf.types.erschema.EntitiesXMLMapping xmlMapping, XmlQueryComputer queryComputer)
		{
			TreeDataWalker treeDataWalkerOrNull = queryComputer.tryGetWalker();
			
			global::genrap.odl.intf.types.erschema.EntityDefs.Entry[] es = er.getEntities().getAll();
			XmlEntityShortcuts s = XmlEntityShortcuts.EMPTY;
			XmlEntityPositions positions = XmlEntityPositions.EMPTY;
			
			TreeData.Entry[] entriesTD = tree.getAll();
			
			// For each entity, the IDs and positions are gathered under the base entity's name
			// when the mapping has a filter, but they are stored under the entity's own REL name,
			// so a filtered entity starts with all of its base entity's records.
			for (int i = 0; i < es.Length; i++)
			{
				global::genrap.odl.intf.types.erschema.EntityDefs.Entry e = es[i];
				
				Err.errN((System.Object) (e));
				
				System.String entityName = e.key;
				
				System.String baseEntName = TreeDataWalker.tryGetBaseEntName(xmlMapping, e.key);
				if (baseEntName != null)
				{
					entityName = baseEntName;
				}
				
				// Collects, in walk order, every scalar value of the entity's ID attribute found
				// inside arrays whose entry key equals entityName.
				XmlKeys keys = TreeDataWalker.addAll(xmlMapping, XmlKeys.EMPTY, tree, entriesTD, entityName, "");
				
				XmlRecordKeys xmlRecordKeys = XmlRecordKeys.create(global::genrap.odl_xml.helpers.XMLSchemaHelper.getREL(e.key), keys);
				
				s = s.put(xmlRecordKeys);
				
				// The same walk as addAll, but it keeps each ID together with its tree position
				// and its chain of enclosing elements.
				XmlRecordPositions positionsOfXmlRecords = TreeDataWalker.addAllPositions(xmlMapping, XmlRecordPositions.EMPTY, tree, entriesTD, entityName, "", Fathers.EMPTY);
				positions = positions.put(XmlEntityPosition.create(global::genrap.odl_xml.helpers.XMLSchemaHelper.getREL(e.key), positionsOfXmlRecords));
				
			}
			
			XmlEntityIndexesMap map = XmlEntityIndexesMap.EMPTY;
			
			return new TreeDataWalker(s, positions, xmlMapping, er, tree, treeDataWalkerOrNull, map);
		}
		
		public virtual TreeData getData()
		{
			return tree;
		}
		
		private static global::genrap.odl_xml.engine.cache.XmlIndexingEngine.XmlDataAccess createDataAccessor(TreeDataWalker walker)
		{
			global::genrap.odl_xml.engine.cache.XmlIndexingEngine.XmlDataAccess resultCast = new WalkerDataAccess(walker);
			return resultCast;
		}
		
		/// <summary>
		/// Recursive depth-first collector: each array element is searched again with the array
		/// entry's key as currentEntity, so a scalar counts only when it sits directly in an
		/// element of an array named searchEntity and its key is that entity's ID attribute.
		/// </summary>
		private static XmlKeys addAll(EntitiesXMLMapping xmlMapping, XmlKeys begRes, TreeData tree, TreeData.Entry[] entries, System.String searchEntity, System.String currentEntity)
		{
			System.String attributeName = global::genrap.odl_xml.helpers.XMLSchemaHelper.getID(searchEntity, xmlMapping);
			XmlKeys res = begRes;
			
			System.Boolean isSearchedEntity = searchEntity.Equals(currentEntity);
			
			for (int i = 0; i < entries.Length; i++)
			{
				TreeData.Entry entry = entries[i];
				if (entry != null)
				{
					FieldData fieldData = entry.value;
					
					// Scalars add a key only when they match; ident fields are skipped; arrays
					// recurse; a null ID on a searched element throws, as does any error field or
					// unknown kind, so a single broken record aborts creation.
					if (fieldData.isScalar())
					{
						if (match(attributeName, isSearchedEntity, entry))
						{
							res = res.add(fieldData.asScalar());
						}
					}
					else 
						if (fieldData.isIdent())
						{
						}
						else
							if (fieldData.isArr())
							{
								ArrData arr = fieldData.asArr();
								for (int k = 0; k < arr.size(); k++)
								{
									TreeData elemData = arr.get(k);
									res = addAll(xmlMapping, res, elemData, elemData.getAll(), searchEntity, entry.key);
								}
							}
							else
								if (fieldData.isNull())
								{
									if (match(attributeName, isSearchedEntity, entry))
									{
										throw Err.err();
									}
								}
								else 
									if (fieldData.isError())
									{
										throw Err.err();
									}
									else
									{
										throw Err.errM(fieldData);
									}
				}
			}
			
			return res;
		}
		
		/// <summary>
		/// True only when the entry key is the ID attribute and the enclosing array belongs to the
		/// searched entity.
		/// </summary>
		private static System.Boolean match(System.String attributeName, System.Boolean match, TreeData.Entry entry)
		{
			return entry.key.Equals(attributeName) && match;
		}
		
		/// <summary>
		/// Same walk and failure rules as addAll, but it also threads fathers: each step into an
		/// array inserts the containing (currentEntity, tree) pair at index 0, so index 0 is always
		/// the nearest enclosing element.
		/// </summary>
		private static XmlRecordPositions addAllPositions(EntitiesXMLMapping xmlMapping, XmlRecordPositions begRes, TreeData tree, TreeData.Entry[] entries, System.String searchEntity, System.String currentEntity, Fathers fathers)
		{
			System.String attributeName = global::genrap.odl_xml.helpers.XMLSchemaHelper.getID(searchEntity, xmlMapping);
			XmlRecordPositions res = begRes;
			
			System.Boolean isSearchedEntity = searchEntity.Equals(currentEntity);
			
			for (int i = 0; i < entries.Length; i++)
			{
				TreeData.Entry entry = entries[i];
				if (entry != null)
				{
					FieldData fieldData = entry.value;
					
					if (fieldData.isScalar())
					{
						if (match(attributeName, isSearchedEntity, entry))
						{
							// The position records the element's own tree plus the fathers
							// accumulated so far; it is stored under the ID value in res.
							res = res.put(XmlEntity.create(fieldData.asScalar(), TreePosition.create(searchEntity, tree, fathers)));
						}
					}
					else 
						if (fieldData.isArr())
						{
							ArrData arr = fieldData.asArr();
							for (int k = 0; k < arr.size(); k++)
							{
								TreeData elemData = arr.get(k);
								// Every element of the array gets the same extended fathers list,
								// so siblings share one parent chain.
								res = addAllPositions(xmlMapping, res, elemData, elemData.getAll(), searchEntity, entry.key, fathers.insert(0, NamedTreeData.create(currentEntity, tree)));
							}
						}
						else
							if (fieldData.isIdent())
							{
							}
							else
								if (fieldData.isNull())
								{
									if (match(attributeName, isSearchedEntity, entry))
									{
										throw Err.err();
									}
								}
								else 
									if (fieldData.isError())
									{
										throw Err.err();
									}
									else
									{
										throw Err.errM(fieldData);
									}
				}
			}
			
			return res;
		}
		
		/// <summary>
		/// Resolves the entity to its base name to find the stored keys, then filters them through
		/// tryGetFilteredKeys with the original name; returns null when there is no entry for the
		/// entity or no key survives.
		/// </summary>
		public virtual System.String tryFirstKey(System.String entity)
		{
			System.String baseEntName = TreeDataWalker.tryGetBaseEntName(xmlMapping, entity);
			
			System.String baseEntity = entity;
			if (baseEntName != null)
			{
				baseEntity = baseEntName;
			}
			
			
			XmlRecordKeys recordKeysOrNull = shortcuts.tryGet(global::genrap.odl_xml.helpers.XMLSchemaHelper.getREL(baseEntity));
			
			recordKeysOrNull = tryGetFilteredKeys(recordKeysOrNull, entity);
			
			// With keys [a, b, c] this yields a; an empty list yields null rather than throwing.
			System.String result = (recordKeysOrNull == null)?null:((recordKeysOrNull.getXmlKeys().size() == 0)?null:recordKeysOrNull.getXmlKeys().get(0));
			
			return result;
		}
		
		/// <summary>
		/// Same lookup and filtering as tryFirstKey, taking the final key; with [a, b, c] this
		/// yields c.
		/// </summary>
		public virtual System.String tryLastKey(System.String entity)
		{
			System.String baseEntName = TreeDataWalker.tryGetBaseEntName(xmlMapping, entity);
			
			System.String baseEntity = entity;
			if (baseEntName != null)
			{
				baseEntity = baseEntName;
			}
			XmlRecordKeys recordKeysOrNull = shortcuts.tryGet(global::genrap.odl_xml.helpers.XMLSchemaHelper.getREL(baseEntity));
			
			recordKeysOrNull = tryGetFilteredKeys(recordKeysOrNull, entity);
			
			System.String result = (recordKeysOrNull == null)?null:((recordKeysOrNull.getXmlKeys().size() == 0)?null:recordKeysOrNull.getXmlKeys().get(recordKeysOrNull.getXmlKeys().size() - 1));
			
			return result;
		}
		
		/// <summary>
		/// Finds the position of current in the filtered key list and returns the key before it.
		/// </summary>
		public virtual System.String tryPreviousKey(System.String current, System.String entity)
		{
			System.String baseEntName = TreeDataWalker.tryGetBaseEntName(xmlMapping, entity);
			
			System.String baseEntity = entity;
			if (baseEntName != null)
			{
				baseEntity = baseEntName;
			}
			
			XmlRecordKeys recordKeysOrNull = shortcuts.tryGet(global::genrap.odl_xml.helpers.XMLSchemaHelper.getREL(baseEntity));
			
			recordKeysOrNull = tryGetFilteredKeys(recordKeysOrNull, entity);
			
			if (recordKeysOrNull == null)
			{
				return null;
			}
			
			XmlKeys keys = recordKeysOrNull.getXmlKeys();
			if (keys.size() == 0)
				return null;
			
			// An index below 1 (the first key, or a negative result from find) or one past the end
			// falls back to tryFirstKey; with [a, b, c], current b gives a and current a gives a.
			int key = keys.find(current);
			if (key < 1 || key >= keys.size())
				return this.tryFirstKey(entity);
			
			return keys.get(key - 1);
		}
		
		/// <summary>
		/// Mirror of tryPreviousKey stepping forward, with different edge rules.
		/// </summary>
		public virtual System.String tryNextKey(System.String current, System.String entity)
		{
			System.String baseEntName = TreeDataWalker.tryGetBaseEntName(xmlMapping, entity);
			
			System.String baseEntity = entity;
			if (baseEntName != null)
			{
				baseEntity = baseEntName;
			}
			
			XmlRecordKeys recordKeysOrNull = shortcuts.tryGet(global::genrap.odl_xml.helpers.XMLSchemaHelper.getREL(baseEntity));
			
			recordKeysOrNull = tryGetFilteredKeys(recordKeysOrNull, entity);
			
			if (recordKeysOrNull == null)
			{
				return null;
			}
			
			XmlKeys keys = recordKeysOrNull.getXmlKeys();
			if (keys.size() == 0)
				return null;
			
			int key = keys.find(current);
			// An index that is negative or past the end restarts at the first key; with [a, b, c],
			// an unknown key gives a.
			if (key < 0 || key >= keys.size())
				return this.tryFirstKey(entity);
			// At the last key the method returns current itself, so with [a, b, c], current c
			// gives c and repeated calls stay there.
			if (key == keys.size() - 1)
				return current;
			
			return keys.get(key + 1);
		}
		
		/// <summary>
		/// Lists every stored key of the entity as a string-typed entity record labelled with the
		/// base name; returns null when the base entity has no stored keys.
		/// </summary>
		public virtual XmlRecords tryGetAll(System.String entity, XmlEnvStack stack)
		{
			System.String baseEntName = TreeDataWalker.tryGetBaseEntName(xmlMapping, entity);
			
			System.String baseEntity = entity;
			System.Boolean isBaseEntityDefined = (baseEntName != null);
			
			if (isBaseEntityDefined)
			{
				baseEntity = baseEntName;
			}
			
			XmlRecordKeys recordKeysOrNull = shortcuts.tryGet(global::genrap.odl_xml.helpers.XMLSchemaHelper.getREL(baseEntity));
			
			XmlRecords result;
			if (recordKeysOrNull == null)
			{
				result = null;
			}
			else
			{
				XmlKeys keys = recordKeysOrNull.getXmlKeys();
				
				XmlRecords records = XmlRecords.EMPTY;
				for (int i = 0; i < keys.size(); i++)
				{
					records = records.add(XmlEnvElem.create(EnvElemType.mkEntity(keys.get(i), baseEntity), DataType.createString()));
				}
				
				// When a base entity is defined, the result is the output of
				// tryGetFilteredXmlRecords, which rebuilds the records from the same keys and
				// keeps only those passing the mapping's filter expression evaluated on the given
				// stack.
				if (isBaseEntityDefined)
				{
					records = this.tryGetFilteredXmlRecords(xmlMapping, keys, entity, stack);
				}
				
				result = records;
			}
			return result;
		}
		
		/// <summary>
		/// Expects the REL form of the entity name, because treePositions is keyed that way;
		/// returns null when either the entity or the key is unknown.
		/// </summary>
		public virtual TreePosition tryFindTreePosition(System.String entity, System.String key)
		{
			XmlEntityPosition pommes = treePositions.tryGet(entity);
			return (pommes == null)?null:((pommes.getRecords().tryGet(key) == null)?null:pommes.getRecords().tryGet(key).getTreePos());
		}
		
		/// <summary>
		/// Follows the path one link at a time from begin; an empty path returns begin itself, and
		/// the first step that yields null or an error ends the walk with that result.
		/// </summary>
		public virtual TreePositionNullOrError walkPathSingleValue(global::genrap.odl.intf.types.erschema.ERSchema er, TreePosition begin, global::genrap.odl.intf.types.expr.LinkPath path)
		{
			TreePositionNullOrError result;
			if (path.size() == 0)
			{
				result = TreePositionNullOrError.createPos(begin);
			}
			else
			{
				TreePositionNullOrError begins = this.oneStepSingleValue(er, begin, path.get(0));
				if (begins.isPos())
				{
					result = this.walkPathSingleValue(er, begins.asPos(), path.remove(0));
				}
				else
					if (begins.isNull() || begins.isError())
					{
						result = begins;
					}
					else
					{
						throw Err.errM(begins);
					}
			}
			
			return result;
		}
		
		/// <summary>
		/// Reads one attribute of an element as a string: a missing attribute or a null field gives
		/// null, a scalar gives its string, and an error field passes its error through.
		/// </summary>
		public static StringNullOrError getAttributeValue(TreeData tree, System.String attr)
		{
			FieldData value = tree.tryGet(attr);
			
			StringNullOrError result;
			if (value == null)
			{
				result = StringNullOrError.createNull();
			}
			else
				if (value.isScalar())
				{
					result = StringNullOrError.createString(value.asScalar());
				}
				else if (value.isArr() || value.isIdent())
				{
					// Arrays and idents are not attribute values, so they give a
					// data-kind-mismatch error instead of throwing.
					result = StringNullOrError.createErr(ErrorHelper.DATA_KIND_MISMATCH);
				}
				else if (value.isNull())
				{
					result = StringNullOrError.createNull();
				}
				else if (value.isError())
				{
					result = StringNullOrError.createErr(value.asError());
				}
				else
				{
					throw Err.errM(value);
				}
			
			return result;
		}
		
		/// <summary>
		/// Moves a single position across one link; user-defined relations go through the
		/// many-values matcher, and schema relationships move structurally through the tree.
		/// </summary>
		private TreePositionNullOrError oneStepSingleValue(global::genrap.odl.intf.types.erschema.ERSchema er, TreePosition begin, RelLink link)
		{
			UserDefRel maybeUserDefRel = link.tryGetUserDefRel();
			TreePositionNullOrError result;
			if (maybeUserDefRel != null)
			{
				result = this.oneStepSingleValueViaUserDefRel(er, begin, link, maybeUserDefRel);
			}
			else
			{
				global::genrap.odl.intf.types.expr.Relationship rel = global::genrap.odl.helpers.RelLinkHelper.tryGetRelationship(link, er.getRels());
				Err.errN((System.Object) (rel));
				System.String entityName;
				System.String relEntityName;
				
				// Forward goes from the relationship's from-entity to its to-entity; backward
				// swaps the roles, so entityName is always where the step starts.
				if (link.getForward())
				{
					entityName = rel.getEntFrom().getEntityName();
					relEntityName = rel.getEntTo().getEntityName();
				}
				else
				{
					entityName = rel.getEntTo().getEntityName();
					relEntityName = rel.getEntFrom().getEntityName();
				}
				
				if (!begin.getEntity().Equals(global::genrap.odl_xml.helpers.XMLSchemaHelper.getREL(entityName)))
				{
					Err.err();
				}
				
				if (link.getForward())
				{
					// A forward step reads the child element named after the target's REL name
					// from the current element.
					FieldData data = begin.getTree().tryGet(global::genrap.odl_xml.helpers.XMLSchemaHelper.getREL(relEntityName));
					if (data == null)
					{
						result = TreePositionNullOrError.createError(ErrorHelper.mkNoDataForRelationshipToEntity(relEntityName));
					}
					else
					{
						// Takes the first element of the child array; getFirstEntity throws when
						// the field is not a non-empty array, whereas a missing field becomes an
						// error result.
						TreeData renResultEnd = TreeDataWalker.getFirstEntity(data);
						// The parent is inserted at index 0, as in the many-values walk; backward
						// steps read index 0 as the nearest parent.
						result = TreePositionNullOrError.createPos(TreePosition.create(global::genrap.odl_xml.helpers.XMLSchemaHelper.getREL(relEntityName), renResultEnd, begin.getFathers().insert(0, NamedTreeData.create(entityName, begin.getTree()))));
					}
				}
				else 
					if (begin.getFathers().size() < 1)
					{
						// A backward step needs an enclosing element; at the top of the tree there
						// is none, so the step gives an error result.
						result = TreePositionNullOrError.createError(ErrorHelper.mkNoDataForRelationshipToEntity(relEntityName));
					}
					else 
						if (!begin.getFathers().get(0).getEntity().Equals(global::genrap.odl_xml.helpers.XMLSchemaHelper.getREL(relEntityName)))
						{
							// The nearest enclosing element must be of the target entity,
							// otherwise the relationship cannot be followed upward from here.
							result = TreePositionNullOrError.createError(ErrorHelper.mkNoDataForRelationshipToEntity(relEntityName));
						}
						else
						{
							// The parent becomes the new position and is dropped from the head of
							// the fathers list, keeping index 0 as the nearest parent of the new
							// position.
							result = TreePositionNullOrError.createPos(TreePosition.create(global::genrap.odl_xml.helpers.XMLSchemaHelper.getREL(relEntityName), begin.getFathers().get(0).getTree(), begin.getFathers().remove(0)));
						}
			}
			return result;
		}
		
		/// <summary>
		/// Runs the many-values user-relation step on this single position and requires at most one
		/// match.
		/// </summary>
		private TreePositionNullOrError oneStepSingleValueViaUserDefRel(global::genrap.odl.intf.types.erschema.ERSchema er, TreePosition begin, RelLink link, UserDefRel rel)
		{
			// An empty env stack is passed, so no outer records are visible while matching.
			TreePositions resultOrNull = this.tryOneStepManyValuesViaUserDefRel(er, TreePositions.EMPTY.add(begin), link, rel, XmlEnvStack.EMPTY);
			
			TreePositionNullOrError result;
			if (resultOrNull == null)
			{
				result = TreePositionNullOrError.createError(ErrorHelper.INCORRECT_USER_RELATION);
			}
			else 
				if (resultOrNull.size() == 0)
				{
					result = TreePositionNullOrError.createNull();
				}
				else 
					if (resultOrNull.size() == 1)
					{
						result = TreePositionNullOrError.createPos(resultOrNull.get(0));
					}
					else
					{
						// No match gives null; more than one match, or a failed lookup, gives
						// INCORRECT_USER_RELATION, because a single-value path must be
						// unambiguous.
						result = TreePositionNullOrError.createError(ErrorHelper.INCORRECT_USER_RELATION);
					}
			
			return result;
		}
		
		/// <summary>
		/// Walks the path from one position to every reachable position, then turns each one into
		/// an entity record keyed by its ID attribute.
		/// </summary>
		public virtual XmlRecords tryWalkPathManyValues(global::genrap.odl.intf.types.erschema.ERSchema er, TreePosition begin, LinkPath path, XmlValueExprComputer valueComputer, XmlEnvStack stack)
		{
			TreePositions begins = TreePositions.EMPTY.add(begin);
			begins = tryWalkPathManyValues(er, begins, path, valueComputer, stack);
			
			XmlRecords result;
			if (begins == null)
			{
				result = null;
			}
			else
			{
				XmlRecords res = XmlRecords.EMPTY;
				for (int i = 0; i < begins.size(); i++)
				{
					TreePosition treePos = begins.get(i);
					
					// Positions whose ID attribute is null or an error are silently dropped, so
					// the result can hold fewer records than there were positions reached.
					XmlEnvElem record = TreeDataWalker.tryGetRecord(treePos, this.xmlMapping);
					if (record != null)
					{
						res = res.add(record);
					}
				}
				
				result = res;
			}
			return result;
		}
		
		/// <summary>
		/// Builds the record from the position's unREL'd entity name and its ID attribute value;
		/// returns null when that value is null or an error.
		/// </summary>
		private static XmlEnvElem tryGetRecord(TreePosition treePos, EntitiesXMLMapping xmlMapping)
		{
			System.String entity = global::genrap.odl_xml.helpers.XMLSchemaHelper.getUnREL(treePos.getEntity());
			StringNullOrError idValue = TreeDataWalker.getAttributeValue(treePos.getTree(), global::genrap.odl_xml.helpers.XMLSchemaHelper.getID(entity, xmlMapping));
			
			XmlEnvElem result;
			if (idValue.isString())
			{
				result = XmlEnvElem.create(EnvElemType.mkEntity(idValue.asString(), entity), DataType.createString());
			}
			else
				if (idValue.isErr())
				{
					result = null;
				}
				else
					if (idValue.isNull())
					{
						result = null;
					}
					else
					{
						throw Err.errM(idValue);
					}
			
			return result;
		}
		
		/// <summary>
		/// Applies one link per recursion level to the whole set of positions; a null from any step
		/// makes the whole walk null.
		/// </summary>
		private TreePositions tryWalkPathManyValues(global::genrap.odl.intf.types.erschema.ERSchema er, TreePositions begins, LinkPath path, XmlValueExprComputer valueComputer, XmlEnvStack stack)
		{
			TreePositions result;
			if (path.size() == 0)
			{
				result = begins;
			}
			else
			{
				TreePositions begs = this.tryOneStepManyValues(er, begins, path.get(0), valueComputer, stack);
				if (begs == null)
				{
					result = null;
				}
				else
				{
					result = this.tryWalkPathManyValues(er, begs, path.remove(0), valueComputer, stack);
				}
			}
			return result;
		}
		
		/// <summary>
		/// Expands every position across one link and concatenates the results in the order of
		/// begins; an unknown relationship gives null.
		/// </summary>
		private TreePositions tryOneStepManyValues(global::genrap.odl.intf.types.erschema.ERSchema er, TreePositions begins, RelLink link, XmlValueExprComputer valueComputer, XmlEnvStack stack)
		{
			UserDefRel maybeUserDefRel = link.tryGetUserDefRel();
			TreePositions rr;
			if (maybeUserDefRel != null)
			{
				rr = this.tryOneStepManyValuesViaUserDefRel(er, begins, link, maybeUserDefRel, stack);
			}
			else
			{
				global::genrap.odl.intf.types.expr.Relationship rel = global::genrap.odl.helpers.RelLinkHelper.tryGetRelationship(link, er.getRels());
				if (rel == null)
				{
					rr = null;
				}
				else
				{
					TreePositions res = TreePositions.EMPTY;
					
					System.String entityName;
					System.String relEntityName;
					
					if (link.getForward())
					{
						entityName = rel.getEntFrom().getEntityName();
						relEntityName = rel.getEntTo().getEntityName();
					}
					else
					{
						entityName = rel.getEntTo().getEntityName();
						relEntityName = rel.getEntFrom().getEntityName();
					}
					
					for (int i = 0; i < begins.size(); i++)
					{
						TreePosition begin = begins.get(i);
						
						if (!begin.getEntity().Equals(global::genrap.odl_xml.helpers.XMLSchemaHelper.getREL(entityName)))
						{
							Err.err();
						}
						
						if (link.getForward())
						{
							FieldData dat = begin.getTree().tryGet(global::genrap.odl_xml.helpers.XMLSchemaHelper.getREL(relEntityName));
							if (dat == null)
							{
								// A missing child element adds nothing for this position; results
								// from other positions are kept.
								continue;
							}
							
							// All elements of the child array become results, each with the
							// current element inserted at index 0 of its fathers.
							TreePositions rs = getAllEntities(dat, relEntityName, begin.getFathers().insert(0, NamedTreeData.create(entityName, begin.getTree())));
							res = res.concat(rs);
						}
						else 
							if (begin.getFathers().size() < 1)
							{
								// Any begin without a matching parent aborts the step with null,
								// discarding results already gathered for earlier positions.
								return null;
							}
							else 
								if (!begin.getFathers().get(0).getEntity().Equals(global::genrap.odl_xml.helpers.XMLSchemaHelper.getREL(relEntityName)))
								{
									return null;
								}
								else
								{
									res = res.add(TreePosition.create(global::genrap.odl_xml.helpers.XMLSchemaHelper.getREL(relEntityName), begin.getFathers().get(0).getTree(), begin.getFathers().remove(0)));
								}
					}
					
					rr = res;
				}
			}
			return rr;
		}
		
		/// <summary>
		/// Picks the condition column that belongs to the target entity: col2 for the to-side, col1
		/// for the from-side.
		/// </summary>
		private System.String getIndexedColumnName(System.String entity, global::genrap.odl.intf.types.expr.Relationship rel, global::genrap.odl.intf.types.expr.EqCond cond)
		{
			System.String result;
			// The to-side is checked first, so on a relationship from an entity to itself col2 is
			// used; a name matching neither side throws.
			if (entity.Equals(rel.getEntTo().getEntityName()))
			{
				result = cond.getCol2().getKey();
			}
			else
				if (entity.Equals(rel.getEntFrom().getEntityName()))
				{
					result = cond.getCol1().getKey();
				}
				else
				{
					throw Err.err();
				}
			return result;
		}
		
		/// <summary>
		/// Returns the condition column that belongs to the begin record's entity, which is the
		/// attribute whose value the index is searched with; scalar records give null.
		/// </summary>
		private System.String tryExtractAttributeName(XmlEnvElem beginRecord, global::genrap.odl.intf.types.expr.Relationship relationship, global::genrap.odl.intf.types.expr.EqCond cond)
		{
			EnvElemType data = beginRecord.getValue();
			
			System.String result;
			if (data.isEntity())
			{
				EntityEnvElem entity = data.asEntity();
				System.String entityName = entity.getEntity();
				
				// Both sides are mapped to their base entity names because records produced by
				// tryGetAll carry the base name.
				relationship = this.translateToBaseEnts(relationship);
				
				if (relationship.getEntFrom().getEntityName().Equals(entityName))
				{
					result = cond.getCol1().getKey();
				}
				else
					if (relationship.getEntTo().getEntityName().Equals(entityName))
					{
						result = cond.getCol2().getKey();
					}
					else
					{
						throw Err.err();
					}
			}
			else 
				if (data.isScalar())
				{
					result = null;
				}
				else
				{
					throw Err.errM(data);
				}
			
			return result;
		}
		
		/// <summary>
		/// Gets candidate target records for a user-defined relation, using an index on the first
		/// equality condition when one exists; any missing piece falls back to listing every record
		/// of the entity.
		/// </summary>
		private XmlRecords tryGetAllByRel(System.String entity, XmlEnvElem beginRecord, UserDefRel rel, RelLink link, XmlEnvStack stack)
		{
			XmlEntityIndexes indexesOrNull = map.tryGet(global::genrap.odl_xml.helpers.XMLSchemaHelper.getREL(entity));
			
			if (indexesOrNull == null)
			{
				return this.tryGetAll(entity, stack);
			}
			
			if (rel.getEqConds().size() == 0)
			{
				return this.tryGetAll(entity, stack);
			}
			
			// Only the first equality condition drives the index lookup; tryGetAllMatchedRecords
			// later checks every condition on the candidates.
			System.String indexedColumnName = this.getIndexedColumnName(entity, rel.getRel(), rel.getEqConds().get(0));
			
			XmlEntityIndex indexOrNull = indexesOrNull.getEntityIndexes().tryGet(indexedColumnName);
			
			if (indexOrNull == null)
			{
				return this.tryGetAll(entity, stack);
			}
			
			// The begin record's tree is needed to read the value that gets looked up; if it
			// cannot be found, all records are scanned instead.
			TreePosition parentTreePosOrNull = this.tryFindTreePosition(beginRecord);
			
			if (parentTreePosOrNull == null)
			{
				return this.tryGetAll(entity, stack);
			}
			
			// Example: for a relation from Order to Customer with Order.custId = Customer.id, a
			// Customer target uses the index on id, and an Order begin record supplies custId, say
			// 7.
			System.String attributeName = this.tryExtractAttributeName(beginRecord, rel.getRel(), rel.getEqConds().get(0));
			
			if (attributeName == null)
			{
				return this.tryGetAll(entity, stack);
			}
			
			StringNullOrError resultOrError = TreeDataWalker.getAttributeValue(parentTreePosOrNull.getTree(), attributeName);
			
			XmlRecords result;
			if (resultOrError.isString())
			{
				System.String value = resultOrError.asString();
				
				// The index maps an attribute value to the keys of records holding it; an unknown
				// value gives an empty result rather than a full scan.
				XmlRecordKeys recordKeysOrNull = indexOrNull.getRecordKeys().tryGet(value);
				
				XmlRecords records = XmlRecords.EMPTY;
				if (recordKeysOrNull == null)
				{
					result = records;
				}
				else
				{
					XmlKeys keys = recordKeysOrNull.getXmlKeys();
					for (int i = 0; i < keys.size(); i++)
					{
						records = records.add(XmlEnvElem.create(EnvElemType.mkEntity(keys.get(i), entity), DataType.createString()));
					}
					
					result = records;
				}
			}
			else 
				if (resultOrError.isNull())
				{
					// A null or error source value can match nothing, so both give an empty result
					// instead of a fallback.
					result = XmlRecords.EMPTY;
				}
				else if (resultOrError.isErr())
				{
					result = XmlRecords.EMPTY;
				}
				else
				{
					throw Err.errM(resultOrError);
				}
			
			return result;
		}
		
		/// <summary>
		/// Narrows the candidates for the target entity to those meeting all equality conditions
		/// against the begin record.
		/// </summary>
		private XmlRecords tryGetAllMatchedRecords(global::genrap.odl.intf.types.expr.RelLink link, UserDefRel rel, XmlEnvElem beginRecord, global::genrap.odl.intf.types.expr.EntityRef entRef, XmlEnvStack stack)
		{
			XmlRecords allds = this.tryGetAllByRel(entRef.getEntityName(), beginRecord, rel, link, stack);
			
			XmlRecords result;
			if (allds == null)
			{
				result = null;
			}
			else
			{
				XmlRecords es = XmlRecords.EMPTY;
				for (int i = 0; i < allds.size(); i++)
				{
					XmlEnvElem endRecord = allds.get(i);
					
					// Candidates from the index path are checked again, so non-indexed conditions
					// still apply.
					if (this.matchRelCondition(beginRecord, endRecord, rel, link))
					{
						es = es.add(endRecord);
					}
				}
				
				result = es;
			}
			return result;
		}
		
		/// <summary>
		/// Resolves each starting position to its record, finds the related target records and maps
		/// them back to tree positions, keeping them in order of begins and then of matches.
		/// </summary>
		private TreePositions tryOneStepManyValuesViaUserDefRel(global::genrap.odl.intf.types.erschema.ERSchema er, TreePositions begins, RelLink link, UserDefRel rel, XmlEnvStack stack)
		{
			TreePositions currentTreePoses = TreePositions.EMPTY;
			
			for (int i = 0; i < begins.size(); i++)
			{
				TreePosition begin = begins.get(i);
				XmlEnvElem beginRecord = TreeDataWalker.tryGetRecord(begin, this.xmlMapping);
				// A start position without a usable ID makes the whole step null, which
				// single-value callers report as INCORRECT_USER_RELATION.
				if (beginRecord == null)
				{
					return null;
				}
				EntityRef endEnt = this.getTargetEntity(link, rel);
				XmlRecords allMatchedRecordsOrNull = this.tryGetAllMatchedRecords(link, rel, beginRecord, endEnt, stack);
				
				if (allMatchedRecordsOrNull == null)
				{
					return null;
				}
				
				for (int j = 0; j < allMatchedRecordsOrNull.size(); j++)
				{
					// Matched records with no stored position are skipped rather than failing the
					// step.
					TreePosition treePoss = this.tryFindTreePosition(allMatchedRecordsOrNull.get(j));
					
					if (treePoss != null)
					{
						currentTreePoses = currentTreePoses.add(treePoss);
					}
					
				}
				
			}
			return currentTreePoses;
		}
		
		/// <summary>
		/// Returns a copy of the relationship in which each side mapped with a base-entity filter
		/// is replaced by its base name; both quantities are carried over.
		/// </summary>
		private Relationship translateToBaseEnts(Relationship rel)
		{
			EntityRef entFrom = rel.getEntFrom();
			EntityRef entTo = rel.getEntTo();
			
			EntityXMLMapping fromdMapping = this.xmlMapping.tryGet(entFrom.getEntityName());
			if (fromdMapping != null)
			{
				BaseEntFilter filter = fromdMapping.tryGetFilter();
				if (filter != null)
				{
					entFrom = EntityRef.create(filter.getBaseName());
				}
			}
			
			EntityXMLMapping toMapping = this.xmlMapping.tryGet(entTo.getEntityName());
			if (toMapping != null)
			{
				BaseEntFilter filter = toMapping.tryGetFilter();
				if (filter != null)
				{
					entTo = EntityRef.create(filter.getBaseName());
				}
			}
			Relationship real = Relationship.create(entFrom, entTo, rel.getQtyFrom(), rel.getQtyTo());
			
			return real;
		}
		
		/// <summary>
		/// Looks an entity record up by its REL'd entity name and key; scalar records have no
		/// position and give null.
		/// </summary>
		public virtual TreePosition tryFindTreePosition(XmlEnvElem record)
		{
			EnvElemType type = record.getValue();
			
			TreePosition result;
			if (type.isEntity())
			{
				result = this.tryFindTreePosition(global::genrap.odl_xml.helpers.XMLSchemaHelper.getREL(type.asEntity().getEntity()), type.asEntity().getKey());
			}
			else 
				if (type.isScalar())
				{
					result = null;
				}
				else
				{
					throw Err.errM(type);
				}
			
			return result;
		}
		
		/// <summary>
		/// Orders the pair so that col1 is always read from the from-side record: for a backward
		/// link the end record is the from-side.
		/// </summary>
		private System.Boolean matchRelCondition(XmlEnvElem beginRecord, XmlEnvElem endRecord, UserDefRel rel, RelLink link)
		{
			System.Boolean result;
			if (link.getForward())
			{
				result = this.evalConds(rel.getEqConds(), beginRecord, endRecord);
			}
			else
			{
				result = this.evalConds(rel.getEqConds(), endRecord, beginRecord);
			}
			
			return result;
		}
		
		/// <summary>
		/// All conditions must hold; an empty condition list matches every candidate.
		/// </summary>
		private System.Boolean evalConds(EqConds eqConds, XmlEnvElem r1, XmlEnvElem r2)
		{
			for (System.Int32 c = 0; c < eqConds.size(); c++)
			{
				if (!this.evalCond(eqConds.get(c), r1, r2))
				{
					return false;
				}
			}
			
			return true;
		}
		
		/// <summary>
		/// Reads col1 from r1's element and col2 from r2's element; a record with no tree position
		/// fails the condition.
		/// </summary>
		private System.Boolean evalCond(EqCond cond, XmlEnvElem r1, XmlEnvElem r2)
		{
			TreePosition tp1 = this.tryFindTreePosition(r1);
			
			if (tp1 == null)
				return false;
			
			StringNullOrError v1 = TreeDataWalker.getAttributeValue(tp1.getTree(), cond.getCol1().getKey());
			
			TreePosition tp2 = tryFindTreePosition(r2);
			
			if (tp2 == null)
				return false;
			
			StringNullOrError v2 = TreeDataWalker.getAttributeValue(tp2.getTree(), cond.getCol2().getKey());
			
			return evalEq(v1, v2);
		}
		
		/// <summary>
		/// Compares the two values with ordinal, case-sensitive string equality.
		/// </summary>
		private static System.Boolean evalEq(StringNullOrError v1, StringNullOrError v2)
		{
			System.String s1 = tryAsString(v1);
			System.String s2 = tryAsString(v2);
			
			// Null or error on either side never matches, including when both sides are null.
			if (s1 == null || s2 == null)
			{
				return false;
			}
			
			return s1.Equals(s2);
		}
		
		/// <summary>
		/// Collapses null and error to null so evalEq can treat both as no value.
		/// </summary>
		private static System.String tryAsString(StringNullOrError value)
		{
			System.String result;
			if (value.isString())
			{
				result = value.asString();
			}
			else
				if (value.isNull())
				{
					result = null;
				}
				else if (value.isErr())
				{
					result = null;
				}
				else
				{
					throw Err.errM(value);
				}
			
			return result;
		}
		
		/// <summary>
		/// The end entity of a user-relation step: the to-entity going forward, the from-entity
		/// going backward.
		/// </summary>
		private EntityRef getTargetEntity(RelLink link, UserDefRel rel)
		{
			EntityRef result;
			if (link.getForward())
			{
				result = rel.getRel().getEntTo();
			}
			else
			{
				result = rel.getRel().getEntFrom();
			}
			
			return result;
		}
		
		/// <summary>
		/// Accepts only a non-empty array and returns its first element; every other kind,
		/// including an empty array, throws.
		/// </summary>
		private static TreeData getFirstEntity(FieldData data)
		{
			if (data.isScalar())
			{
				throw Err.err();
			}
			TreeData result;
			if (data.isArr())
			{
				ArrData arr = data.asArr();
				if (arr.size() < 1)
				{
					throw Err.err();
				}
				result = arr.get(0);
			}
			else 
				if (data.isNull() || data.isError())
				{
					throw Err.err();
				}
				else if (data.isIdent())
				{
					throw Err.err();
				}
				else
				{
					throw Err.errM(data);
				}
			return result;
		}
		
		/// <summary>
		/// Turns an array into one position per element, all sharing the given fathers; an empty
		/// array gives no positions, and any other kind throws.
		/// </summary>
		private static TreePositions getAllEntities(FieldData data, System.String entity, Fathers fathers)
		{
			if (data.isScalar())
			{
				throw Err.err();
			}
			else if (data.isIdent())
			{
				throw Err.err();
			}
			
			TreePositions result;
			if (data.isArr())
			{
				ArrData arr = data.asArr();
				TreePositions test = TreePositions.EMPTY;
				for (int i = 0; i < arr.size(); i++)
				{
					test = test.add(TreePosition.create(global::genrap.odl_xml.helpers.XMLSchemaHelper.getREL(entity), arr.get(i), fathers));
				}
				result = test;
			}
			else 
				if (data.isNull() || data.isError())
				{
					throw Err.err();
				}
				else
				{
					throw Err.errM(data);
				}
			return result;
		}
		
		/// <summary>
		/// Rebuilds the index map from the given description, giving the indexing engine access to
		/// this walker's records, positions and attribute values.
		/// </summary>
		public virtual void update(EntityIndexesDesc desc)
		{
			map = global::genrap.odl_xml.engine.cache.XmlIndexingEngine.updateIndexes(map, desc, TreeDataWalker.createDataAccessor(this));
		}
		
		/// <summary>
		/// Keeps the records for which the filter expression, evaluated with the record pushed on
		/// top of the env stack, gives a string that converts to true.
		/// </summary>
		private XmlRecords filter(XmlRecords records, XmlEnvStack stack, ValueExpr filter)
		{
			XmlRecords result = XmlRecords.EMPTY;
			for (int i = 0; i < records.size(); i++)
			{
				XmlEnvElem record = records.get(i);
				XmlEnvStack pushed = TreeDataWalker.pushElem(stack, record);
				// The expression is evaluated against this walker's own schema, mapping and tree,
				// with no query arguments or parameters.
				StringNullOrError evaluated = XmlValueExprComputer.computeExpr(QueryVarExpr.createValueExpr(filter), this.er, this.xmlMapping, this.tree, RSQueryArgs.EMPTY, RSQueryParams.EMPTY, RSQueryValueParams.EMPTY, pushed, this, new XmlQueryComputer(treeDataWalkerOrNull), StringNullOrError.createNull());
				
				if (evaluated.isString())
				{
					// A null or error evaluation drops the record, the same as false.
					if (DataTypesHelper.toBoolean(evaluated.asString()))
					{
						result = result.add(records.get(i));
					}
				}
				else
					if (evaluated.isErr())
					{
					}
					else if (evaluated.isNull())
					{
					}
					else
					{
						throw Err.errM(evaluated);
					}
			}
			
			return result;
		}
		
		/// <summary>
		/// Pushes a new frame holding only this record at index 0, so the filter expression sees it
		/// as the innermost scope.
		/// </summary>
		private static XmlEnvStack pushElem(XmlEnvStack stack, XmlEnvElem item)
		{
			return stack.insert(0, XmlEnvStackElem.create(XmlEnvElems.EMPTY.add(item), null));
		}
		
		/// <summary>
		/// Returns the base entity name from the entity's mapping filter, or null when there is no
		/// mapping or no filter.
		/// </summary>
		private static System.String tryGetBaseEntName(EntitiesXMLMapping xmlMapping, System.String entity)
		{
			EntityXMLMapping xmlMappingOrNull = xmlMapping.tryGet(entity);
			return (xmlMappingOrNull == null)?null:((xmlMappingOrNull.tryGetFilter() == null)?null:xmlMappingOrNull.tryGetFilter().getBaseName());
		}
		
		/// <summary>
		/// Returns null when the entity has no mapping; otherwise it labels each key as a record of
		/// the base entity and applies the filter when one exists.
		/// </summary>
		private XmlRecords tryGetFilteredXmlRecords(EntitiesXMLMapping xmlMapping, XmlKeys keys, System.String entity, XmlEnvStack stack)
		{
			EntityXMLMapping xmlMappingOrNull = xmlMapping.tryGet(entity);
			
			XmlRecords result;
			if (xmlMappingOrNull == null)
			{
				result = null;
			}
			else
			{
				BaseEntFilter filterOrNull = xmlMappingOrNull.tryGetFilter();
				
				System.Boolean isBaseEntDefined = (filterOrNull != null);
				
				if (isBaseEntDefined)
				{
					// Records are labelled with the base name so that the filter expression
					// resolves attributes on the base entity's elements.
					entity = filterOrNull.getBaseName();
				}
				
				XmlRecords records = XmlRecords.EMPTY;
				for (int i = 0; i < keys.size(); i++)
				{
					records = records.add(XmlEnvElem.create(EnvElemType.mkEntity(keys.get(i), entity), DataType.createString()));
				}
				
				if (isBaseEntDefined)
				{
					result = this.filter(records, stack, filterOrNull.getExpr());
				}
				else
				{
					result = records;
				}
			}
			return result;
		}
		
		/// <summary>
		/// Collects the keys of entity records in order and skips scalars; callers read only the
		/// key list of the result.
		/// </summary>
		private XmlRecordKeys tryGetRecordKeys(XmlRecords recordsOrNull)
		{
			XmlRecordKeys result;
			if (recordsOrNull == null)
			{
				result = null;
			}
			else
			{
				XmlKeys keys = XmlKeys.EMPTY;
				
				for (int i = 0; i < recordsOrNull.size(); i++)
				{
					XmlEnvElem env = recordsOrNull.get(i);
					EnvElemType data = env.getValue();
					
					if (data.isEntity())
					{
						keys = keys.add(data.asEntity().getKey());
					}
					else
						if (data.isScalar())
						{
						}
						else
						{
							throw Err.errM(data);
						}
				}
				
				result = XmlRecordKeys.create("", keys);
			}
			return result;
		}
		
		/// <summary>
		/// Passes the keys through unchanged when the entity has no base filter; otherwise keeps
		/// only the keys whose records pass the filter, evaluated with an empty env stack.
		/// </summary>
		private XmlRecordKeys tryGetFilteredKeys(XmlRecordKeys recordKeysOrNull, System.String entity)
		{
			XmlRecordKeys result;
			if (recordKeysOrNull == null)
			{
				result = null;
			}
			else
			{
				XmlKeys keys = recordKeysOrNull.getXmlKeys();
				
				XmlRecords records = XmlRecords.EMPTY;
				for (int i = 0; i < keys.size(); i++)
				{
					records = records.add(XmlEnvElem.create(EnvElemType.mkEntity(keys.get(i), entity), DataType.createString()));
				}
				
				// For filtered entities the records built above are replaced by the filtered set
				// labelled with the base name.
				if (TreeDataWalker.tryGetBaseEntName(xmlMapping, entity) != null)
				{
					records = this.tryGetFilteredXmlRecords(xmlMapping, keys, entity, XmlEnvStack.EMPTY);
				}
				
				result = this.tryGetRecordKeys(records);
			}
			return result;
		}

		/// <summary>
		/// Adapter through which XmlIndexingEngine reads this walker's records, positions and
		/// attribute values while building indexes; tryGetAll is called with an empty env stack.
		/// </summary>
		public class WalkerDataAccess : global::genrap.odl_xml.engine.cache.XmlIndexingEngine.XmlDataAccess
		{
			public readonly TreeDataWalker walker;
			
			public virtual XmlRecords tryGetAll(System.String entity)
			{
				return this.walker.tryGetAll(entity, XmlEnvStack.EMPTY);
			}
			
			public virtual TreePosition tryFindTreePosition(XmlEnvElem record)
			{
				return this.walker.tryFindTreePosition(record);
			}
			
			public virtual StringNullOrError getAttributeValue(TreeData tree, System.String attr)
			{
				return TreeDataWalker.getAttributeValue(tree, attr);
			}

			public WalkerDataAccess(TreeDataWalker walker)
			{
				this.walker = walker;
			}
		}
	}
}
