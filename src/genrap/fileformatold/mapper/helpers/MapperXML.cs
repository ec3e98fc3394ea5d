/*
 * Converts an XML mapping from the genrap.fileformat types into the matching genrap.fileformatold
 * types by walking the tree top-down through overloaded static map methods, one per source type,
 * each building its result from its mapped children. C# picks each overload from the argument's
 * compile-time type, so every nested source type needs its own overload here. Lists are rebuilt by
 * index from an EMPTY value and keyed sets by enumerating getAll, with each add or put result
 * reassigned. Optional parts go through tryMap, which passes null on, and variant types are
 * dispatched by their is checks. No state is kept between calls.
 */
using genrap.fileformatold;

namespace genrap.fileformatold.mapper.helpers
{
	using Err = ocean.common.Err;
	/// <summary>
	/// Holds only static methods; the public map on a whole XMLMapping is the single entry point,
	/// and all other overloads are private helpers it reaches.
	/// </summary>
	public class MapperXML
	{
		/// <summary>
		/// Entity relations and changed-attribute names are always mapped, while the entity
		/// mappings and the XML schema go through tryMap, so a null source part becomes a null
		/// argument to create.
		/// </summary>
		public static genrap.fileformatold.types.erschema.XMLMapping map(genrap.fileformat.types.erschema.XMLMapping mapping)
		{
			return genrap.fileformatold.types.erschema.XMLMapping.create(genrap.fileformatold.mapper.helpers.MapperXML.map(mapping.getEntitiesAsRels()), genrap.fileformatold.mapper.helpers.MapperXML.map(mapping.getChangedAttributeNames()), genrap.fileformatold.mapper.helpers.MapperXML.tryMap(mapping.tryGetEntities()), genrap.fileformatold.mapper.helpers.MapperXML.tryMap(mapping.tryGetXmlSchema()));
		}
		
		/// <summary>
		/// Adds each element exactly as get returns it, without conversion, by index so the old
		/// list keeps the source order; an empty source returns EMPTY itself.
		/// </summary>
		private static genrap.fileformatold.types.erschema.EntitiesAsRels map(genrap.fileformat.types.erschema.EntitiesAsRels entitiesAsRels)
		{
			genrap.fileformatold.types.erschema.EntitiesAsRels result = genrap.fileformatold.types.erschema.EntitiesAsRels.EMPTY;
			for (int index = 0; index < entitiesAsRels.size(); index++)
			{
				result = result.add(entitiesAsRels.get(index));
			}
			return result;
		}
		
		/// <summary>
		/// Rebuilds the per-entity change table: each key is copied as is and each value is
		/// converted by the matching map overload.
		/// </summary>
		private static genrap.fileformatold.types.erschema.ChangedEntities map(genrap.fileformat.types.erschema.ChangedEntities names)
		{
			genrap.fileformatold.types.erschema.ChangedEntities result = genrap.fileformatold.types.erschema.ChangedEntities.EMPTY;
			{
				System.Collections.IEnumerator i_137 = names.getAll().GetEnumerator();
				while (i_137.MoveNext())
				{
					genrap.fileformat.types.erschema.ChangedEntities.Entry entry = (genrap.fileformat.types.erschema.ChangedEntities.Entry) i_137.Current;
					Err.errN(entry);
					// put returns the table the loop carries on with, so dropping the assignment
					// would lose every entry.
					result = result.put(entry.key, genrap.fileformatold.mapper.helpers.MapperXML.map(entry.value));
				}
			}
			return result;
		}
		
		/// <summary>
		/// Copies key and value of each changed-attribute entry without converting either, so both
		/// must already be of types the old table accepts.
		/// </summary>
		private static genrap.fileformatold.types.erschema.ChangedAttributes map(genrap.fileformat.types.erschema.ChangedAttributes value)
		{
			genrap.fileformatold.types.erschema.ChangedAttributes result = genrap.fileformatold.types.erschema.ChangedAttributes.EMPTY;
			{
				System.Collections.IEnumerator i_190 = value.getAll().GetEnumerator();
				while (i_190.MoveNext())
				{
					genrap.fileformat.types.erschema.ChangedAttributes.Entry entry = (genrap.fileformat.types.erschema.ChangedAttributes.Entry) i_190.Current;
					Err.errN(entry);
					result = result.put(entry.key, entry.value);
				}
			}
			return result;
		}
		
