/*
 * Works on query text: it builds a test query from arguments and where-columns, checks for a where
 * placeholder, collects the arguments a query uses and gives the text for a token kind.
 */
using System;
namespace genrap.odl.intf
{
	using com.ms.vjsharp.cor;
	using SPResultColArrayOption = genrap.odl.intf.types.erschema.SPResultColArrayOption;
	using QueryArgsDict = genrap.odl.intf.types.query.QueryArgsDict;
	using QueryTokenKind = genrap.odl.intf.types.query.QueryTokenKind;
	
	[JavaInterface]
	public interface QueryUtils
	{
		System.String getTestQuery(System.String query, QueryArgsDict args, SPResultColArrayOption whereCols);

		bool hasWherePlace(System.String query);

		QueryArgsDict getUsedArgs(System.String query);

		System.String getQueryToken(QueryTokenKind token);
	}
}
