using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.odl_sql.engine.planner;
using genrap.odl_sql.engine.planner.types;
using genrap.odl_sql.engine.sqlplan;
using genrap.odl_sql.sql.formatter;
using genrap.odl_sql.sql.types;
using Xunit;

namespace GenRap.Tests
{
	// The data access layer (odl, odl_sql).
	public class OdlTests
	{
		// A report's query is planned into SQL over the tables the schema maps its entities to: an
		// iteration over all customers that shows their names selects the mapped column from the mapped table.
		[Fact]
		public void aReportQueryIsPlannedIntoSqlOverTheMappedTables()
		{
			ERSchema er = ERSchema.create(EntityDefs.EMPTY.put("Customer", Entity.create(RecAttrType.EMPTY
				.put("id", FieldAttrType.create(DataType.createInteger(), false))
				.put("name", FieldAttrType.create(DataType.createString(), true)), false)),
				RelationshipDefs.EMPTY, FunctionDefs.EMPTY);
			Mapping mapping = Mapping.mkSql(EntitiesSQLMapping.EMPTY.put("Customer", EntitySQLMapping.create(
				SQLTableDef.createSqlTableName("Customers"),
				AttrsSQLMapping.EMPTY.put("id", AttrSQLMapping.create("cust_id", "int", null))
					.put("name", AttrSQLMapping.create("cust_name", "varchar", null)),
				PKColumns.EMPTY.add(PKColumn.create(AttrRef.create("id"), DataType.createInteger(), "int")),
				false, genrap.odl.intf.types.erschema.SQLTableDriver.createDefault())), RelsSQLMapping.EMPTY, FunctionMapping.EMPTY);
			ValueExpr all = ValueExpr.createConstVal(TypedValue.create("true", DataType.createBoolean()));
			RSQueryNode customers = RSQueryNode.create(QueryVars.EMPTY.add(QueryVar.create("n",
				QueryVarExpr.createValueExpr(ValueExpr.mkAttribute(EnvRef.mkLocal(0, 0), AttrRef.create("name"), LinkPath.EMPTY)))),
				QueryIters.EMPTY);
			RSQuery query = RSQuery.create(RSQueryParams.EMPTY, RSQueryValueParams.EMPTY, RSQueryNode.create(QueryVars.EMPTY,
				QueryIters.EMPTY.add(QueryIter.create("c", OrderedForExpr.create(
					ForExpr.mkForEntity(DomainExpr.mkAll("Customer"), all), SortOrder.EMPTY), customers))));

			SqlStmtsPlan plan = QueryPlanner.prepareSqlPlan(ODDLSchema.create(er, mapping), query, ParamNamesMap.EMPTY,
				RSQueryArgs.EMPTY, false, SqlSpecialResults.EMPTY, SqlFormatType.createMssql(), true);

			// The root level has no values of its own and gets an empty statement; the customers' level
			// selects the name and, to link its rows, the key.
			string sql = null;
			foreach (PlanSelectStmt stmt in plan.getStmts().getAllValues())
			{
				if (stmt.isStmt())
				{
					Assert.Null(sql);
					sql = SqlStmtFormatter.getSqlString(stmt.asStmt(), SqlFormatType.createMssql());
				}
			}
			Assert.Equal("SELECT t1.cust_id, t1.cust_name\n  FROM Customers t1", sql);
		}

