/*
 * Converts ER schema descriptions from the fileformat.types model into the types model. It handles
 * two shapes: a full schema of entity, relationship and function definitions with an SQL or XML
 * mapping, and a compact form with tables, primary-key columns, attribute columns, relationships
 * and a function mapping. Keyed collections are rebuilt by putting each converted value under its
 * unchanged key, starting from EMPTY, and indexed lists by adding converted elements in index
 * order. Variant values go through chains of is-tests that throw when nothing matches. Types go to
 * MapperExpression, entity references to MapperQuery, and mappings to MapperSQL or MapperXML.
 */
namespace genrap.fileformatold.mapper.helpers
{
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using ocean.common;
	using types.erschema;
	using fileformat.types.erschema;
	using fileformat.types.expr;

	public class MapperOddl
	{
		public static types.erschema.ODDLCompact map(fileformat.types.erschema.ODDLCompact
			 compact)
		{
			return types.erschema.ODDLCompact.create(map(compact.getEntities()), map(compact
				.getRels()), map(compact.getFunctions()));
		}

		public static types.erschema.ODDLSchema map(fileformat.types.erschema.ODDLSchema
			 schema)
		{
			return types.erschema.ODDLSchema.create(map(schema.getEr()), map(schema.getMapping
				()));
		}

		private static types.erschema.ERSchema map(fileformat.types.erschema.ERSchema er
			)
		{
			return types.erschema.ERSchema.create(map(er.getEntities()), map(er.getRels()), 
				map(er.getFunctions()));
		}

		private static types.erschema.EntityDefs map(fileformat.types.erschema.EntityDefs
			 entities)
		{
			types.erschema.EntityDefs result = types.erschema.EntityDefs.EMPTY;
            // Err.errN is called on every entry before its key and value are read. The key is kept
            // as is and the value is rebuilt by its map overload. The relationship, function and
            // compact relationship loops below follow the same pattern.
            foreach (fileformat.types.erschema.EntityDefs.Entry entry in entities.getAll())
            {
                ocean.common.Err.errN(entry);
                result = result.put(entry.key, map(entry.value));
            }
			return result;
		}

		private static types.erschema.Entity map(fileformat.types.erschema.Entity value)
		{
			// The return-entity flag passes through unchanged, and only the attributes are
			// converted.
			return types.erschema.Entity.create(map(value.getAttr()), value.getIsReturnEntity
				());
		}

		private static types.erschema.RecAttrType map(fileformat.types.erschema.RecAttrType
			 attr)
		{
			types.erschema.RecAttrType result = types.erschema.RecAttrType.EMPTY;
            foreach (fileformat.types.erschema.RecAttrType.Entry entry in attr.getAll())
            {
                ocean.common.Err.errN(entry);
                result = result.put(entry.key, map(entry.value));
            }
			return result;
		}

		public static types.erschema.FieldAttrType map(fileformat.types.erschema.FieldAttrType
			 value)
		{
			// The type goes through MapperExpression, and the optional flag is copied as is.
			return types.erschema.FieldAttrType.create(MapperExpression.map(value.getType()), 
				value.getOptional());
		}

		private static types.erschema.RelationshipDefs map(fileformat.types.erschema.RelationshipDefs
			 rels)
		{
			types.erschema.RelationshipDefs result = types.erschema.RelationshipDefs.EMPTY;
            foreach (fileformat.types.erschema.RelationshipDefs.Entry entry in rels.getAll())
            {
                ocean.common.Err.errN(entry);
                result = result.put(entry.key, map(entry.value));
            }
			return result;
		}

		private static types.erschema.Relationship map(fileformat.types.expr.Relationship
			 value)
		{
			return types.erschema.Relationship.create(MapperQuery.map(value.getEntFrom()), MapperQuery
				.map(value.getEntTo()), map(value.getQtyFrom()), map(value.getQtyTo()));
		}

		private static types.erschema.FunctionDefs map(fileformat.types.erschema.FunctionDefs
			 functions)
		{
			types.erschema.FunctionDefs result = types.erschema.FunctionDefs.EMPTY;
            foreach (fileformat.types.erschema.FunctionDefs.Entry entry in functions.getAll())
            {
                ocean.common.Err.errN(entry);
                result = result.put(entry.key, map(entry.value));
            }
			return result;
		}

		private static types.erschema.Mapping map(fileformat.types.erschema.Mapping mapping
			)
		{
			types.erschema.Mapping result;
			// SQL is tested before XML. Any other mapping throws what Err.errM returns, whether or
			// not it reports an unknown variant.
			if (mapping.isSql())
			{
				result = types.erschema.Mapping.createSql(MapperSQL.map(mapping.asSql()));
			}
			else
			{
				if (mapping.isXml())
				{
					result = types.erschema.Mapping.createXml(MapperXML.map(mapping.asXml()));
				}
				else
				{
					if (mapping.isUnknownVariant())
					{
						throw ocean.common.Err.errM(mapping);
					}
                    throw ocean.common.Err.errM(mapping);
				}
			}
			return result;
		}

