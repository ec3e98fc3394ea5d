/*
 * Gives each row of an accessor array its own DataContext, whose environment carries the total row
 * count and the row number i + 1.
 */
using System;
using genrap.reportschema.document;
using genrap.geom.data.expr;

namespace genrap.geom.data
{
	public class DataContextArray
	{
		private readonly DataAccessor.Array dcarr;
		private readonly ExprEnv @base;

		public DataContextArray(DataAccessor.Array arr, ExprEnv env)
		{ this.@base = env.setRowsCount(arr.size()); dcarr = arr; }

		public virtual DataContext get(int i)
		{ return DataContext.create(dcarr.get(i), @base.setRowNr(i + 1)); }

		public virtual int size()
		{ return dcarr.size(); }
	}
}
