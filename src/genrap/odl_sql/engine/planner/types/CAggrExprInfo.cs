/*
 * Holds the description of one aggregate in a plan: a table alias, a value reference, a column
 * alias, the aggregate body and its SQL data type. create and every setX check that their
 * arguments are non-null. Each setX returns a new instance with only that field replaced, so all
 * five fields are non-null in any instance built through these methods. Equality compares the five
 * fields in order and stops at the first mismatch. The hash mixes all five fields and is cached
 * after the first call.
 */
using System;
namespace genrap.odl_sql.engine.planner.types
{
	using SqlDataType=genrap.odl.intf.types.datatypes.SqlDataType;
	using SchemaException=schema.runtime.err.SchemaException;
	using ImmObject=schema.runtime.datatypes.ImmObject;

	///*
	//*
	//* Corresponds to the following ASD type:
	//* --------------------------------------
	//*
	//* cdatatype CAggrExprInfo:
	//*   info(
	//*      String tableAlias,
	//*      String valref,
	//*      String colAlias,
	//*      CAggrExprBody body,*
	//*      SqlDataType type
	//*   )
	//* end;
	//*
	//*/

	public class CAggrExprInfo : ImmObject
	{
		private const int TYPE_HASH = 697598679;

		private int hash = 0;

		private readonly String tableAlias;
		private readonly String valref;
		private readonly String colAlias;
		private readonly CAggrExprBody body;
		private readonly SqlDataType type;
		
		/// <summary>
		/// Does no checks of its own; create and the setters validate their arguments before
		/// calling it.
		/// </summary>
		private CAggrExprInfo(String tableAlias, String valref, String colAlias, CAggrExprBody body, SqlDataType type)
		{
			this.tableAlias = tableAlias;
			this.valref = valref;
			this.colAlias = colAlias;
			this.body = body;
			this.type = type;
		}

		public static CAggrExprInfo create(String tableAlias, String valref, String colAlias, CAggrExprBody body, SqlDataType type)
		{
			SchemaException.ensure((tableAlias != null));
			SchemaException.ensure((valref != null));
			SchemaException.ensure((colAlias != null));
			SchemaException.ensure((body != null));
			SchemaException.ensure((type != null));
			return new CAggrExprInfo(tableAlias, valref, colAlias, body, type);
		}

		public virtual System.String getTableAlias()
		{
			return tableAlias;
		}

		public virtual System.String getValref()
		{
			return valref;
		}

		public virtual System.String getColAlias()
		{
			return colAlias;
		}

		public virtual CAggrExprBody getBody()
		{
			return body;
		}

		public virtual SqlDataType getType()
		{
			return type;
		}

		/// <summary>
		/// Returns a copy, and the receiver keeps its old alias, so callers must use the result.
		/// </summary>
		public virtual CAggrExprInfo setTableAlias(System.String tableAlias)
		{
			SchemaException.ensure((tableAlias != null));
			return new CAggrExprInfo(tableAlias, valref, colAlias, body, type);
		}

		public virtual CAggrExprInfo setValref(System.String valref)
		{
			SchemaException.ensure((valref != null));
			return new CAggrExprInfo(tableAlias, valref, colAlias, body, type);
		}

		public virtual CAggrExprInfo setColAlias(System.String colAlias)
		{
			SchemaException.ensure((colAlias != null));
			return new CAggrExprInfo(tableAlias, valref, colAlias, body, type);
		}

		public virtual CAggrExprInfo setBody(CAggrExprBody body)
		{
			SchemaException.ensure((body != null));
			return new CAggrExprInfo(tableAlias, valref, colAlias, body, type);
		}

		public virtual CAggrExprInfo setType(SqlDataType type)
		{
			SchemaException.ensure((type != null));
			return new CAggrExprInfo(tableAlias, valref, colAlias, body, type);
		}

		public override bool Equals(System.Object obj)
		{
			return (obj is CAggrExprInfo)?eq((CAggrExprInfo) obj):false;
		}

		public virtual bool eq(CAggrExprInfo obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			if (!eqTableAlias(this, obj))
				return false;
			if (!eqValref(this, obj))
				return false;
			if (!eqColAlias(this, obj))
				return false;
			if (!eqBody(this, obj))
				return false;
			if (!eqType(this, obj))
				return false;
			return true;
		}

		private static bool eqTableAlias(CAggrExprInfo o1, CAggrExprInfo o2)
		{
			System.String otableAlias = o1.getTableAlias();
			System.String ctableAlias = o2.getTableAlias();
			if ((otableAlias != null?!otableAlias.Equals(ctableAlias):ctableAlias != null))
				return false;
			return true;
		}

		private static bool eqValref(CAggrExprInfo o1, CAggrExprInfo o2)
		{
			System.String ovalref = o1.getValref();
			System.String cvalref = o2.getValref();
			if ((ovalref != null?!ovalref.Equals(cvalref):cvalref != null))
				return false;
			return true;
		}

		private static bool eqColAlias(CAggrExprInfo o1, CAggrExprInfo o2)
		{
			System.String ocolAlias = o1.getColAlias();
			System.String ccolAlias = o2.getColAlias();
			if ((ocolAlias != null?!ocolAlias.Equals(ccolAlias):ccolAlias != null))
				return false;
			return true;
		}

		private static bool eqBody(CAggrExprInfo o1, CAggrExprInfo o2)
		{
			CAggrExprBody obody = o1.getBody();
			CAggrExprBody cbody = o2.getBody();
			// Bodies are compared with CAggrExprBody.eq, which matches both the variant tag and
			// the payload.
			if ((obody != null?!obody.eq(cbody):cbody != null))
				return false;
			return true;
		}

		private static bool eqType(CAggrExprInfo o1, CAggrExprInfo o2)
		{
			SqlDataType otype = o1.getType();
			SqlDataType ctype = o2.getType();
			// Types are compared through SqlDataType.eq rather than Equals; a null on either side
			// counts as equal only when both are null.
			if ((otype != null?(ctype == null || !otype.eq(ctype)):ctype != null))
				return false;
			return true;
		}

		public override System.String ToString()
		{
			// Produces text like {tableAlias=t, valref=v, colAlias=c, body=count, type=...}, with
			// the body and type in their own ToString forms.
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("tableAlias=");
			buf.Append(getTableAlias());
			buf.Append(", ");
			buf.Append("valref=");
			buf.Append(getValref());
			buf.Append(", ");
			buf.Append("colAlias=");
			buf.Append(getColAlias());
			buf.Append(", ");
			buf.Append("body=");
			buf.Append(getBody());
			buf.Append(", ");
			buf.Append("type=");
			buf.Append(getType());
			buf.Append("}");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Each field's hash gets its own constant added before the xor, so equal values in
				// two fields, such as the same string as tableAlias and valref, do not simply
				// cancel each other out.
				int h = TYPE_HASH;
				// Relies on the fields being non-null, which create and the setters ensure.
				h ^= tableAlias.GetHashCode() + 668122226;
				h ^= valref.GetHashCode() + 2146687778;
				h ^= colAlias.GetHashCode() + 2124106240;
				h ^= body.GetHashCode() + -606169358;
				h ^= type.GetHashCode() + -605623158;
				// 0 is reserved to mean the hash is not yet computed, so a result of 0 is replaced
				// by TYPE_HASH.
				if (h == 0)
					h = TYPE_HASH;
				hash = h;
			}
			return hash;
		}
	}
}
