/*
 * Evaluates an ordered for-expression over XML-backed tree data and returns an array field with
 * one subtree per iteration record, ordered by the expression's sort keys. computeForExprRecords
 * first picks the records to iterate: a filtered entity domain, several such domains concatenated,
 * a grouping of records, or a group already bound on the environment stack. tryComputeIterExpr
 * then pushes each record onto the stack, has the query computer build a subtree under that stack,
 * evaluates the sort expressions and places the result into a sorted array. Grouping stores each
 * group under a key string made from the group values, and tryGetGroup later rebuilds that same
 * string from a record to find its group again. Failures travel as error results, and a result of
 * no known variant throws.
 */
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.odl_common;
using genrap.odl_common.types;
using genrap.odl_xml.engine.helpers;
using genrap.odl_xml.helpers;
using genrap.odl_xml.types;
using ocean.common;

namespace genrap.odl_xml.engine
{
	public class XmlIterExprComputer
	{
		/// <summary>
		/// Builds a one-off instance from the given context and evaluates a single expression with
		/// it.
		/// </summary>
		public static FieldData tryComputeIterExpr(OrderedForExpr expr, RSQueryNode root, ERSchema er, EntitiesXMLMapping xmlMapping, TreeData tree, RSQueryArgs args, RSQueryParams @params, RSQueryValueParams valueParams, XmlEnvStack stack, TreeDataWalker treeWalker, XmlQueryComputer computer, StringNullOrError today)
		{ // tryComputeIterExpr
			XmlIterExprComputer it = new XmlIterExprComputer(er, xmlMapping, tree, args, @params, valueParams, treeWalker, computer, today);
			return it.tryComputeIterExpr(expr, stack, root);
		}

		/// <summary>
		/// Builds an instance that can evaluate several expressions against the same schema, tree,
		/// arguments and parameters.
		/// </summary>
		public static XmlIterExprComputer create(ERSchema er, EntitiesXMLMapping xmlMapping, TreeData tree, RSQueryArgs args, RSQueryParams @params, RSQueryValueParams valueParams, TreeDataWalker treeWalker, XmlQueryComputer computer, StringNullOrError today)
		{ // create
			return new XmlIterExprComputer(er, xmlMapping, tree, args, @params, valueParams, treeWalker, computer, today);
		}

		private XmlIterExprComputer(ERSchema er, EntitiesXMLMapping xmlMapping, TreeData tree, RSQueryArgs args, RSQueryParams @params, RSQueryValueParams valueParams, TreeDataWalker treeWalker, XmlQueryComputer computer, StringNullOrError today)
		{ // .ctor
			this.er = er;
			this.args = args;
			this.@params = @params;
			this.valueParams = valueParams;
			this.tree = tree;
			this.treeWalker = treeWalker;
			this.computer = computer;
			this.xmlMapping = xmlMapping;
			this.today = today;
			// The value computer is given this instance, so value expressions and iteration share
			// one context.
			valueComputer = XmlValueExprComputer.create(er, tree, args, @params, valueParams, treeWalker, this, today);
		}

