/*
 * Identifies a grid location by an int column and a required RSIterRow row, and serves as the
 * begin and end of RSGridCondSel. Instances are immutable: setCol and setRow return copies.
 * Equality compares col before row, and the hash is cached after the first call.
 */
using System;
using com.ms.vjsharp.cor;

namespace genrap.reportschema.document
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSGridSelPtr : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1553144891;
		private int hash;
		private readonly int col;
		private readonly RSIterRow row;
		private RSGridSelPtr(int col, RSIterRow row)
		{
			hash = 0;
			this.col = col;
			this.row = row;
		}
		/// <summary>
		/// row must be non-null, while col may be any int, including negative values.
		/// </summary>
		public static RSGridSelPtr create(int col, RSIterRow row)
		{
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(row != null);
			return new RSGridSelPtr(col, row);
		}
		public virtual int getCol()
		{
			return col;
		}
		public virtual RSIterRow getRow()
		{
			return row;
		}
		public virtual RSGridSelPtr setCol(int col)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new RSGridSelPtr(col, row);
		}
		public virtual RSGridSelPtr setRow(RSIterRow row)
		{
			schema.runtime.err.SchemaException.ensure(row != null);
			return new RSGridSelPtr(col, row);
		}
		public override bool Equals(object obj)
		{
			return (obj is RSGridSelPtr) && eq((RSGridSelPtr)obj);
		}
		public virtual bool eq(RSGridSelPtr obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// The column comparison is a plain int test, so it runs before the row's eq.
			return eqCol(this, obj) && eqRow(this, obj);
		}
		private static bool eqCol(RSGridSelPtr o1, RSGridSelPtr o2)
		{
			int value1 = o1.getCol();
			int value2 = o2.getCol();
			return value1 == value2;
		}
		private static bool eqRow(RSGridSelPtr o1, RSGridSelPtr o2)
		{
			RSIterRow value1 = o1.getRow();
			RSIterRow value2 = o2.getRow();
			if (value1 == null)
				return value2 == null;
			else if (value2 == null)
				return false;
			else
				return value1.eq(value2);
		}
		public override System.String ToString()
		{
			var buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("col="); buf.Append(getCol()); buf.Append(", ");
			buf.Append("row="); buf.Append(getRow());
			buf.Append("}");
			return buf.ToString();
		}
		public override int GetHashCode()
		{
			if (hash == 0) {
				int hval = TYPE_HASH;
				// The addition wraps on overflow in C#'s default unchecked context, so col =
				// int.MaxValue still yields a defined value.
				hval ^= col + 1227373104;
				// row is never null here, since create and setRow reject it.
				hval ^= (row.GetHashCode() + 1227387530);
				// Zero is replaced by TYPE_HASH so a cached 0 keeps meaning not computed.
				hash = hval == 0 ? TYPE_HASH : hval;
			}
			return hash;
		}
	}
} // package genrap.reportschema.document;
