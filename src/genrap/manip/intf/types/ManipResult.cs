using System;
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.lang;
using java.lang;

using genrap.reportschema;
using genrap.reportschema.document;

namespace genrap.manip.intf.types
{
	/// <remarks>
	/// Modul typów wykorzystywanych przez interfejs manipulatora raportu
	/// </remarks>
	/// <summary>
	/// Reprezentuje wynik działania manipulatora
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ManipResult : ImmObject
	{
		/// <summary>
		/// Fixed seed that separates this record type's hashes from those of other record types.
		/// </summary>
		private const int TYPE_HASH = 1607293790;
		/// <summary>
		/// Cached hash, where zero means not yet computed.
		/// </summary>
		private int hash;
		/// <summary>
		/// Raport po przetworzeniu
		/// </summary>
		private readonly ReportSchema report;
		/// <summary>
		/// Ewentualny podział stron raportu
		/// </summary>
		private readonly RSLinePtrs pageBreaks;
		/// <summary>
		/// Pozycja kursora
		/// </summary>
		private readonly CaretResult caret;
		/// <summary>
		/// Historia pozycji kursora
		/// </summary>
		private readonly RSDualCaretArray caretArray;
		/// <summary>
		/// Ewentualnie odnaleziony wyrażenie pod kursorem
		/// </summary>
		private readonly ExprResult currentExpr;
		/// <summary>
		/// Konstruktor typu
		/// </summary>
		ManipResult(ReportSchema report, RSLinePtrs pageBreaks, CaretResult caret, RSDualCaretArray caretArray, ExprResult currentExpr)
		{
			this.hash = 0;
			this.report = report;
			this.pageBreaks = pageBreaks;
			this.caret = caret;
			this.caretArray = caretArray;
			this.currentExpr = currentExpr;
		}
		/// <summary>
		/// Metoda makety - tworzy instancję typu
		/// </summary>
		public static ManipResult create(ReportSchema report, RSLinePtrs pageBreaksOrNull, CaretResult caret, RSDualCaretArray caretArray, ExprResult currentExpr)
		{
			// Report, caret, caretArray and currentExpr are required. Only pageBreaks may be null.
			SchemaException.ensure((report == null ? 0 : 1) != 0);
			SchemaException.ensure((caret == null ? 0 : 1) != 0);
			SchemaException.ensure((caretArray == null ? 0 : 1) != 0);
			SchemaException.ensure((currentExpr == null ? 0 : 1) != 0);
			// The constructor is private, so create and the setters are the only ways to build a
			// record. That keeps the non-null rule in force.
			return new ManipResult(report, pageBreaksOrNull, caret, caretArray, currentExpr);
		}
		/// <summary>
		/// Funkcja pobierająca stan pola rekordu
		/// </summary>
		public virtual ReportSchema getReport()
		{
			return report;
		}
		/// <summary>
		/// Funkcja pobierająca stan pola rekordu
		/// </summary>
		public virtual RSLinePtrs tryGetPageBreaks()
		{
			return pageBreaks;
		}
		/// <summary>
		/// Funkcja pobierająca stan pola rekordu
		/// </summary>
		public virtual CaretResult getCaret()
		{
			return caret;
		}
		/// <summary>
		/// Funkcja pobierająca stan pola rekordu
		/// </summary>
		public virtual RSDualCaretArray getCaretArray()
		{
			return caretArray;
		}
		/// <summary>
		/// Funkcja pobierająca stan pola rekordu
		/// </summary>
		public virtual ExprResult getCurrentExpr()
		{
			return currentExpr;
		}
		/// <summary>
		/// Funkcja ustawiająca stan pola rekordu (zwraca zaktualizowany rekord ManipResult)
		/// </summary>
		public virtual ManipResult setReport(ReportSchema report)
		{
			SchemaException.ensure((report == null ? 0 : 1) != 0);
			// The new record shares all other field references with this one.
			return new ManipResult(report, pageBreaks, caret, caretArray, currentExpr);
		}
		/// <summary>
		/// Zwraca nowy rekord z inaczej ustawionym polem
		/// </summary>
		public virtual ManipResult setPageBreaks(RSLinePtrs pageBreaksOrNull)
		{
			// Passing null clears the page breaks in the returned record.
			return new ManipResult(report, pageBreaksOrNull, caret, caretArray, currentExpr);
		}
		/// <summary>
		/// Zwraca nowy rekord z inaczej ustawionym polem
		/// </summary>
		public virtual ManipResult setCaret(CaretResult caret)
		{
			SchemaException.ensure((caret == null ? 0 : 1) != 0);
			return new ManipResult(report, pageBreaks, caret, caretArray, currentExpr);
		}
		/// <summary>
		/// Zwraca nowy rekord z inaczej ustawionym polem
		/// </summary>
		public virtual ManipResult setCaretArray(RSDualCaretArray caretArray)
		{
			SchemaException.ensure((caretArray == null ? 0 : 1) != 0);
			return new ManipResult(report, pageBreaks, caret, caretArray, currentExpr);
		}
		/// <summary>
		/// Zwraca nowy rekord z inaczej ustawionym polem
		/// </summary>
		public virtual ManipResult setCurrentExpr(ExprResult currentExpr)
		{
			SchemaException.ensure((currentExpr == null ? 0 : 1) != 0);
			return new ManipResult(report, pageBreaks, caret, caretArray, currentExpr);
		}
		/// <summary>
		/// Metoda Object.equals
		/// </summary>
		public override bool Equals(object obj)
		{
			return (obj is ManipResult && eq((ManipResult)obj)) ? true : false;
		}
		/// <summary>
		/// Metoda eq pozwalająca na porównywanie rekordów
		/// </summary>
		public virtual bool eq(ManipResult obj)
		{
			if (obj == null)
			    return false;
			// Equality requires every one of the five fields to match, with null page breaks equal
			// only to null.
			return (this == obj || (eqReport(this, obj) && eqPageBreaks(this, obj) && eqCaret(this, obj) && eqCaretArray(this, obj) && eqCurrentExpr(this, obj))) ? true : false;
		}
		private static bool eqReport(ManipResult o1, ManipResult o2)
		{
			ReportSchema f1 = o1.getReport();
			ReportSchema f2 = o2.getReport();
			return ((f1 == null ? (f2 == null ? true : false) : (f2 != null && f1.eq(f2) ? true : false)) ? true : false);
		}
		private static bool eqPageBreaks(ManipResult o1, ManipResult o2)
		{
			RSLinePtrs f1 = o1.tryGetPageBreaks();
			RSLinePtrs f2 = o2.tryGetPageBreaks();
			return ((f1 == null ? (f2 == null ? true : false) : (f2 != null && f1.eq(f2) ? true : false)) ? true : false);
		}
		private static bool eqCaret(ManipResult o1, ManipResult o2)
		{
			CaretResult f1 = o1.getCaret();
			CaretResult f2 = o2.getCaret();
			return ((f1 == null ? (f2 == null ? true : false) : (f2 != null && f1.eq(f2) ? true : false)) ? true : false);
		}
		private static bool eqCaretArray(ManipResult o1, ManipResult o2)
		{
			RSDualCaretArray f1 = o1.getCaretArray();
			RSDualCaretArray f2 = o2.getCaretArray();
			return ((f1 == null ? (f2 == null ? true : false) : (f2 != null && f1.eq(f2) ? true : false)) ? true : false);
		}
		private static bool eqCurrentExpr(ManipResult o1, ManipResult o2)
		{
			ExprResult f1 = o1.getCurrentExpr();
			ExprResult f2 = o2.getCurrentExpr();
			return ((f1 == null ? (f2 == null ? true : false) : (f2 != null && f1.eq(f2) ? true : false)) ? true : false);
		}
		/// <summary>
		/// Metoda Object.toString
		/// </summary>
		public override System.String ToString()
		{
			StringBuffer b = new StringBuffer();
			b.append("{");
			b.append("report=");
			b.append((System.Object)getReport());
			b.append(", ");
			b.append("pageBreaks=");
			b.append((System.Object)tryGetPageBreaks());
			b.append(", ");
			b.append("caret=");
			b.append((System.Object)getCaret());
			b.append(", ");
			b.append("caretArray=");
			b.append((System.Object)getCaretArray());
			b.append(", ");
			b.append("currentExpr=");
			b.append((System.Object)getCurrentExpr());
			b.append("}");
			return b.ToString();
		}
		/// <summary>
		/// Metoda Object.hashCode
		/// </summary>
		public override int GetHashCode()
		{
			// The hash is computed once and then reused, which is valid because the fields are
			// immutable.
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Only pageBreaks needs a null branch. The other four fields are guaranteed
				// non-null by create and the setters.
				h ^= (int)(report.GetHashCode() + 2035981956);
				h ^= (int)(pageBreaks != null ? pageBreaks.GetHashCode() + -1296248813 : -1296248813);
				h ^= (int)(caret.GetHashCode() + -1610861517);
				h ^= (int)(caretArray.GetHashCode() + 341112294);
				h ^= (int)(currentExpr.GetHashCode() + 97161150);
				// TYPE_HASH is stored instead of zero, so a zero result is not recomputed on every
				// call.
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