		// A filtered entity in a union keeps every filter of its core: a branch over customers filtered both by
		// id and by name selects with both conditions, not the first one alone.
		[Fact]
		public void aFilteredEntityInAUnionKeepsAllItsFilters()
		{
			RecAttrType attrs = RecAttrType.EMPTY.put("id", FieldAttrType.create(DataType.createInteger(), false))
				.put("name", FieldAttrType.create(DataType.createString(), true));
			AttrsSQLMapping columns = AttrsSQLMapping.EMPTY.put("id", AttrSQLMapping.create("cust_id", "int", null))
				.put("name", AttrSQLMapping.create("cust_name", "varchar", null));
			ERSchema er = ERSchema.create(EntityDefs.EMPTY.put("Customer", Entity.create(attrs, false)).put("Ann", Entity.create(attrs, false)),
				RelationshipDefs.EMPTY, FunctionDefs.EMPTY);
			Mapping mapping = Mapping.mkSql(EntitiesSQLMapping.EMPTY
				.put("Customer", EntitySQLMapping.create(SQLTableDef.createSqlTableName("Customers"), columns, PKColumns.EMPTY, false, genrap.odl.intf.types.erschema.SQLTableDriver.createDefault()))
				.put("Ann", EntitySQLMapping.create(SQLTableDef.mkEntWithFilter("Ann", BaseEntFilter.create("Customer",
					ValueExpr.createConstVal(TypedValue.create("true", DataType.createBoolean())))), columns, PKColumns.EMPTY, false, genrap.odl.intf.types.erschema.SQLTableDriver.createDefault())),
				RelsSQLMapping.EMPTY, FunctionMapping.EMPTY);
			CExprs filters = CExprs.EMPTY
				.add(CExpr.mkValEq(CExpr.mkAttr(0, "r1", AttrRef.create("id"), SqlDataType.createInteger()), CExpr.createConst(TypedSqlValue.create("1", SqlDataType.createInteger()))))
				.add(CExpr.mkValEq(CExpr.mkAttr(0, "r1", AttrRef.create("name"), SqlDataType.createString()), CExpr.createConst(TypedSqlValue.create("Ann", SqlDataType.createString()))));
			Core core = Core.create(CTables.EMPTY.add(CTable.create("r1", EntityRef.create("Customer"), CTableSource.mkDbTable(EntityKind.createEnt(EntityRef.create("Customer")),
				"t1", DbTableKind.createAll(), Columns.EMPTY, false, true), CTableDeps.EMPTY, false)), CValues.EMPTY, filters, false, null, CoreAggrExts.EMPTY, CSimpleAggrExprs.EMPTY);
			UnionEntity union = UnionEntity.create(EntityRef.create("All"), CTables.EMPTY.add(CTable.create("r0", EntityRef.create("Ann"),
				CTableSource.mkDbTable(EntityKind.createFilteredEntityCore(core), "t1", DbTableKind.createAll(), Columns.EMPTY, false, true), CTableDeps.EMPTY, false)));

			TableExpr table = new genrap.odl_sql.engine.planner.common.UnionHelper(union, SqlFormatType.createOdbc(), ODDLSchema.create(er, mapping),
				new VParamArgs(RSQueryValueParams.EMPTY, RSQueryArgs.EMPTY), SqlSpecialResults.EMPTY, Cores.EMPTY)
				.getUnionTableExpr(UnionEnt.create("All", false, UnionRelatedEnts.EMPTY.add(UnionRelatedEnt.create("Ann", UnionRelatedCols.EMPTY.put(UnionRelatedCol.create("id", "id"))))));
			string sql = SqlStmtFormatter.getSqlString(table.asDerivedTable(), SqlFormatType.createOdbc());
			Assert.Contains("cust_id", sql);
			Assert.Contains("cust_name", sql);
		}

		// The XML source's schema is walked from the root element the XSD declares last: ZennoRio's shipped
		// ds.xsd gives the designer its clients, invoices, items and products as entities.
		[Fact]
		public void theShippedXmlSourceGivesItsEntities()
		{
			string data = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "data");
			genrap.odl_xml.client_side_data_source.XMLDataSource source = new genrap.odl_xml.client_side_data_source.XMLDataSource(new genrap.ui.host.dotnet.xml.DotnetXMLReader());
			Assert.True(source.setServer(genrap.odl.intf.types.server.Server.createXml(genrap.odl.intf.types.server.XMLServer.create(
				System.IO.Path.Combine(data, "ds-en.xml"), System.IO.Path.Combine(data, "ds.xsd")))).isOk());
			Assert.Equal(4, source.retrieveODDL().asSchema().getEr().getEntities().size());
		}

