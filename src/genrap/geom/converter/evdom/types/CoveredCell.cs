using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using ocean.common;
using genrap.reportschema.@base;


namespace genrap.geom.converter.evdom.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class CoveredCell : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seed for the hash. It also replaces a computed hash of zero.
		/// </summary>
		private const int TYPE_HASH = 2006300920;
		private int hash;
		private readonly genrap.geom.converter.evdom.types.TableCellBorders borders;
		private readonly Length width;

		/// <summary>
		/// Takes no checks itself. create and the setters ensure that both fields are non-null.
		/// </summary>
		private CoveredCell(genrap.geom.converter.evdom.types.TableCellBorders borders, Length width)
		{
			this.hash = 0;
			this.borders = borders;
			this.width = width;
		}

		//Translated from - public static CoveredCell create(TableCellBorders borders, Length width)
		public static CoveredCell create(genrap.geom.converter.evdom.types.TableCellBorders borders, Length width)
		{
			// Neither field may be null. GetHashCode reads both without null checks.
			schema.runtime.err.SchemaException.ensure(borders != null);
			schema.runtime.err.SchemaException.ensure(width != null);
			return new CoveredCell(borders, width);
		}

		//Translated from - public TableCellBorders getBorders()
		 ///<summary><p>Ramki wg. których scalana jest komórka. Atrybut obiektowy.</p></summary>
		public virtual genrap.geom.converter.evdom.types.TableCellBorders getBorders()
		{
			return this.borders;
		}

		//Translated from - public Length getWidth()
		 ///<summary><p>Szerokość komórki w krateczkach Atrybut obiektowy.</p></summary>
		public virtual Length getWidth()
		{
			return this.width;
		}

		//Translated from - public CoveredCell setBorders(TableCellBorders borders)
		 ///<summary><p>Ramki wg. których scalana jest komórka. Atrybut obiektowy.</p></summary>
		public virtual CoveredCell setBorders(genrap.geom.converter.evdom.types.TableCellBorders borders)
		{
			schema.runtime.err.SchemaException.ensure(borders != null);
			// Immutable: this returns a copy with new borders and the same width.
			return new CoveredCell(borders, this.width);
		}

		//Translated from - public CoveredCell setWidth(Length width)
		 ///<summary><p>Szerokość komórki w krateczkach Atrybut obiektowy.</p></summary>
		public virtual CoveredCell setWidth(Length width)
		{
			schema.runtime.err.SchemaException.ensure(width != null);
			// Immutable: this returns a copy with a new width and the same borders.
			return new CoveredCell(this.borders, width);
		}

		//Translated from - public boolean equals(java.lang.Object obj)
		public override bool Equals(System.Object obj)
		{
			return obj is CoveredCell && this.eq((CoveredCell)obj);
		}

		//Translated from - public boolean eq(CoveredCell obj)
		public virtual bool eq(CoveredCell obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// A cell is equal only when both its borders and its width are equal.
			if (eqBorders(this, obj) && eqWidth(this, obj))
			{
				return true;
			}
			return false;
		}

		//Translated from - private static boolean eqBorders(CoveredCell o1, CoveredCell o2)
		private static bool eqBorders(CoveredCell o1, CoveredCell o2)
		{
			genrap.geom.converter.evdom.types.TableCellBorders v1 = o1.getBorders();
			genrap.geom.converter.evdom.types.TableCellBorders v2 = o2.getBorders();
			if (v1 == null?v2 == null:v1.eq(v2))
			{
				return true;
			}
			return false;
		}

		//Translated from - private static boolean eqWidth(CoveredCell o1, CoveredCell o2)
		private static bool eqWidth(CoveredCell o1, CoveredCell o2)
		{
			Length v1 = o1.getWidth();
			Length v2 = o2.getWidth();
			if (v1 == null?v2 == null:v1.eq(v2))
			{
				return true;
			}
			return false;
		}

		//Translated from - public java.lang.String toString()
		public override System.String ToString()
		{
			java.lang.StringBuffer strBuff = new java.lang.StringBuffer();
			strBuff.append("{");
			strBuff.append("borders=");
			strBuff.append(this.getBorders());
			strBuff.append(", ");
			strBuff.append("width=");
			strBuff.append(this.getWidth());
			strBuff.append("}");
			return strBuff.ToString();
		}

		//Translated from - public int hashCode()
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				// Each field gets its own offset, so swapping equal hashes between the two fields
				// changes the result.
				h = h ^ (this.borders.GetHashCode() + 1958539895);
				h = h ^ (this.width.GetHashCode() + -1592165770);
				// Zero marks the cache as empty, so a zero hash is replaced to keep it from being
				// recomputed.
				this.hash = h != 0?h:TYPE_HASH;
			}
			return this.hash;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
