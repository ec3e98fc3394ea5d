/*
 * Bundles a row array and a column schema into one immutable value. create and the two setters
 * check for null and build a new instance, so the receiver never changes. Equality compares rows
 * first through ConvertGridRowArray.eq, then the column schema through ColSchema.eq. The hash XORs
 * the two parts' GetHashCode results and stores the result in the hash field on first use.
 * ToString joins the two parts' own text forms between braces.
 */
using System.Text;

namespace genrap.convertschema
{
	/// <summary>
	/// Immutable grid of rows plus a column schema; both parts are required non-null.
	/// </summary>
	public class ConvertGrid : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 583512953;
		/// <summary>
		/// The only field written after construction. Zero means not yet computed, and calcHash
		/// never returns zero, so once it is set it is not recomputed.
		/// </summary>
		private int hash;
		private readonly genrap.convertschema.ConvertGridRowArray rows;
		private readonly genrap.convertschema.ColSchema colSchema;
		/// <summary>
		/// Does no checks of its own; create and both setters reject null parts before calling it.
		/// </summary>
		private ConvertGrid(genrap.convertschema.ConvertGridRowArray rows, genrap.convertschema.ColSchema colSchema)
		{
			this.hash = 0;
			this.rows = rows;
			this.colSchema = colSchema;
		}
		public static genrap.convertschema.ConvertGrid create(genrap.convertschema.ConvertGridRowArray rows, genrap.convertschema.ColSchema colSchema)
		{
			// These checks are what make the null branches in eqRows and eqColSchema unreachable
			// for instances built through create and the setters.
			schema.runtime.err.SchemaException.ensure(rows != null);
			schema.runtime.err.SchemaException.ensure(colSchema != null);
			return new genrap.convertschema.ConvertGrid(rows, colSchema);
		}
		public virtual genrap.convertschema.ConvertGridRowArray getRows()
		{
			return this.rows;
		}
		public virtual genrap.convertschema.ColSchema getColSchema()
		{
			return this.colSchema;
		}
		/// <summary>
		/// The new grid shares this grid's colSchema reference and starts with an uncached hash, so
		/// it never reuses the old hash value.
		/// </summary>
		public virtual genrap.convertschema.ConvertGrid setRows(genrap.convertschema.ConvertGridRowArray rows)
		{
			schema.runtime.err.SchemaException.ensure(rows != null);
			return new genrap.convertschema.ConvertGrid(rows, this.colSchema);
		}
		public virtual genrap.convertschema.ConvertGrid setColSchema(genrap.convertschema.ColSchema colSchema)
		{
			schema.runtime.err.SchemaException.ensure(colSchema != null);
			return new genrap.convertschema.ConvertGrid(this.rows, colSchema);
		}
		/// <summary>
		/// A null argument or any object that is not a ConvertGrid fails the type test and yields
		/// false without calling eq.
		/// </summary>
		public override bool Equals(object obj)
		{
			bool ret0;

			if (obj is genrap.convertschema.ConvertGrid)
			{
				if (this.eq((genrap.convertschema.ConvertGrid)obj))
				{
					ret0 = true;
					return ret0;
				}
			}
			ret0 = false;
			return ret0;
		}
		public virtual bool eq(genrap.convertschema.ConvertGrid obj)
		{
			bool ret0;

			if (!(obj == null))
			{
				if (!((object)this == (object)obj))
				{
					// Rows are compared before the column schema; either mismatch makes the grids
					// unequal.
					if ((genrap.convertschema.ConvertGrid.eqRows(this, obj) == false) || (genrap.convertschema.ConvertGrid.eqColSchema(this, obj) == false))
					{
						ret0 = false;
						return ret0;
					}
					ret0 = true;
					return ret0;
				}
				ret0 = true;
				return ret0;
			}
			ret0 = false;
			return ret0;
		}
		private static bool eqRows(genrap.convertschema.ConvertGrid o1, genrap.convertschema.ConvertGrid o2)
		{
			genrap.convertschema.ConvertGridRowArray _v0;
			genrap.convertschema.ConvertGridRowArray _v1;
			bool ret0;

			_v0 = o1.getRows();
			_v1 = o2.getRows();
			if (!(_v0 == null))
			{
				// The null test before eq matters because ConvertGridRowArray.eq dereferences its
				// argument and would throw on null.
				if (!(((_v1 == null) ? false : _v0.eq(_v1))))
				{
					ret0 = false;
					return ret0;
				}
				ret0 = true;
				return ret0;
			}
			if (!(_v1 == null))
			{
				ret0 = false;
				return ret0;
			}
			ret0 = true;
			return ret0;
		}
		private static bool eqColSchema(genrap.convertschema.ConvertGrid o1, genrap.convertschema.ConvertGrid o2)
		{
			genrap.convertschema.ColSchema _v0;
			genrap.convertschema.ColSchema _v1;
			bool ret0;

			_v0 = o1.getColSchema();
			_v1 = o2.getColSchema();
			if (!(_v0 == null))
			{
				if (!(((_v1 == null) ? false : _v0.eq(_v1))))
				{
					ret0 = false;
					return ret0;
				}
				ret0 = true;
				return ret0;
			}
			if (!(_v1 == null))
			{
				ret0 = false;
				return ret0;
			}
			ret0 = true;
			return ret0;
		}
		public override string ToString()
		{
			StringBuilder _v0;

			_v0 = new StringBuilder();
			_v0.Append("{");
			// Appends each part's own ToString text, so a grid with no rows begins with {rows=[],
			// colSchema= followed by the schema's text.
			_v0.Append("rows=");
			_v0.Append(this.getRows());
			_v0.Append(", ");
			_v0.Append("colSchema=");
			_v0.Append(this.getColSchema());
			_v0.Append("}");
			return _v0.ToString();
		}
		public override int GetHashCode()
		{
			int iret0;

			if (this.hash == 0)
			{
				this.hash = this.calcHash();
			}
			iret0 = this.hash;
			return iret0;
		}
		/// <summary>
		/// Reads rows and colSchema without null checks, relying on create and the setters having
		/// rejected null.
		/// </summary>
		private int calcHash()
		{
			int iret0;

			int _v0 = 583512953;
			// Distinct offsets per field keep a grid whose rows and schema hash alike from
			// cancelling to the type constant.
			_v0 = _v0 ^ (this.rows.GetHashCode() - 605692119);
			_v0 = _v0 ^ (this.colSchema.GetHashCode() + 1929770993);
			// Zero means "not computed" in the cache, so a zero result is mapped to the type
			// constant.
			iret0 = ((0 == _v0) ? 583512953 : _v0);
			return iret0;
		}
		public virtual object MemberwiseClone()
		{
			// The base copy is shallow, so the clone shares rows and colSchema with this grid and
			// keeps any hash already cached.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