		// Appending a supplementary XML schema's filtered entity: it gets the base entity's mapping under its own
		// name with the filter, and the base entity keeps its own mapping unfiltered.
		[Fact]
		public void anAppendedXmlFilteredEntityGetsAMappingOfItsOwn()
		{
			Entity customer = Entity.create(RecAttrType.EMPTY.put("id", FieldAttrType.create(DataType.createInteger(), false)), false);
			EntityXMLMapping customerMapp = EntityXMLMapping.create("Customer", PKColumn.create(AttrRef.create("id"), DataType.createInteger(), ""), null);
			BaseEntFilter filter = BaseEntFilter.create("Customer", ValueExpr.createConstVal(TypedValue.create("true", DataType.createBoolean())));
			ODDLSchema baseOddl = ODDLSchema.create(ERSchema.create(EntityDefs.EMPTY.put("Customer", customer), RelationshipDefs.EMPTY, FunctionDefs.EMPTY),
				Mapping.createXml(XMLMapping.create(EntitiesAsRels.EMPTY, ChangedEntities.EMPTY, EntitiesXMLMapping.EMPTY.put(customerMapp), null)));
			ODDLSchema appOddl = ODDLSchema.create(ERSchema.create(EntityDefs.EMPTY.put("Customer", customer).put("BigCustomer", customer), RelationshipDefs.EMPTY, FunctionDefs.EMPTY),
				Mapping.createXml(XMLMapping.create(EntitiesAsRels.EMPTY, ChangedEntities.EMPTY, EntitiesXMLMapping.EMPTY.put(customerMapp)
					.put(EntityXMLMapping.create("BigCustomer", customerMapp.getPkCols(), filter)), null)));
			genrap.odl.intf.types.misc.ODDLSynchDict add = genrap.odl.intf.types.misc.ODDLSynchDict.EMPTY.put(genrap.odl.intf.types.misc.ODDLSynchItem.create("BigCustomer"));

			EntitiesXMLMapping joined = genrap.odl.ODLFactory.create().addMissingInfo(baseOddl, appOddl, genrap.odl.intf.types.misc.ODDLSynchStruct.create(add,
				genrap.odl.intf.types.misc.ODDLSynchDict.EMPTY, genrap.odl.intf.types.misc.ODDLSynchDict.EMPTY)).getMapping().asXml().getEntities();
			Assert.Equal(customerMapp, joined.tryGet("Customer"));
			Assert.Equal(EntityXMLMapping.create("BigCustomer", customerMapp.getPkCols(), filter), joined.tryGet("BigCustomer"));
		}

