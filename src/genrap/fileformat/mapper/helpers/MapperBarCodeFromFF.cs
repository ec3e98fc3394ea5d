/*
 * Maps a file-format barcode to the report schema barcode, converting the expression, type, width,
 * height and foreground colour through the matching helper mappers.
 */
using genrap.fileformat.types.document;
using ocean.common;
using reportschemadocument = genrap.reportschema.document;



namespace genrap.fileformat.mapper.helpers
{
	public class MapperBarcodeFromFF
	{
		public static reportschemadocument.RSBarcode   map(RSBarcode  b)
		{
			return reportschemadocument.RSBarcode.create(
					MapperRSFromFFHelperOne.map(b.getExpr()),
					 map(b.getType()),
						MapperBaseFromFF.map(b.getWidth()),
						MapperBaseFromFF.map(b.getHeight()),
						MapperBaseFromFF.map(b.getFgcolor()));
		}

		private static reportschemadocument.RSBarcodeType map(RSBarcodeType bt)
        {
			
			reportschemadocument.RSBarcodeType _nvt_bt;
            // Only EAN-8 and EAN-13 are mapped; an unknown variant raises Err.err() and any other
            // value raises Err.errM with the type.
            if (bt.isEan8())
            {
                _nvt_bt = reportschemadocument.RSBarcodeType.createEan8();
            }
            else if (bt.isEan13())
            {
				_nvt_bt = reportschemadocument.RSBarcodeType.createEan13();
			}
            else if (bt.isUnknownVariant())
			{
				throw Err.err();
			}
			else
			{
				throw Err.errM(bt);
			}
            return _nvt_bt;
		}
	}
}
