/*
 * Both tests build their input in memory from factory calls. The first compacts a semantic-layer
 * schema with a user name, an expression, a data source and a database schema, saves it to a temp
 * file through the host's file handler, reads it back, and checks it both whole and piece by piece
 * after uncompacting. The second maps two schema functions to the same dotted SQL name, once
 * unquoted and once quoted, builds the function tree from that schema and compares the
 * package-and-function paths of its leaves.
 */
using System;
using System.IO;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.reportschema.fileFormat;
using genrap.ufn;
using genrap.ufn.helpers;
using genrap.ufn.intf.types;
using genrap.ui.appLogic.intf;
using genrap.ui.host.dotnet.fileop;
using Xunit;
using FSPath = genrap.ui.compLib.types.FSPath;
using RecAttrType = genrap.odl.intf.types.erschema.RecAttrType;

namespace GenRap.Tests
{
	// The semantic layer file (.ufn), written and read by the host's file handler.
	public class UfnTests
	{
		// A user field name, a user expression, an ODBC data source and the database schema saved as .ufn read back (the
		// reader tries DataReport first, then GenrapUfn).
		[Fact]
		public void aSemanticLayerSavedAsUfnReadsBackEqual()
		{
			// The log is set up before any schema or file call below runs; the flags are passed
			// exactly as given.
			genrap.log.fact.GenrapLogFact.initLog(genrap.log.types.LogConfig.create(false, false, false, true, false, false, false, false, true, false));
			EntityRef orders = EntityRef.create("Orders");
			// Each set call returns a new schema, so ufs is reassigned after every step.
			UFSchema ufs = UFNHelpers.getEmptySchema(null);
			ufs = UFNFactory.create().setUFName(ufs, UFSchemaElem.createAttr(EntityAttrRef.create(orders, AttrRef.create("Qty"))), UFName.createNormal("Quantity"), null, DefaultFields.EMPTY);
			// Total is Qty times Price, both read at local environment (0, 0) with an empty link
			// path. The same object is later compared with the expression read from the file, so
			// it must round-trip by value.
			ValueExpr total = ValueExpr.mkBinaryExpr(ValueExpr.mkAttribute(EnvRef.mkLocal(0, 0), AttrRef.create("Qty"), LinkPath.EMPTY),
				ValueExpr.mkAttribute(EnvRef.mkLocal(0, 0), AttrRef.create("Price"), LinkPath.EMPTY), BinaryExprKind.createMul());
			ufs = UFNFactory.createUFExprs().setUFExpr(ufs, UFExpr.create("Total", orders, AttrRef.create("Total"), total, DataType.createDecimal(), null));
			// The data source the schema is saved with: an ODBC data source name.
			ufs = ufs.setServer(DatabaseServerOption.createMulti(DataSources.create().put(DataSource.create("Sales", DataSourceBody.mkOdbc("SalesDsn", ODBCParameters.create(), ODBCDriverKind.createDsn())))));
			// The database schema the file keeps (SaveODDLInUfn): the Orders table with its two columns.
			ODDLSchema oddl = ODDLSchema.create(ERSchema.create(EntityDefs.EMPTY.put("Orders", Entity.create(RecAttrType.EMPTY.put("Qty", FieldAttrType.create(DataType.createInteger(), false)).put("Price", FieldAttrType.create(DataType.createDecimal(), true)), false)), RelationshipDefs.EMPTY, FunctionDefs.EMPTY),
				Mapping.mkSql(EntitiesSQLMapping.EMPTY.put("Orders", EntitySQLMapping.create(SQLTableDef.createSqlTableName("ORDERS"), AttrsSQLMapping.EMPTY.put("Qty", AttrSQLMapping.create("QTY", "int", null)).put("Price", AttrSQLMapping.create("PRICE", "decimal", null)), PKColumns.EMPTY, false, SQLTableDriver.createDefault())), RelsSQLMapping.EMPTY, FunctionMapping.EMPTY));
			GenrapUfn ufn = GenrapUfn.create(UFNFactory.create().compactify(ufs).setOddlSchema(oddl));

			FileOperationsHandlerImpl handler = new FileOperationsHandlerImpl(new ErrorImpl(new genrap.ui.lang.Dictionary(new ocean.models.ConstModel(genrap.lang.DictionaryFunc.createEmptyLabels()))));
			// The "N" format gives the Guid as 32 hex digits without hyphens, which makes the file
			// name unique to each run.
			string path = Path.Combine(Path.GetTempPath(), "genrap-test-" + Guid.NewGuid().ToString("N") + ".ufn");
			try
			{
				Assert.True(handler.saveUfn(FSPath.create(path), ufn, genrap.ui.compLib.types.Version.createCurrent()));
				GenrapUfn back = handler.tryReadUfn(FSPath.create(path));
				// Whole-object equality covers the compact form; the lines after it check each
				// part separately.
				Assert.Equal(ufn, back);
				UFSchema read = UFNFactory.create().uncompactify(back.getUfn());
				Assert.Equal("Quantity", UFNFactory.create().tryGetAttrUFName(read.getNames(), orders, AttrRef.create("Qty")));
				Assert.Equal(total, UFNFactory.createUFExprs().tryGetUFExpr(read.getExprs(), orders, AttrRef.create("Total")).getExpr());
				Assert.Equal(oddl, read.tryGetOddlSchema());
				Assert.True(read.tryGetServer().asMulti().tryGet("Sales").getBody().asOdbc().getKind().isDsn());
			}
			finally
			{
				// The delete sits in finally, so the temp file is removed even when an assertion
				// fails.
				File.Delete(path);
			}
		}