		/// <summary>
		/// Returns an error field if the records cannot be computed, null if a sort expression's
		/// data type cannot be found, and otherwise an array field in sort order.
		/// </summary>
		public virtual FieldData tryComputeIterExpr(OrderedForExpr expr, XmlEnvStack stack, RSQueryNode root)
		{ // tryComputeIterExpr
			ForExpr forExpr = expr.getIter();
			SortOrder sortOrder = expr.getSortOrder();
			XmlForResultOrError resOrErr = computeForExprRecords(stack, forExpr);
			XmlForResult res;
			if (resOrErr.isOk())
			{
				res = resOrErr.asOk();
			}
			else
			{
				if (resOrErr.isError())
				{
					return FieldData.createError(resOrErr.asError());
				}
				else
				{
					throw Err.errM(resOrErr);
				}
			}
			XmlEnvStackRecords records = res.getRecords();
			// One slot per record; insertWithSort fills the slots from the front, so once every
			// record is placed no slot is null, which the check in the copy loop relies on.
			XmlForSorter[] sorted = new XmlForSorter[records.size()];
			for (int i = 0; i < records.size(); i++)
			{
				// Groups exist only for grouping results; the other kinds of records are built
				// with no groups, so group stays null for them.
				XmlForResultGroup groups = res.tryGetGroups();
				XmlEnvElems @record = records.@get(i);
				XmlEnvGroup group = groups != null ? tryGetGroup(groups, @record) : null;
				// The record goes to position 0 of the new stack, so inside the body it is the
				// innermost frame, with its group when there is one.
				XmlEnvStack newStack = pushStack(stack, @record, group);
				// The subtree for this record is built by the query computer under the new stack,
				// not taken from the tree field.
				TreeData tree_1 = computer.processRootNode(er, xmlMapping, root, args, @params, valueParams, newStack, today);
				SortKey sortKey = SortKey.EMPTY;
				for (int si = 0; si < sortOrder.size(); si++)
				{
					// A sort value may be a string or null; an error ends the whole evaluation as
					// an error field, and any other variant throws.
					StringNullOrError sortExprVar = valueComputer.computeValueExpr(sortOrder.@get(si).getExpr(), newStack);
					if (!sortExprVar.isString() && !sortExprVar.isNull())
					{
						if (sortExprVar.isErr())
						{
							return FieldData.createError(sortExprVar.asErr());
						}
						else
						{
							throw Err.errM(sortExprVar);
						}
					}
					StringOrNull str = StringNullOrErrorHelper.convert(sortExprVar);
					DataType type = XmlDataTypeComputer.tryComputeDataType(sortOrder.@get(si).getExpr(), valueParams, er, args, newStack, @params);
					// Without a data type the values cannot be compared, so the whole evaluation
					// gives up and returns null rather than an error.
					if (type == null)
					{
						return null;
					}
					// Keys are added in sort-order position, so key 0 decides first and later keys
					// only break ties.
					sortKey = sortKey.@add(XmlTypedValue.create(str, type, sortOrder.@get(si).getAscending()));
				}
				insertWithSort(XmlForSorter.create(tree_1, sortKey), sorted);
			}
			ArrData trees = ArrData.EMPTY;
			for (int i = 0; i < sorted.Length; i++)
			{
				XmlForSorter sorter = sorted[i];
				Err.errN(sorter);
				trees = trees.@add(sorter.getData());
			}
			return FieldData.createArr(trees);
		}

		/// <summary>
		/// Insertion step that keeps the filled front of items in order. It needs at least one free
		/// slot, which the record-sized array guarantees. For ascending numbers with [1, 3, empty],
		/// inserting 2 passes 1 (compare gives 1), stops at 3 (compare gives -1), and shifts 3
		/// right to give [1, 2, 3].
		/// </summary>
		private void insertWithSort(XmlForSorter item, XmlForSorter[] items)
		{ // insertWithSort
			int i = 0;
			// The scan moves past entries that compare equal (result 0), so items with equal keys
			// keep the order in which records arrived.
			for (; items[i] != null && doCompare(item, items[i]) >= 0; i++)
			{
			}
			XmlForSorter tmp = items[i];
			items[i] = item;
			// Shifts each later entry one slot to the right until the first empty slot takes the
			// last displaced item.
			while (tmp != null)
			{
				i = i + 1;
				item = items[i];
				items[i] = tmp;
				tmp = item;
			}
		}

		/// <summary>
		/// Pushes a frame holding a whole record and, for grouped results, the group of underlying
		/// records.
		/// </summary>
		private XmlEnvStack pushStack(XmlEnvStack stack, XmlEnvElems items, XmlEnvGroup groupOrNull)
		{ // pushStack
			return stack.insert(0, XmlEnvStackElem.create(items, groupOrNull));
		}

		/// <summary>
		/// Pushes a frame holding just one element with no group; filters and group expressions use
		/// this to see the current record.
		/// </summary>
		private static XmlEnvStack pushElem(XmlEnvStack stack, XmlEnvElem item)
		{ // pushElem
			return stack.insert(0, XmlEnvStackElem.create(XmlEnvElems.EMPTY.@add(item), null));
		}

		/// <summary>
		/// Finds a record's group by rebuilding the key string from its elements, giving entity
		/// keys or scalar strings, or null. A record with no matching group yields null.
		/// </summary>
		public static XmlEnvGroup tryGetGroup(XmlForResultGroup groups, XmlEnvElems @record)
		{ // tryGetGroup
			string keyString = makeKeyString(getKeys(@record));
			XmlGroupEntry group = groups.getGroups().tryGet(keyString);
			if (group == null)
			{
				return null;
			}
			return XmlEnvGroup.create(group.getRecords(), groups.getEntity());
		}

		/// <summary>
		/// Each key becomes "/null" or "/" plus its length, a space and the text. The length prefix
		/// keeps keys apart: ["a/b"] gives "/3 a/b" while ["a","b"] gives "/1 a/1 b", and a null
		/// gives "/null" while the string "null" gives "/4 null". No keys give "".
		/// </summary>
		private static string makeKeyString(StringOrNullArray keys)
		{ // makeKeyString
			string keyString = "";
			for (int i = 0; i < keys.size(); i++)
			{
				string keyVal = tryAsString(keys.@get(i));
				if (keyVal == null)
				{
					keyString = keyString + ("/null");
				}
				else
				{
					keyString = keyString + ("/" + keyVal.Length + " " + keyVal);
				}
			}
			return keyString;
		}

