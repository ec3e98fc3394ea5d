using genrap.reportschema.document;
using genrap.geom.data.expr.number_to_words;
using genrap.odl_sql.sql.formatter;
using genrap.odl_sql.sql.types;
using genrap.odl.intf.types.datatypes;
using genrap.pdfgenerator.fonts;
using genrap.geom.layout.bidi;
using Xunit;

namespace GenRap.Tests
{
	// The report engine's own rules.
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

		// French puts a space between a group's words and its scale word: 2012 is "deux mille douze".
		[Fact]
		public void aFrenchWordyAmountKeepsTheScaleWordApart()
		{
			genrap.geom.data.expr.number_to_words.intf.NumberToWords fr = NumberToWordsFactory.createConverter(WordyLang.createFr());
			Assert.Equal("deux mille douze", fr.tryConvert(2012));
			Assert.Equal("trois millions", fr.tryConvert(3000000));
		}

		// Polish spells units, teens, tens and hundreds each from their own word: 5 "pięć", 15 "piętnaście", 112 "sto
		// dwanaście", 20 "dwadzieścia".
		[Fact]
		public void aPolishWordyAmountSpellsUnitsTeensAndTens()
		{
			genrap.geom.data.expr.number_to_words.intf.NumberToWords pl = NumberToWordsFactory.createConverter(WordyLang.createPl());
			Assert.StartsWith("pięć", pl.tryConvert(5));
			Assert.Contains("piętnaście", pl.tryConvert(15));
			Assert.StartsWith("sto", pl.tryConvert(112));
			Assert.Contains("dwanaście", pl.tryConvert(112));
			Assert.StartsWith("dwadzieścia", pl.tryConvert(20));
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
	

		// PDF export reads the TrueType fonts it embeds: the face's name and style from the header, then
		// glyph widths and kerning when text is laid out.
		[Fact]
		public void aTrueTypeFontIsReadForPdf()
		{
			TTFontCore font = TTFontCore.tryCreate(FONTS + "DejaVuSans.ttf");
			Assert.Equal("DejaVuSans", font.getFontNames().fontName);
			Assert.False(font.isBold());
			Assert.True(TTFontCore.tryCreate(FONTS + "DejaVuSans-Bold.ttf").isBold());
			font.checkTablesRead();
			Assert.Equal(684, font.tryGetWidth('A').intValue());
			Assert.Equal(44832, font.tryGetPtWidth('A').intValue());
			Assert.Equal(-63, font.getKerning((char)font.getGlyphIndex('A'), (char)font.getGlyphIndex('V')));
			Assert.Null(font.tryGetWidth(0xE000));
		}

		private const string FONTS = "/usr/share/fonts/truetype/dejavu/";

		// A file in a font folder that is not TrueType is logged and skipped, not taken as a font.
		[Fact]
		public void aFileThatIsNotTrueTypeIsRefusedAsAFont()
		{
			// The designer sets up its log at start, as AppMain does.
			genrap.log.fact.GenrapLogFact.initLog(genrap.log.types.LogConfig.create(false, false, false, true, false, false, false, false, true, false));
			Assert.Null(TTFontCore.tryCreate(typeof(EngineTests).Assembly.Location));
		}
	

		private static sbyte[] levels(string text, sbyte parLevel)
		{
			// As the layout's BidiLevelsEval joins them: a type per character (BidiIntf.getUnicodeBidiType),
			// the paragraph's levels from BidiIntf.getLevels.
			sbyte[] types = new sbyte[text.Length];
			for (int i = 0; i < text.Length; i++)
			{
				types[i] = BidiIntf.getUnicodeBidiType(text[i]);
			}
			return BidiIntf.getLevels(parLevel, schema.runtime.datatypes.SchemaBinary.create(types)).get();
		}

		// Mixed-direction text is laid out by embedding levels: Hebrew in a left-to-right paragraph runs
		// right to left and carries its digits and the space before them; digits after Arabic letters are
		// Arabic numbers, so a percent sign after them is not pulled into the number.
		[Fact]
		public void mixedDirectionTextGetsTheBidiLevelsOfUnicode()
		{
			Assert.Equal(new sbyte[] { 0, 0, 0, 1, 1, 1, 2, 2 }, levels("ab \u05D0\u05D1 12", 0));
			Assert.Equal(new sbyte[] { 1, 1, 1, 2, 2, 1 }, levels("\u0628\u0629 12%", 1));
		}
	

	}
}
