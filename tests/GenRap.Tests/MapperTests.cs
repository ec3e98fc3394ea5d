/*
 * Builds a minimal GenrapGrs around a 21 by 29.7 cm portrait report whose body holds a single page
 * break. It maps that value into the report model with MapperFromFF, checks the model, and maps it
 * back with MapperToFF. The test passes only if the two mappers undo each other for this input.
 */
using System;
using genrap.fileformat;
using genrap.fileformat.mapper;
using genrap.fileformat.types.@base;
using genrap.fileformat.types.datatypes;
using genrap.fileformat.types.document;
using genrap.fileformat.types.query;
using genrap.fileformat.types.ufn;
using Xunit;

namespace GenRap.Tests
{
	// fileformat.mapper: the mappers between the .grs file format and the designer's report model.
	public class MapperTests
	{
		// A small report read into the report model and written back gives the file-format report it came from.
		[Fact]
		public void aGrsReportMappedToTheModelAndBackIsEqual()
		{
			RSContent empty = RSContent.create(RSContentModifierArray.EMPTY, RSContentLinks.EMPTY, RSContentElems.EMPTY);
			// The body's one page break is the single element the model is expected to hold below.
			RSContent body = RSContent.create(RSContentModifierArray.EMPTY, RSContentLinks.EMPTY, RSContentElems.EMPTY.add(RSContentElem.createPageBr()));
			Length cm2 = Length.create(2, "cm");
			ReportSchema rpt = ReportSchema.create(
				PageDim.create(Length.create(21, "cm"), Length.create(29.7, "cm"), RSPageOrient.createPortrait()),
				RSMargin.create(cm2, cm2, cm2, cm2),
				body,
				RSReportHeaders.create(Length.create(0.5, "cm"), Length.create(0.5, "cm"), null, null, HeaderFooter.create(empty, empty)),
				RSEntityParams.EMPTY,
				IdentGenSeed.create("id", 7),
				Length.create(1.25, "cm"),
				RSQueryValueParams.EMPTY,
				null);
			GenrapGrs grs = GenrapGrs.create(rpt, TreeData.EMPTY, null, null, null, RSQueryArgs.EMPTY, null, DatabaseServerOption.createNone(), null, null);

			genrap.reportschema.GenrapGrsOrError model = MapperFromFF.map(grs);
			// isGrs is checked before asGrs, so an error result fails here.
			Assert.True(model.isGrs());
			Assert.Equal(1, model.asGrs().getRpt().getContent().getElems().size());

			GenrapGrs back = MapperToFF.map(model.asGrs());
			// Equality goes through GenrapGrs.Equals, so any part a mapper drops or alters fails
			// the round trip.
			Assert.Equal(grs, back);
		}
	}
}
