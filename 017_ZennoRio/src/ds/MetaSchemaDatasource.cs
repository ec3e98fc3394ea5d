/*** This file is generated, do not edit ! ***/

namespace ZennoRio.ds
{
	// ------------------------------- MetaSchemaDatasource -------------------------------

	// <datasource/>
	public class MetaSchemaDatasource
	{

		/*** The meta-schema of the Schemas of this module ***/

		public static readonly schema.runtime.types.Schema SCHEMA;


	} // MetaSchemaDatasource <datasource>
}
