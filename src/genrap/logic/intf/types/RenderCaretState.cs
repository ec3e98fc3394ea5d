/*
 * Holds a page number and two flags, goToCaret and searching, as an immutable value. create and
 * the set methods apply no checks, so any int page is accepted, including negative ones, and each
 * set method returns a new instance with one field replaced. Equality compares all three fields
 * with ==, GetHashCode mixes them into a hash cached on first use, and ToString prints lowercase
 * boolean text.
 */
using System;
using System.Text;
using com.ms.vjsharp.util;
using schema.runtime.err;
using schema.runtime.datatypes;


namespace genrap.logic.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RenderCaretState: ImmObject  {
    
    private const int TYPE_HASH = 1286538532;
    
    /// <summary>
    /// Lazy hash cache; zero marks it as not yet computed.
    /// </summary>
    private int hash;
    
    private readonly System.Int32 page;
    
    private readonly System.Boolean goToCaret;
    
    private readonly System.Boolean searching;
    
    private RenderCaretState(System.Int32 page, System.Boolean goToCaret, System.Boolean searching)  {
      hash = 0;
      this.page = page;
      this.goToCaret = goToCaret;
      this.searching = searching;
    }
    
    public static RenderCaretState create(System.Int32 page, System.Boolean goToCaret, System.Boolean searching)  {
      // No validation: create(-1, false, false) succeeds.
      return new RenderCaretState(page, goToCaret, searching);
    }
    
    public virtual System.Int32 getPage() {
      return page;
    }
    
    public virtual System.Boolean getGoToCaret() {
      return goToCaret;
    }
    
    public virtual System.Boolean getSearching() {
      return searching;
    }
    
    public virtual RenderCaretState setPage(System.Int32 page) {
      // Copies both flags from the receiver, which itself stays unchanged.
      return new RenderCaretState(page, this.goToCaret, this.searching);
    }
    
    public virtual RenderCaretState setGoToCaret(System.Boolean goToCaret) {
      return new RenderCaretState(this.page, goToCaret, this.searching);
    }
    
    public virtual RenderCaretState setSearching(System.Boolean searching) {
      return new RenderCaretState(this.page, this.goToCaret, searching);
    }
    
    public  override System.Boolean Equals(Object obj) {
      return (obj is RenderCaretState) && eq((RenderCaretState) obj);
    }
    
    public virtual System.Boolean eq(RenderCaretState obj) {
      if (obj == null) {
        return false;
      }
      if (((System.Object) this) == ((System.Object) obj)) {
        return true;
      }
      // Compares page first; the flag checks run only while all earlier fields match.
      return  eqPage(this, obj) &&  eqGoToCaret(this, obj) &&  eqSearching(this, obj);
    }
    
    private static System.Boolean eqPage(RenderCaretState o1, RenderCaretState o2) {
      System.Int32 i1 = o1.getPage();
      System.Int32 i2 = o2.getPage();
      return i1 == i2;
    }
    
    private static System.Boolean eqGoToCaret(RenderCaretState o1, RenderCaretState o2) {
      System.Boolean b1 = o1.getGoToCaret();
      System.Boolean b2 = o2.getGoToCaret();
      return b1 == b2;
    }
    
    private static System.Boolean eqSearching(RenderCaretState o1, RenderCaretState o2) {
      System.Boolean b1 = o1.getSearching();
      System.Boolean b2 = o2.getSearching();
      return b1 == b2;
    }
    
    public  override System.String ToString() {
      StringBuilder s = new StringBuilder();
      s.Append("{");
      s.Append("page=").Append(getPage());
      s.Append(", ");
      // Boolean.ToString would give "True", so the flags are spelled out; create(3, true, false)
      // prints {page=3, goToCaret=true, searching=false}.
      s.Append("goToCaret=").Append(getGoToCaret() ? "true" : "false");
      s.Append(", ");
      s.Append("searching=").Append(getSearching() ? "true" : "false");
      s.Append("}");
      return s.ToString();
    }
    
    public  override System.Int32 GetHashCode() {
      if (hash == 0) {
        int result = TYPE_HASH;
        // Adding to page can exceed the int range; it wraps unless checked arithmetic is enabled.
        result = result ^ ((page) + -605765665);
        // The two choices are bitwise complements of each other, so toggling the flag flips every
        // bit of this term.
        result = result ^ ((!goToCaret) ? 58464143 : -58464144);
        // Same complement pairing as the line above, with different values.
        result = result ^ ((!searching) ? 1753029141 : -1753029142);
        // A zero result is replaced by TYPE_HASH so the cache is never left at the not-computed
        // value.
        hash = (result != 0) ? result : TYPE_HASH;
      }
      return hash;
    }
    
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual System.Object MemberwiseClone() {
      System.Object obj2 = com.ms.vjsharp.lang.ObjectImpl.clone(this);
      // Shallow copy of the three fields and the cached hash.
      return base.MemberwiseClone();
    }
  }
}
