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
	/// Stan prezentacji paragrafu
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ManipParStyle : ImmObject
	{
		/// <summary>
		/// Fixed seed for this record's hash, so two record types with equal field hashes still
		/// tend to differ.
		/// </summary>
		private const int TYPE_HASH = -84377455;
		/// <summary>
		/// Cached hash. Zero means not yet computed, which is why GetHashCode never stores zero.
		/// </summary>
		private int hash;
		/// <summary>
		/// Ustawienia czcionki
		/// </summary>
		private readonly ManipFontStyle font;
		/// <summary>
		/// Ustawienia tabulatorów
		/// </summary>
		private readonly ManipHTabPosModify hTabPos;
		/// <summary>
		/// Wyrównanie paragrafu w pionie
		/// </summary>
		private readonly RSVAlign vAlign;
		/// <summary>
		/// Wyrównanie paragrafu w poziomie
		/// </summary>
		private readonly RSHAlign hAlign;
		/// <summary>
		/// Ustawienia marginesów
		/// </summary>
		private readonly ParMargin margin;
		/// <summary>
		/// Ustawienia interlinii
		/// </summary>
		private readonly RSLineSpacing lineSpacing;
		/// <summary>
		/// Wcięcia w paragrafie
		/// </summary>
		private readonly RSTextIndent textIndentation;
		/// <summary>
		/// Rodzaj wyrównania w pionie
		/// </summary>
		private readonly RSTextAlign textAlign;
		/// <summary>
		/// Kierunek pisania w paragrafie
		/// </summary>
		private readonly RSDirection direction;
		/// <summary>
		/// Konstruktor typu
		/// </summary>
		ManipParStyle(ManipFontStyle font, ManipHTabPosModify hTabPos, RSVAlign vAlign, RSHAlign hAlign, ParMargin margin, RSLineSpacing lineSpacing, RSTextIndent textIndentation, RSTextAlign textAlign, RSDirection direction)
		{
			// The hash starts uncomputed. It is safe to cache later because every field is
			// readonly.
			this.hash = 0;
			this.font = font;
			this.hTabPos = hTabPos;
			this.vAlign = vAlign;
			this.hAlign = hAlign;
			this.margin = margin;
			this.lineSpacing = lineSpacing;
			this.textIndentation = textIndentation;
			this.textAlign = textAlign;
			this.direction = direction;
		}
		/// <summary>
		/// Metoda makety - tworzy instancję typu
		/// </summary>
		public static ManipParStyle create(ManipFontStyle font, ManipHTabPosModify hTabPosOrNull, RSVAlign vAlignOrNull, RSHAlign hAlignOrNull, ParMargin margin, RSLineSpacing lineSpacingOrNull, RSTextIndent textIndentationOrNull, RSTextAlign textAlignOrNull, RSDirection directionOrNull)
		{
			// Font and margin are the only required fields. GetHashCode relies on this and calls
			// them without a null check.
			SchemaException.ensure((font == null ? 0 : 1) != 0);
			SchemaException.ensure((margin == null ? 0 : 1) != 0);
			// Every other argument may be null, meaning the setting is left unspecified.
			return new ManipParStyle(font, hTabPosOrNull, vAlignOrNull, hAlignOrNull, margin, lineSpacingOrNull, textIndentationOrNull, textAlignOrNull, directionOrNull);
		}
		/// <summary>
		/// Funkcja pobierająca stan pola rekordu
		/// </summary>
		public virtual ManipFontStyle getFont()
		{
			return font;
		}
		/// <summary>
		/// Funkcja pobierająca stan pola rekordu
		/// </summary>
		public virtual ManipHTabPosModify tryGetHTabPos()
		{
			return hTabPos;
		}
		/// <summary>
		/// Funkcja pobierająca stan pola rekordu
		/// </summary>
		public virtual RSVAlign tryGetVAlign()
		{
			return vAlign;
		}
		/// <summary>
		/// Funkcja pobierająca stan pola rekordu
		/// </summary>
		public virtual RSHAlign tryGetHAlign()
		{
			return hAlign;
		}
		/// <summary>
		/// Funkcja pobierająca stan pola rekordu
		/// </summary>
		public virtual ParMargin getMargin()
		{
			return margin;
		}
		/// <summary>
		/// Funkcja pobierająca stan pola rekordu
		/// </summary>
		public virtual RSLineSpacing tryGetLineSpacing()
		{
			return lineSpacing;
		}
		/// <summary>
		/// Funkcja pobierająca stan pola rekordu
		/// </summary>
		public virtual RSTextIndent tryGetTextIndentation()
		{
			return textIndentation;
		}
		/// <summary>
		/// Funkcja pobierająca stan pola rekordu
		/// </summary>
		public virtual RSTextAlign tryGetTextAlign()
		{
			return textAlign;
		}
		/// <summary>
		/// Funkcja pobierająca stan pola rekordu
		/// </summary>
		public virtual RSDirection tryGetDirection()
		{
			return direction;
		}
		/// <summary>
		/// Funkcja ustawiająca stan pola rekordu (zwraca zaktualizowany rekord ManipParStyle)
		/// </summary>
		public virtual ManipParStyle setFont(ManipFontStyle font)
		{
			// Keeps the non-null font rule that create enforces, since GetHashCode dereferences
			// font directly.
			SchemaException.ensure((font == null ? 0 : 1) != 0);
			// Returns a new record and leaves this one unchanged. All other fields carry over as
			// they are.
			return new ManipParStyle(font, hTabPos, vAlign, hAlign, margin, lineSpacing, textIndentation, textAlign, direction);
		}
		/// <summary>
		/// Zwraca nowy rekord z inaczej ustawionym polem
		/// </summary>
		public virtual ManipParStyle setHTabPos(ManipHTabPosModify hTabPosOrNull)
		{
			return new ManipParStyle(font, hTabPosOrNull, vAlign, hAlign, margin, lineSpacing, textIndentation, textAlign, direction);
		}
		/// <summary>
		/// Zwraca nowy rekord z inaczej ustawionym polem
		/// </summary>
		public virtual ManipParStyle setVAlign(RSVAlign vAlignOrNull)
		{
			return new ManipParStyle(font, hTabPos, vAlignOrNull, hAlign, margin, lineSpacing, textIndentation, textAlign, direction);
		}
		/// <summary>
		/// Zwraca nowy rekord z inaczej ustawionym polem
		/// </summary>
		public virtual ManipParStyle setHAlign(RSHAlign hAlignOrNull)
		{
			return new ManipParStyle(font, hTabPos, vAlign, hAlignOrNull, margin, lineSpacing, textIndentation, textAlign, direction);
		}
		/// <summary>
		/// Zwraca nowy rekord z inaczej ustawionym polem
		/// </summary>
		public virtual ManipParStyle setMargin(ParMargin margin)
		{
			// Keeps the non-null margin rule, as margin is hashed without a null check.
			SchemaException.ensure((margin == null ? 0 : 1) != 0);
			return new ManipParStyle(font, hTabPos, vAlign, hAlign, margin, lineSpacing, textIndentation, textAlign, direction);
		}
		/// <summary>
		/// Zwraca nowy rekord z inaczej ustawionym polem
		/// </summary>
		public virtual ManipParStyle setLineSpacing(RSLineSpacing lineSpacingOrNull)
		{
			return new ManipParStyle(font, hTabPos, vAlign, hAlign, margin, lineSpacingOrNull, textIndentation, textAlign, direction);
		}
		/// <summary>
		/// Zwraca nowy rekord z inaczej ustawionym polem
		/// </summary>
		public virtual ManipParStyle setTextIndentation(RSTextIndent textIndentationOrNull)
		{
			return new ManipParStyle(font, hTabPos, vAlign, hAlign, margin, lineSpacing, textIndentationOrNull, textAlign, direction);
		}
		/// <summary>
		/// Zwraca nowy rekord z inaczej ustawionym polem
		/// </summary>
		public virtual ManipParStyle setTextAlign(RSTextAlign textAlignOrNull)
		{
			return new ManipParStyle(font, hTabPos, vAlign, hAlign, margin, lineSpacing, textIndentation, textAlignOrNull, direction);
		}
		/// <summary>
		/// Zwraca nowy rekord z inaczej ustawionym polem
		/// </summary>
		public virtual ManipParStyle setDirection(RSDirection directionOrNull)
		{
			return new ManipParStyle(font, hTabPos, vAlign, hAlign, margin, lineSpacing, textIndentation, textAlign, directionOrNull);
		}
		/// <summary>
		/// Metoda Object.equals
		/// </summary>
		public override bool Equals(object obj)
		{
			// Only an exact ManipParStyle or a subclass can be equal. Any other type, or null,
			// gives false.
			return (obj is ManipParStyle && eq((ManipParStyle)obj)) ? true : false;
		}
		/// <summary>
		/// Metoda eq pozwalająca na porównywanie rekordów
		/// </summary>
		public virtual bool eq(ManipParStyle obj)
		{
			if (obj == null)
			    return false;
			// The reference check avoids the field-by-field comparison when both sides are the
			// same instance. Otherwise all nine fields must match.
			return (this == obj || (eqFont(this, obj) && eqHTabPos(this, obj) && eqVAlign(this, obj) && eqHAlign(this, obj) && eqMargin(this, obj) && eqLineSpacing(this, obj) && eqTextIndentation(this, obj) && eqTextAlign(this, obj) && eqDirection(this, obj))) ? true : false;
		}
		private static bool eqFont(ManipParStyle o1, ManipParStyle o2)
		{
			ManipFontStyle f1 = o1.getFont();
			ManipFontStyle f2 = o2.getFont();
			// Two nulls count as equal, and a null never equals a non-null. Non-null values are
			// compared with their own eq.
			return ((f1 == null ? (f2 == null ? true : false) : (f2 != null && f1.eq(f2) ? true : false)) ? true : false);
		}
		private static bool eqHTabPos(ManipParStyle o1, ManipParStyle o2)
		{
			ManipHTabPosModify f1 = o1.tryGetHTabPos();
			ManipHTabPosModify f2 = o2.tryGetHTabPos();
			return ((f1 == null ? (f2 == null ? true : false) : (f2 != null && f1.eq(f2) ? true : false)) ? true : false);
		}
		private static bool eqVAlign(ManipParStyle o1, ManipParStyle o2)
		{
			RSVAlign f1 = o1.tryGetVAlign();
			RSVAlign f2 = o2.tryGetVAlign();
			return ((f1 == null ? (f2 == null ? true : false) : (f2 != null && f1.eq(f2) ? true : false)) ? true : false);
		}
		private static bool eqHAlign(ManipParStyle o1, ManipParStyle o2)
		{
			RSHAlign f1 = o1.tryGetHAlign();
			RSHAlign f2 = o2.tryGetHAlign();
			return ((f1 == null ? (f2 == null ? true : false) : (f2 != null && f1.eq(f2) ? true : false)) ? true : false);
		}
		private static bool eqMargin(ManipParStyle o1, ManipParStyle o2)
		{
			ParMargin f1 = o1.getMargin();
			ParMargin f2 = o2.getMargin();
			return ((f1 == null ? (f2 == null ? true : false) : (f2 != null && f1.eq(f2) ? true : false)) ? true : false);
		}
		private static bool eqLineSpacing(ManipParStyle o1, ManipParStyle o2)
		{
			RSLineSpacing f1 = o1.tryGetLineSpacing();
			RSLineSpacing f2 = o2.tryGetLineSpacing();
			return ((f1 == null ? (f2 == null ? true : false) : (f2 != null && f1.eq(f2) ? true : false)) ? true : false);
		}
		private static bool eqTextIndentation(ManipParStyle o1, ManipParStyle o2)
		{
			RSTextIndent f1 = o1.tryGetTextIndentation();
			RSTextIndent f2 = o2.tryGetTextIndentation();
			return ((f1 == null ? (f2 == null ? true : false) : (f2 != null && f1.eq(f2) ? true : false)) ? true : false);
		}
		private static bool eqTextAlign(ManipParStyle o1, ManipParStyle o2)
		{
			RSTextAlign f1 = o1.tryGetTextAlign();
			RSTextAlign f2 = o2.tryGetTextAlign();
			return ((f1 == null ? (f2 == null ? true : false) : (f2 != null && f1.eq(f2) ? true : false)) ? true : false);
		}
		private static bool eqDirection(ManipParStyle o1, ManipParStyle o2)
		{
			RSDirection f1 = o1.tryGetDirection();
			RSDirection f2 = o2.tryGetDirection();
			return ((f1 == null ? (f2 == null ? true : false) : (f2 != null && f1.eq(f2) ? true : false)) ? true : false);
		}
		/// <summary>
		/// Metoda Object.toString
		/// </summary>
		public override System.String ToString()
		{
			StringBuffer b = new StringBuffer();
			b.append("{");
			b.append("font=");
			b.append((System.Object)getFont());
			b.append(", ");
			b.append("hTabPos=");
			b.append((System.Object)tryGetHTabPos());
			b.append(", ");
			b.append("vAlign=");
			b.append((System.Object)tryGetVAlign());
			b.append(", ");
			b.append("hAlign=");
			b.append((System.Object)tryGetHAlign());
			b.append(", ");
			b.append("margin=");
			b.append((System.Object)getMargin());
			b.append(", ");
			b.append("lineSpacing=");
			b.append((System.Object)tryGetLineSpacing());
			b.append(", ");
			b.append("textIndentation=");
			b.append((System.Object)tryGetTextIndentation());
			b.append(", ");
			b.append("textAlign=");
			b.append((System.Object)tryGetTextAlign());
			b.append(", ");
			b.append("direction=");
			b.append((System.Object)tryGetDirection());
			b.append("}");
			return b.ToString();
		}
		/// <summary>
		/// Metoda Object.hashCode
		/// </summary>
		public override int GetHashCode()
		{
			// The hash is computed lazily on first use and then reused.
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Font and margin are hashed without a null check because create and the setters
				// reject null for them.
				h ^= (int)(font.GetHashCode() + -606049889);
				// An optional field adds its own constant, so a null value still adds that
				// constant. A null therefore hashes differently from a value whose hash is zero.
				h ^= (int)(hTabPos != null ? hTabPos.GetHashCode() + -2095139401 : -2095139401);
				h ^= (int)(vAlign != null ? vAlign.GetHashCode() + 2117126527 : 2117126527);
				h ^= (int)(hAlign != null ? hAlign.GetHashCode() + 1716318413 : 1716318413);
				h ^= (int)(margin.GetHashCode() + 1889193726);
				h ^= (int)(lineSpacing != null ? lineSpacing.GetHashCode() + -2128758177 : -2128758177);
				h ^= (int)(textIndentation != null ? textIndentation.GetHashCode() + -561882356 : -561882356);
				h ^= (int)(textAlign != null ? textAlign.GetHashCode() + -301790584 : -301790584);
				h ^= (int)(direction != null ? direction.GetHashCode() + -198869969 : -198869969);
				// A computed zero would look uncomputed, so TYPE_HASH is stored in its place to
				// keep the cache working.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
		/// <summary>
		/// Metoda Object.clone
		/// </summary>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
