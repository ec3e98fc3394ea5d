/*
 * Builds the drawable layout of an EAN-8 or EAN-13 barcode region from a report barcode definition
 * and its text, and throws for any other type. createBarcodeRgn is the entry point. It derives the
 * margins, the bar thickness (from the barcode width), the bar heights (from the barcode height)
 * and a Courier New font shrunk until a "W" fits one digit slot. It then puts sentinel and digit
 * bar groups plus text blocks into a BarcodeRgn. Each digit becomes a seven-character bit pattern,
 * and for EAN-13 the first digit picks the pattern set of each left-side digit through PARITY.
 * Info or error text gives no bars, only one centred message block.
 */
using System;
using genrap.reportschema.document;
using genrap.geom.geom_doc;
using genrap.geom.common;
using genrap.reportschema.@base;
using genrap.geom.data.types;
using genrap.geom.data;
using genrap.geom.arrays.types;
using ocean.common;

namespace genrap.geom.barcode {
	/// <summary>
	/// Kod kreskowy (BarCode) sklada sie z odpowiednio dobranego zbioru kodowanych obszarow umieszczonych 
	/// w specyficzny, ustalony sposob. Pojedyncze obszary kodowane sa jako obszary prostokatne
	/// o stalej szerokosci(liczona wzdluz poziomu)
	/// </summary>
	public class BarcodeProcessor {

		
		/// <summary>
		/// A true entry in a PARITY row makes encodeEan13char take the LE pattern set for that
		/// position.
		/// </summary>
		private const bool EVEN = true;