		// The XML source walks a link path over every position it reaches: a city's orders, through its customers,
		// include those of a customer listed before one without orders.
		[Fact]
		public void anXmlLinkPathKeepsTheOrdersOfTheOtherCustomers()
		{
			string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName());
			System.IO.Directory.CreateDirectory(dir);
			string xsd = System.IO.Path.Combine(dir, "shop.xsd"), xml = System.IO.Path.Combine(dir, "shop.xml");
			System.IO.File.WriteAllText(xsd, "<?xml version=\"1.0\"?><xs:schema xmlns:xs=\"http://www.w3.org/2001/XMLSchema\">"
				+ "<xs:element name=\"Order\"><xs:complexType><xs:attribute name=\"amount\" type=\"xs:decimal\"/></xs:complexType></xs:element>"
				+ "<xs:element name=\"Customer\"><xs:complexType><xs:sequence><xs:element ref=\"Order\" minOccurs=\"0\" maxOccurs=\"unbounded\"/></xs:sequence></xs:complexType></xs:element>"
				+ "<xs:element name=\"City\"><xs:complexType><xs:sequence><xs:element ref=\"Customer\" maxOccurs=\"unbounded\"/></xs:sequence></xs:complexType></xs:element>"
				+ "<xs:element name=\"Shop\"><xs:complexType><xs:sequence><xs:element ref=\"City\" maxOccurs=\"unbounded\"/></xs:sequence></xs:complexType></xs:element></xs:schema>");
			System.IO.File.WriteAllText(xml, "<?xml version=\"1.0\"?><Shop><City><Customer><Order amount=\"12.5\"/></Customer><Customer/></City></Shop>");
			genrap.odl_xml.client_side_data_source.XMLDataSource source = new genrap.odl_xml.client_side_data_source.XMLDataSource(new genrap.ui.host.dotnet.xml.DotnetXMLReader());
			Assert.True(source.setServer(genrap.odl.intf.types.server.Server.createXml(genrap.odl.intf.types.server.XMLServer.create(xml, xsd))).isOk());
			ValueExpr all = ValueExpr.createConstVal(TypedValue.create("true", DataType.createBoolean()));
			LinkPath toOrders = LinkPath.EMPTY.add(RelLink.create(RelRef.create("Customer_in_City"), true, null)).add(RelLink.create(RelRef.create("Order_in_Customer"), true, null));
			RSQueryNode orders = RSQueryNode.create(QueryVars.EMPTY.add(QueryVar.create("a",
				QueryVarExpr.createValueExpr(ValueExpr.mkAttribute(EnvRef.mkLocal(0, 0), AttrRef.create("amount"), LinkPath.EMPTY)))), QueryIters.EMPTY);
			RSQuery query = RSQuery.create(RSQueryParams.EMPTY, RSQueryValueParams.EMPTY, RSQueryNode.create(QueryVars.EMPTY,
				QueryIters.EMPTY.add(QueryIter.create("c", OrderedForExpr.create(ForExpr.mkForEntity(DomainExpr.mkAll("City"), all), SortOrder.EMPTY),
					RSQueryNode.create(QueryVars.EMPTY, QueryIters.EMPTY.add(QueryIter.create("o", OrderedForExpr.create(
						ForExpr.mkForEntity(DomainExpr.mkLink(EnvRef.mkLocal(0, 0), toOrders), all), SortOrder.EMPTY), orders)))))));

