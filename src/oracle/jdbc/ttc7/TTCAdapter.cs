/*
 * Builds the bind-column data sets for a call from parallel arrays of types and values. The PL/SQL
 * path pairs input and output arrays position by position into columns tagged with direction bits,
 * while the other path builds one column per value array with a row count. Both paths reuse the
 * passed type and item objects by casting them to TTIoac and TTCItem rather than creating new
 * ones. A null item or type is reported through DBError.check_error.
 */
using oracle.jdbc.dbaccess;

namespace oracle.jdbc.ttc7
{
	public class TTCAdapter
	{
		/// <summary>
		/// Direction flags are OR-ed per bind position, so an in/out bind carries both bits: 16 |
		/// 32 = 48.
		/// </summary>
		private const sbyte BIND_OUT = 16;
		private const sbyte BIND_IN = 32;
		
		MAREngine meg;
		public TTCAdapter(MAREngine meg)
		{
			this.meg = meg;
		}
		
		public virtual PlsqlTTCDataSet createPlsqlTTCDataSet(DBType[] in_types, DBData[] in_values, DBType[] out_types, DBData[] out_values)
		{
			if (in_types == null)
				in_types = new DBType[0];
			if (out_types == null)
				out_types = new DBType[0];
			if (in_values == null)
				in_values = new DBData[0];
			if (out_values == null)
				out_values = new DBData[0];
			
			// Nulls were replaced by empty arrays above so the lengths can be compared; the count
			// is the longer array, e.g. 3 input types and 5 output types give 5 positions.
			int bindCount = (in_types.Length <= out_types.Length?out_types.Length:in_types.Length);
			sbyte[] bindDirections = new sbyte[bindCount];
			
			PlsqlTTCColumn[] cols = createBindColumns(in_types, in_values, out_types, out_values, bindDirections);
			return new PlsqlTTCDataSet(cols, bindDirections);
		}
		
		private PlsqlTTCColumn[] createBindColumns(DBType[] in_types, DBData[] in_values, DBType[] out_types, DBData[] out_values, sbyte[] bindDirections)
		{
			PlsqlTTCColumn[] cols = new PlsqlTTCColumn[bindDirections.Length];
			for (int i = 0; i < bindDirections.Length; i++)
			{
				bindDirections[i] = 0;
				
				// A position inside both arrays with neither type set is reported with error 435.
				if (i < in_types.Length && in_types[i] == null && i < out_types.Length && out_types[i] == null)
					DBError.check_error(435);
				
				if (i < out_types.Length && out_types[i] != null)
				{
					if (out_values == null || out_values[i] == null)
						DBError.check_error(435);
					bindDirections[i] |= BIND_OUT;
					// The output type is handled first, so when a position has both, its column is
					// typed from the output type and the input branch only attaches its item.
					cols[i] = new PlsqlTTCColumn(newTTCType(out_types[i]));
				}
				if (i < in_types.Length && in_types[i] != null)
				{
					if (in_values[i] == null)
						DBError.check_error(435);
					bindDirections[i] |= BIND_IN;
					if (cols[i] == null)
						cols[i] = new PlsqlTTCColumn(newTTCType(in_types[i]));
				}
				
				if ((bindDirections[i] & BIND_OUT) > 0)
				{
					// Only the first item of each value is bound.
					cols[i].setOUT(newTTCItem(out_values[i].getItem(0), out_types[i]));
				}
				if ((bindDirections[i] & BIND_IN) > 0)
				{
					cols[i].setIN(newTTCItem(in_values[i].getItem(0), in_types[i]));
				}
			}
			return cols;
		}
		
		public virtual NonPlsqlTTCDataSet createNonPlsqlTTCDataSet(DBType[] types, DBData[] values, int nRows, bool readOnly)
		{
			if (types == null)
				types = new DBType[0];
			if (values == null)
				values = new DBData[0];
			// With no value arrays the row count is forced to 0, which also leaves the column
			// array empty below.
			int DMLRows = (values.Length != 0?nRows:0);
			NonPlsqlTTCColumn[] cols = createNonPlsqlTTCColumnArray(types, values, DMLRows, readOnly);
			return new NonPlsqlTTCDataSet(cols, DMLRows);
		}
		private NonPlsqlTTCColumn[] createNonPlsqlTTCColumnArray(DBType[] types, DBData[] values, int DMLRows, bool readOnly)
		{
			int length = 0;
			if (values != null && values.Length != 0 && types != null && DMLRows != 0)
				length = values.Length;
			NonPlsqlTTCColumn[] cols = new NonPlsqlTTCColumn[length];
			for (int i = 0; i < cols.Length; i++)
			{
				// Types are indexed by the value position, so the type array is read once for each
				// value column.
				cols[i] = new NonPlsqlTTCColumn(newTTCType(types[i]), DMLRows, readOnly, newTTCItemArray(values[i], DMLRows, types[i]));
			}
			return cols;
		}
		
		private TTIoac newTTCType(DBType type)
		{
			// The passed type object itself becomes the TTC type, and init is run on it with
			// itself as argument.
			TTIoac ttiType = (TTIoac) (object) type;
			ttiType.init(type);
			return ttiType;
		}
		
		private TTCItem[] newTTCItemArray(DBData data, int nRows, DBType type)
		{
			// A value with no items yields no TTC items at all; otherwise exactly nRows items are
			// read by index.
			int length = (data.getNItems() != 0?nRows:0);
			TTCItem[] items = new TTCItem[length];
			for (int i = 0; i < items.Length; i++)
			{
				items[i] = newTTCItem(data.getItem(i), type);
			}
			return items;
		}
		
		private TTCItem newTTCItem(DBItem item, DBType type)
		{
			if (item == null || type == null)
				DBError.check_error(440);
			return (TTCItem) item;
		}
	}
}