		/// <summary>
		/// A false entry makes encodeEan13char take the LO pattern set.
		/// </summary>
		private const bool ODD = false;

		
		/// <summary>
		/// Ten rows of six entries. encodeEan13char picks the row by the first digit of the text
		/// (0–9) and the entry by the digit's position minus one (positions 1–6). For example, text
		/// "1…" uses row 1, so position 3 reads entry 2, which is EVEN, and takes LE.
		/// </summary>
		private static readonly MultiBoolList PARITY = MultiBoolList.create(new object[] { BoolList.create (new Boolean[] {ODD, ODD, 
		                                                                                 	ODD, ODD, 
		                                                                                 	ODD, ODD}),
			BoolList.create (new Boolean[] {ODD, ODD, 
		                      	EVEN, ODD, 
		                      	EVEN, EVEN}),
			BoolList.create (new Boolean[] {ODD, ODD, 
		                      	EVEN, EVEN, 
		                      	ODD, EVEN}),
			BoolList.create (new Boolean[] {ODD, ODD, 
		                      	EVEN, EVEN, 
		                      	EVEN, ODD}),
			BoolList.create (new Boolean[] {ODD, EVEN, 
		                      	ODD, ODD, 
		                      	EVEN, EVEN}),
			BoolList.create (new Boolean[] {ODD, EVEN, 
		                      	EVEN, ODD, 
		                      	ODD, EVEN}),
			BoolList.create (new Boolean[] {ODD, EVEN, 
		                      	EVEN, EVEN, 
		                      	ODD, EVEN}),
			BoolList.create (new Boolean[] {ODD, EVEN, 
		                      	ODD, EVEN, 
		                      	ODD, EVEN}),
			BoolList.create (new Boolean[] {ODD, EVEN, 
		                      	ODD, EVEN, 
		                      	EVEN, ODD}),
			BoolList.create (new Boolean[] {ODD, EVEN, 
		                      	EVEN, ODD, 
		                      	EVEN, ODD})
		});
		
		
		/// <summary>
		/// Tworzy obszar kodu kreskowego. Parametry oznaczaja:
		/// - x,y,w,h to wspolrzedne i wymiary obszaru okreslajacego granice kodu kreskowego
		/// - ContentPos to pozycja tekstu wzgledem kodu kreslowego (gora, prawo, dol, lewo)
		/// - barcode to kod kreskowy
		/// - text to tekst kodu kreskowego
		/// - isHidden parametr czy kod jest ukryty
		/// - tms metryki czcionek
		/// - bgColor kolor obszaru
		/// 
		/// Obliczaniem wartosci ponizszych parametrow zajmuje sie ta metoda - stanowi ona glowny blok konstrukcyjny kodu kreskowego:
		/// - margins marginesy boczne kodu (lewy i prawy), skalowane wzgledem wymiarow obszaru
		/// - font rozmiary i wlasnosci czcionki tekstu pod kodem kreskowym
		/// </summary>
		public static BarcodeRgn createBarcodeRgn(Int64 x, Int64 y, Int64 w, Int64 h, Int32 contentPos, RSBarcode barcode, DataString text, bool isHidden, TextMetrics tms, Color bgColor) {
			// The margins start as fixed millimetre values per type. Each one is then rescaled by
			// multiplying its millimetre value by a region dimension in millimetres and converting
			// the product back to logical pixels.
			BarcodeMargins margins = createBarcodeMargins(barcode.getType());
				margins = margins.setLeft(LengthHelper.calcLogPx(LengthHelper.createMm(LengthHelper.calcMm(LengthHelper.createLogPx(w))*LengthHelper.calcMm(LengthHelper.createLogPx(margins.getLeft())))));
				margins = margins.setRight(LengthHelper.calcLogPx(LengthHelper.createMm(LengthHelper.calcMm(LengthHelper.createLogPx(h))*LengthHelper.calcMm(LengthHelper.createLogPx(margins.getRight())))));
			
			// The sentinel height is the full bar height below the vertical offset, and the digit
			// bars get 90% of it. The font is fitted into the gap between the two.
			Int64 sentinelLength = getSentinelLength(barcode);
			Int64 codeLength = getCodeLength(barcode);
			Int64 thickness = getThickness(barcode);
			
			RSFont font = getProperFont(tms, barcode, thickness, sentinelLength, codeLength, bgColor);
			
			// The space left for the text base is the region height minus the digit bar height,
			// the top offset and the font height. The clamp keeps it at no less than 0.1 mm even
			// when the font and bars overfill the region.
			Int64 codeDTextBase = (Int64) (h - codeLength - getCodeBlockVertOffset(barcode.getType()) - LengthHelper.calcLogPx(font.getFontSize()) );
				codeDTextBase = codeDTextBase <= LengthHelper.calcLogPx(LengthHelper.createMm(0.1)) ? LengthHelper.calcLogPx(LengthHelper.createMm(0.1)) : codeDTextBase;
			
			BarcodeCodes codes = createBarcodeCodes(text, barcode, sentinelLength, codeLength, font, tms);
			
			BarcodeCodeBlock codeBlock = BarcodeCodeBlock.create(0, getCodeBlockVertOffset(barcode.getType()), thickness, codeDTextBase, codes);

			BarcodeTextBlocks textBlocks = createTextBlocks(text, barcode, tms, font, margins, codeDTextBase);
			
			DataStringKind stringKind = text.getKind();
			bool isErr;
			// The region is flagged as an error for info and error text alike, which matches
			// createBarcodeCodes and createTextBlocks drawing no bars for those kinds.
			if( stringKind.isNormal() ) {
				isErr = false;
			} else if( stringKind.isInfo() || stringKind.isErr() ) {
				isErr = true;
			} else {
				throw GeomErr.err();
			}
			
			BarcodeRgn res = BarcodeRgn.create(x, y, w, h, contentPos, null, null, isHidden, barcode.getFgcolor(), codeBlock, margins, font, textBlocks, isErr);
			
			return res;
		}

		private static Int64 getThickness(RSBarcode barcode) {
			RSBarcodeType type = barcode.getType();
			Int64 res;
			if( type.isEan8() ) {
				// One module is the barcode width divided into 81 units for EAN-8 (113 for EAN-13
				// below), truncated. For example, a width of 810 logical pixels gives a thickness
				// of 10.
				res = LengthHelper.calcLogPx(barcode.getWidth())/81; 			
			} else if( type.isEan13() ) {
				res = LengthHelper.calcLogPx(barcode.getWidth())/113; 							
			} else {
				throw GeomErr.err();
			}
			return res;
		}

