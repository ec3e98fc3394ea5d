using System;
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.lang;
using java.lang;

using genrap.reportschema.document;

namespace genrap.manip.intf.types
{
	/// <remarks>
	/// Modul typów wykorzystywanych przez interfejs manipulatora raportu
	/// </remarks>
	/// <summary>
	/// Reprezentuje informację o obecności na stronie innej treści niż zwykła treść paginacji
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ManipSpecialHeadersPresence : ImmObject
	{
		/// <summary>
		/// Per-type seed mixed into the hash.
		/// </summary>
		private const int TYPE_HASH = -1841149463;
		private int hash;
		/// <summary>
		/// Przypisanie obiektów do sekcji da pierwszą stronę raportu
		/// </summary>
		private readonly bool firstPageHFPresent;
		/// <summary>
		/// Przypisanie obiektów do sekcji da ostatnią stronę raportu
		/// </summary>
		private readonly bool lastPageHFPresent;
		/// <summary>
		/// Konstruktor typu
		/// </summary>
		ManipSpecialHeadersPresence(bool firstPageHFPresent, bool lastPageHFPresent)
		{
			this.hash = 0;
			this.firstPageHFPresent = firstPageHFPresent;
			this.lastPageHFPresent = lastPageHFPresent;
		}
		/// <summary>
		/// Metoda makety - tworzy instancję typu
		/// </summary>
		public static ManipSpecialHeadersPresence create(bool firstPageHFPresent, bool lastPageHFPresent)
		{
			// These checks always pass because booleans carry no null case.
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new ManipSpecialHeadersPresence(firstPageHFPresent, lastPageHFPresent);
		}
		/// <summary>
		/// Funkcja pobierająca stan pola rekordu
		/// </summary>
		public virtual bool getFirstPageHFPresent()
		{
			return firstPageHFPresent;
		}
		/// <summary>
		/// Funkcja pobierająca stan pola rekordu
		/// </summary>
		public virtual bool getLastPageHFPresent()
		{
			return lastPageHFPresent;
		}
		/// <summary>
		/// Funkcja ustawiająca stan pola rekordu (zwraca zaktualizowany rekord ManipSpecialHeadersPresence)
		/// </summary>
		public virtual ManipSpecialHeadersPresence setFirstPageHFPresent(bool firstPageHFPresent)
		{
			SchemaException.ensure(true);
			// Only firstPageHFPresent changes, and lastPageHFPresent is copied from this record.
			return new ManipSpecialHeadersPresence(firstPageHFPresent, lastPageHFPresent);
		}
		/// <summary>
		/// Zwraca nowy rekord z inaczej ustawionym polem
		/// </summary>
		public virtual ManipSpecialHeadersPresence setLastPageHFPresent(bool lastPageHFPresent)
		{
			SchemaException.ensure(true);
			// Only lastPageHFPresent changes, and firstPageHFPresent is copied from this record.
			return new ManipSpecialHeadersPresence(firstPageHFPresent, lastPageHFPresent);
		}
		/// <summary>
		/// Metoda Object.equals
		/// </summary>
		public override bool Equals(object obj)
		{
			return (obj is ManipSpecialHeadersPresence && eq((ManipSpecialHeadersPresence)obj)) ? true : false;
		}
		/// <summary>
		/// Metoda eq pozwalająca na porównywanie rekordów
		/// </summary>
		public virtual bool eq(ManipSpecialHeadersPresence obj)
		{
			if (obj == null)
			    return false;
			// The records are equal only when both flags match.
			return (this == obj || (eqFirstPageHFPresent(this, obj) && eqLastPageHFPresent(this, obj))) ? true : false;
		}
		private static bool eqFirstPageHFPresent(ManipSpecialHeadersPresence o1, ManipSpecialHeadersPresence o2)
		{
			bool f1 = o1.getFirstPageHFPresent();
			bool f2 = o2.getFirstPageHFPresent();
			return ((f1 == f2 ? true : false) ? true : false);
		}
		private static bool eqLastPageHFPresent(ManipSpecialHeadersPresence o1, ManipSpecialHeadersPresence o2)
		{
			bool f1 = o1.getLastPageHFPresent();
			bool f2 = o2.getLastPageHFPresent();
			return ((f1 == f2 ? true : false) ? true : false);
		}
		/// <summary>
		/// Metoda Object.toString
		/// </summary>
		public override System.String ToString()
		{
			StringBuffer b = new StringBuffer();
			b.append("{");
			b.append("firstPageHFPresent=");
			b.append(getFirstPageHFPresent());
			b.append(", ");
			b.append("lastPageHFPresent=");
			b.append(getLastPageHFPresent());
			b.append("}");
			return b.ToString();
		}
		/// <summary>
		/// Metoda Object.hashCode
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Each flag picks one of two constants that are bitwise complements, for example
				// ~704424110 = -704424111. True and false therefore flip every bit of that flag's
				// contribution.
				h ^= (int)(!firstPageHFPresent ? -704424111 : 704424110);
				h ^= (int)(!lastPageHFPresent ? -657285609 : 657285608);
				// A zero result is replaced by TYPE_HASH so the cached value stays distinguishable
				// from uncomputed.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
		/// <summary>
		/// Metoda Object.clone
		/// </summary>
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