		private static types.erschema.EntitiesCompact map(fileformat.types.erschema.EntitiesCompact
			 entities)
		{
			types.erschema.EntitiesCompact result = types.erschema.EntitiesCompact.EMPTY;
            foreach (fileformat.types.erschema.EntitiesCompact.Entry entry in entities.getAll())
            {
                // Unlike the loops that call Err.errN on each entry, this one skips null entries,
                // so a null entry is left out of the result.
                if (entry != null)
                {
                    result = result.put(entry.key, map(entry.value));
                }
            }
			return result;
		}

		private static types.erschema.EntityCompact map(fileformat.types.erschema.EntityCompact
			 value)
		{
			// Whatever tryGetTable returns, null or not, is forwarded without mapping, and so is
			// the return-entity flag.
			return types.erschema.EntityCompact.create(value.tryGetTable(), map(value.getPkey
				()), map(value.getAttrs()), value.getIsReturnEntity());
		}

		private static types.erschema.PKColumnsCompact map(fileformat.types.erschema.PKColumnsCompact
			 pkey)
		{
			types.erschema.PKColumnsCompact result = types.erschema.PKColumnsCompact.EMPTY;
			// Key columns are appended in index order, so the converted key keeps the source
			// column order.
			for (int i = 0; i < pkey.size(); i++)
			{
				result = result.add(map(pkey.get(i)));
			}
			return result;
		}

		private static types.erschema.PKColumnCompact map(fileformat.types.erschema.PKColumnCompact
			 compact)
		{
			// SQL column and SQL type pass through; only the type expression is converted.
			return types.erschema.PKColumnCompact.create(compact.getSqlCol(), compact.getSqlType
				(), MapperExpression.map(compact.getType()));
		}

		private static types.erschema.AttrsCompact map(fileformat.types.erschema.AttrsCompact
			 attrs)
		{
			types.erschema.AttrsCompact result = types.erschema.AttrsCompact.EMPTY;
            foreach (fileformat.types.erschema.AttrsCompact.Entry entry in attrs.getAll())
            {
                // Null entries are skipped here too, as in the compact entity loop.
                if (entry != null)
                {
                    result = result.put(entry.key, map(entry.value));
                }
            }
			return result;
		}

		private static types.erschema.AttrCompact map(fileformat.types.erschema.AttrCompact
			 value)
		{
			// SQL column and ordinal position come from tryGet and are forwarded without mapping,
			// while the type expression goes through MapperExpression.
			return types.erschema.AttrCompact.create(value.tryGetSqlCol(), value.getSqlType(
				), MapperExpression.map(value.getType()), value.getOptional(), value.tryGetOrdinalPos
				());
		}

		private static types.erschema.RelsCompact map(fileformat.types.erschema.RelsCompact
			 rels)
		{
			types.erschema.RelsCompact result = types.erschema.RelsCompact.EMPTY;
            foreach (fileformat.types.erschema.RelsCompact.Entry entry in rels.getAll())
            {
                ocean.common.Err.errN(entry);
                result = result.put(entry.key, map(entry.value));
            }
			return result;
		}

		private static types.erschema.RelCompact map(fileformat.types.erschema.RelCompact
			 value)
		{
			// Entity names pass through as they are. Both quantities go through map(RelQty), while
			// the conditions may be null and then stay null.
			return types.erschema.RelCompact.create(value.getEnt1(), value.getEnt2(), map(value
				.getQty1()), map(value.getQty2()), tryMap(value.tryGetConds()));
		}

		private static types.erschema.EqConds tryMap(fileformat.types.expr.EqConds condsOrNull
			)
		{
			types.erschema.EqConds result;
			if (condsOrNull == null)
			{
				result = null;
			}
			else
			{
				result = map(condsOrNull);
			}
			return result;
		}

		public static types.erschema.RelQty map(fileformat.types.expr.RelQty qty)
		{
			types.erschema.RelQty result;
			// One, one-or-none and many are tested in that order, and any other value throws.
			if (qty.isOne())
			{
				result = types.erschema.RelQty.createOne();
			}
			else
			{
				if (qty.isOneOrNone())
				{
					result = types.erschema.RelQty.createOneOrNone();
				}
				else
				{
					if (qty.isMany())
					{
						result = types.erschema.RelQty.createMany();
					}
					else
					{
						if (qty.isUnknownVariant())
						{
							throw ocean.common.Err.errM(qty);
						}
                        throw ocean.common.Err.errM(qty);
					}
				}
			}
			return result;
		}

		public static types.erschema.EqConds map(fileformat.types.expr.EqConds eqConds)
		{
			// Conditions keep index order, and an empty list maps to EMPTY.
			types.erschema.EqConds result = types.erschema.EqConds.EMPTY;
			for (int i = 0; i < eqConds.size(); i++)
			{
				result = result.add(map(eqConds.get(i)));
			}
			return result;
		}

