/*
 * Maps a report schema barcode back to the file-format barcode, field by field, in the same order
 * as the opposite mapper.
 */
using java.lang;
using ocean.common;
using genrap.fileformat.types.document;
using reportschemadocument = genrap.reportschema.document;

namespace genrap.fileformat.mapper.helpers
{
	public class MapperBarcodeToFF
	{
		public static RSBarcode map(reportschemadocument.RSBarcode b)
		{
			
			return RSBarcode.create(
				MapperRSToFFHelperOne.map(b.getExpr()),
				map(b.getType()),
				MapperBaseToFF.map(b.getWidth()),
				MapperBaseToFF.map(b.getHeight()),
				MapperBaseToFF.map(b.getFgcolor()));
		}

		public static RSBarcodeType  map(reportschemadocument.RSBarcodeType bt)
        { 
            RSBarcodeType _nvt_bt;
            // EAN-8 and EAN-13 are the only types accepted; anything else raises Err.errM with the
            // type, with no separate branch for unknown variants.
            if (bt.isEan8())
            {
                _nvt_bt = RSBarcodeType.createEan8();
			}
			else if (bt.isEan13())
			{
				_nvt_bt = RSBarcodeType.createEan13();
			}
            else
            {
                throw Err.errM(bt);
            }
            return _nvt_bt;
		}
	}
}
