/*
 * Represents one of three table-start tags as an immutable value. The static constructor builds
 * one shared instance for each variant number (0, 1, 2), and createTable, createTr and createTd
 * return those shared instances instead of allocating new ones. The is-methods, ToString and match
 * all branch on the private variant number, so adding a variant means updating all of them
 * together. Equality and hashing look only at that number, so a copy made through MemberwiseClone
 * still equals the shared instance.
 */
using java.lang;
using schema.runtime.err;
using ocean.common;

namespace genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types
{
	using ImmObject = schema.runtime.datatypes.ImmObject;

	/// <summary>
	/// Data type class for handling TableBegin basic types.
	/// </summary>
	public class TableBegin : ImmObject
	{
		private const int TYPE_HASH = 461789595;
		private static readonly TableBegin CONST_TABLE;
		private static readonly TableBegin CONST_TR;
		private static readonly TableBegin CONST_TD;
		private readonly int variant;

		private TableBegin(int variant)
		{
			this.variant = variant;
		}

		public static TableBegin createTable()
		{
			return CONST_TABLE;
		}

		public static TableBegin createTr()
		{
			return CONST_TR;
		}

		public static TableBegin createTd()
		{
			return CONST_TD;
		}

		public virtual void match()
		{
			if (isTable())
			{
			}
			else if (isTr())
			{
			}
			else if (isTd())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}

		public virtual bool isTable()
		{
			return variant == 0;
		}

		public virtual bool isTr()
		{
			return (variant == 1);
		}

		public virtual bool isTd()
		{
			return (variant == 2);
		}

		public override string ToString()
		{
			if (isTable())
			{
				return "table";
			}
			else if (isTr())
			{
				return "tr";
			}
			else if (isTd())
			{
				return "td";
			}
			else
			{
				throw SchemaException.err();
			}
		}

		public virtual bool eq(TableBegin obj)
		{
			if (obj == null)
			{
				return false;
			}
			return (variant == obj.variant);
		}

		public override bool Equals(object obj)
		{
			return ((obj is TableBegin) && eq((TableBegin) obj));
		}

		public override int GetHashCode()
		{
			int hash = TYPE_HASH;
			// Folds the variant into the type hash. The added term is 0*(0-79)+1601 = 1601 for
			// variant 0, 1523 for variant 1 and 1447 for variant 2.
			hash ^= variant * (variant - 79) + 1601;
			return hash;
		}

		public new virtual object MemberwiseClone() //throws CloneNotSupportedException
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		static TableBegin()
		{
			CONST_TABLE = new TableBegin(0);
			CONST_TR = new TableBegin(1);
			CONST_TD = new TableBegin(2);
		}
	}
}