		private static types.erschema.EqCond map(fileformat.types.expr.EqCond cond)
		{
			return types.erschema.EqCond.create(cond.getCol1(), cond.getCol2());
		}

		public static types.erschema.FunctionMapping map(fileformat.types.erschema.FunctionMapping
			 functions)
		{
			types.erschema.FunctionMapping result = types.erschema.FunctionMapping.EMPTY;
            // Entries whose function kind is query are dropped: tryMap returns null for them and
            // the put is skipped. For example, a mapping with a func, a proc and a query entry
            // gives a result with two entries, keyed as in the source.
            foreach (fileformat.types.erschema.FunctionMapping.Entry entry in functions.getAll())
            {
                ocean.common.Err.errN(entry);
                types.erschema.SQLFunction f = tryMap(entry.value);
                if (f != null)
                {
                    result = result.put(entry.key, f);
                }
            }
			return result;
		}

		private static types.erschema.SQLFunction tryMap(fileformat.types.erschema.SQLFunction
			 value)
		{
			// The kind is mapped first, so a query function returns null before its definition is
			// read. Its parameters and return type are then never converted and cannot throw.
			types.erschema.FunctKind kind = tryMap(value.getKind());
			types.erschema.SQLFunction result;
			if (kind == null)
			{
				result = null;
			}
			else
			{
				result = types.erschema.SQLFunction.create(value.getName(), map(value.getDef()), 
					kind);
			}
			return result;
		}

		private static types.erschema.Function map(fileformat.types.erschema.Function def
			)
		{
			// Parameters and return type are converted separately; map(ReturnType) decides which
			// return shapes are accepted.
			return types.erschema.Function.create(map(def.getParams()), map(def.getReturnType
				()));
		}

		private static types.erschema.FunctionParams map(fileformat.types.erschema.FunctionParams
			 @params)
		{
			types.erschema.FunctionParams result = types.erschema.FunctionParams.EMPTY;
			for (int i = 0; i < @params.size(); i++)
			{
				// Parameters are appended in index order, starting from EMPTY.
				result = result.add(map(@params.get(i)));
			}
			return result;
		}

		private static types.erschema.FunctionParam map(fileformat.types.erschema.FunctionParam
			 param)
		{
			// The name passes through, the type goes through MapperExpression and the mode goes
			// through map(Mode).
			return types.erschema.FunctionParam.create(param.getName(), MapperExpression.map
				(param.getType()), map(param.getMode()));
		}

		private static types.erschema.Mode map(fileformat.types.erschema.Mode mode)
		{
			types.erschema.Mode result;
			// In, out and inout are tested in that order, and anything else throws.
			if (mode.isIn())
			{
				result = types.erschema.Mode.createIn();
			}
			else
			{
				if (mode.isOut())
				{
					result = types.erschema.Mode.createOut();
				}
				else
				{
					if (mode.isInout())
					{
						result = types.erschema.Mode.createInout();
					}
					else
					{
						if (mode.isUnknownVariant())
						{
							throw ocean.common.Err.errM(mode);
						}
						throw ocean.common.Err.errM(mode);
					}
				}
			}
			return result;
		}

		private static types.erschema.ReturnType map(fileformat.types.erschema.ReturnType
			 returnType)
		{
			types.erschema.ReturnType result;
			// Only the simple shape carries data, a type from MapperExpression; table and unknown
			// are rebuilt without contents. The unknown shape is accepted here, unlike an unknown
			// variant, which throws.
			if (returnType.isSimple())
			{
				result = types.erschema.ReturnType.createSimple(MapperExpression.map(returnType.
					asSimple()));
			}
			else
			{
				if (returnType.isTable())
				{
					result = types.erschema.ReturnType.createTable();
				}
				else
				{
					if (returnType.isUnknown())
					{
						result = types.erschema.ReturnType.createUnknown();
					}
					else
					{
						if (returnType.isUnknownVariant())
						{
							throw ocean.common.Err.errM(returnType);
						}
						throw ocean.common.Err.errM(returnType);
					}
				}
			}
			return result;
		}

		private static types.erschema.FunctKind tryMap(fileformat.types.erschema.FunctKind
			 kind)
		{
			// Unlike the other variant mappers, this one returns null for a recognised value: a
			// query kind maps to null, and the SQLFunction tryMap turns that into a dropped entry.
			// The argument itself must not be null, since isFunc is called on it first.
			types.erschema.FunctKind result;
			if (kind.isFunc())
			{
				result = types.erschema.FunctKind.createFunc();
			}
			else
			{
				if (kind.isProc())
				{
					result = types.erschema.FunctKind.createProc();
				}
				else
				{
					if (kind.isQuery())
					{
						result = null;
					}
					else
					{
						if (kind.isUnknownVariant())
						{
							throw ocean.common.Err.errM(kind);
						}
						throw ocean.common.Err.errM(kind);
					}
				}
			}
			return result;
		}
	}
}
