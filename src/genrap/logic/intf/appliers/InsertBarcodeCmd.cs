/*
 * Wraps one non-null BarcodeDesc in a command object whose field is readonly. The object is made
 * through create, and setBarcode builds a replacement from its argument alone. Equality delegates
 * to BarcodeDesc.eq, and the hash is computed on first use and then cached.
 */
namespace genrap.logic.intf.appliers
{
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using java.lang;
	using genrap.reportschema.document;	
	using schema.runtime.datatypes;	
	using schema.runtime.err;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class InsertBarcodeCmd : ImmObject
	{
		private readonly BarcodeDesc barcode;

		/// <summary>
		/// Starting value for the hash, and the fallback stored when the XOR result is zero.
		/// </summary>
		private const int TYPE_HASH = 120971347;

		private int hash;

		private InsertBarcodeCmd(BarcodeDesc barcode)
		{
			hash = 0;
			this.barcode = barcode;
		}

		public static InsertBarcodeCmd create(BarcodeDesc barcode)
		{
			SchemaException.ensure(barcode != null);
			return new InsertBarcodeCmd(barcode);
		}

		public virtual BarcodeDesc getBarcode()
		{
			return barcode;
		}

		/// <summary>
		/// With a single field the receiver adds nothing, so the result matches create(barcode)
		/// apart from identity.
		/// </summary>
		public virtual InsertBarcodeCmd setBarcode(BarcodeDesc barcode)
		{
			SchemaException.ensure(barcode != null);
			return new InsertBarcodeCmd(barcode);
		}

		public override bool Equals(object obj)
		{
			return obj is InsertBarcodeCmd && eq((InsertBarcodeCmd) obj);
		}

		public virtual bool eq(InsertBarcodeCmd obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object) this == (object) obj)
			{
				return true;
			}
			return eqBarcode(this, obj);
		}

		private static bool eqBarcode(InsertBarcodeCmd o1, InsertBarcodeCmd o2)
		{
			BarcodeDesc a = o1.getBarcode();
			BarcodeDesc b = o2.getBarcode();
			// Two nulls count as equal, one null does not, and otherwise BarcodeDesc.eq decides.
			// The virtual getter is used, so a subclass override is respected.
			return (a == null) ? (b == null) : (b != null && a.eq(b));
		}

		public override string ToString()
		{
			StringBuffer a = new StringBuffer();
			a.append("{");
			a.append("barcode=");
			a.append((object) getBarcode());
			a.append("}");
			return a.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int a = TYPE_HASH;
				a ^= (barcode.GetHashCode() + 1557711152);
				// 0 means the hash has not been computed, so a zero XOR result is stored as
				// TYPE_HASH instead.
				hash = ((a != 0) ? a : TYPE_HASH);
			}
			return hash;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