		/// <summary>
		/// pobieranie wewnetrznej czcionki pod odpowiednie wlasciwosci
		/// </summary>
		private static RSFont getProperFont(TextMetrics tms, RSBarcode barcode, Int64 thickness, Int64 sentinelLength, Int64 codeLength, Color bgColor) {
			// A digit glyph may be at most one seven-module slot wide and at most as tall as the
			// gap between the sentinel and digit bar heights.
			Int64 maxFontW = getCodeWidth(barcode.getType(), thickness),
				  maxFontH = sentinelLength - codeLength;
			
			// The height limit is raised to 1 pt when the gap is smaller, so getFontSize always
			// starts from at least 1 pt here.
			maxFontH = LengthHelper.calcPt(LengthHelper.createLogPx(maxFontH)) < 1.0 
						? LengthHelper.calcLogPx(LengthHelper.createPt((Double) 1)) 
						: maxFontH;			
			
			RSFont font = RSFont.create("Courier New", LengthHelper.createLogPx(maxFontH), LengthHelper.createPx(0), barcode.getFgcolor(), bgColor, false, false, Strike.createNone(), SubSup.createNone(), Underline.createNone() ,Shade.createNone());
			font = getFontSize(tms, font, maxFontW, maxFontH);
			
			return font;			
		}

		private static RSFont getFontSize(TextMetrics tms, RSFont font, Int64 maxFontW, Int64 maxFontH) {
			// Sizes are tried from the height limit down in 0.5 pt steps, and the first one whose
			// "W" width fits maxFontW is kept. For example, with a 10 pt limit, 10, 9.5, 9… are
			// measured until one fits. If none fits, the last size tried (the smallest step still
			// ≥ 0.5) stays. If the loop never runs, 1 pt is used.
			Int64 fontSoFar = 0;
			Double properFont = LengthHelper.calcPt(LengthHelper.createLogPx(maxFontH));
			
			Double properVal = (Double) 1.0,
				   delta = (Double) 0.5;
			
			for( Double i = properFont; i >= delta; i -= delta ) { 
				font = font.setFontSize(LengthHelper.createPt(i));				
				Measure measure = tms.getTextMeasure("W" , font);
				fontSoFar = measure.getWidth();				
				
				properVal = i;				
				if( fontSoFar <= maxFontW) {
					break;
				}
			}
			
			font = font.setFontSize(LengthHelper.createPt(properVal));
			
			// Throws when the chosen size ended below 1 pt, for example when a fractional start
			// like 3.2 pt steps down to 0.7 pt without fitting.
			GeomErr.ensure(LengthHelper.calcPt(font.getFontSize()) >= 1);
			
			return font;
		}

		/// <summary>
		/// wyznacza szerkosc paska okreslonego cienkiego kodu na podstawie:
		/// EAN-8 -> szerokosc 1 paska o ile 7 * gruboscCienka <- okreslany na podstawie wymiarow zewnetrznych
		/// EAN-13 -> szerokosc 1 paska o ile 7 * gruboscCienka <- okreslany na podstawie wymiarow zewnetrznych
		/// </summary>
		private static Int64 getCodeWidth(RSBarcodeType type, Int64 thickness) {
			Int64 res;
			
			if( type.isEan8() ) {
				// Each digit occupies seven modules, so its slot is seven times the module
				// thickness for both types.
				res = 7L * thickness; 				
			} else if( type.isEan13() ) {
				res = 7L * thickness;	
			} else {
				throw GeomErr.err();
			}
			
			return res;		
		}

		private static BarcodeCodes createBarcodeCodes(DataString text, RSBarcode barcode, Int64 sentinelLength, Int64 codeLength, RSFont font, TextMetrics tms) {
			BarcodeCodes res;
			DataStringKind kind = text.getKind();
			if( kind.isInfo() || kind.isErr() ) {
				// Info and error text draw no bars at all.
				res = BarcodeCodes.EMPTY;
			} else if( kind.isNormal() ) {
				res = doCreateBarcodeLines(text.getVal(), barcode, sentinelLength, codeLength, font, tms);
			} else {
				throw GeomErr.err();
			}
			return res;
		}

