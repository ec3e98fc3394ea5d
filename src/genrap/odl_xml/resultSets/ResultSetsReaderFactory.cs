using System.Collections.Generic;//uses import
using System.Text;//uses import
using genrap.odl_xml.resultSets.intf;//uses import
using genrap.odl_xml.resultSets.impl;//uses import

namespace genrap.odl_xml.resultSets{
    public class ResultSetsReaderFactory{
		/// <summary>
		/// tables and masters are handed on unchanged to ResultSetsReaderImpl.
		/// </summary>
		public static ResultSetsReader create(ResultSet[] tables, string[] masters){
			return new ResultSetsReaderImpl(tables, masters);
        }
    }
}
