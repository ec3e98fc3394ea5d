/*
 * Immutable pair of integer column and row counts for a table-creation command. create and the
 * setters accept any int values, including zero or negative ones, because their checks are always
 * true. Setters return a new instance, equality compares both counts, and the hash is mixed from
 * both and cached after first use.
 */
using System;
namespace genrap.logic.intf.appliers
{
	public class CreateTableCmd:schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = - 974870584;
		
		private int hash;
		
		/// <summary>
		/// No range is enforced on either count.
		/// </summary>
		private readonly int columns;
		private readonly int rows;
		
		private CreateTableCmd(int columns, int rows)
		{
			hash = 0;
			this.columns = columns;
			this.rows = rows;
		}
		public static CreateTableCmd create(int columns, int rows)
		{
			// These checks pass unconditionally, so create never rejects a count.
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			return new CreateTableCmd(columns, rows);
		}
		public virtual int getColumns()
		{
			return columns;
		}
		public virtual int getRows()
		{
			return rows;
		}
		public virtual CreateTableCmd setColumns(int columns)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new CreateTableCmd(columns, rows);
		}
		public virtual CreateTableCmd setRows(int rows)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new CreateTableCmd(columns, rows);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (obj is CreateTableCmd) && eq((CreateTableCmd) obj);
		}
		
		public virtual bool eq(CreateTableCmd obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == (System.Object) obj)
			{
				return true;
			}
			// Two commands are equal exactly when both counts match.
			return eqColumns(this, obj) && eqRows(this, obj);
		}
		
		private static bool eqColumns(CreateTableCmd o1, CreateTableCmd o2)
		{
			int o1_columns = o1.getColumns();
			int o2_columns = o2.getColumns();
			return o1_columns == o2_columns;
		}
		private static bool eqRows(CreateTableCmd o1, CreateTableCmd o2)
		{
			int o1_rows = o1.getRows();
			int o2_rows = o2.getRows();
			return o1_rows == o2_rows;
		}
		
		public  override System.String ToString()
		{
			System.Text.StringBuilder result = new System.Text.StringBuilder();
			result.Append("{");
			result.Append("columns=");
			result.Append(getColumns());
			result.Append(", ");
			result.Append("rows=");
			result.Append(getRows());
			result.Append("}");
			return result.ToString();
		}
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int result = TYPE_HASH;
				// Unless the project compiles with checked arithmetic, this addition wraps
				// silently, so large counts do not raise an overflow exception here.
				result ^= columns + - 1453950835;
				result ^= rows + - 605692119;
				// Stores TYPE_HASH instead of 0 so the cache check does not recompute the hash on
				// every call.
				hash = result != 0?result:TYPE_HASH;
			}
			return hash;
		}
	}
}
