/*
 * Adapts a Lotus driver to the ODDLDataSource interface. Queries run as XML queries over table
 * data fetched through a TableDataExtractor, which is created from the same driver and holds a
 * cache. setServer, close and reloadData clear that cache, the first only after a successful
 * switch. fetchData fixes, defaults, validates and narrows a query against its SQL mapping,
 * converts the mapping to XML and hands it to an XmlQueryComputer. The key-navigation methods
 * build a computer per call and wrap the returned key as a single string parameter.
 */
namespace genrap.odl_xml.lotus
{
using System;
using genrap.odl_xml.lotus.intf;
using genrap.odl.intf;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.misc;
using genrap.odl.intf.types.query;
using ocean.common;
using genrap.odl_xml.engine;
using genrap.odl.intf.types.datatypes;
using genrap.odl_xml.lotus.metadata;
using genrap.odl.intf.types.server;
using genrap.odl.intf.types.parameters;
using genrap.odl_xml.lotus.impl;
using genrap.odl.helpers;
using genrap.odl;
using genrap.odl_xml.helpers;

public class LotusDataSource: ODDLDataSource
{
    private const bool HIERARCHY_SUPPORT = false;
    private readonly LotusDriverIntf driver;
    private readonly TableDataExtractor dataExtractor;
    public LotusDataSource(LotusDriverIntf driver)
    {
        this.driver = driver;
        // The extractor shares the driver, so cache clearing here must follow any change in the
        // driver's connection.
        this.dataExtractor = TableDataExtractor.createNew(driver);
    }

    public ODDLSchemaResult retrieveODDL()
    {
        return LotusODDLPreparer.retrieveODDL(this.driver);
    }

    public SetServerResult setServer(Server server)
    {
        SetServerResult result = driver.setServer(server);
        // The cache is cleared only when the server switch succeeds, so a failed switch keeps the
        // data already cached for the current server.
        if (result.eq(SetServerResult.createOk()))
        {
            dataExtractor.cleanCache();
        }
        return result;
    }

    public Server getServer()
    {
        return driver.getServer();
    }

    public void close()
    {
        driver.closeConnection();
        dataExtractor.cleanCache();
    }
	
	public OddlParameterArrayOption getFirstArgValue(String @ref, ODDLSchema oddl)
	{
		LotusDataSource self = this;
		XmlQueryComputer xmlComputer = QueryComputerHelper.tryCreateComputer(@ref, oddl, this.dataExtractor);
		OddlParameterArrayOption firstOption;
		// A schema reference that yields no computer is reported as an error option. A computer
		// that finds no key yields an empty parameter array, through convertParam.
		if (xmlComputer == null)
		{
			firstOption = OddlParameterArrayOption.createError();
		}
		else
		{
			String firstValue = xmlComputer.tryFindFirstKeyValue(@ref);
			firstOption = self.convertParam(firstValue, @ref, oddl);
		}
		return firstOption;
	}
	
    public OddlParameterArrayOption getLastArgValue(String @ref, ODDLSchema oddl)
    {
        LotusDataSource self = this;
        XmlQueryComputer xmlComputer = QueryComputerHelper.tryCreateComputer(@ref, oddl, this.dataExtractor);
        OddlParameterArrayOption lastOption;
        if (xmlComputer == null)
        {
            lastOption = OddlParameterArrayOption.createError();
        }
        else
        {
            String lastValue = xmlComputer.tryFindLastKeyValue(@ref);
            lastOption = self.convertParam(lastValue, @ref, oddl);
        }
        return lastOption;
    }

    public OddlParameterArrayOption getPreviousArgValue(OddlParameterArray currVal, String @ref, ODDLSchema oddl)
    {
        LotusDataSource self = this;
        XmlQueryComputer xmlComputer = QueryComputerHelper.tryCreateComputer(@ref, oddl, this.dataExtractor);
        OddlParameterArrayOption prevOption;
        if (xmlComputer == null)
        {
            prevOption = OddlParameterArrayOption.createError();
        }
        else
        {
            // Only the first parameter's value of the current array is used as the key to step
            // back from.
            String prevValue = xmlComputer.tryFindPreviousKeyValue(currVal.get(0).getValue(), @ref);
            prevOption = self.convertParam(prevValue, @ref, oddl);
        }
        return prevOption;
    }

    public OddlParameterArrayOption getNextArgValue(OddlParameterArray currVal, String @ref, ODDLSchema oddl)
    {
        LotusDataSource self = this;
        XmlQueryComputer xmlComputer = QueryComputerHelper.tryCreateComputer(@ref, oddl, this.dataExtractor);
        OddlParameterArrayOption nextOption;
        if (xmlComputer == null)
        {
            nextOption = OddlParameterArrayOption.createError();
        }
        else
        {
            String nextValue = xmlComputer.tryFindNextKeyValue(currVal.get(0).getValue(), @ref);
            nextOption = self.convertParam(nextValue, @ref, oddl);
        }
        return nextOption;
    }

