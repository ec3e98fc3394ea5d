namespace genrap.manip.impl.types{

/**
 * <pre>
 * value class ExprErrorInfo :
 *    ix: int
 *    text: String
 * </pre>
 */
public class ExprErrorInfo : schema.runtime.datatypes.ImmObject
{
    private const int TYPE_HASH = 1550475329;
    private int hash;



    /** <pre>
     ** ix: int
     * </pre>
     */
    private readonly int ix;
    /** <pre>
     ** text: String
     * </pre>
     */
    private readonly string text;

    private ExprErrorInfo(int ix, string text) {
      hash = 0;
      this.ix = ix;
      this.text = text;
    }

    /** <pre>
     ** value class ExprErrorInfo :
     **    ix: int
     **    text: String
     * </pre>
     */
    public static ExprErrorInfo create(int ix, string text) {
      // Any int, including negative values, is accepted for ix; this check always passes.
      schema.runtime.err.SchemaException.ensure(true);
      // Only null is rejected; empty text is accepted.
      schema.runtime.err.SchemaException.ensure(text != null);
      return new ExprErrorInfo(ix, text);
    }


    /** <pre>
     ** ix: int
     * </pre>
     */
    public virtual int getIx() {
      return ix;
    }
    /** <pre>
     ** text: String
     * </pre>
     */
    public virtual string getText() {
      return text;
    }

    /** <pre>
     ** ix: int
     * </pre>
     */
    public virtual ExprErrorInfo setIx(int ix) {
      // No range limit on ix.
      schema.runtime.err.SchemaException.ensure(true);
      return new ExprErrorInfo(ix, text);
    }
    /** <pre>
     ** text: String
     * </pre>
     */
    public virtual ExprErrorInfo setText(string text) {
      schema.runtime.err.SchemaException.ensure(text != null);
      return new ExprErrorInfo(ix, text);
    }

    public override bool Equals(object obj) {
      return obj is ExprErrorInfo && eq((ExprErrorInfo)obj);
    }

    /** <pre>
     ** value class ExprErrorInfo :
     **    ix: int
     **    text: String
     * </pre>
     */
    public virtual bool eq(ExprErrorInfo obj) {
      if(obj == null) {
        return false;
      }
      if (this == obj) {
        return true; // (speed-up comparison)
      }
      // Index is compared first; text comparison is ordinal and case-sensitive.
      return eqIx(this,obj) && eqText(this,obj);
    }
    private static bool eqIx(ExprErrorInfo o1, ExprErrorInfo o2) {
      return o1.getIx() == o2.getIx();
    }
    private static bool eqText(ExprErrorInfo o1, ExprErrorInfo o2) {
      return string.Equals(o1.getText(), o2.getText());
    }

    /** <pre>
     ** value class ExprErrorInfo :
     **    ix: int
     **    text: String
     * </pre>
     */
    public override string ToString() {
      java.lang.StringBuffer buf = new java.lang.StringBuffer();
      buf.append("{");
      buf.append("ix=");
      buf.append(getIx());
      buf.append(", ");
      buf.append("text=");
      buf.append(getText());
      buf.append("}");
      return buf.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Example: ix 0 contributes -1345880449, so a zero index still alters the hash.
        h ^= ix+-1345880449;
        // Java-style string hash keeps the text part consistent with other vjslib strings.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(text)+-605642115;
        // Zero is reserved as the uncomputed marker.
        hash = h != 0 ? h : TYPE_HASH; // (avoid computing as 0)
      }
      return hash;
    }
}
}
