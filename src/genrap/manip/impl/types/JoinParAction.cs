/*
 * Immutable value pairing a position with a paragraph length, both unchecked ints. create and the
 * two setters each return a new object and leave the receiver as it was. eq compares pos and
 * parLen, and Equals applies it only to other JoinParAction objects. GetHashCode mixes the same
 * two fields and caches the result in hash.
 */
namespace genrap.manip.impl.types
{
	public class JoinParAction : schema.runtime.datatypes.ImmObject
	{
		private int pos;
		private int parLen;
		/// <summary>
		/// hash starts at 0, the marker GetHashCode uses for a value not yet computed.
		/// </summary>
		private JoinParAction(int pos, int parLen)
		{
			this.hash = 0;
			this.pos = pos;
			this.parLen = parLen;
		}
		public static JoinParAction create(int pos, int parLen)
		{
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			return new JoinParAction(pos, parLen);
		}
		public virtual int getPos()
		{
			return this.pos;
		}
		public virtual int getParLen()
		{
			return this.parLen;
		}
		public virtual JoinParAction setPos(int pos)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new JoinParAction(pos, this.parLen);
		}
		public virtual JoinParAction setParLen(int parLen)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new JoinParAction(this.pos, parLen);
		}
		public override bool Equals(object obj)
		{
			int num;
			if (obj is JoinParAction && this.eq((JoinParAction)obj))
			{
				num = 1;
			}
			else
			{
				num = 0;
			}
			return num != 0;
		}
		public virtual bool eq(JoinParAction obj)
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
			if (!JoinParAction.eqPos(this, obj) || !JoinParAction.eqParLen(this, obj))
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			return num != 0;
		}
		private static bool eqPos(JoinParAction o1, JoinParAction o2)
		{
			int i = o1.getPos();
			int i2 = o2.getPos();
			return i == i2;
		}
		private static bool eqParLen(JoinParAction o1, JoinParAction o2)
		{
			int i = o1.getParLen();
			int i2 = o2.getParLen();
			return i == i2;
		}
		public override string ToString()
		{
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("pos=");
			stringBuffer.append(this.getPos());
			stringBuffer.append(", ");
			stringBuffer.append("parLen=");
			stringBuffer.append(this.getParLen());
			stringBuffer.append("}");
			return stringBuffer.ToString();
		}
		public override int GetHashCode()
		{
			// For pos 3 and parLen 10 the result is TYPE_HASH ^ (3 + 1227385604) ^ (10 +
			// 1975055108); if that comes to 0, TYPE_HASH is stored instead so the cache test still
			// works.
			if (this.hash == 0)
			{
				int num = -697118675;
				num ^= this.pos + 1227385604;
				num ^= this.parLen + 1975055108;
				if (num != 0)
				{
					this.hash = num;
				}
				else
				{
					this.hash = -697118675;
				}
			}
			return this.hash;
		}
		/// <summary>
		/// Returns a shallow copy made by object.MemberwiseClone, so the cached hash is copied
		/// along with pos and parLen.
		/// </summary>
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		private const int TYPE_HASH = -697118675;
		private int hash;
	}
}