		private static genrap.fileformatold.types.erschema.EntitiesXMLMapping tryMap(genrap.fileformat.types.erschema.EntitiesXMLMapping mappingOrNull)
		{
			// Casting to object makes the null test a plain reference check that no == operator
			// defined on the source type can change; a null mapping stays null instead of reaching
			// map.
			return ((object) mappingOrNull == null)?null:genrap.fileformatold.mapper.helpers.MapperXML.map(mappingOrNull);
		}
		
		/// <summary>
		/// Each entity mapping is converted and then put on its own, with no separate key given to
		/// put.
		/// </summary>
		private static genrap.fileformatold.types.erschema.EntitiesXMLMapping map(genrap.fileformat.types.erschema.EntitiesXMLMapping mapping)
		{
			genrap.fileformatold.types.erschema.EntitiesXMLMapping result = genrap.fileformatold.types.erschema.EntitiesXMLMapping.EMPTY;
			{
				System.Collections.IEnumerator i_280 = mapping.getAll().GetEnumerator();
				while (i_280.MoveNext())
				{
					genrap.fileformat.types.erschema.EntityXMLMapping val = (genrap.fileformat.types.erschema.EntityXMLMapping) i_280.Current;
					Err.errN(val);
					result = result.put(genrap.fileformatold.mapper.helpers.MapperXML.map(val));
				}
			}
			return result;
		}
		
		private static genrap.fileformatold.types.erschema.EntityXMLMapping map(genrap.fileformat.types.erschema.EntityXMLMapping val)
		{
			// The entity name is copied; only the primary-key columns are converted, by the
			// overload below.
			return genrap.fileformatold.types.erschema.EntityXMLMapping.create(val.getEntityName(), genrap.fileformatold.mapper.helpers.MapperXML.map(val.getPkCols()));
		}
		
		private static genrap.fileformatold.types.erschema.PKColumn map(genrap.fileformat.types.erschema.PKColumn pkCols)
		{
			// Column name and SQL type pass through unchanged; only the ER type is converted, and
			// that conversion is done by MapperExpression rather than this class.
			return genrap.fileformatold.types.erschema.PKColumn.create(pkCols.getSqlColumn(), genrap.fileformatold.mapper.helpers.MapperExpression.map(pkCols.getErType()), pkCols.getSqlType());
		}
		
		private static genrap.fileformatold.types.xml.XMLSchema tryMap(genrap.fileformat.types.xml.XMLSchema schemaOrNull)
		{
			
			// Same null pass-through as the entity tryMap; an absent schema gives
			// XMLMapping.create a null schema argument.
			return ((object) schemaOrNull == null)?null:genrap.fileformatold.mapper.helpers.MapperXML.map(schemaOrNull);
		}
		
		private static genrap.fileformatold.types.xml.XMLSchema map(genrap.fileformat.types.xml.XMLSchema schema)
		{
			// Root and target namespace are copied unchanged; only the element map is rebuilt.
			return genrap.fileformatold.types.xml.XMLSchema.create(genrap.fileformatold.mapper.helpers.MapperXML.map(schema.getElems()), schema.getRoot(), schema.getTargetNamespace());
		}
		
		private static genrap.fileformatold.types.xml.XSDElemMap map(genrap.fileformat.types.xml.XSDElemMap elems)
		{
			// Each element is converted and put by itself, in the same way as the entity mappings.
			genrap.fileformatold.types.xml.XSDElemMap result = genrap.fileformatold.types.xml.XSDElemMap.EMPTY;
			{
				System.Collections.IEnumerator i_488 = elems.getAll().GetEnumerator();
				while (i_488.MoveNext())
				{
					genrap.fileformat.types.xml.XSDElem val = (genrap.fileformat.types.xml.XSDElem) i_488.Current;
					Err.errN(val);
					result = result.put(genrap.fileformatold.mapper.helpers.MapperXML.map(val));
				}
			}
			return result;
		}
		
		private static genrap.fileformatold.types.xml.XSDElem map(genrap.fileformat.types.xml.XSDElem val)
		{
			// The key is copied; definition and quantity are converted by their own overloads.
			return genrap.fileformatold.types.xml.XSDElem.create(val.getKey(), genrap.fileformatold.mapper.helpers.MapperXML.map(val.getDef()), genrap.fileformatold.mapper.helpers.MapperXML.map(val.getQuantity()));
		}
		
