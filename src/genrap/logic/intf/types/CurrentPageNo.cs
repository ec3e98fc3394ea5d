//PROJECT RPM

using System;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.types {
    /// <summary>
    /// Aktualny numer wyswietlanej strony.
    /// 
    /// <p>
    /// Wzorzec:
    /// Immutable Object
    /// </p>
    /// 
    /// <internal-info>Wygenerowano automatycznie2011-12-06</internal-info>
    /// </summary>
    [global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class CurrentPageNo
        : ImmObject {
    
      /// <summary>
      /// Per-type seed for GetHashCode, and the value stored when the mix gives zero.
      /// </summary>
      private const int TYPE_HASH = -1356456087;
    
      /// <summary>
      /// Cached hash, where zero marks "not computed".
      /// </summary>
      private int hash;
    
    
      /// <summary>
      /// Any int is stored, including zero and negative numbers. No page range is enforced here.
      /// </summary>
      private readonly int page;
    
      private CurrentPageNo(int page) {
        this.page = page;
      }
    
      /// <summary>
      /// <p>
      /// Tworzy nowa instancja obiektu {@link CurrentPageNo}.
      /// </p>
      /// 
      /// <returns>
      /// nowa instancja obiektu {@link CurrentPageNo}
      /// </returns>
      /// </summary>
      public static CurrentPageNo create(int page) {
        // No precondition applies to page, so create never rejects a value.
        SchemaException.ensure(true);
        return new CurrentPageNo(page);
      }
    
      /// <summary>
      /// <p>
      /// Getter atrybutu {@link CurrentPageNo#page}.
      /// </p>
      /// </summary>
      public virtual int getPage() {
        return page;
      }
    
      /// <summary>
      /// Ustawia pole.
      /// </summary>
      public virtual CurrentPageNo setPage(int page) {
        // Returns a new instance. The current one keeps its page.
        SchemaException.ensure(true);
        return new CurrentPageNo(page);
      }

      /// <summary>
      /// <p>
      /// <inherit-doc/>
      /// </p>
      /// </summary>
      public override bool Equals(Object obj) {
        return obj is CurrentPageNo && eq((CurrentPageNo) obj);
      }
    
      /// <summary>
      /// <p>
      /// Porownuje obiekt z innym obiektem.
      /// </p>
      /// 
      /// <param name="obj"> obiekt porownywany</param>
      /// <returns>
      /// <code>true</code> jesli obiekty sa sobie rowne, <code>false</code> w przeciwnym przypadku
      /// </returns>
      /// </summary>
      public virtual bool eq(CurrentPageNo obj) {
        if (obj == null) return false;
        if (this == (object) obj) return true;
        return eqPage(this, obj);
      }
    
      private static bool eqPage(CurrentPageNo o1, CurrentPageNo o2) {
        int v1 = (System.Int32) o1.getPage();
        int v2 = (System.Int32) o2.getPage();
        return v1 == v2;
      }
    
      /// <summary>
      /// <p>
      /// <inherit-doc/>
      /// </p>
      /// </summary>
      public override String ToString() {
        global::java.lang.StringBuffer tsb = new global::java.lang.StringBuffer();
        tsb.append("{");
        tsb.append("page=");
        tsb.append(getPage());
        tsb.append("}");
        return tsb.ToString();
      }
    
      /// <summary>
      /// <p>
      /// <inherit-doc/>
      /// </p>
      /// </summary>
      public override int GetHashCode() {
        // The hash depends only on the readonly page, so caching after the first call is valid.
        if (hash == 0) {
          int result = TYPE_HASH;
          result ^= (page + -605765665);
          // Zero cannot be cached, so it is mapped to TYPE_HASH. For example, page = 605765665
          // gives page + -605765665 = 0, then TYPE_HASH ^ 0 = TYPE_HASH, which is stored as the
          // nonzero TYPE_HASH.
          hash = result == 0 ? TYPE_HASH : result;
        }
        return hash;
      }
    
      [global::com.ms.vjsharp.cor.JavaFlags(4227077)]
      [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      public virtual Object MemberwiseClone() {
        global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
      }
    
    }
}
