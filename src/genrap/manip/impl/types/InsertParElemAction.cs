/*
 * Immutable value pairing an insertion position with a paragraph position, both plain ints with no
 * range check. Instances come only from create or the setters, and each of them builds a new
 * object, so a value never changes after construction except for the lazily filled hash cache.
 * Equals narrows the type and defers to eq, which compares both fields. GetHashCode mixes the same
 * two fields, so equal values hash alike.
 */
namespace genrap.manip.impl.types
{
	public class InsertParElemAction : schema.runtime.datatypes.ImmObject
	{
		private int pos;
		private int parPos;
		/// <summary>
		/// Private, so construction goes through create or the setters; hash starts at 0, which
		/// GetHashCode reads as not yet computed.
		/// </summary>
		private InsertParElemAction(int pos, int parPos)
		{
			this.hash = 0;
			this.pos = pos;
			this.parPos = parPos;
		}
		public static InsertParElemAction create(int pos, int parPos)
		{
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			return new InsertParElemAction(pos, parPos);
		}
		public virtual int getPos()
		{
			return this.pos;
		}
		public virtual int getParPos()
		{
			return this.parPos;
		}
		public virtual InsertParElemAction setPos(int pos)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new InsertParElemAction(pos, this.parPos);
		}
		public virtual InsertParElemAction setParPos(int parPos)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new InsertParElemAction(this.pos, parPos);
		}
		public override bool Equals(object obj)
		{
			int num;
			if (obj is InsertParElemAction && this.eq((InsertParElemAction)obj))
			{
				num = 1;
			}
			else
			{
				num = 0;
			}
			return num != 0;
		}
		public virtual bool eq(InsertParElemAction obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			int num;
			if (!InsertParElemAction.eqPos(this, obj) || !InsertParElemAction.eqParPos(this, obj))
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			return num != 0;
		}
		private static bool eqPos(InsertParElemAction o1, InsertParElemAction o2)
		{
			int i = o1.getPos();
			int i2 = o2.getPos();
			return i == i2;
		}
		private static bool eqParPos(InsertParElemAction o1, InsertParElemAction o2)
		{
			int i = o1.getParPos();
			int i2 = o2.getParPos();
			return i == i2;
		}
		public override string ToString()
		{
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("pos=");
			stringBuffer.append(this.getPos());
			stringBuffer.append(", ");
			stringBuffer.append("parPos=");
			stringBuffer.append(this.getParPos());
			stringBuffer.append("}");
			return stringBuffer.ToString();
		}
		public override int GetHashCode()
		{
			// For pos 5 and parPos 7 the cached value is TYPE_HASH ^ (5 + 1227385604) ^ (7 +
			// 1975059267); a zero result is swapped for TYPE_HASH so that 0 keeps meaning not
			// computed.
			if (this.hash == 0)
			{
				int num = -812978227;
				num ^= this.pos + 1227385604;
				num ^= this.parPos + 1975059267;
				if (num != 0)
				{
					this.hash = num;
				}
				else
				{
					this.hash = -812978227;
				}
			}
			return this.hash;
		}
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		private const int TYPE_HASH = -812978227;
		private int hash;
	}
}