		private static genrap.fileformatold.types.xml.XSDDef map(genrap.fileformat.types.xml.XSDDef def)
		{
			genrap.fileformatold.types.xml.XSDDef result;
			// A defined element is converted recursively, while a reference is handed over
			// unchanged; any other variant, known or unknown, throws.
			if (def.isDefined())
			{
				result = genrap.fileformatold.types.xml.XSDDef.createDefined(genrap.fileformatold.mapper.helpers.MapperXML.map(def.asDefined()));
			}
			else if (def.isRef())
			{
				result = genrap.fileformatold.types.xml.XSDDef.createRef(def.asRef());
			}
			else
			{
				if (def.isUnknownVariant())
				{
					throw Err.errM(def);
				}
				throw Err.errM(def);
			}
			return result;
		}
		
		private static genrap.fileformatold.types.xml.XSDDefElem map(genrap.fileformat.types.xml.XSDDefElem elem)
		{
			// Name, namespace and multiused flag are copied; only the element's type is converted.
			return genrap.fileformatold.types.xml.XSDDefElem.create(elem.getName(), elem.getNameSpace(), genrap.fileformatold.mapper.helpers.MapperXML.map(elem.getType()), elem.getMultiused());
		}
		
		private static genrap.fileformatold.types.xml.XSDType map(genrap.fileformat.types.xml.XSDType type)
		{
			// The type body, its attributes and its primary keys are converted separately and
			// combined into one old XSDType.
			return genrap.fileformatold.types.xml.XSDType.create(genrap.fileformatold.mapper.helpers.MapperXML.map(type.getType()), genrap.fileformatold.mapper.helpers.MapperXML.map(type.getAttributes()), genrap.fileformatold.mapper.helpers.MapperXML.map(type.getPrimaryKeys()));
		}
		
		private static genrap.fileformatold.types.xml.XSDTypeVariant map(genrap.fileformat.types.xml.XSDTypeVariant type)
		{
			genrap.fileformatold.types.xml.XSDTypeVariant result;
			// Simple, sequence, choice and all each convert their payload through the overload for
			// its type and wrap it in the same old variant; any other variant throws.
			if (type.isSimple())
			{
				result = genrap.fileformatold.types.xml.XSDTypeVariant.createSimple(genrap.fileformatold.mapper.helpers.MapperXML.map(type.asSimple()));
			}
			else if (type.isSequence())
			{
				result = genrap.fileformatold.types.xml.XSDTypeVariant.createSequence(genrap.fileformatold.mapper.helpers.MapperXML.map(type.asSequence()));
			}
			else if (type.isChoice())
			{
				result = genrap.fileformatold.types.xml.XSDTypeVariant.createChoice(genrap.fileformatold.mapper.helpers.MapperXML.map(type.asChoice()));
			}
			else if (type.isAll())
			{
				result = genrap.fileformatold.types.xml.XSDTypeVariant.createAll(genrap.fileformatold.mapper.helpers.MapperXML.map(type.asAll()));
			}
			else
			{
				if (type.isUnknownVariant())
				{
					throw Err.errM(type);
				}
				throw Err.errM(type);
			}
			return result;
		}
		
		private static genrap.fileformatold.types.xml.XSDElems map(genrap.fileformat.types.xml.XSDElems elems)
		{
			// Converts the elements by index, so the old list keeps their order.
			genrap.fileformatold.types.xml.XSDElems result = genrap.fileformatold.types.xml.XSDElems.EMPTY;
			for (int index = 0; index < elems.size(); index++)
			{
				result = result.add(genrap.fileformatold.mapper.helpers.MapperXML.map(elems.get(index)));
			}
			return result;
		}
		
		private static genrap.fileformatold.types.xml.XSDComplexGroup map(genrap.fileformat.types.xml.XSDComplexGroup group)
		{
			// Quantity and element list are converted separately and recombined.
			return genrap.fileformatold.types.xml.XSDComplexGroup.create(genrap.fileformatold.mapper.helpers.MapperXML.map(group.getQty()), genrap.fileformatold.mapper.helpers.MapperXML.map(group.getElems()));
		}
		
		private static genrap.fileformatold.types.xml.XSDAttributes map(genrap.fileformat.types.xml.XSDAttributes attributes)
		{
			// Attributes are rebuilt from getAll, each converted and put without a separate key.
			genrap.fileformatold.types.xml.XSDAttributes result = genrap.fileformatold.types.xml.XSDAttributes.EMPTY;
			{
				System.Collections.IEnumerator i_917 = attributes.getAll().GetEnumerator();
				while (i_917.MoveNext())
				{
					genrap.fileformat.types.xml.XSDAttribute val = (genrap.fileformat.types.xml.XSDAttribute) i_917.Current;
					Err.errN(val);
					result = result.put(genrap.fileformatold.mapper.helpers.MapperXML.map(val));
				}
			}
			return result;
		}
		