		private static BarcodeCodes doCreateBarcodeLines(String text, RSBarcode barcode, Int64 sentinelLength, Int64 codeLength, RSFont font, TextMetrics tms) {
			RSBarcodeType type = barcode.getType();
			BarcodeCodes res;
			if( type.isEan8() ) {
				res = createEan8Codes(text, barcode, sentinelLength, codeLength, font, tms);				
			} else if( type.isEan13() ) {
				res = createEan13Codes(text, barcode, sentinelLength, codeLength, font, tms);				
			} else {
				throw GeomErr.err();
			}
			return res;
		}

		private static BarcodeCodes createEan8Codes(String text, RSBarcode barcode, Int64 sentinelLength, Int64 codeLength, RSFont font, TextMetrics tms) {
			BarcodeCodes res = BarcodeCodes.EMPTY;
			
			// EAN-8 layout: a "101" sentinel, digits 0–3, a "01010" centre sentinel, the remaining
			// digits, then a closing "101". Sentinels use the full sentinel height, so they reach
			// lower than the 90% digit bars.
			res = res.add(createSentinel("101", sentinelLength));
			
			for( Int32 i = 0; i < 4; i++ ) {
				res = res.add(createCode(text, i, barcode, codeLength, font, tms));				
			}
			res = res.add(createSentinel("01010", getSentinelLength(barcode)));
			
			for( Int32 i = 4; i < text.Length; i++ ) {
				res = res.add(createCode(text, i, barcode, codeLength, font, tms));				
			}
			res = res.add(createSentinel("101", sentinelLength));
			return res;
		}

		private static BarcodeCodes createEan13Codes(String text, RSBarcode barcode, Int64 sentinelLength, Int64 codeLength, RSFont font, TextMetrics tms) {
			BarcodeCodes res = BarcodeCodes.EMPTY;
			
			res = res.add(createSentinel("101", sentinelLength));
						
			// The EAN-13 loop starts at index 1. The first digit gets no bar group of its own and
			// only selects the PARITY row for digits 1–6.
			for( Int32 i = 1; i < 7; i++ ) {
				res = res.add(createCode(text, i, barcode, codeLength, font, tms));				
			}
			res = res.add(createSentinel("01010", getSentinelLength(barcode)));
			for( Int32 i = 7; i < text.Length; i++ ) {
				res = res.add(createCode(text, i, barcode, codeLength, font, tms));				
			}
			res = res.add(createSentinel("101", sentinelLength));
			return res;
		}

		private static Int64 getCodeLength(RSBarcode barcode) {
			RSBarcodeType type = barcode.getType();
			Int64 res,
				  codeBlockVertOffset = getCodeBlockVertOffset(type);
			
			if( type.isEan8() ) {
				// Integer arithmetic truncates. For example, a height of 1000 logical pixels with
				// an 80-pixel offset gives (920 × 90) / 100 = 828.
				res = ( LengthHelper.calcLogPx(barcode.getHeight()) - codeBlockVertOffset ) * 90L / 100L;
			} else if( type.isEan13() ) {
				res = ( LengthHelper.calcLogPx(barcode.getHeight()) - codeBlockVertOffset ) * 90L / 100L;
			} else {
				throw GeomErr.err();
			}
			
			return res;
		}
		
		private static Int64 getSentinelLength(RSBarcode barcode) {
			RSBarcodeType type = barcode.getType();
			Int64 res,
				  codeBlockVertOffset = getCodeBlockVertOffset(type);
			
			if( type.isEan8() ) {
				res = LengthHelper.calcLogPx(barcode.getHeight()) - codeBlockVertOffset;
			} else if( type.isEan13() ) {
				res = LengthHelper.calcLogPx(barcode.getHeight()) - codeBlockVertOffset;
			} else {
				throw GeomErr.err();
			}
			
			return res;
		}

		
		private static Int64 getCodeBlockVertOffset(RSBarcodeType type) {
			Int64 res;
			if( type.isEan8() ) {
				// Both supported types reserve 2 mm at the top above the bars.
				res = LengthHelper.calcLogPx(LengthHelper.createMm(2.0));
			} else if( type.isEan13() ) {
				res = LengthHelper.calcLogPx(LengthHelper.createMm(2.0));
			} else {
				throw Err.errM(type);
			}
			return res;
		}
		
