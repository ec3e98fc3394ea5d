/*
 * Pairs a content element pointer with a position in one immutable value that compares by content.
 * create and both setters require a non-null pointer and return new instances, and they never
 * alter the receiver. Equality compares the pointer and then parPos, and the hash code mixes the
 * same two fields and is cached after the first call.
 */
using genrap.reportschema.selAndPtrs;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.manip.impl.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ManipImagePtr : ImmObject
	{
		/// <summary>
		/// Cache slot for GetHashCode, where 0 means empty.
		/// </summary>
		private int hash;

		private readonly RSContentElemPtr contElemPtr;

		private readonly int parPos;

		private const int TYPE_HASH = -2102716780;

		private ManipImagePtr(RSContentElemPtr contElemPtr, int parPos)
		{
			hash = 0;

			this.contElemPtr = contElemPtr;
			this.parPos = parPos;
		}

		/// <summary>
		/// Only the pointer is checked, so parPos may be any int.
		/// </summary>
		public static ManipImagePtr create(RSContentElemPtr contElemPtr, int parPos)
		{
			SchemaException.ensure(contElemPtr != null);
			SchemaException.ensure(true);
			return new ManipImagePtr(contElemPtr, parPos);
		}

		public virtual RSContentElemPtr getContElemPtr()
		{
			return contElemPtr;
		}

		public virtual int getParPos()
		{
			return parPos;
		}

		public virtual ManipImagePtr setContElemPtr(RSContentElemPtr contElemPtr)
		{
			SchemaException.ensure(contElemPtr != null);
			return new ManipImagePtr(contElemPtr, parPos);
		}

		public virtual ManipImagePtr setParPos(int parPos)
		{
			SchemaException.ensure(true);
			return new ManipImagePtr(contElemPtr, parPos);
		}

		public override bool Equals(object obj)
		{
			return obj is ManipImagePtr && eq((ManipImagePtr)obj);
		}

		/// <summary>
		/// A null argument gives false. Otherwise the pointer is compared with eq and then parPos
		/// with ==.
		/// </summary>
		public virtual bool eq(ManipImagePtr obj)
		{
			if (obj == null)
			{
				return false;
			}

			if ((object)this == obj)
			{
				return true;
			}

			return eqContElemPtr(this, obj) && eqParPos(this, obj);
		}

		private static bool eqContElemPtr(ManipImagePtr o1, ManipImagePtr o2)
		{
			RSContentElemPtr v1 = o1.getContElemPtr();
			RSContentElemPtr v2 = o2.getContElemPtr();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}

		private static bool eqParPos(ManipImagePtr o1, ManipImagePtr o2)
		{
			int v1 = o1.getParPos();
			int v2 = o2.getParPos();
			return v1 == v2;
		}

		public override string ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("contElemPtr=");
			sb.append(getContElemPtr());
			sb.append(", ");
			sb.append("parPos=");
			sb.append(getParPos());
			sb.append("}");
			return sb.ToString();
		}

		/// <summary>
		/// contElemPtr and parPos each get a fixed offset before the XOR into TYPE_HASH. If
		/// everything cancels to 0, TYPE_HASH is cached instead, so the zero check does not miss on
		/// later calls.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int r = TYPE_HASH;
				r ^= contElemPtr.GetHashCode() + 701474301;
				r ^= parPos + 1975059267;
				hash = r == 0 ? TYPE_HASH : r;
			}

			return hash;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