		// The designer's function tree splits an SQL function's name into packages and the function: unquoted
		// sales.dbo.total gives the same path as quoted "sales"."dbo"."total", with total as the function.
		[Fact]
		public void aDottedFunctionNameEndsInTheFunction()
		{
			// One Function value serves both entries and only their SQL names differ, so any path
			// difference can come only from how the name is split.
			Function fn = Function.create(FunctionParams.EMPTY, ReturnType.createSimple(DataType.createInteger()));
			ODDLSchema oddl = ODDLSchema.create(ERSchema.create(EntityDefs.EMPTY, RelationshipDefs.EMPTY, FunctionDefs.EMPTY.put("Plain", fn).put("Quoted", fn)),
				Mapping.mkSql(EntitiesSQLMapping.EMPTY, RelsSQLMapping.EMPTY, FunctionMapping.EMPTY
					.put("Plain", SQLFunction.create("sales.dbo.total", fn, FunctKind.createFunc()))
					.put("Quoted", SQLFunction.create("\"sales\".\"dbo\".\"total\"", fn, FunctKind.createFunc()))));
			genrap.melvoro.types.UFSCompConfig config = genrap.melvoro.types.UFSCompConfig.create(false, genrap.melvoro.types.UFSLorveNorions.create(
				genrap.melvoro.types.UFSWorkingMode.createFullEdit(), genrap.melvoro.types.PropertiesOptions.createNone()));
			genrap.ufscomp.types.FuncMap funcs = genrap.ufscomp.impl.UFSFullViewBuilderFunc.createMelvoRo(oddl, genrap.odl.ODLFactory.create().getIndex(oddl).getEntities(),
				UFNHelpers.getEmptySchema(null), genrap.odl.intf.types.query.EntityStack.create(genrap.odl.intf.types.query.EnvStack.EMPTY), genrap.reportschema.document.RSEntityParams.EMPTY,
				genrap.odl.intf.types.query.RSQueryValueParams.EMPTY, false, config, false).getFuncLeafMap();
			// Each segment carries a kind prefix, "p" for a package and "f" for the function; for
			// example, "sales"."dbo"."total" gives psales, pdbo, ftotal.
			Assert.Equal(genrap.ufscomp.types.UFTFunPath.EMPTY.add("psales").add("pdbo").add("ftotal"), funcs.tryGet("Quoted").getPath());
			// The plain name is checked against the quoted one's path rather than a literal, so
			// both must split alike.
			Assert.Equal(funcs.tryGet("Quoted").getPath(), funcs.tryGet("Plain").getPath());
		}
	}
}
