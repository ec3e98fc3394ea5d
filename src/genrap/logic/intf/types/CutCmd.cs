//PROJECT RPM

using System;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.types {
    /// <summary>
    /// <p><pre>
    /// Polecenie wykonania operacji Wytnij.
    /// 
    /// Pola
    /// userId : String{ readonly, notNull }
    ///     - identyfikator uzytkownika
    /// schema : ERSchema { readonly, notNull }
    ///     - schemat el. raportu, dla ktorego nalezy wykonac 'operacje'
    /// permanent : boolean { readonly }
    ///     - true: permanentne usuniecie zaznaczenia, false: zmiana koloru zaznaczenia
    /// </pre></p>
    /// <p>
    /// Wzorzec:
    /// Immutable Object
    /// </p>
    /// 
    /// <internal-info>Wygenerowano automatycznie2011-09-19</internal-info>
    /// </summary>
    [global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class CutCmd
        : ImmObject {
    
      /// <summary>
      /// Per-type seed for GetHashCode, and the replacement value when the mix is zero.
      /// </summary>
      private const int TYPE_HASH = 2029728696;
    
      /// <summary>
      /// Cached hash, where zero means "not computed".
      /// </summary>
      private int hash;
    
    
      private readonly String userId;
    
      private readonly genrap.odl.intf.types.erschema.ERSchema schema;
    
      /// <summary>
      /// true means the selection is removed permanently; false means only its colour is changed.
      /// Both values are accepted.
      /// </summary>
      private readonly bool permanent;
    
      private CutCmd(String userId, genrap.odl.intf.types.erschema.ERSchema schema, bool permanent) {
        this.userId = userId;
        this.schema = schema;
        this.permanent = permanent;
      }
    
      /// <summary>
      /// <p>
      /// Tworzy nowa instancja obiektu {@link CutCmd}.
      /// </p>
      /// 
      /// <param name="userId"> - identyfikator uzytkownika (notNull)</param>
      /// <param name="schema"> - schemat el. raportu, dla ktorego nalezy wykonac 'operacje' (notNull)</param>
      /// <param name="permanent"> - true: permanentne usuniecie zaznaczenia, false: zmiana koloru zaznaczenia</param>
      /// <returns>
      /// nowa instancja obiektu {@link CutCmd}
      /// </returns>
      /// </summary>
      public static CutCmd create(String userId, genrap.odl.intf.types.erschema.ERSchema schema, bool permanent) {
        // userId and schema must be non-null. permanent has no precondition.
        SchemaException.ensure(userId != null);
        SchemaException.ensure(schema != null);
        SchemaException.ensure(true);
        return new CutCmd(userId, schema, permanent);
      }
    
      /// <summary>
      /// <p>
      /// Getter atrybutu {@link CutCmd#userId}.
      /// </p>
      /// </summary>
      public virtual String getUserId() {
        return userId;
      }
    
      /// <summary>
      /// <p>
      /// Getter atrybutu {@link CutCmd#schema}.
      /// </p>
      /// </summary>
      public virtual genrap.odl.intf.types.erschema.ERSchema getSchema() {
        return schema;
      }
    
      /// <summary>
      /// <p>
      /// Getter atrybutu {@link CutCmd#permanent}.
      /// </p>
      /// </summary>
      public virtual bool getPermanent() {
        return permanent;
      }
    
      /// <summary>
      /// Ustawia pole.
      /// </summary>
      /// <param name="userId"> identyfikator uzytkownika (notNull)</param>
      public virtual CutCmd setUserId(String userId) {
        // Returns a copy with the new userId. schema and permanent are carried over.
        SchemaException.ensure(userId != null);
        return new CutCmd(userId, schema, permanent);
      }
    
      /// <summary>
      /// Ustawia pole.
      /// </summary>
      /// <param name="schema"> schemat el. raportu, dla ktorego nalezy wykonac 'operacje' (notNull)</param>
      public virtual CutCmd setSchema(genrap.odl.intf.types.erschema.ERSchema schema) {
        SchemaException.ensure(schema != null);
        return new CutCmd(userId, schema, permanent);
      }
    
      /// <summary>
      /// Ustawia pole.
      /// </summary>
      /// <param name="permanent"> true: permanentne usuniecie zaznaczenia, false: zmiana koloru zaznaczenia</param>
      public virtual CutCmd setPermanent(bool permanent) {
        // Any bool is accepted. The copy differs only in permanent.
        SchemaException.ensure(true);
        return new CutCmd(userId, schema, permanent);
      }

      /// <summary>
      /// <p>
      /// <inherit-doc/>
      /// </p>
      /// </summary>
      public override bool Equals(Object obj) {
        // Null and objects of other types compare unequal.
        return obj is CutCmd && eq((CutCmd) obj);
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
      public virtual bool eq(CutCmd obj) {
        if (obj == null) return false;
        // Identical references are equal without comparing the fields.
        if (this == (object) obj) return true;
        // userId is compared by content, schema by its own eq, and permanent by value.
        return eqUserId(this, obj) && eqSchema(this, obj) && eqPermanent(this, obj);
      }
    
      private static bool eqUserId(CutCmd o1, CutCmd o2) {
        String v1 = o1.getUserId();
        String v2 = o2.getUserId();
        return (v1 == null ? v2 == null : (v2 != null && global::com.ms.vjsharp.lang.StringImpl.equals(v1, (Object) v2)));
      }
    
      private static bool eqSchema(CutCmd o1, CutCmd o2) {
        genrap.odl.intf.types.erschema.ERSchema v1 = o1.getSchema();
        genrap.odl.intf.types.erschema.ERSchema v2 = o2.getSchema();
        return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
      }
    
      private static bool eqPermanent(CutCmd o1, CutCmd o2) {
        bool v1 = (System.Boolean) o1.getPermanent();
        bool v2 = (System.Boolean) o2.getPermanent();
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
        tsb.append("userId=");
        tsb.append(getUserId());
        tsb.append(", ");
        tsb.append("schema=");
        tsb.append((Object) getSchema());
        tsb.append(", ");
        tsb.append("permanent=");
        tsb.append(getPermanent());
        tsb.append("}");
        return tsb.ToString();
      }
    
      /// <summary>
      /// <p>
      /// <inherit-doc/>
      /// </p>
      /// </summary>
      public override int GetHashCode() {
        // Safe to compute once because userId, schema and permanent are readonly.
        if (hash == 0) {
          int result = TYPE_HASH;
          result ^= ((global::com.ms.vjsharp.lang.StringImpl.hashCode(userId)) + 2134472598);
          result ^= (schema.GetHashCode() + 2062515953);
          // The two bool branches use different constants, so flipping permanent always changes
          // the hash: 1432209758 versus -1432209759.
          result ^= (permanent ? 1432209758 : -1432209759);
          // A zero mix would be mistaken for "not cached" and recomputed on every call, so it is
          // stored as TYPE_HASH instead.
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
