using genrap.reportschema.document;
using genrap.geom.data.expr.number_to_words;
using genrap.odl_sql.sql.formatter;
using genrap.odl_sql.sql.types;
using genrap.odl.intf.types.datatypes;
using Xunit;

namespace GenRap.Tests
{
	// 006: the report engine's own rules.
	public class EngineTests
	{
		// An amount printed in words (a "wordy" field) is spelled by the converter of the field's language.
		[Fact]
		public void aWordyAmountIsSpelledInTheFieldsLanguage()
		{
			Assert.Equal("one million, two thousand, three hundred forty five",
				NumberToWordsFactory.createConverter(WordyLang.createEn()).tryConvert(1002345));
			Assert.Equal("zweitausendeins", NumberToWordsFactory.createConverter(WordyLang.createDe()).tryConvert(2001));
		}
	

		private static string countRows(SqlFormatType dialect, int limit)
		{
			SelectList list = SelectList.EMPTY.add(SelectItem.create(
				SelectItemBody.createColumn(ColumnItem.createCountRows()), SqlDataType.createInteger()));
			SqlWriter sw = new SqlWriter();
			new QueryFormatter(sw, null, dialect).writeQuery(QueryExpr.createSelect(
				QuerySpec.create(MultiKind.createDistinct(), new java.lang.Integer(limit), list, null, null, null)));
			return sw.getString();
		}

		// A query is written in the data source's dialect: SQL Server limits rows with TOP, and a select
		// without tables needs Oracle's and DB2's dummy tables.
		[Fact]
		public void aQueryIsWrittenInTheSourcesDialect()
		{
			Assert.Equal("SELECT DISTINCT TOP 5 COUNT(*)", countRows(SqlFormatType.createMssql(), 5));
			Assert.Equal("SELECT DISTINCT COUNT(*)\n  FROM dual ", countRows(SqlFormatType.createOracle(false), 5));
			Assert.Equal("SELECT DISTINCT COUNT(*)\n  FROM SYSIBM.SYSDUMMY1", countRows(SqlFormatType.createDb2(), 5));
			Assert.Equal("'O''Neil'", SqlWriter.quoteApos("O'Neil"));
		}
	}
}
