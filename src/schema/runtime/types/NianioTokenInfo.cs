/*
 * Records a token's line, position and text as an immutable value. Only text is validated; line
 * and pos accept any int, including negative ones. The set methods return copies with one field
 * replaced. Equality compares all three fields, and the hash is computed once and cached in the
 * hash field, the only field that is not readonly.
 */
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace schema.runtime.types {
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class NianioTokenInfo : ImmObject {
  private const int TYPE_HASH = 810419065;
  private int hash;
  private readonly int line;
  private readonly int pos;
  private readonly string text;
  private NianioTokenInfo(int line, int pos, string text) {
    this.hash = 0;
    this.line = line;
    this.pos = pos;
    this.text = text;
  }

  public static NianioTokenInfo create(int line, int pos, string text) {
    SchemaException.ensure(true);
    SchemaException.ensure(true);
    SchemaException.ensure(text != null);
    return new NianioTokenInfo(line, pos, text);
  }

  public virtual int getLine() {
     return line;
  }

  public virtual int getPos() {
     return pos;
  }

  public virtual string getText() {
     return text;
  }

  public virtual NianioTokenInfo setLine(int line) {
    SchemaException.ensure(true);
     return new NianioTokenInfo(line, pos, text);
  }

  public virtual NianioTokenInfo setPos(int pos) {
    SchemaException.ensure(true);
     return new NianioTokenInfo(line, pos, text);
  }

  /// <summary>
  /// Rejects null through SchemaException.ensure; the empty string is accepted.
  /// </summary>
  public virtual NianioTokenInfo setText(string text) {
    SchemaException.ensure(text != null);
     return new NianioTokenInfo(line, pos, text);
  }

  public override bool Equals(object obj) {
     return obj is NianioTokenInfo && eq((NianioTokenInfo)obj);
  }

  public virtual bool eq(NianioTokenInfo obj) {
    // Compares line, then pos, then text, stopping at the first mismatch.
    return obj != null && ((object)this == (object)obj || eqLine(this, obj) && eqPos(this, obj) && eqText(this, obj));
  }

  private static bool eqLine(NianioTokenInfo o1, NianioTokenInfo o2) {
    int a = o1.getLine();
    int b = o2.getLine();
     return a == b;
  }

  private static bool eqPos(NianioTokenInfo o1, NianioTokenInfo o2) {
    int a = o1.getPos();
    int b = o2.getPos();
     return a == b;
  }

  private static bool eqText(NianioTokenInfo o1, NianioTokenInfo o2) {
    string a = o1.getText();
    string b = o2.getText();
     // In C#, == on two strings compares their characters, not their references.
     return a == null ? b == null : b != null && a == b;
  }

  /// <summary>
  /// Yields e.g. {line=3, pos=7, text=foo}; the text is written unquoted.
  /// </summary>
  public override string ToString() {
    StringBuffer b = new StringBuffer();
    b.append("{");
    b.append("line=");
    b.append(this.getLine());
    b.append(", ");
    b.append("pos=");
    b.append(this.getPos());
    b.append(", ");
    b.append("text=");
    b.append(this.getText());
    b.append("}");
    return b.ToString();
  }

  public override int GetHashCode() {
    if (hash == 0) {
      int h = TYPE_HASH;
      h ^= line + -605876924;
      h ^= pos + 1227385604;
      // Text is hashed with StringImpl.hashCode, as in the other types here, not with
      // string.GetHashCode.
      h ^= com.ms.vjsharp.lang.StringImpl.hashCode(text) + -605642115;
      // A computed 0 would read as an empty cache, so it becomes TYPE_HASH.
      hash = h != 0 ? h : TYPE_HASH;
    }
     return hash;
  }

}
}