    private OddlParameterArrayOption convertParam(String valueOrNull, String @ref, ODDLSchema oddl)
    {
        OddlParameterArrayOption result;
        // A null value means no key was found. It produces an empty parameter array, not an error.
        if (valueOrNull == null)
        {
            result = OddlParameterArrayOption.createParam(OddlParameterArray.EMPTY);
        }
        else
        {
            // The single parameter is named by the entity's ID column from the SQL-derived mapping
            // and is always typed as string.
            result = OddlParameterArrayOption.createParam(OddlParameterArray.EMPTY.add(OddlParameter.create(XMLSchemaHelper.getID(@ref, getEntitiesMapping(oddl)), valueOrNull, DataType.createString())));
        }
        return result;
    }

    private static EntitiesXMLMapping getEntitiesMapping(ODDLSchema oddl)
    {
        SQLMapping sqlMap = getSqlMapping(oddl.getMapping());
        EntitiesSQLMapping ents = sqlMap.getEntities();
        EntitiesSQLMapping.Entry[] all = ents.getAll();
        EntitiesXMLMapping xmlMapping = EntitiesXMLMapping.EMPTY;
        for (int j = 0; j < all.Length; j++)
        {
            EntitiesSQLMapping.Entry entry = all[j];
            ocean.common.Err.errN((object)entry);
            String name = entry.key;
            PKColumns pkCols = entry.value.getPkCols();
            // Each entity is expected to have exactly one primary-key column, and pkCols.get(0) is
            // used as its key. The mapping is built with a null third argument.
            if (pkCols.size() != 1)
            {
                ocean.common.Err.err();
            }
            PKColumn pkCol = pkCols.get(0);
            xmlMapping = xmlMapping.put(EntityXMLMapping.create(name, pkCol, null));
        }
        return xmlMapping;
    }

    private static SQLMapping getSqlMapping(Mapping mapping)
    {
        SQLMapping sqlMap;
        // Only SQL mappings are accepted here; an XML mapping, or any other kind, throws.
        if (mapping.isSql())
        {
            sqlMap = mapping.asSql();
        }
        else if (mapping.isXml())
        {
            throw ocean.common.Err.err();
        }
        else
        {
            throw ocean.common.Err.errM((object)mapping);
        }
        return sqlMap;
    }

    public SPResultDefResult retrieveProcRetType(ODDLSchema schema, UserProcCall proc)
    {
        // Stored procedure return types are not provided by this source; the result is always an
        // error.
        return SPResultDefResult.createError();
    }

    public bool hierarchySupport()
    {
        return LotusDataSource.HIERARCHY_SUPPORT;
    }

    public LimitedTreeDataResult fetchData(ODDLSchema oddl, RSQuery query, RSQueryArgs args, DataLimit limit)
    {
        // The order matters. The query is fixed first, then default values fill the args, and the
        // args are validated against the fixed query's params. The schema is narrowed to what the
        // query uses before its SQL mapping is converted to XML.
        query = ODLFactory.createQueryFixer(ERSchemaWithPKInfo.create(oddl.getEr(), EntsWithoutPK.EMPTY), null, oddl.getMapping()).fixQuery(query);
        args = ValueParamsHelper.setDefaultArgs(args, query.getValueParams());
        ODLFactory.createValidator().validateArgs(args, query.getParams(), query.getValueParams(), oddl);
        oddl = this.narrowOddl(query, oddl);
        Mapping xmlMapping = QueryComputerHelper.convertToXml(oddl.getMapping());
        XmlQueryComputer queryComputer = QueryComputerHelper.tryCreateComputer(oddl, xmlMapping, query, limit, this.dataExtractor);
        LimitedTreeDataResult result;
        if (queryComputer == null)
        {
            result = LimitedTreeDataResult.createError();
        }
        else
        {
            // The converted XML mapping replaces the SQL one only after the computer is created,
            // so tryComputeRSQuery sees the XML form.
            oddl = oddl.setMapping(xmlMapping);
            TreeData td = queryComputer.tryComputeRSQuery(oddl, query, args);
            // A null tree is logged and reported as an error result.
            if (td == null)
            {
                ocean.common.Err.info("Error: no xml mapping");
                result = LimitedTreeDataResult.createError();
            }
            else
            {
                result = LimitedTreeDataResult.createData(QueryComputerHelper.wrapInLimitedTree(td));
            }
        }
        return result;
    }

    /// <summary>
    /// Extracts the part of the ER schema the query uses and narrows the SQL mapping to it. The
    /// rebuilt schema keeps a SQL mapping, which getSqlMapping and convertToXml require.
    /// </summary>
    private ODDLSchema narrowOddl(RSQuery query, ODDLSchema oddl)
    {
        ODLIntf core = ODLFactory.create();
        ERSchema schema = core.extractSupport(query, oddl);
        SQLMapping map = getSqlMapping(oddl.getMapping());
        map = core.narrowSql(map, schema);
        return ODDLSchema.create(schema, Mapping.createSql(map));
    }

    public bool reloadData()
    {
        this.dataExtractor.cleanCache();
        return true;
    }

    public void cancel()
    {
    }

    public QueryMetaRes retrieveQueryMetadata(String query, bool executeOnly)
    {
        // Metadata for ad hoc queries is not retrieved; the result is always a connection error.
        return QueryMetaRes.createConnError();
    }

    public QueryUtils getQueryUtils()
    {
        return new EmptyQueryUtils();
    }
}
}