		private static genrap.fileformatold.types.xml.XSDAttribute map(genrap.fileformat.types.xml.XSDAttribute val)
		{
			// The name is copied and only the XML type is converted.
			return genrap.fileformatold.types.xml.XSDAttribute.create(val.getName(), genrap.fileformatold.mapper.helpers.MapperXML.map(val.getXmlType()));
		}
		
		private static genrap.fileformatold.types.xml.XMLType map(genrap.fileformat.types.xml.XMLType xmlType)
		{
			genrap.fileformatold.types.xml.XMLType result;
			// The first check that holds picks the old factory; a kind outside the listed ones
			// throws.
			if (xmlType.isString())
			{
				result = genrap.fileformatold.types.xml.XMLType.createString();
			}
			else if (xmlType.isDate())
			{
				result = genrap.fileformatold.types.xml.XMLType.createDateTime();
			}
			else if (xmlType.isTime())
			{
				result = genrap.fileformatold.types.xml.XMLType.createTime();
			}
			else if (xmlType.isDateTime())
			{
				result = genrap.fileformatold.types.xml.XMLType.createDateTime();
			}
			else if (xmlType.isDecimal())
			{
				result = genrap.fileformatold.types.xml.XMLType.createDecimal();
			}
			else if (xmlType.isBoolean())
			{
				result = genrap.fileformatold.types.xml.XMLType.createBoolean();
			}
			else if (xmlType.isInteger())
			{
				result = genrap.fileformatold.types.xml.XMLType.createInteger();
			}
			else
			{
				if (xmlType.isUnknownVariant())
				{
					throw Err.errM(xmlType);
				}
				throw Err.errM(xmlType);
			}
			return result;
		}
		
		private static genrap.fileformatold.types.xml.XSDKeys map(genrap.fileformat.types.xml.XSDKeys pk)
		{
			// Keys are converted by index, so the old list keeps the source order.
			genrap.fileformatold.types.xml.XSDKeys result = genrap.fileformatold.types.xml.XSDKeys.EMPTY;
			for (int index = 0; index < pk.size(); index++)
			{
				result = result.add(genrap.fileformatold.mapper.helpers.MapperXML.map(pk.get(index)));
			}
			return result;
		}
		
		private static genrap.fileformatold.types.xml.XSDKey map(genrap.fileformat.types.xml.XSDKey key)
		{
			// Selector and fields are converted on their own and paired again in the old key.
			return genrap.fileformatold.types.xml.XSDKey.create(genrap.fileformatold.mapper.helpers.MapperXML.map(key.getSelector()), genrap.fileformatold.mapper.helpers.MapperXML.map(key.getFields()));
		}
		
		private static genrap.fileformatold.types.xml.XPathSelector map(genrap.fileformat.types.xml.XPathSelector selector)
		{
			// Selector paths are converted by index, keeping their order.
			genrap.fileformatold.types.xml.XPathSelector result = genrap.fileformatold.types.xml.XPathSelector.EMPTY;
			for (int index = 0; index < selector.size(); index++)
			{
				result = result.add(genrap.fileformatold.mapper.helpers.MapperXML.map(selector.get(index)));
			}
			return result;
		}
		
		private static genrap.fileformatold.types.xml.XPathPath map(genrap.fileformat.types.xml.XPathPath path)
		{
			// The all-prefixed flag is copied and only the steps are converted.
			return genrap.fileformatold.types.xml.XPathPath.create(path.getIsAllPrefixed(), genrap.fileformatold.mapper.helpers.MapperXML.map(path.getSteps()));
		}
		
		private static genrap.fileformatold.types.xml.XPathFields map(genrap.fileformat.types.xml.XPathFields fields)
		{
			genrap.fileformatold.types.xml.XPathFields result = genrap.fileformatold.types.xml.XPathFields.EMPTY;
			for (int index = 0; index < fields.size(); index++)
			{
				result = result.add(genrap.fileformatold.mapper.helpers.MapperXML.map(fields.get(index)));
			}
			return result;
		}
		
		private static genrap.fileformatold.types.xml.XPathField map(genrap.fileformat.types.xml.XPathField field)
		{
			// A field keeps its all-prefixed flag and steps, and its last accessor is converted
			// apart from the steps because it is either an element or an attribute accessor.
			return genrap.fileformatold.types.xml.XPathField.create(field.getIsAllPrefixed(), genrap.fileformatold.mapper.helpers.MapperXML.map(field.getSteps()), genrap.fileformatold.mapper.helpers.MapperXML.map(field.getLast()));
		}
		
