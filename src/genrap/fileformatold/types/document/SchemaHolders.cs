// Holders the generated SCHEMA initialisers of fileformatold read their schemas from; each hands out the schema derived from the asking generated type (schema.runtime.types.SchemaForms).
using System.Runtime.CompilerServices;
using schema.runtime.types;

namespace genrap.fileformatold.types.document
{
	public class SchemaForRSChartLabels : Schema
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SchemaForRSChartLabels() : base(new object[0])
		{
		}
	}
}