		private static BarcodeSingleCode createSentinel(String text, Int64 length){
			BarcodeLines lines = BarcodeLines.EMPTY;
			for( Int32 i = 0; i < text.Length; i++ ) {
				// Each '1' becomes a dark line and each other character a light one, one line per
				// module.
				lines = lines.add(BarcodeLine.create(text[i] == '1'));
			}
			// A sentinel carries no text and a zero text offset.
			return BarcodeSingleCode.create(null, (Int64) 0, length, lines);
		}

		private static BarcodeSingleCode createCode(String text, Int32 pos, RSBarcode barcode, Int64 length, RSFont font, TextMetrics tms) {
			RSBarcodeType type = barcode.getType();
			BarcodeLines lines = BarcodeLines.EMPTY;
			
			String codedText = "";
			if( type.isEan8() ) {
				codedText = encodeEan8char(text, pos);
			} else if( type.isEan13() ) {
				codedText = encodeEan13char(text, pos);
			} else {
				throw GeomErr.errM(type);
			}
			for( Int32 i = 0; i < codedText.Length; i++ ) {
				lines = lines.add(BarcodeLine.create(codedText[i] == '1'));
			}
			
			// The digit's own text is stored with the horizontal offset that centres it under its
			// seven-module slot.
			Int64 charCenter = getCharCenter(text[pos], getCodeWidth(type, getThickness(barcode)), font, tms);
			return BarcodeSingleCode.create( text[pos] + "", charCenter, length, lines);
		}

		/// <summary>
		/// na podstawie czcionki obliczyc srodek tekstu pod kodem kreskowym
		/// </summary>
		private static Int64 getCharCenter(Char c, Int64 codeWidth, RSFont font, TextMetrics tms) {
			Measure measure = tms.getTextMeasure(c + "", font );
			Int64 charWidth = measure.getWidth();
			// For example, a slot of 70 with a glyph 30 wide gives an offset of 20. A glyph wider
			// than the slot gives a negative offset.
			Int64 res = (codeWidth - charWidth) / 2;
			return res;
		}
		

		private static BarcodeTextBlocks createTextBlocks(DataString text, RSBarcode barcode, TextMetrics tms, RSFont font, BarcodeMargins margins, Int64 codeDTextBase) {
			DataStringKind stringKind = text.getKind();
			BarcodeTextBlocks res;
			if( stringKind.isNormal() ) {
				res = doCreateTextBlocks(text, barcode, tms, font, margins, codeDTextBase);
			} else if( stringKind.isInfo() || stringKind.isErr() ) {
				res = BarcodeTextBlocks.EMPTY;
				// The message font is fitted so each character gets an equal share of the barcode
				// width, with the full barcode height as the height limit. An empty message makes
				// this integer division throw DivideByZeroException.
				font = getFontSize(tms, font, LengthHelper.calcLogPx(barcode.getWidth()) / text.getVal().Length, LengthHelper.calcLogPx(barcode.getHeight()));
				
				// The message is centred both ways inside the barcode: vertically by half the font
				// height, horizontally by its measured width.
				Int64 yPos = LengthHelper.calcLogPx(barcode.getHeight()) / 2 - LengthHelper.calcLogPx(font.getFontSize()) / 2;
				Measure measure = tms.getTextMeasure(text.getVal(), font);
				Int64 xPos = (LengthHelper.calcLogPx(barcode.getWidth()) - measure.getWidth()) / 2;
				BarcodeTextBlock tb = BarcodeTextBlock.create(xPos, yPos, text.getVal(), yPos, font);
				res = res.add(tb);
			} else {
				throw GeomErr.err();
			}
			return res;
		}

