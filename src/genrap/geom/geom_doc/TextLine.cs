/*
 * Defines immutable value types for laid-out text. TextLine holds a position, a size and a token
 * list, and TextLines is an ordered list of TextLine values. Token describes one piece of text
 * with its measure, font, text and flags. The TokenAnchorPtr, TokenBarcodePtr, TokenBrPtr and
 * TokenHTabPtr types each carry a paragraph position, and the last two carry extra data. Each type
 * except TextLines is built through a static create that passes its reference arguments to
 * SchemaException.ensure as non-null conditions, except Token's two nullable base fields; every
 * set method returns a new instance and leaves the receiver as it was. Equality runs from Equals
 * to eq to one private static comparer per field, joined with short-circuit and.
 */
using System;

namespace genrap.geom.geom_doc
{
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using com.ms.vjsharp.cor;
    using schema.runtime.@internal.datatypes;
    using com.ms.vjsharp.lang;

    /// <summary> <code>
    /// class TextLine immutable
    ///   x : LineNatural
    ///   y : LineNatural
    ///   w : LineMeasure
    ///   h : LineMeasure
    ///   tokens : LTokens
    /// end
    ///
    /// </code>
    ///
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class TextLine : ImmObject
    {
        /// <summary>
        /// Coordinates and size are stored as long; the conditions create and the setters give
        /// ensure for them are the constant true, so negative or very large values pass through
        /// unchanged.
        /// </summary>
        private readonly long x;
        private readonly long y;
        private readonly long w;
        private readonly long h;
        /// <summary>
        /// create and setTokens both require tokens != null; the other setters pass the existing
        /// reference across, so a line and its copies share one LTokens object.
        /// </summary>
        private readonly genrap.geom.geom_doc.LTokens tokens;

        /// <summary>
        /// Private, so instances come only from create and the set methods; it stores its arguments
        /// without checking them, and the checks live in those callers.
        /// </summary>
        private TextLine(long x, long y, long w, long h, genrap.geom.geom_doc.LTokens tokens)
        {
            hash = 0;
            this.x = x;
            this.y = y;
            this.w = w;
            this.h = h;
            this.tokens = tokens;
        }

        /// <summary>
        /// Of the five conditions, only tokens != null can be false. Example: create(0, 12, 300,
        /// 14, list) yields a line whose getters return exactly 0, 12, 300, 14 and list.
        /// </summary>
        public static genrap.geom.geom_doc.TextLine create(long x, long y, long w, long h, genrap.geom.geom_doc.LTokens tokens)
        {
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(tokens != null);
            return new genrap.geom.geom_doc.TextLine(x, y, w, h, tokens);
        }

        public virtual long getX()
        {
            return x;
        }

        public virtual long getY()
        {
            return y;
        }

        public virtual long getW()
        {
            return w;
        }

        public virtual long getH()
        {
            return h;
        }

        public virtual genrap.geom.geom_doc.LTokens getTokens()
        {
            return tokens;
        }

        /// <summary>
        /// Returns a copy with x replaced and y, w, h and tokens carried over. Chaining, as in
        /// line.setX(5).setW(40), builds two new instances, the first only as an intermediate.
        /// </summary>
        public virtual genrap.geom.geom_doc.TextLine setX(long x)
        {
            SchemaException.ensure(true);
            return new genrap.geom.geom_doc.TextLine(x, y, w, h, tokens);
        }

        public virtual genrap.geom.geom_doc.TextLine setY(long y)
        {
            SchemaException.ensure(true);
            return new genrap.geom.geom_doc.TextLine(x, y, w, h, tokens);
        }

        public virtual genrap.geom.geom_doc.TextLine setW(long w)
        {
            SchemaException.ensure(true);
            return new genrap.geom.geom_doc.TextLine(x, y, w, h, tokens);
        }

        public virtual genrap.geom.geom_doc.TextLine setH(long h)
        {
            SchemaException.ensure(true);
            return new genrap.geom.geom_doc.TextLine(x, y, w, h, tokens);
        }

        /// <summary>
        /// Replaces the token list; of TextLine's setters, this one alone has a condition that can
        /// fail, tokens != null.
        /// </summary>
        public virtual genrap.geom.geom_doc.TextLine setTokens(genrap.geom.geom_doc.LTokens tokens)
        {
            SchemaException.ensure(tokens != null);
            return new genrap.geom.geom_doc.TextLine(x, y, w, h, tokens);
        }

        /// <summary>
        /// A null obj or one of another type fails the is test, so only TextLine instances reach
        /// eq, and Equals and eq agree.
        /// </summary>
        public override bool Equals(Object obj)
        {
            return obj is genrap.geom.geom_doc.TextLine && eq((genrap.geom.geom_doc.TextLine) obj);
        }

        /// <summary>
        /// Compares fields in the order x, y, w, h, tokens, stopping at the first difference; the
        /// reference check returns true without comparing fields when both sides are the same
        /// object.
        /// </summary>
        public virtual bool eq(genrap.geom.geom_doc.TextLine obj)
        {
            if (obj == null) return false;
            if (this == obj) return true;
            return eqX(this, obj) && eqY(this, obj) && eqW(this, obj) && eqH(this, obj) && eqTokens(this, obj);
        }

        private static bool eqX(genrap.geom.geom_doc.TextLine o1, genrap.geom.geom_doc.TextLine o2)
        {
            long l1 = o1.getX();
            long l2 = o2.getX();
            return l1 == l2;
        }

        private static bool eqY(genrap.geom.geom_doc.TextLine o1, genrap.geom.geom_doc.TextLine o2)
        {
            long l1 = o1.getY();
            long l2 = o2.getY();
            return l1 == l2;
        }

        private static bool eqW(genrap.geom.geom_doc.TextLine o1, genrap.geom.geom_doc.TextLine o2)
        {
            long l1 = o1.getW();
            long l2 = o2.getW();
            return l1 == l2;
        }

        private static bool eqH(genrap.geom.geom_doc.TextLine o1, genrap.geom.geom_doc.TextLine o2)
        {
            long l1 = o1.getH();
            long l2 = o2.getH();
            return l1 == l2;
        }

        /// <summary>
        /// Two null lists count as equal and one null as unequal; otherwise LTokens.eq decides, so
        /// token content, not identity, settles the result.
        /// </summary>
        private static bool eqTokens(genrap.geom.geom_doc.TextLine o1, genrap.geom.geom_doc.TextLine o2)
        {
            genrap.geom.geom_doc.LTokens v1 = o1.getTokens();
            genrap.geom.geom_doc.LTokens v2 = o2.getTokens();
            if (v1 == null) return v2 == null;
            return v2 != null && v1.eq(v2);
        }

        /// <summary>
        /// Renders as {x=.., y=.., w=.., h=.., tokens=..}; for x=1, y=2, w=30, h=4 the text begins
        /// {x=1, y=2, w=30, h=4, tokens= followed by the token list's own text. The cast to
        /// System.Object selects the object overload of append.
        /// </summary>
        public override String ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("x=");
            sb.append(getX());
            sb.append(", ");
            sb.append("y=");
            sb.append(getY());
            sb.append(", ");
            sb.append("w=");
            sb.append(getW());
            sb.append(", ");
            sb.append("h=");
            sb.append(getH());
            sb.append(", ");
            sb.append("tokens=");
            sb.append((System.Object) getTokens());
            sb.append("}");
            return sb.ToString();
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
        {
            // The value from ObjectImpl.clone is discarded; the returned copy comes from the
            // inherited shallow MemberwiseClone, so it shares the tokens reference. This public
            // method hides the protected base method, and the base call still reaches the
            // inherited one.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        private const int TYPE_HASH = -939233567;
        private int hash;
    }

    /// <summary> <code>
    /// class TextLines immutable
    ///   arr :  ObjectArray
    ///
    ///   EMPTY : TextLines{arr=ObjectArray.ZERO}
    /// end
    ///
    /// </code>
    ///
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class TextLines : ImmObject
    {
        /// <summary>
        /// Backing array; each list operation wraps the ObjectArray returned by the matching arr
        /// call in a new TextLines, so this field is never reassigned.
        /// </summary>
        private readonly ObjectArray arr;

        /// <summary>
        /// Private wrapper used by the list operations; it does not check arr.
        /// </summary>
        private TextLines(ObjectArray arr)
        {
            this.arr = arr;
        }

        /// <summary>
        /// Starts from ObjectArray.ZERO; EMPTY is built through this constructor.
        /// </summary>
        public TextLines()
            : this(ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// obj must not be null: obj.arr is read without a check, so null throws
        /// NullReferenceException. Equals filters null out with its is test first.
        /// </summary>
        public virtual bool eq(genrap.geom.geom_doc.TextLines obj)
        {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(Object obj)
        {
            return obj is genrap.geom.geom_doc.TextLines && eq((genrap.geom.geom_doc.TextLines) obj);
        }

        public virtual int size()
        {
            return arr.size();
        }

        /// <summary>
        /// Rejects a null element through ensure, then returns a new list around arr.add; the
        /// receiver keeps its old contents.
        /// </summary>
        public virtual genrap.geom.geom_doc.TextLines add(genrap.geom.geom_doc.TextLine elem)
        {
            SchemaException.ensure(elem != null);
            return new genrap.geom.geom_doc.TextLines(arr.add(elem));
        }

        /// <summary>
        /// Same pattern as add: a null elem is refused, and handling of i, including values out of
        /// range, is left to ObjectArray.put.
        /// </summary>
        public virtual genrap.geom.geom_doc.TextLines put(int i, genrap.geom.geom_doc.TextLine elem)
        {
            SchemaException.ensure(elem != null);
            return new genrap.geom.geom_doc.TextLines(arr.put(i, elem));
        }

        /// <summary>
        /// Refuses a null elem like add; the meaning and limits of pos are ObjectArray.insert's.
        /// </summary>
        public virtual genrap.geom.geom_doc.TextLines insert(int pos, genrap.geom.geom_doc.TextLine elem)
        {
            SchemaException.ensure(elem != null);
            return new genrap.geom.geom_doc.TextLines(arr.insert(pos, elem));
        }

        /// <summary>
        /// No element check is needed because nothing new enters the list; index limits are those
        /// of ObjectArray.remove.
        /// </summary>
        public virtual genrap.geom.geom_doc.TextLines remove(int index)
        {
            return new genrap.geom.geom_doc.TextLines(arr.remove(index));
        }

        /// <summary>
        /// Reorders within the same elements, so there is no element check; position limits are
        /// ObjectArray.move's.
        /// </summary>
        public virtual genrap.geom.geom_doc.TextLines move(int oldpos, int newpos)
        {
            return new genrap.geom.geom_doc.TextLines(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements one at a time through add, so each one passes add's null check
        /// and each step builds an intermediate list. With obj.size() == 0 the loop is skipped and
        /// this same instance is returned; a null obj throws at obj.size(). concat(this) ends,
        /// because obj is the unchanged receiver and its size stays fixed while res grows. Example:
        /// [a, b] concat [c] makes one add call, with c.
        /// </summary>
        public virtual genrap.geom.geom_doc.TextLines concat(genrap.geom.geom_doc.TextLines obj)
        {
            genrap.geom.geom_doc.TextLines res = this;
            for (int i = 0; (i < obj.size()); i++)
                res = res.add(obj.get(i));
            return res;
        }

        /// <summary>
        /// Casts the stored object back to TextLine; elements enter only through add, put and
        /// insert, which all take a TextLine, so the cast holds for lists built with these methods.
        /// </summary>
        public virtual genrap.geom.geom_doc.TextLine get(int ix)
        {
            return ((genrap.geom.geom_doc.TextLine) arr.get(ix));
        }

        /// <summary>
        /// Returns whatever index ObjectArray.find reports; its value for an element that is not
        /// present is defined there.
        /// </summary>
        public virtual int find(genrap.geom.geom_doc.TextLine elem)
        {
            return arr.find(elem);
        }

        public override String ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("[");
            for (int i = 0; (i < size()); i++)
            {
                sb.append((System.Object) get(i));
                // Writes a separator after every element but the last: with three elements the
                // separators follow indexes 0 and 1, giving [e0, e1, e2]; an empty list gives [].
                if ((i < (size() - 1)))
                    sb.append(", ");
            }
            sb.append("]");
            return sb.ToString();
        }

        /// <summary>
        /// Hashes the backing array, as eq compares the backing arrays, so equal lists give equal
        /// hashes provided ObjectArray keeps its own Equals and GetHashCode consistent.
        /// </summary>
        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            // As in TextLine, the value from ObjectImpl.clone is dropped and a shallow copy is
            // returned, so the copy shares arr.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Shared empty list; because instances never change, one instance can serve every caller.
        /// Static field initialisers run before first use of the type, so EMPTY is set although it
        /// is declared last.
        /// </summary>
        public static readonly TextLines EMPTY = new TextLines();
    }

    /// <summary> <code>
    /// class Token immutable
    ///   ptr : TokenPtr
    ///   baseMeasure : Measure NULL
    ///   baseFont : Font NULL
    ///   measure : Measure
    ///   font : Font
    ///   whitesp : bool
    ///   text : WeightText
    ///   isHidden : bool
    /// end
    ///
    /// </code>
    ///
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Token : ImmObject
    {
        /// <summary>
        /// Required field; create and setPtr both require non-null.
        /// </summary>
        private readonly genrap.geom.geom_doc.TokenPtr ptr;
        /// <summary>
        /// baseMeasure and baseFont are the two optional fields: create and their setters accept
        /// null, the getters carry the tryGet prefix, and equality, ToString and hashing each
        /// handle the null case.
        /// </summary>
        private readonly genrap.geom.geom_doc.Measure baseMeasure;
        private readonly genrap.reportschema.document.RSFont baseFont;
        /// <summary>
        /// measure, font and text are required non-null by create and their setters; GetHashCode
        /// calls their GetHashCode with no null test, so they must stay non-null.
        /// </summary>
        private readonly genrap.geom.geom_doc.Measure measure;
        private readonly genrap.reportschema.document.RSFont font;
        /// <summary>
        /// whitesp and isHidden are plain flags with no condition; both take part in equality and
        /// in the hash.
        /// </summary>
        private readonly bool whitesp;
        private readonly genrap.geom.geom_doc.WeightText text;
        private readonly bool isHidden;

        private Token(genrap.geom.geom_doc.TokenPtr ptr, genrap.geom.geom_doc.Measure baseMeasure, genrap.reportschema.document.RSFont baseFont, genrap.geom.geom_doc.Measure measure, genrap.reportschema.document.RSFont font, bool whitesp, genrap.geom.geom_doc.WeightText text, bool isHidden)
        {
            // Zero marks the hash as not yet computed; see GetHashCode.
            hash = 0;
            this.ptr = ptr;
            this.baseMeasure = baseMeasure;
            this.baseFont = baseFont;
            this.measure = measure;
            this.font = font;
            this.whitesp = whitesp;
            this.text = text;
            this.isHidden = isHidden;
        }

        /// <summary>
        /// Checks ptr, measure, font and text for null; the two ensure(true) calls cannot fail, and
        /// the OrNull parameters are not checked, so a null is stored as given.
        /// </summary>
        public static genrap.geom.geom_doc.Token create(genrap.geom.geom_doc.TokenPtr ptr, genrap.geom.geom_doc.Measure baseMeasureOrNull, genrap.reportschema.document.RSFont baseFontOrNull, genrap.geom.geom_doc.Measure measure, genrap.reportschema.document.RSFont font, bool whitesp, genrap.geom.geom_doc.WeightText text, bool isHidden)
        {
            SchemaException.ensure(ptr != null);
            SchemaException.ensure(measure != null);
            SchemaException.ensure(font != null);
            SchemaException.ensure(true);
            SchemaException.ensure(text != null);
            SchemaException.ensure(true);
            return new genrap.geom.geom_doc.Token(ptr, baseMeasureOrNull, baseFontOrNull, measure, font, whitesp, text, isHidden);
        }

        public virtual genrap.geom.geom_doc.TokenPtr getPtr()
        {
            return ptr;
        }

        /// <summary>
        /// May return null; callers test the result before use.
        /// </summary>
        public virtual genrap.geom.geom_doc.Measure tryGetBaseMeasure()
        {
            return baseMeasure;
        }

        /// <summary>
        /// May return null, like tryGetBaseMeasure.
        /// </summary>
        public virtual genrap.reportschema.document.RSFont tryGetBaseFont()
        {
            return baseFont;
        }

        public virtual genrap.geom.geom_doc.Measure getMeasure()
        {
            return measure;
        }

        public virtual genrap.reportschema.document.RSFont getFont()
        {
            return font;
        }

        public virtual bool getWhitesp()
        {
            return whitesp;
        }

        public virtual genrap.geom.geom_doc.WeightText getText()
        {
            return text;
        }

        public virtual bool getIsHidden()
        {
            return isHidden;
        }

        public virtual genrap.geom.geom_doc.Token setPtr(genrap.geom.geom_doc.TokenPtr ptr)
        {
            SchemaException.ensure(ptr != null);
            return new genrap.geom.geom_doc.Token(ptr, baseMeasure, baseFont, measure, font, whitesp, text, isHidden);
        }

        /// <summary>
        /// Accepts null, which clears the base measure on the copy; all other fields are carried
        /// over.
        /// </summary>
        public virtual genrap.geom.geom_doc.Token setBaseMeasure(genrap.geom.geom_doc.Measure baseMeasureOrNull)
        {
            return new genrap.geom.geom_doc.Token(ptr, baseMeasureOrNull, baseFont, measure, font, whitesp, text, isHidden);
        }

        /// <summary>
        /// Accepts null, which clears the base font on the copy; all other fields are carried over.
        /// </summary>
        public virtual genrap.geom.geom_doc.Token setBaseFont(genrap.reportschema.document.RSFont baseFontOrNull)
        {
            return new genrap.geom.geom_doc.Token(ptr, baseMeasure, baseFontOrNull, measure, font, whitesp, text, isHidden);
        }

        public virtual genrap.geom.geom_doc.Token setMeasure(genrap.geom.geom_doc.Measure measure)
        {
            SchemaException.ensure(measure != null);
            return new genrap.geom.geom_doc.Token(ptr, baseMeasure, baseFont, measure, font, whitesp, text, isHidden);
        }

        public virtual genrap.geom.geom_doc.Token setFont(genrap.reportschema.document.RSFont font)
        {
            SchemaException.ensure(font != null);
            return new genrap.geom.geom_doc.Token(ptr, baseMeasure, baseFont, measure, font, whitesp, text, isHidden);
        }

        public virtual genrap.geom.geom_doc.Token setWhitesp(bool whitesp)
        {
            SchemaException.ensure(true);
            return new genrap.geom.geom_doc.Token(ptr, baseMeasure, baseFont, measure, font, whitesp, text, isHidden);
        }

        public virtual genrap.geom.geom_doc.Token setText(genrap.geom.geom_doc.WeightText text)
        {
            SchemaException.ensure(text != null);
            return new genrap.geom.geom_doc.Token(ptr, baseMeasure, baseFont, measure, font, whitesp, text, isHidden);
        }

        public virtual genrap.geom.geom_doc.Token setIsHidden(bool isHidden)
        {
            SchemaException.ensure(true);
            return new genrap.geom.geom_doc.Token(ptr, baseMeasure, baseFont, measure, font, whitesp, text, isHidden);
        }

        public override bool Equals(Object obj)
        {
            return obj is genrap.geom.geom_doc.Token && eq((genrap.geom.geom_doc.Token) obj);
        }

        /// <summary>
        /// Short-circuits in the field order ptr, baseMeasure, baseFont, measure, font, whitesp,
        /// text, isHidden; the reference check returns true without comparing when both are the
        /// same object.
        /// </summary>
        public virtual bool eq(genrap.geom.geom_doc.Token obj)
        {
            if (obj == null) return false;
            if (this == obj) return true;
            return eqPtr(this, obj) && eqBaseMeasure(this, obj) && eqBaseFont(this, obj) && eqMeasure(this, obj) && eqFont(this, obj) && eqWhitesp(this, obj) && eqText(this, obj) && eqIsHidden(this, obj);
        }

        private static bool eqPtr(genrap.geom.geom_doc.Token o1, genrap.geom.geom_doc.Token o2)
        {
            genrap.geom.geom_doc.TokenPtr v1 = o1.getPtr();
            genrap.geom.geom_doc.TokenPtr v2 = o2.getPtr();
            if (v1 == null) return v2 == null;
            return v2 != null && v1.eq(v2);
        }

        /// <summary>
        /// Both absent counts as equal and one absent as unequal; Measure.eq decides only when both
        /// are present.
        /// </summary>
        private static bool eqBaseMeasure(genrap.geom.geom_doc.Token o1, genrap.geom.geom_doc.Token o2)
        {
            genrap.geom.geom_doc.Measure v1 = o1.tryGetBaseMeasure();
            genrap.geom.geom_doc.Measure v2 = o2.tryGetBaseMeasure();
            if (v1 == null) return v2 == null;
            return v2 != null && v1.eq(v2);
        }

        /// <summary>
        /// Same null rule as eqBaseMeasure, with RSFont.eq deciding when both fonts are present.
        /// </summary>
        private static bool eqBaseFont(genrap.geom.geom_doc.Token o1, genrap.geom.geom_doc.Token o2)
        {
            genrap.reportschema.document.RSFont v1 = o1.tryGetBaseFont();
            genrap.reportschema.document.RSFont v2 = o2.tryGetBaseFont();
            if (v1 == null) return v2 == null;
            return v2 != null && v1.eq(v2);
        }

        private static bool eqMeasure(genrap.geom.geom_doc.Token o1, genrap.geom.geom_doc.Token o2)
        {
            genrap.geom.geom_doc.Measure v1 = o1.getMeasure();
            genrap.geom.geom_doc.Measure v2 = o2.getMeasure();
            if (v1 == null) return v2 == null;
            return v2 != null && v1.eq(v2);
        }

        private static bool eqFont(genrap.geom.geom_doc.Token o1, genrap.geom.geom_doc.Token o2)
        {
            genrap.reportschema.document.RSFont v1 = o1.getFont();
            genrap.reportschema.document.RSFont v2 = o2.getFont();
            if (v1 == null) return v2 == null;
            return v2 != null && v1.eq(v2);
        }

        private static bool eqWhitesp(genrap.geom.geom_doc.Token o1, genrap.geom.geom_doc.Token o2)
        {
            bool b1 = o1.getWhitesp();
            bool b2 = o2.getWhitesp();
            return b1 == b2;
        }

        private static bool eqText(genrap.geom.geom_doc.Token o1, genrap.geom.geom_doc.Token o2)
        {
            genrap.geom.geom_doc.WeightText v1 = o1.getText();
            genrap.geom.geom_doc.WeightText v2 = o2.getText();
            if (v1 == null) return v2 == null;
            return v2 != null && v1.eq(v2);
        }

        private static bool eqIsHidden(genrap.geom.geom_doc.Token o1, genrap.geom.geom_doc.Token o2)
        {
            bool b1 = o1.getIsHidden();
            bool b2 = o2.getIsHidden();
            return b1 == b2;
        }

        /// <summary>
        /// Same {name=value, ...} layout as TextLine, with every field in declaration order; each
        /// object field, including an absent base field, goes through the object overload of
        /// append.
        /// </summary>
        public override String ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("ptr=");
            sb.append((System.Object) getPtr());
            sb.append(", ");
            sb.append("baseMeasure=");
            sb.append((System.Object) tryGetBaseMeasure());
            sb.append(", ");
            sb.append("baseFont=");
            sb.append((System.Object) tryGetBaseFont());
            sb.append(", ");
            sb.append("measure=");
            sb.append((System.Object) getMeasure());
            sb.append(", ");
            sb.append("font=");
            sb.append((System.Object) getFont());
            sb.append(", ");
            sb.append("whitesp=");
            sb.append(getWhitesp());
            sb.append(", ");
            sb.append("text=");
            sb.append((System.Object) getText());
            sb.append(", ");
            sb.append("isHidden=");
            sb.append(getIsHidden());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Computes the hash once and caches it in hash. Each field's hash plus its own constant is
        /// XORed into TYPE_HASH; an absent base field contributes its constant alone, and each flag
        /// selects one of two constants. Since zero means not yet computed, a result of zero is
        /// replaced by TYPE_HASH; otherwise that hash would be recomputed on every call.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = TYPE_HASH;
                // int addition wraps in the default unchecked context instead of throwing: a field
                // hash of int.MaxValue, 2147483647, plus 1227385758 gives 3374869405, which wraps
                // to -920097891.
                h ^= (ptr.GetHashCode() + 1227385758);
                h ^= (baseMeasure != null ? (baseMeasure.GetHashCode() + -1558830595) : (-1558830595));
                h ^= (baseFont != null ? (baseFont.GetHashCode() + 1073671184) : (1073671184));
                h ^= (measure.GetHashCode() + -1465350642);
                h ^= (font.GetHashCode() + -606049889);
                h ^= (whitesp ? -1086958346 : 1086958345);
                h ^= (text.GetHashCode() + -605642115);
                h ^= (isHidden ? -2042837820 : 2042837819);
                // If two threads find hash unset at once, both compute the same value from the
                // same fields and store it, so either store leaves the same value.
                hash = h == 0 ? TYPE_HASH : h;
            }
            return hash;
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            // The shallow copy also carries the cached hash, which still matches because all
            // fields are copied with it.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        private const int TYPE_HASH = 80988633;
        private int hash;
    }

    /// <summary> <code>
    /// class TokenAnchorPtr immutable
    ///   parPos : nat
    /// end
    ///
    /// </code>
    ///
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class TokenAnchorPtr : ImmObject
    {
        /// <summary>
        /// Paragraph position as int; create and setParPos apply no range check to it.
        /// </summary>
        private readonly int parPos;

        private TokenAnchorPtr(int parPos)
        {
            hash = 0;
            this.parPos = parPos;
        }

        /// <summary>
        /// The single ensure(true) cannot fail, so every int is accepted.
        /// </summary>
        public static genrap.geom.geom_doc.TokenAnchorPtr create(int parPos)
        {
            SchemaException.ensure(true);
            return new genrap.geom.geom_doc.TokenAnchorPtr(parPos);
        }

        public virtual int getParPos()
        {
            return parPos;
        }

        public virtual genrap.geom.geom_doc.TokenAnchorPtr setParPos(int parPos)
        {
            SchemaException.ensure(true);
            return new genrap.geom.geom_doc.TokenAnchorPtr(parPos);
        }

        public override bool Equals(Object obj)
        {
            return obj is genrap.geom.geom_doc.TokenAnchorPtr && eq((genrap.geom.geom_doc.TokenAnchorPtr) obj);
        }

        public virtual bool eq(genrap.geom.geom_doc.TokenAnchorPtr obj)
        {
            if (obj == null) return false;
            if (this == obj) return true;
            // parPos is the only field, so equal positions mean equal pointers.
            return eqParPos(this, obj);
        }

        private static bool eqParPos(genrap.geom.geom_doc.TokenAnchorPtr o1, genrap.geom.geom_doc.TokenAnchorPtr o2)
        {
            int n1 = o1.getParPos();
            int n2 = o2.getParPos();
            return n1 == n2;
        }

        public override String ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("parPos=");
            sb.append(getParPos());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Same lazy caching as Token.GetHashCode with one field: h = TYPE_HASH ^ (parPos +
        /// 1975059267). Example: parPos = 200000000 gives 2175059267, which wraps to -2119908029
        /// before the XOR.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = TYPE_HASH;
                h ^= (parPos + 1975059267);
                hash = h == 0 ? TYPE_HASH : h;
            }
            return hash;
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        private const int TYPE_HASH = -376251872;
        private int hash;
    }

    /// <summary> <code>
    /// class TokenBarcodePtr immutable
    ///   parPos : nat
    ///   rgn : BarcodeRgn
    /// end
    ///
    /// </code>
    ///
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class TokenBarcodePtr : ImmObject
    {
        private readonly int parPos;
        /// <summary>
        /// Barcode region, required non-null by create and setRgn; it is compared with
        /// BarcodeRgn.eq and hashed with no null test.
        /// </summary>
        private readonly genrap.geom.geom_doc.BarcodeRgn rgn;

        private TokenBarcodePtr(int parPos, genrap.geom.geom_doc.BarcodeRgn rgn)
        {
            hash = 0;
            this.parPos = parPos;
            this.rgn = rgn;
        }

        /// <summary>
        /// Only rgn != null can fail; parPos is taken as given.
        /// </summary>
        public static genrap.geom.geom_doc.TokenBarcodePtr create(int parPos, genrap.geom.geom_doc.BarcodeRgn rgn)
        {
            SchemaException.ensure(true);
            SchemaException.ensure(rgn != null);
            return new genrap.geom.geom_doc.TokenBarcodePtr(parPos, rgn);
        }

        public virtual int getParPos()
        {
            return parPos;
        }

        public virtual genrap.geom.geom_doc.BarcodeRgn getRgn()
        {
            return rgn;
        }

        public virtual genrap.geom.geom_doc.TokenBarcodePtr setParPos(int parPos)
        {
            SchemaException.ensure(true);
            return new genrap.geom.geom_doc.TokenBarcodePtr(parPos, rgn);
        }

        public virtual genrap.geom.geom_doc.TokenBarcodePtr setRgn(genrap.geom.geom_doc.BarcodeRgn rgn)
        {
            SchemaException.ensure(rgn != null);
            return new genrap.geom.geom_doc.TokenBarcodePtr(parPos, rgn);
        }

        public override bool Equals(Object obj)
        {
            return obj is genrap.geom.geom_doc.TokenBarcodePtr && eq((genrap.geom.geom_doc.TokenBarcodePtr) obj);
        }

        public virtual bool eq(genrap.geom.geom_doc.TokenBarcodePtr obj)
        {
            if (obj == null) return false;
            if (this == obj) return true;
            // Compares parPos first, so the region comparison runs only for matching positions.
            return eqParPos(this, obj) && eqRgn(this, obj);
        }

        private static bool eqParPos(genrap.geom.geom_doc.TokenBarcodePtr o1, genrap.geom.geom_doc.TokenBarcodePtr o2)
        {
            int n1 = o1.getParPos();
            int n2 = o2.getParPos();
            return n1 == n2;
        }

        private static bool eqRgn(genrap.geom.geom_doc.TokenBarcodePtr o1, genrap.geom.geom_doc.TokenBarcodePtr o2)
        {
            genrap.geom.geom_doc.BarcodeRgn v1 = o1.getRgn();
            genrap.geom.geom_doc.BarcodeRgn v2 = o2.getRgn();
            if (v1 == null) return v2 == null;
            return v2 != null && v1.eq(v2);
        }

        public override String ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("parPos=");
            sb.append(getParPos());
            sb.append(", ");
            sb.append("rgn=");
            sb.append((System.Object) getRgn());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Two-field form of the cached hash: TYPE_HASH ^ (parPos + 1975059267) ^ (rgn hash +
        /// 1227387273); since XOR is order-free, swapping the two steps gives the same result.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = TYPE_HASH;
                h ^= (parPos + 1975059267);
                h ^= (rgn.GetHashCode() + 1227387273);
                hash = h == 0 ? TYPE_HASH : h;
            }
            return hash;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        private const int TYPE_HASH = -1030853369;
        private int hash;
    }

    /// <summary> <code>
    /// class TokenBrPtr immutable
    ///   parPos : nat
    /// end
    ///
    /// </code>
    ///
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class TokenBrPtr : ImmObject
    {
        private readonly int parPos;

        private TokenBrPtr(int parPos)
        {
            hash = 0;
            this.parPos = parPos;
        }

        public static genrap.geom.geom_doc.TokenBrPtr create(int parPos)
        {
            SchemaException.ensure(true);
            return new genrap.geom.geom_doc.TokenBrPtr(parPos);
        }

        public virtual int getParPos()
        {
            return parPos;
        }

        public virtual genrap.geom.geom_doc.TokenBrPtr setParPos(int parPos)
        {
            SchemaException.ensure(true);
            return new genrap.geom.geom_doc.TokenBrPtr(parPos);
        }

        public override bool Equals(Object obj)
        {
            return obj is genrap.geom.geom_doc.TokenBrPtr && eq((genrap.geom.geom_doc.TokenBrPtr) obj);
        }

        public virtual bool eq(genrap.geom.geom_doc.TokenBrPtr obj)
        {
            if (obj == null) return false;
            if (this == obj) return true;
            // Equals has already checked the type, so a TokenAnchorPtr with the same parPos never
            // reaches this comparison.
            return eqParPos(this, obj);
        }

        private static bool eqParPos(genrap.geom.geom_doc.TokenBrPtr o1, genrap.geom.geom_doc.TokenBrPtr o2)
        {
            int n1 = o1.getParPos();
            int n2 = o2.getParPos();
            return n1 == n2;
        }

        public override String ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("parPos=");
            sb.append(getParPos());
            sb.append("}");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = TYPE_HASH;
                // Uses the same constant as TokenAnchorPtr for parPos, so the differing TYPE_HASH
                // is what separates the two types' hashes for an equal position.
                h ^= (parPos + 1975059267);
                hash = h == 0 ? TYPE_HASH : h;
            }
            return hash;
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        private const int TYPE_HASH = 2068091429;
        private int hash;
    }

    /// <summary> <code>
    /// class TokenHTabPtr immutable
    ///   parPos : nat
    ///   signWidth : LineNatural
    ///   signFont : Font
    /// end
    ///
    /// </code>
    ///
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class TokenHTabPtr : ImmObject
    {
        private readonly int parPos;
        /// <summary>
        /// Width stored as long and not checked; parPos stays int.
        /// </summary>
        private readonly long signWidth;
        /// <summary>
        /// Font required non-null by create and setSignFont; compared with RSFont.eq.
        /// </summary>
        private readonly genrap.reportschema.document.RSFont signFont;

        private TokenHTabPtr(int parPos, long signWidth, genrap.reportschema.document.RSFont signFont)
        {
            hash = 0;
            this.parPos = parPos;
            this.signWidth = signWidth;
            this.signFont = signFont;
        }

        /// <summary>
        /// The two ensure(true) calls, for parPos and signWidth, cannot fail; only signFont is
        /// tested.
        /// </summary>
        public static genrap.geom.geom_doc.TokenHTabPtr create(int parPos, long signWidth, genrap.reportschema.document.RSFont signFont)
        {
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(signFont != null);
            return new genrap.geom.geom_doc.TokenHTabPtr(parPos, signWidth, signFont);
        }

        public virtual int getParPos()
        {
            return parPos;
        }

        public virtual long getSignWidth()
        {
            return signWidth;
        }

        public virtual genrap.reportschema.document.RSFont getSignFont()
        {
            return signFont;
        }

        public virtual genrap.geom.geom_doc.TokenHTabPtr setParPos(int parPos)
        {
            SchemaException.ensure(true);
            return new genrap.geom.geom_doc.TokenHTabPtr(parPos, signWidth, signFont);
        }

        public virtual genrap.geom.geom_doc.TokenHTabPtr setSignWidth(long signWidth)
        {
            SchemaException.ensure(true);
            return new genrap.geom.geom_doc.TokenHTabPtr(parPos, signWidth, signFont);
        }

        public virtual genrap.geom.geom_doc.TokenHTabPtr setSignFont(genrap.reportschema.document.RSFont signFont)
        {
            SchemaException.ensure(signFont != null);
            return new genrap.geom.geom_doc.TokenHTabPtr(parPos, signWidth, signFont);
        }

        public override bool Equals(Object obj)
        {
            return obj is genrap.geom.geom_doc.TokenHTabPtr && eq((genrap.geom.geom_doc.TokenHTabPtr) obj);
        }

        public virtual bool eq(genrap.geom.geom_doc.TokenHTabPtr obj)
        {
            if (obj == null) return false;
            if (this == obj) return true;
            // Compares parPos, then signWidth, then signFont, stopping at the first mismatch.
            return eqParPos(this, obj) && eqSignWidth(this, obj) && eqSignFont(this, obj);
        }

        private static bool eqParPos(genrap.geom.geom_doc.TokenHTabPtr o1, genrap.geom.geom_doc.TokenHTabPtr o2)
        {
            int n1 = o1.getParPos();
            int n2 = o2.getParPos();
            return n1 == n2;
        }

        private static bool eqSignWidth(genrap.geom.geom_doc.TokenHTabPtr o1, genrap.geom.geom_doc.TokenHTabPtr o2)
        {
            long n1 = o1.getSignWidth();
            long n2 = o2.getSignWidth();
            return n1 == n2;
        }

        private static bool eqSignFont(genrap.geom.geom_doc.TokenHTabPtr o1, genrap.geom.geom_doc.TokenHTabPtr o2)
        {
            genrap.reportschema.document.RSFont v1 = o1.getSignFont();
            genrap.reportschema.document.RSFont v2 = o2.getSignFont();
            if (v1 == null) return v2 == null;
            return v2 != null && v1.eq(v2);
        }

        /// <summary>
        /// Example: parPos=3 and signWidth=120 render as {parPos=3, signWidth=120, signFont=
        /// followed by the font's own text and a closing brace.
        /// </summary>
        public override String ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("parPos=");
            sb.append(getParPos());
            sb.append(", ");
            sb.append("signWidth=");
            sb.append(getSignWidth());
            sb.append(", ");
            sb.append("signFont=");
            sb.append((System.Object) getSignFont());
            sb.append("}");
            return sb.ToString();
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
        {
            // As in the other types, the value from ObjectImpl.clone is dropped and the inherited
            // shallow copy is returned, so the copy shares signFont.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        private const int TYPE_HASH = -947679864;
        private int hash;
    }
}