		private static string tryAsString(StringOrNull str)
		{ // tryAsString
			if (str.isString())
			{
				return str.asString();
			}
			else
			{
				if (str.isNull())
				{
					return null;
				}
				else
				{
					throw Err.errM(str);
				}
			}
		}

		/// <summary>
		/// Returns one key per element, in element order. The result matches the key values used
		/// when the groups were built, so lookups find them.
		/// </summary>
		private static StringOrNullArray getKeys(XmlEnvElems elems)
		{ // getKeys
			StringOrNullArray ret = StringOrNullArray.EMPTY;
			for (int i = 0; i < elems.size(); i++)
			{
				string keyVal = tryGetKey(elems.@get(i));
				ret = ret.@add(keyVal != null ? StringOrNull.createString(keyVal) : StringOrNull.createNull());
			}
			return ret;
		}

		/// <summary>
		/// An entity element yields its key and a scalar element yields its string or null; any
		/// other element type throws.
		/// </summary>
		private static string tryGetKey(XmlEnvElem @record)
		{ // tryGetKey
			EnvElemType elemType = @record.getValue();
			if (elemType.isEntity())
			{
				return elemType.asEntity().getKey();
			}
			else
			{
				if (elemType.isScalar())
				{
					StringOrNull scalar = elemType.asScalar();
					if (scalar.isString())
					{
						return scalar.asString();
					}
					else
					{
						if (scalar.isNull())
						{
							return null;
						}
						else
						{
							throw Err.errM(scalar);
						}
					}
				}
				else
				{
					throw Err.errM(elemType);
				}
			}
		}

		/// <summary>
		/// Returns a negative value when o1 belongs before o2OrNull. Null values go last for
		/// ascending keys and first for descending keys. A comparison that reports an error counts
		/// as equal.
		/// </summary>
		private int doCompare(XmlForSorter o1, XmlForSorter o2OrNull)
		{ // doCompare
			// Always true. XOR with it negates the ascending flag, so "before" maps to -1 when
			// ascending and 1 when descending.
			bool flip = true;
			if (o2OrNull == null)
			{
				return -1;
			}
			for (int i = 0; i < o1.getSortKey().size(); i++)
			{
				string val1 = StringNullOrErrorHelper.tryConvert(o1.getSortKey().@get(i).getVal());
				// Both sort keys are built from the same sort order, so the index i is valid for
				// o2OrNull as well.
				string val2 = StringNullOrErrorHelper.tryConvert(o2OrNull.getSortKey().@get(i).getVal());
				if (val1 == null)
				{
					if (val2 == null)
					{
						return 0;
					}
					return oneOrMinusOne(o1.getSortKey().@get(i).getAscending());
				}
				else
				{
					if (val2 == null)
					{
						// A non-null o1 against a null o2: -1 when ascending, 1 when descending.
						return oneOrMinusOne(o1.getSortKey().@get(i).getAscending() ^ flip);
					}
				}
				// The comparison uses the key's data type, so for example numbers compare by value
				// and not as text.
				bool? cmpLt = tryGetBool(ArithmeticComputer.computeCmpBoolean(val1, val2, CmpExprKind.createLt(), o1.getSortKey().@get(i).getType()));
				if (cmpLt == null)
				{
					return 0;
				}
				if (cmpLt.Value)
				{
					return oneOrMinusOne(o1.getSortKey().@get(i).getAscending() ^ flip);
				}
				else
				{
					bool? cmpGt = tryGetBool(ArithmeticComputer.computeCmpBoolean(val1, val2, CmpExprKind.createGt(), o1.getSortKey().@get(i).getType()));
					if (cmpGt == null)
					{
						return 0;
					}
					if (cmpGt.Value)
					{
						// Only a strict greater-than gives 1 for ascending; if neither less nor
						// greater holds, the loop goes on to the next key.
						return oneOrMinusOne(o1.getSortKey().@get(i).getAscending());
					}
				}
			}
			return 0;
		}

		/// <summary>
		/// Maps a comparison result to true or false, or to null on error so that doCompare can
		/// treat the pair as equal.
		/// </summary>
		private bool? tryGetBool(BoolOrError boe)
		{ // tryGetBool
			if (boe.isBool())
			{
				return boe.asBool();
			}
			else
			{
				if (boe.isErr())
				{
					return null;
				}
				else
				{
					throw Err.errM(boe);
				}
			}
		}

