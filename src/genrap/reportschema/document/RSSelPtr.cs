/*
 * Pairs an int position with an RSSelElemPtr as an immutable value. create and setElemPtr reject a
 * null element pointer through SchemaException.ensure, and both setters return new instances.
 * Equality needs both the position and the element pointer to match, and the hash mixes both and
 * is cached after the first call.
 */
namespace genrap.reportschema.document
{
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using schema.runtime.err;
	using System;
	using ocean.common;
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSSelPtr : schema.runtime.datatypes.ImmObject
	{
		private  int       hash          = 0;
		private  const int TYPE_HASH     = 2714069;

		private readonly int pos;
		private readonly RSSelElemPtr elemPtr;
		private RSSelPtr(int pos, RSSelElemPtr elemPtr)
		{
			this.pos = pos;
			this.elemPtr = elemPtr;
		}

		public static RSSelPtr create(int pos, RSSelElemPtr elemPtr)
		{
			SchemaException.ensure(true);
			// GetHashCode dereferences elemPtr without a null test, so this check is what keeps it
			// from failing; pos accepts any int.
			SchemaException.ensure(elemPtr != null);
			return new RSSelPtr(pos, elemPtr);
		}

		public virtual int getPos()
		{
			return this.pos;
		}

		public virtual RSSelElemPtr getElemPtr()
		{
			return this.elemPtr;
		}

		public virtual RSSelPtr setPos(int pos)
		{
			SchemaException.ensure(true);
			return new RSSelPtr(pos, this.elemPtr);
		}

		public virtual RSSelPtr setElemPtr(RSSelElemPtr elemPtr)
		{
			SchemaException.ensure(elemPtr != null);
			return new RSSelPtr(this.pos, elemPtr);
		}

		public override bool Equals(Object obj)
		{
			return obj is RSSelPtr && this.eq((RSSelPtr)obj);
		}

		public virtual bool eq(RSSelPtr obj)
		{			
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}

			// Positions are compared first, so pointers at different positions are rejected before
			// their element pointers are looked at.
			return eqPos(this, obj) && eqElemPtr(this, obj);
		}

		private static bool eqPos(RSSelPtr o1, RSSelPtr o2)
		{
			int v1 = o1.getPos();
			int v2 = o2.getPos();
			return v1 == v2;
		}

		private static bool eqElemPtr(RSSelPtr o1, RSSelPtr o2)
		{
			RSSelElemPtr v1 = o1.getElemPtr();
			RSSelElemPtr v2 = o2.getElemPtr();
			if (v1 == null) {
				if (v2 != null) {
					return false;
				}
			} else if (v2 == null || !v1.eq(v2)) {
				return false;
			}
			return true;
		}

		public override String ToString()
		{
			// For example, position 3 with a page-break pointer prints as "{pos=3,
			// elemPtr=pageBr}".
			java.lang.StringBuffer result = new java.lang.StringBuffer();
			result.append("{");
			result.append("pos=");
			result.append(this.getPos());
			result.append(", ");
			result.append("elemPtr=");
			result.append(this.getElemPtr());
			result.append("}");
			return result.ToString();
		}

		public override int GetHashCode()
		{
			// Zero marks an uncomputed hash, and a computed zero is replaced by TYPE_HASH so the
			// cache never holds that marker.
			if (hash == 0) {
				int result = TYPE_HASH;
				result ^= pos + 1227385604;
				result ^= elemPtr.GetHashCode() + 228438415;
				hash = result != 0 ? result : TYPE_HASH;
			}
			return hash;
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

	}
}