		private static BarcodeTextBlocks doCreateTextBlocks(DataString text, RSBarcode barcode, TextMetrics tms, RSFont font, BarcodeMargins margins, Int64 codeDTextBase) {
			RSBarcodeType type = barcode.getType();
			BarcodeTextBlocks res;
			if( type.isEan8() ) {
				// EAN-8 needs no extra text blocks, because every digit is already drawn with its
				// own bar group.
				res = BarcodeTextBlocks.EMPTY;
			} else if( type.isEan13() ) {
				res = createEan13TextBlocks(text, barcode, tms, font, margins, codeDTextBase);
			} else {
				throw GeomErr.err();
			}
			return res;
		}

		private static BarcodeTextBlocks createEan13TextBlocks(DataString text, RSBarcode barcode, TextMetrics tms, RSFont font, BarcodeMargins margins, Int64 codeDTextBase) {
			BarcodeTextBlocks res = BarcodeTextBlocks.EMPTY;
			RSBarcodeType type = barcode.getType();
			// Only the first EAN-13 digit, which has no bar group, gets a separate text block.
			String str = text.getVal().Substring(0, 1);
			Measure measure = tms.getTextMeasure(str, font);
			// The digit is placed to the left of the left margin by its own measured width, then
			// shifted further left by the centring offset used for the other digits. It sits on
			// the same text base as the rest.
			Int64 xa = margins.getLeft() - measure.getWidth();
			Int64 xb = getCharCenter(str[0], getCodeWidth(type, getThickness(barcode)), font, tms);
			BarcodeTextBlock tb = BarcodeTextBlock.create(xa - xb, 0, str, codeDTextBase, font);
			res = res.add(tb);
			return res;
		}

		/// <summary>
		/// Tworzy okreslony typ marginesow dla podanego kodu kreskowego
		/// - dla kodu kreskowego EAN-8 -> lewy i prawy margines o wartosci 0.086 mm
		/// - dla kodu kreskowego EAN13 -> lewy margines o wartosci 0.100 mm, prawy margines o wartosci 0.062 mm
		/// </summary>
		private static BarcodeMargins createBarcodeMargins(RSBarcodeType type) {
			BarcodeMargins res;
			if( type.isEan8() ) {
				// These are millimetre values that createBarcodeRgn later rescales, so they are
				// not the final margins.
				res = BarcodeMargins.create(LengthHelper.calcLogPx(LengthHelper.createMm(0.086)), 
				                            LengthHelper.calcLogPx(LengthHelper.createMm(0.086)));	
			} else if( type.isEan13() ) {
				res = BarcodeMargins.create(LengthHelper.calcLogPx(LengthHelper.createMm(0.100)), 
				                            LengthHelper.calcLogPx(LengthHelper.createMm(0.062)));					
			} else {
				throw GeomErr.err();
			}
			return res;
		}
		
		

		private static String encodeEan8char(String text, Int32 pos) {
			// Both tables are indexed by digit value 0–9, and each entry has seven characters, one
			// per module. Digits before index 4 use LO; the rest use R.
			String[] R = { "1110010", "1100110", "1101100", "1000010", "1011100", "1001110", "1010000", "1000100", "1001000", "1110100" };
			String[] LO = { "0001101", "0011001", "0010011", "0111101", "0100011", "0110001", "0101111", "0111011", "0110111", "0001011" };
			
			// A character that is not 0–9 gives an index outside the table, and the array access
			// throws IndexOutOfRangeException.
			Int32 d = getInt(text[pos]);
			String res;
			if( pos < 4 ) {
				res = LO[d];
				Err.ensure(res != null);
			} else if ( pos < 7 ) {
				res = R[d];
				Err.ensure(res != null);
			} else if ( pos < text.Length ) {
				res = R[d];
				Err.ensure(res != null);
			} else {
				throw GeomErr.err();
			}
			return res;
		}
			