		private int oneOrMinusOne(bool arg)
		{ // oneOrMinusOne
			return !arg ? -1 : 1;
		}

		/// <summary>
		/// Picks how to compute the records from the variant of the for-expression. An error
		/// variant becomes an error result and an unknown variant throws.
		/// </summary>
		public virtual XmlForResultOrError computeForExprRecords(XmlEnvStack stack, ForExpr forExpr)
		{ // computeForExprRecords
			if (forExpr.isForEntity())
			{
				ForEntity forEntity = forExpr.asForEntity();
				return computeForEntityRecords(stack, forEntity);
			}
			else
			{
				if (forExpr.isForJoin())
				{
					ForEntities forEntities = forExpr.asForJoin();
					return computeForEntitiesRecords(stack, forEntities);
				}
				else
				{
					if (forExpr.isGroupBy())
					{
						GroupByExpr gbExpr = forExpr.asGroupBy();
						return computeGroupByExprRecords(stack, gbExpr);
					}
					else
					{
						if (forExpr.isIterGroup())
						{
							IterGroupExpr iterGroupExpr = forExpr.asIterGroup();
							return computeIterGroup(stack, iterGroupExpr);
						}
						else
						{
							if (forExpr.isError())
							{
								return XmlForResultOrError.createError(forExpr.asError());
							}
							else
							{
								throw Err.errM(forExpr);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Iterates over the records of a group held in an outer stack frame, filtered the same way
		/// as an entity domain. The result carries no groups of its own.
		/// </summary>
		private XmlForResultOrError computeIterGroup(XmlEnvStack stack, IterGroupExpr iterGroupExpr)
		{ // computeIterGroup
			XmlRecordsOrError grp = getGroup(stack, iterGroupExpr.getRef());
			if (grp.isOk())
			{
				XmlRecordsOrError filteredOrErr = filter(grp.asOk(), stack, iterGroupExpr.getFilter());
				if (filteredOrErr.isOk())
				{
					return XmlForResultOrError.mkOk(toEnvStackRecords(filteredOrErr.asOk()), null);
				}
				else
				{
					if (filteredOrErr.isError())
					{
						DataErrorInfo error = filteredOrErr.asError();
						return XmlForResultOrError.createError(error);
					}
					else
					{
						throw Err.errM(filteredOrErr);
					}
				}
			}
			else
			{
				if (grp.isError())
				{
					DataErrorInfo errorInfo = grp.asError();
					return XmlForResultOrError.createError(errorInfo);
				}
				else
				{
					throw Err.errM(grp);
				}
			}
		}

		/// <summary>
		/// Pushes each record on its own and evaluates the filter. A string result is read as a
		/// boolean to keep or drop the record, a null result drops it, and any error aborts the
		/// whole filter. Empty input gives an empty success.
		/// </summary>
		private XmlRecordsOrError filter(XmlRecords records, XmlEnvStack stack, ValueExpr filter)
		{ // filter
			XmlRecords filteredRecords = XmlRecords.EMPTY;
			for (int i = 0; i < records.size(); i++)
			{
				XmlEnvStack newStack = pushElem(stack, records.@get(i));
				StringNullOrError computed = valueComputer.computeValueExpr(filter, newStack);
				if (computed.isString())
				{
					string res = computed.asString();
					if (DataTypesHelper.toBoolean(res))
					{
						filteredRecords = filteredRecords.@add(records.@get(i));
					}
				}
				else
				{
					if (computed.isErr())
					{
						DataErrorInfo err = computed.asErr();
						return XmlRecordsOrError.createError(err);
					}
					else
					{
						if (computed.isNull())
						{
							continue;
						}
						else
						{
							throw Err.errM(computed);
						}
					}
				}
			}
			return XmlRecordsOrError.createOk(filteredRecords);
		}

		/// <summary>
		/// The reference is a stack index with 0 as the innermost frame. An index past the stack or
		/// a frame without a group gives the shared no-data error.
		/// </summary>
		private XmlRecordsOrError getGroup(XmlEnvStack stack, int @ref)
		{ // getGroup
			if (@ref >= stack.size())
			{
				return XmlRecordsOrError.createError(ERROR);
			}
			XmlEnvGroup grp = stack.@get(@ref).tryGetGroup();
			if (grp == null)
			{
				return XmlRecordsOrError.createError(ERROR);
			}
			return XmlRecordsOrError.createOk(grp.getRecords());
		}

		/// <summary>
		/// Each surviving record becomes a single-element stack record, with no groups.
		/// </summary>
		private XmlForResultOrError computeForEntityRecords(XmlEnvStack stack, ForEntity forEntity)
		{ // computeForEntityRecords
			XmlRecordsOrError computed = computeAndFilter(forEntity, stack);
			if (computed.isOk())
			{
				return XmlForResultOrError.mkOk(toEnvStackRecords(computed.asOk()), null);
			}
			else
			{
				if (computed.isError())
				{
					DataErrorInfo error = computed.asError();
					return XmlForResultOrError.createError(error);
				}
				else
				{
					throw Err.errM(computed);
				}
			}
		}

		/// <summary>
		/// Grouping works in two stages: the records to group come from a filtered entity domain or
		/// from an enclosing group, and a filter is then applied per group.
		/// </summary>
		private XmlForResultOrError computeGroupByExprRecords(XmlEnvStack stack, GroupByExpr gbExpr)
		{ // computeGroupByExprRecords
			ValueExpr filter = gbExpr.getFilter();
			// A group reference is used here without a filter, unlike computeIterGroup.
			XmlRecordsOrError iterationOrErr = compute(gbExpr.getIter(), stack);
			if (iterationOrErr.isOk())
			{
				return computeGroupByExprRecords(stack, gbExpr, filter, iterationOrErr.asOk());
			}
			else
			{
				if (iterationOrErr.isError())
				{
					DataErrorInfo err = iterationOrErr.asError();
					return XmlForResultOrError.createError(err);
				}
				else
				{
					throw Err.errM(iterationOrErr);
				}
			}
		}

		/// <summary>
		/// For each record, every group item is evaluated to give the group values and a key
		/// string. Records with the same key share a group, and the filter then runs on the groups.
		/// </summary>
		private XmlForResultOrError computeGroupByExprRecords(XmlEnvStack stack, GroupByExpr gbExpr, ValueExpr filter, XmlRecords iteration)
		{ // computeGroupByExprRecords
			string forEntityName = XmlDataTypeComputer.tryComputeForEntityName(gbExpr.getIter(), er, args, stack, @params);
			if (forEntityName == null)
			{
				// The entity name is stored with the groups; if it cannot be found, the result is
				// the no-data error.
				return XmlForResultOrError.createError(ERROR);
			}
			GroupItems groupItems = gbExpr.getGroupItems();
			XmlForResult result = XmlForResult.create(XmlEnvStackRecords.EMPTY, XmlForResultGroup.create(XmlGroups.EMPTY, forEntityName));
			for (int i = 0; i < iteration.size(); i++)
			{
				XmlEnvElems elems = XmlEnvElems.EMPTY;
				StringOrNullArray keys = StringOrNullArray.EMPTY;
				for (int j = 0; j < groupItems.size(); j++)
				{
					GroupItem groupItem = groupItems.@get(j);
					XmlEnvElem groupRec = tryComputeGroupExpr(stack, iteration.@get(i), groupItem);
					if (groupRec == null)
					{
						// Any group item that cannot be evaluated makes the whole grouping fail
						// with the shared no-data error, so the specific cause is not passed on.
						return XmlForResultOrError.createError(ERROR);
					}
					elems = elems.@add(groupRec);
					string key = tryGetKey(groupRec, groupItem);
					keys = keys.@add(key != null ? StringOrNull.createString(key) : StringOrNull.createNull());
				}
				result = addToRecordsAndGroups(makeKeyString(keys), elems, iteration.@get(i), result);
			}
			return filterGroups(result, filter, stack);
		}

		/// <summary>
		/// Evaluates the filter once per group record, with the record and its group pushed on the
		/// stack. Only kept records and their groups appear in the result; a null result drops the
		/// record and an error aborts.
		/// </summary>
		private XmlForResultOrError filterGroups(XmlForResult res, ValueExpr filter, XmlEnvStack stack)
		{ // filterGroups
			XmlEnvStackRecords records = res.getRecords();
			XmlForResultGroup tmpGroups = res.tryGetGroups();
			Err.errN(tmpGroups);
			XmlForResultGroup groups = tmpGroups;
			XmlEnvStackRecords resRecords = XmlEnvStackRecords.EMPTY;
			XmlGroups resGroups = XmlGroups.EMPTY;
			for (int i = 0; i < records.size(); i++)
			{
				XmlEnvElems @record = records.@get(i);
				XmlEnvGroup group = tryGetGroup(groups, @record);
				// Every record here came from addToRecordsAndGroups, so its key string is in the
				// groups map.
				Err.errN(group);
				XmlEnvStack newStack = pushStack(stack, @record, group);
				StringNullOrError computed = valueComputer.computeValueExpr(filter, newStack);
				if (computed.isString())
				{
					string value = computed.asString();
					if (DataTypesHelper.toBoolean(value))
					{
						resRecords = resRecords.@add(@record);
						string newKey = makeKeyString(getKeys(@record));
						// The key is rebuilt with getKeys; it equals the key used to build the
						// group, so the groups that are kept stay reachable through tryGetGroup.
						resGroups = resGroups.put(XmlGroupEntry.create(newKey, group.getRecords()));
					}
				}
				else
				{
					if (computed.isErr())
					{
						DataErrorInfo err = computed.asErr();
						return XmlForResultOrError.createError(err);
					}
					else
					{
						if (computed.isNull())
						{
							continue;
						}
						else
						{
							throw Err.errM(computed);
						}
					}
				}
			}
			// setGroups replaces only the group entries, so the entity name recorded for the
			// groups carries over.
			return XmlForResultOrError.mkOk(resRecords, groups.setGroups(resGroups));
		}

		/// <summary>
		/// Supplies the records to group: a filtered entity domain, or the raw records of an
		/// enclosing group. Other variants throw.
		/// </summary>
		private XmlRecordsOrError compute(GroupByForExpr expr, XmlEnvStack stack)
		{ // compute
			if (expr.isForEntity())
			{
				ForEntity forEntity = expr.asForEntity();
				return computeAndFilter(forEntity, stack);
			}
			else
			{
				if (expr.isIterGroup())
				{
					IterGroupExpr iterGroupExpr = expr.asIterGroup();
					return getGroup(stack, iterGroupExpr.getRef());
				}
				else
				{
					throw Err.errM(expr);
				}
			}
		}

		/// <summary>
		/// Expression items must give scalars and entity items must give entities; a mismatch
		/// throws instead of returning an error.
		/// </summary>
		private string tryGetKey(XmlEnvElem elem, GroupItem groupItem)
		{ // tryGetKey
			EnvElemType val = elem.getValue();
			if (groupItem.isExpr())
			{
				if (val.isEntity())
				{
					throw Err.err();
				}
				else
				{
					if (val.isScalar())
					{
						StringOrNull value = val.asScalar();
						return StringNullOrErrorHelper.tryConvert(value);
					}
					else
					{
						throw Err.errM(val);
					}
				}
			}
			else
			{
				if (groupItem.isEntity())
				{
					if (val.isEntity())
					{
						return val.asEntity().getKey();
					}
					else
					{
						if (val.isScalar())
						{
							throw Err.err();
						}
						else
						{
							throw Err.errM(val);
						}
					}
				}
				else
				{
					throw Err.errM(groupItem);
				}
			}
		}

		/// <summary>
		/// Concatenates the filtered records of each entity domain in the given order. Any domain's
		/// error aborts the whole computation.
		/// </summary>
		private XmlForResultOrError computeForEntitiesRecords(XmlEnvStack stack, ForEntities forEntities)
		{ // computeForEntitiesRecords
			XmlRecords computed = XmlRecords.EMPTY;
			for (int i = 0; i < forEntities.size(); i++)
			{
				ForEntity e = forEntities.@get(i);
				XmlRecordsOrError computedOrErr = computeAndFilter(e, stack);
				if (computedOrErr.isOk())
				{
					computed = computed.concat(computedOrErr.asOk());
				}
				else
				{
					if (computedOrErr.isError())
					{
						DataErrorInfo error = computedOrErr.asError();
						return XmlForResultOrError.createError(error);
					}
					else
					{
						throw Err.errM(computedOrErr);
					}
				}
			}
			return XmlForResultOrError.mkOk(toEnvStackRecords(computed), null);
		}

		/// <summary>
		/// Wraps each record as a stack record of one element, the form used by the non-grouping
		/// kinds of records.
		/// </summary>
		private static XmlEnvStackRecords toEnvStackRecords(XmlRecords records)
		{ // toEnvStackRecords
			XmlEnvStackRecords ret = XmlEnvStackRecords.EMPTY;
			for (int i = 0; i < records.size(); i++)
			{
				ret = ret.@add(XmlEnvElems.EMPTY.@add(records.@get(i)));
			}
			return ret;
		}

		/// <summary>
		/// The first record seen for a key adds that key's group values to the records, so the
		/// records list holds one entry per distinct key in first-seen order. Each original record
		/// joins its group. For example, rows with x = 1, 2, 1 give records [[1], [2]], with group
		/// "/1 1" holding the first and third rows.
		/// </summary>
		private XmlForResult addToRecordsAndGroups(string key, XmlEnvElems elem1, XmlEnvElem elem2, XmlForResult result)
		{ // addToRecordsAndGroups
			XmlEnvStackRecords records = result.getRecords();
			XmlForResultGroup tmpGroup = result.tryGetGroups();
			Err.errN(tmpGroup);
			XmlForResultGroup forResultGroup = tmpGroup;
			XmlGroups groups = forResultGroup.getGroups();
			XmlRecords rrrecords;
			XmlGroupEntry entry = groups.tryGet(key);
			if (entry == null)
			{
				rrrecords = XmlRecords.EMPTY;
				records = records.@add(elem1);
			}
			else
			{
				rrrecords = entry.getRecords();
			}
			rrrecords = rrrecords.@add(elem2);
			groups = groups.put(XmlGroupEntry.create(key, rrrecords));
			forResultGroup = forResultGroup.setGroups(groups);
			return XmlForResult.create(records, forResultGroup);
		}

		/// <summary>
		/// Evaluates one group item against one record and returns null on any failure.
		/// </summary>
		private XmlEnvElem tryComputeGroupExpr(XmlEnvStack stack, XmlEnvElem envElem, GroupItem groupItem)
		{ // tryComputeGroupExpr
			XmlEnvElem retValue;
			if (groupItem.isExpr())
			{
				// An expression item is evaluated with the record pushed on the stack; its value
				// (string or null) and data type become a scalar element.
				ValueExpr groupExpr = groupItem.asExpr();
				XmlEnvStack newStack = pushElem(stack, envElem);
				StringNullOrError exprValue = valueComputer.computeValueExpr(groupExpr, newStack);
				if (!exprValue.isString() && !exprValue.isNull())
				{
					if (exprValue.isErr())
					{
						return null;
					}
					else
					{
						throw Err.errM(exprValue);
					}
				}
				StringOrNull str = StringNullOrErrorHelper.convert(exprValue);
				DataType exprType = XmlDataTypeComputer.tryComputeDataType(groupExpr, valueParams, er, args, newStack, @params);
				if (exprType == null)
				{
					return null;
				}
				retValue = XmlEnvElem.create(EnvElemType.createScalar(str), exprType);
			}
			else
			{
				// An entity item starts at the record's entity node in the tree, walks the item's
				// path to a single value, and takes that node's ID attribute named in the XML
				// mapping as the entity key.
				if (groupItem.isEntity())
				{
					EnvElemType elemVal = envElem.getValue();
					TreePosition treePos;
					if (elemVal.isEntity())
					{
						treePos = treeWalker.tryFindTreePosition(elemVal.asEntity().getEntity(), elemVal.asEntity().getKey());
					}
					else
					{
						if (elemVal.isScalar())
						{
							return null;
						}
						else
						{
							throw Err.errM(elemVal);
						}
					}
					if (treePos == null)
					{
						return null;
					}
					TreePositionNullOrError walkPathRes = treeWalker.walkPathSingleValue(er, treePos, groupItem.asEntity());
					if (walkPathRes.isPos())
					{
						StringNullOrError id = TreeDataWalker.getAttributeValue(walkPathRes.asPos().getTree(), XMLSchemaHelper.getID(walkPathRes.asPos().getEntity(), xmlMapping));
						if (id.isString())
						{
							retValue = XmlEnvElem.create(EnvElemType.mkEntity(id.asString(), walkPathRes.asPos().getEntity()), DataType.createString());
						}
						else
						{
							if (id.isNull() || id.isErr())
							{
								return null;
							}
							else
							{
								throw Err.errM(id);
							}
						}
					}
					else
					{
						if (walkPathRes.isError() || walkPathRes.isNull())
						{
							return null;
						}
						else
						{
							throw Err.err();
						}
					}
				}
				else
				{
					throw Err.errM(groupItem);
				}
			}
			return retValue;
		}

		/// <summary>
		/// An error from a domain linked through a parameter reference becomes an empty record set
		/// rather than an error, so that iteration simply has no records. Errors from other domains
		/// are passed on.
		/// </summary>
		private XmlRecordsOrError computeAndFilter(ForEntity expr, XmlEnvStack stack)
		{ // computeAndFilter
			XmlRecordsOrError computedRecordsOrErrors = computeDomainExpr(expr.getDomain(), stack);
			if (computedRecordsOrErrors.isOk())
			{
				XmlRecords computedRecords = computedRecordsOrErrors.asOk();
				return filter(computedRecords, stack, expr.getFilter());
			}
			else
			{
				if (computedRecordsOrErrors.isError())
				{
					if (tryAsParam(expr) != null)
					{
						return XmlRecordsOrError.createOk(XmlRecords.EMPTY);
					}
					else
					{
						return computedRecordsOrErrors;
					}
				}
				else
				{
					throw Err.errM(computedRecordsOrErrors);
				}
			}
		}

		/// <summary>
		/// Returns the parameter name when the domain links through a parameter reference, and null
		/// for local links and for all other domain kinds.
		/// </summary>
		private string tryAsParam(ForEntity expr)
		{ // tryAsParam
			DomainExpr domain = expr.getDomain();
			if (domain.isLink())
			{
				EnvRef envRef = domain.asLink().getEnvRef();
				return tryAsParam(envRef);
			}
			else
			{
				if (domain.isAll() || domain.isWhere() || domain.isUserFunct())
				{
					return null;
				}
				else
				{
					throw Err.errM(domain);
				}
			}
		}

		private string tryAsParam(EnvRef envRef)
		{ // tryAsParam
			if (envRef.isParam())
			{
				return envRef.asParam();
			}
			else
			{
				if (envRef.isLocal())
				{
					return null;
				}
				else
				{
					throw Err.errM(envRef);
				}
			}
		}

		/// <summary>
		/// Turns a domain into records. A link starts from the entity bound to its reference and
		/// follows the link path. An all-domain is computed by the filter helper. A where-domain is
		/// reported as unsupported. A user function reads the named records from the tree walker.
		/// </summary>
		private XmlRecordsOrError computeDomainExpr(DomainExpr expr, XmlEnvStack stack)
		{ // computeDomainExpr
			if (expr.isLink())
			{
				EnvRef envRef = expr.asLink().getEnvRef();
				XmlEnvElem envElem = XmlEnvRefHelper.resolveEnvRef(envRef, args, stack, @params);
				EnvElemType elemVal = envElem.getValue();
				if (elemVal.isEntity())
				{
					// The linked entity must be present in the tree; if it is not, the result is
					// the no-data error.
					TreePosition treePos = treeWalker.tryFindTreePosition(elemVal.asEntity().getEntity(), elemVal.asEntity().getKey());
					if (treePos == null)
					{
						return XmlRecordsOrError.createError(ERROR);
					}
					return FilterEntHelper.computeLink(valueComputer, treeWalker, er, xmlMapping, treePos, expr.asLink().getLinkPath(), stack);
				}
				else
				{
					if (elemVal.isScalar())
					{
						// A link must start from an entity; a scalar reference throws.
						throw Err.err();
					}
					else
					{
						throw Err.errM(elemVal);
					}
				}
			}
			else
			{
				if (expr.isAll())
				{
					return FilterEntHelper.computeAll(er, xmlMapping, expr.asAll(), stack, valueComputer, treeWalker);
				}
				else
				{
					if (expr.isWhere())
					{
						return XmlRecordsOrError.createError(DataErrorInfo.createXml(XmlErrorInfo.createUnsupportedWhereFunction()));
					}
					else
					{
						if (expr.isUserFunct())
						{
							string name = expr.asUserFunct().getName().getFn();
							// The lookup runs with an empty stack, so it does not depend on the
							// current environment.
							XmlRecords recordsOrNull = treeWalker.tryGetAll(name, XmlEnvStack.EMPTY);
							return convert(recordsOrNull);
						}
						else
						{
							throw Err.errM(expr);
						}
					}
				}
			}
		}

		/// <summary>
		/// Turns a missing record set into the shared no-data error.
		/// </summary>
		private XmlRecordsOrError convert(XmlRecords recordsOrNull)
		{ // convert
			if (recordsOrNull == null)
			{
				return XmlRecordsOrError.createError(ERROR);
			}
			return XmlRecordsOrError.createOk(recordsOrNull);
		}

		private readonly ERSchema er;

		private readonly RSQueryArgs args;

		private readonly RSQueryParams @params;

		private readonly RSQueryValueParams valueParams;

		private readonly TreeData tree;

		private readonly TreeDataWalker treeWalker;

		private readonly XmlQueryComputer computer;

		private readonly XmlValueExprComputer valueComputer;

		private readonly EntitiesXMLMapping xmlMapping;

		/// <summary>
		/// One shared error value, returned whenever no data can be found to iterate: a missing
		/// entity, group, type or record set.
		/// </summary>
		private static readonly DataErrorInfo ERROR = DataErrorInfo.createXml(XmlErrorInfo.createNoDataForIter());

		/// <summary>
		/// Passed to the value computer and to each processRootNode call.
		/// </summary>
		private readonly StringNullOrError today;
	} // XmlIterExprComputer
}