		private static genrap.fileformatold.types.xml.XPathSteps map(genrap.fileformat.types.xml.XPathSteps steps)
		{
			genrap.fileformatold.types.xml.XPathSteps result = genrap.fileformatold.types.xml.XPathSteps.EMPTY;
			for (int index = 0; index < steps.size(); index++)
			{
				result = result.add(genrap.fileformatold.mapper.helpers.MapperXML.map(steps.get(index)));
			}
			return result;
		}
		
		private static genrap.fileformatold.types.xml.XPathFieldAccessor map(genrap.fileformat.types.xml.XPathFieldAccessor last)
		{
			genrap.fileformatold.types.xml.XPathFieldAccessor result;
			// An element or attribute accessor has its payload converted; no other accessor kind
			// is accepted.
			if (last.isElement())
			{
				result = genrap.fileformatold.types.xml.XPathFieldAccessor.createElement(genrap.fileformatold.mapper.helpers.MapperXML.map(last.asElement()));
			}
			else if (last.isAttr())
			{
				result = genrap.fileformatold.types.xml.XPathFieldAccessor.createAttr(genrap.fileformatold.mapper.helpers.MapperXML.map(last.asAttr()));
			}
			else
			{
				if (last.isUnknownVariant())
				{
					throw Err.errM(last);
				}
				throw Err.errM(last);
			}
			return result;
		}
		
		private static genrap.fileformatold.types.xml.XPathStep map(genrap.fileformat.types.xml.XPathStep step)
		{
			genrap.fileformatold.types.xml.XPathStep result;
			// A this-step carries nothing and is recreated empty; a name test is converted;
			// anything else throws.
			if (step.isThisStep())
			{
				result = genrap.fileformatold.types.xml.XPathStep.createThisStep();
			}
			else if (step.isNameTest())
			{
				result = genrap.fileformatold.types.xml.XPathStep.createNameTest(genrap.fileformatold.mapper.helpers.MapperXML.map(step.asNameTest()));
			}
			else
			{
				if (step.isUnknownVariant())
				{
					throw Err.errM(step);
				}
				throw Err.errM(step);
			}
			return result;
		}
		
		private static genrap.fileformatold.types.xml.XPathNameTest map(genrap.fileformat.types.xml.XPathNameTest test)
		{
			genrap.fileformatold.types.xml.XPathNameTest result;
			// The all test has no payload and is recreated, a qualified name is converted, and an
			// NcName value is passed through unchanged.
			if (test.isAll())
			{
				result = genrap.fileformatold.types.xml.XPathNameTest.createAll();
			}
			else if (test.isQName())
			{
				result = genrap.fileformatold.types.xml.XPathNameTest.createQName(genrap.fileformatold.mapper.helpers.MapperXML.map(test.asQName()));
			}
			else if (test.isNcName())
			{
				result = genrap.fileformatold.types.xml.XPathNameTest.createNcName(test.asNcName());
			}
			else
			{
				if (test.isUnknownVariant())
				{
					throw Err.errM(test);
				}
				throw Err.errM(test);
			}
			return result;
		}
		
		private static genrap.fileformatold.types.xml.XPathQName map(genrap.fileformat.types.xml.XPathQName name)
		{
			// Whatever tryGetNamespace returns, including null, is passed on unchanged together
			// with the name.
			return genrap.fileformatold.types.xml.XPathQName.create(name.tryGetNamespace(), name.getName());
		}
		
		private static genrap.fileformatold.types.xml.ElemQty map(genrap.fileformat.types.xml.ElemQty quantity)
		{
			genrap.fileformatold.types.xml.ElemQty result;
			// The three quantities map one to one onto the old factories; any other quantity
			// throws.
			if (quantity.isOne())
			{
				result = genrap.fileformatold.types.xml.ElemQty.createOne();
			}
			else if (quantity.isOneOrNone())
			{
				result = genrap.fileformatold.types.xml.ElemQty.createOneOrNone();
			}
			else if (quantity.isMany())
			{
				result = genrap.fileformatold.types.xml.ElemQty.createMany();
			}
			else
			{
				if (quantity.isUnknownVariant())
				{
					throw Err.errM(quantity);
				}
				throw Err.errM(quantity);
			}
			return result;
		}
	}
}
