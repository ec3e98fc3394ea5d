/*
 * Holds an immutable triple of a position, a content element pointer and a barcode, and compares
 * it by value. Instances come only from create or from the set methods, and each of those builds a
 * new object without changing the receiver. Equality goes through eq, which compares the three
 * fields in order. GetHashCode combines the same three fields and caches the result in the one
 * mutable field.
 */
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.manip.impl.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ManipBarcodePtr : ImmObject
	{
		/// <summary>
		/// Cached hash code, where 0 means not computed yet; GetHashCode always stores a nonzero
		/// value here.
		/// </summary>
		private int hash;

		private readonly int pos;

		private readonly RSContentElemPtr contentElemPtr;

		private readonly RSBarcode barcode;

		private const int TYPE_HASH = 126258447;

		private ManipBarcodePtr(int pos, RSContentElemPtr contentElemPtr, RSBarcode barcode)
		{
			hash = 0;

			this.pos = pos;
			this.contentElemPtr = contentElemPtr;
			this.barcode = barcode;
		}

		/// <summary>
		/// Rejects a null content element pointer or barcode through SchemaException.ensure, while
		/// pos may be any int, including negatives.
		/// </summary>
		public static ManipBarcodePtr create(int pos, RSContentElemPtr contentElemPtr, RSBarcode barcode)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(contentElemPtr != null);
			SchemaException.ensure(barcode != null);
			return new ManipBarcodePtr(pos, contentElemPtr, barcode);
		}

		public virtual int getPos()
		{
			return pos;
		}

		public virtual RSContentElemPtr getContentElemPtr()
		{
			return contentElemPtr;
		}

		public virtual RSBarcode getBarcode()
		{
			return barcode;
		}

		public virtual ManipBarcodePtr setPos(int pos)
		{
			SchemaException.ensure(true);
			return new ManipBarcodePtr(pos, contentElemPtr, barcode);
		}

		public virtual ManipBarcodePtr setContentElemPtr(RSContentElemPtr contentElemPtr)
		{
			SchemaException.ensure(contentElemPtr != null);
			return new ManipBarcodePtr(pos, contentElemPtr, barcode);
		}

		public virtual ManipBarcodePtr setBarcode(RSBarcode barcode)
		{
			SchemaException.ensure(barcode != null);
			return new ManipBarcodePtr(pos, contentElemPtr, barcode);
		}

		public override bool Equals(object obj)
		{
			return obj is ManipBarcodePtr && eq((ManipBarcodePtr)obj);
		}

		/// <summary>
		/// Returns false for null and true at once for the same reference. Otherwise it is true
		/// only when pos, contentElemPtr and barcode all match, and the &amp;&amp; chain stops at
		/// the first mismatch.
		/// </summary>
		public virtual bool eq(ManipBarcodePtr obj)
		{
			if (obj == null)
			{
				return false;
			}

			if ((object)this == obj)
			{
				return true;
			}

			return eqPos(this, obj) && eqContentElemPtr(this, obj) && eqBarcode(this, obj);
		}

		private static bool eqPos(ManipBarcodePtr o1, ManipBarcodePtr o2)
		{
			int v1 = o1.getPos();
			int v2 = o2.getPos();
			return v1 == v2;
		}

		private static bool eqContentElemPtr(ManipBarcodePtr o1, ManipBarcodePtr o2)
		{
			RSContentElemPtr v1 = o1.getContentElemPtr();
			RSContentElemPtr v2 = o2.getContentElemPtr();
			// Two nulls count as equal here, although create and the setters never let a null in.
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}

		private static bool eqBarcode(ManipBarcodePtr o1, ManipBarcodePtr o2)
		{
			RSBarcode v1 = o1.getBarcode();
			RSBarcode v2 = o2.getBarcode();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}

		public override string ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("pos=");
			sb.append(getPos());
			sb.append(", ");
			sb.append("contentElemPtr=");
			sb.append(getContentElemPtr());
			sb.append(", ");
			sb.append("barcode=");
			sb.append(getBarcode());
			sb.append("}");
			return sb.ToString();
		}

		/// <summary>
		/// Each field gets its own offset before being XORed into TYPE_HASH. A result of exactly 0
		/// is replaced by TYPE_HASH, because 0 marks an empty cache and would otherwise force a
		/// recompute on every call.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int r = TYPE_HASH;
				r ^= pos + 1227385604;
				r ^= contentElemPtr.GetHashCode() + 1311236982;
				r ^= barcode.GetHashCode() + 1557711152;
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