			LimitedTreeDataResult rows = source.fetchData(source.retrieveODDL().asSchema(), query, RSQueryArgs.EMPTY, genrap.odl.intf.types.query.DataLimit.createFetchAll());
			System.IO.Directory.Delete(dir, true);
			Assert.Contains("scalar(12.5)", rows.ToString());
		}

		// An XML source's records sorted by a text that one of them lacks: as in the SQL engine, the record
		// without a value sorts after the others when ascending.
		[Fact]
		public void anXmlRecordWithoutItsSortValueSortsLast()
		{
			string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName());
			System.IO.Directory.CreateDirectory(dir);
			string xsd = System.IO.Path.Combine(dir, "shop.xsd"), xml = System.IO.Path.Combine(dir, "shop.xml");
			System.IO.File.WriteAllText(xsd, "<?xml version=\"1.0\"?><xs:schema xmlns:xs=\"http://www.w3.org/2001/XMLSchema\">"
				+ "<xs:element name=\"Customer\"><xs:complexType><xs:attribute name=\"name\" type=\"xs:string\"/></xs:complexType></xs:element>"
				+ "<xs:element name=\"Shop\"><xs:complexType><xs:sequence><xs:element ref=\"Customer\" maxOccurs=\"unbounded\"/></xs:sequence></xs:complexType></xs:element></xs:schema>");
			System.IO.File.WriteAllText(xml, "<?xml version=\"1.0\"?><Shop><Customer/><Customer name=\"Ann\"/></Shop>");
			genrap.odl_xml.client_side_data_source.XMLDataSource source = new genrap.odl_xml.client_side_data_source.XMLDataSource(new genrap.ui.host.dotnet.xml.DotnetXMLReader());
			Assert.True(source.setServer(genrap.odl.intf.types.server.Server.createXml(genrap.odl.intf.types.server.XMLServer.create(xml, xsd))).isOk());
			ValueExpr all = ValueExpr.createConstVal(TypedValue.create("true", DataType.createBoolean()));
			ValueExpr name = ValueExpr.mkAttribute(EnvRef.mkLocal(0, 0), AttrRef.create("name"), LinkPath.EMPTY);
			RSQuery query = RSQuery.create(RSQueryParams.EMPTY, RSQueryValueParams.EMPTY, RSQueryNode.create(QueryVars.EMPTY,
				QueryIters.EMPTY.add(QueryIter.create("c", OrderedForExpr.create(ForExpr.mkForEntity(DomainExpr.mkAll("Customer"), all),
					SortOrder.EMPTY.add(OrderExpr.create(name, true))), RSQueryNode.create(QueryVars.EMPTY.add(QueryVar.create("n",
						QueryVarExpr.createValueExpr(name))), QueryIters.EMPTY)))));

			LimitedTreeDataResult rows = source.fetchData(source.retrieveODDL().asSchema(), query, RSQueryArgs.EMPTY, genrap.odl.intf.types.query.DataLimit.createFetchAll());
			System.IO.Directory.Delete(dir, true);
			Assert.Contains("c = arr([[n = scalar(Ann)], [n = null]])", rows.ToString());
		}

		// An XML source's repeated text element read after a number field of the same customer: its text
		// is checked against its own type (string), so the phone is kept and the document's tree is whole.
		[Fact]
		public void anXmlSourcesTextIsCheckedAgainstItsOwnType()
		{
			string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName());
			System.IO.Directory.CreateDirectory(dir);
			string xsd = System.IO.Path.Combine(dir, "shop.xsd"), xml = System.IO.Path.Combine(dir, "shop.xml");
			System.IO.File.WriteAllText(xsd, "<?xml version=\"1.0\"?><xs:schema xmlns:xs=\"http://www.w3.org/2001/XMLSchema\">"
				+ "<xs:element name=\"Customer\"><xs:complexType><xs:sequence><xs:element name=\"age\" type=\"xs:decimal\"/>"
				+ "<xs:element name=\"phone\" type=\"xs:string\" maxOccurs=\"unbounded\"/></xs:sequence></xs:complexType></xs:element>"
				+ "<xs:element name=\"Shop\"><xs:complexType><xs:sequence><xs:element ref=\"Customer\" maxOccurs=\"unbounded\"/></xs:sequence></xs:complexType></xs:element></xs:schema>");
			System.IO.File.WriteAllText(xml, "<?xml version=\"1.0\"?><Shop><Customer><age>5</age><phone>Ann</phone></Customer></Shop>");
			genrap.ui.host.dotnet.xml.DotnetXMLReader reader = new genrap.ui.host.dotnet.xml.DotnetXMLReader();
			Assert.True(reader.trySetUri(xml, xsd));
			TreeData customer = reader.tryComputeTreeData().tryGet("Shop").asArr().get(0).tryGet("Customer").asArr().get(0);
			Assert.Equal("5", customer.tryGet("age").asScalar());
			Assert.Equal("Ann", customer.tryGet("phone").asArr().get(0).tryGet("value_").asScalar());
		}

		// A user query's test run: the tokenizer fills each {name} placeholder outside quotes with its argument,
		// leaves quoted text as written, and finds the $ filter place only outside quotes.
		[Fact]
		public void aUserQuerysArgumentsAreFilledOutsideQuotesOnly()
		{
			genrap.odl_sql.engine.impl.SQLQueryUtils utils = new genrap.odl_sql.engine.impl.SQLQueryUtils();
			genrap.odl.intf.types.query.QueryArgsDict args = genrap.odl.intf.types.query.QueryArgsDict.create()
				.put(genrap.odl.intf.types.query.QueryArg.create("id", "5", DataType.createInteger()));

			Assert.Equal("select * from orders where note = 'a {id} $' and id = 5",
				utils.getTestQuery("select * from orders where note = 'a {id} $' and id = {id}", args, SPResultColArrayOption.createNone()));
			Assert.False(utils.hasWherePlace("select * from orders where note = '$'"));
			Assert.True(utils.hasWherePlace("select * from orders where $"));
		}

		// A word given for a number argument of a user query is filled in as text, not as SQL: id = {id} with the
		// word "id" must not become id = id, true for every row.
		[Fact]
		public void aWordForANumberArgumentIsFilledInAsText()
		{
			genrap.odl.intf.types.query.QueryArgsDict args = genrap.odl.intf.types.query.QueryArgsDict.create()
				.put(genrap.odl.intf.types.query.QueryArg.create("id", "id", DataType.createInteger()));
			Assert.Equal("select * from orders where id = 'id'", new genrap.odl_sql.engine.impl.SQLQueryUtils()
				.getTestQuery("select * from orders where id = {id}", args, SPResultColArrayOption.createNone()));
		}

		// The virtual driver's GROUP BY over no rows gives no groups, not one row of nulls and zero counts.
		[Fact]
		public void aGroupedCountOverNoRowsGivesNoRows()
		{
			genrap.odl_sql.engine.impl.virtualdriver.types.AggregationSig sig = genrap.odl_sql.engine.impl.virtualdriver.types.AggregationSig.EMPTY
				.add(genrap.odl_sql.engine.impl.virtualdriver.types.AggrElem.createGroupElem())
				.add(genrap.odl_sql.engine.impl.virtualdriver.types.AggrElem.createAggr(SqlAggrKind.createCount()));
			Assert.Equal(0, genrap.odl_sql.engine.impl.virtualdriver.helpers.AggregationProcessor.process(sig, SqlRowset.EMPTY).size());
		}

		// The virtual driver names an unaliased column reference of a select list after the column, so the
		// columns of a derived table such as (SELECT t.id, t.name FROM t) keep their names.
		[Fact]
		public void anUnaliasedColumnIsNamedAfterItsColumn()
		{
			SelectList list = SelectList.EMPTY
				.add(SelectItem.create(SelectItemBody.createColumn(ColumnItem.createExpr(SqlExpr.mkColumn("id", "t", SqlDataType.createInteger()))), SqlDataType.createInteger()))
				.add(SelectItem.create(SelectItemBody.createColumn(ColumnItem.createExpr(SqlExpr.mkColumn("name", "t", SqlDataType.createString()))), SqlDataType.createString()));
			genrap.odl_sql.engine.impl.virtualdriver.types.ColsWithType cols = genrap.odl_sql.engine.impl.virtualdriver.helpers.ColNameHelper.getColNames(list);
			Assert.Equal("id", cols.get(0).getName());
			Assert.Equal("name", cols.get(1).getName());
		}

		// For a driver without subquery support, the virtual driver runs a scalar subquery given as a function's
		// argument itself: UPPER((SELECT 'a')) reaches the driver as UPPER('a').
		[Fact]
		public void aSubqueryArgumentOfAFunctionIsFoldedForADriverWithoutSubqueries()
		{
			QueryExpr inner = QueryExpr.mkSelect(MultiKind.createAll(), null, SelectList.EMPTY.add(SelectItem.create(
				SelectItemBody.mkColAlias("v", ColumnItem.createExpr(SqlExpr.createConstant(SqlConstant.createStringValue("a")))), SqlDataType.createString())), null, null, null);
			SelectStmt stmt = SelectStmt.create(QueryExpr.mkSelect(MultiKind.createAll(), null, SelectList.EMPTY.add(SelectItem.create(SelectItemBody.mkColAlias("x",
				ColumnItem.createExpr(SqlExpr.mkScalarFunc("UPPER", SqlExprs.EMPTY.add(SqlExpr.mkScalarSubquery(inner))))), SqlDataType.createString())), null, null, null), null);
			SelectStmt res = genrap.odl_sql.engine.impl.virtualdriver.helpers.ConstStmtExecutor.execute(new genrap.odl_sql.engine.impl.virtualdriver.helpers.CachedSQLDriver(
				genrap.ui.host.dotnet.sqldriver.oranative.DummyOracleNativeDriver.create()), NamedParams.EMPTY, stmt);
			SqlExpr arg = res.getQueryExpr().asSelect().getSelectList().get(0).getItem().asColAlias().getExpr().asExpr().asScalarFunc().getArgs().get(0);
			Assert.True(arg.isConstant(), arg.ToString());
		}
	}
}