		/// <summary>
		/// R encodes the right half of the code. Left-half digits 1–6 take LO or LE according to
		/// the PARITY row of the first digit.
		/// </summary>
		private static String encodeEan13char(String text, Int32 pos) {
			String[] R = { "1110010", "1100110", "1101100", "1000010", "1011100", "1001110", "1010000", "1000100", "1001000", "1110100" };
			String[] LO = { "0001101", "0011001", "0010011", "0111101", "0100011", "0110001", "0101111", "0111011", "0110111", "0001011" };
			String[] LE = { "0100111", "0110011", "0011011", "0100001", "0011101", "0111001", "0000101", "0010001", "0001001", "0010111" };
			
			
			Int32 d = getInt(text[pos]);
			Int32 n = getInt(text[0]);
			String res;
			if( pos < 7 ) {				
				BoolList l = PARITY.get(n);
				if( !l.get(pos-1) ) {
					res = LO[d];
					Err.ensure(res != null);
				} else {
					res = LE[d];
					Err.ensure(res != null);
				}
			} else if ( pos < text.Length ) {
				res = R[d];
				Err.ensure(res != null);
			} else {
				throw GeomErr.err();
			}
			return res;
		}
		

		private static Int32 getInt(Char c) {
			// Maps '0'–'9' to 0–9 by character code, for example '7' to 7. Other characters are
			// not rejected here.
			return c - '0';
		}
		
		public static RSBarcode alignToDimLimits(RSBarcode barcode) {

			// Width and height are clamped independently to the type's limits in logical pixels.
			// The minimum is checked after the maximum, so it wins if the limits ever cross.
			Int64 w = LengthHelper.calcLogPx(barcode.getWidth());
			Int64 h = LengthHelper.calcLogPx(barcode.getHeight());
			
			BarcodeDimLimits bdimlimits = getBarcodeDimLimits(barcode.getType());
			
			if( w > LengthHelper.calcLogPx(bdimlimits.getWmax()) ) {
				w = LengthHelper.calcLogPx(bdimlimits.getWmax());
			}
			if( h > LengthHelper.calcLogPx(bdimlimits.getHmax()) ) {
				h = LengthHelper.calcLogPx(bdimlimits.getHmax());
			}
			if( w < LengthHelper.calcLogPx(bdimlimits.getWmin()) ) {
				w = LengthHelper.calcLogPx(bdimlimits.getWmin());
			}			
			if( h < LengthHelper.calcLogPx(bdimlimits.getHmin()) ) {
				h = LengthHelper.calcLogPx(bdimlimits.getHmin());
			}
			
			barcode = barcode.setWidth(LengthHelper.createLogPx(w));
			barcode = barcode.setHeight(LengthHelper.createLogPx(h));
			
			return barcode;
		}

		/// <summary>
		/// Pobiera ograniczenia wymiarow dla poszczegolnych kodow kreskowych - opierajac sie na specyfikacji wymiarow dla znormalizowanych kodow kreskowych
		/// </summary>
		/// <param name="type">typ kodu kreskowego</param>
		/// <returns>ograniczenia wymiarow dla poszczegolnych kodow kreskowych - opierajac sie na specyfikacji wymiarow dla znormalizowanych kodow kreskowych</returns>
		public static BarcodeDimLimits getBarcodeDimLimits(RSBarcodeType type) {
			
			BarcodeDimLimits res;

			if( type.isEan8() ) {
				// Four millimetre limits per type, passed in the order BarcodeDimLimits.create
				// expects; other types throw.
				res = BarcodeDimLimits.create(LengthHelper.createMm(21.38), LengthHelper.createMm(53.46), LengthHelper.createMm(17.05), LengthHelper.createMm(42.62));
			} else if( type.isEan13() ) {
				res = BarcodeDimLimits.create(LengthHelper.createMm(29.83), LengthHelper.createMm(74.58), LengthHelper.createMm(20.73), LengthHelper.createMm(51.82));
			} else {
				throw GeomErr.err();
			}
			
			return res;
			
		}
		
	}
	
}
