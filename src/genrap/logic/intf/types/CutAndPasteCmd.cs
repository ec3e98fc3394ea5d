//PROJECT RPM

using System;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.types {
    /// <summary>
    /// <p><pre>
    /// Polecenie wklejenia obiektu uprzednio wytnietego.
    /// 
    /// Pola
    /// userId : String { readonly, notNull }
    ///    - Identyfikator uzytkownika.
    /// place : RSPlace { readonly, notNull}
    ///    - Wskazuje miejsce wklejenia.
    /// eRSchema : ERSchema { readonly, notNull }
    ///    - Schemat el. raportu.
    /// remappers : SelectedRemapperArray { readonly, notNull }
    ///    - Tablica wypelniajaca mapy.
    /// </pre></p>
    /// <p>
    /// Wzorzec:
    /// Immutable Object
    /// </p>
    /// 
    /// <internal-info>Wygenerowano automatycznie2012-04-27</internal-info>
    /// </summary>
    [global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class CutAndPasteCmd
        : ImmObject {
    
      /// <summary>
      /// Per-type seed for GetHashCode, and the fallback when the mix gives zero.
      /// </summary>
      private const int TYPE_HASH = -1741592292;
    
      /// <summary>
      /// Cached hash, where zero means "not computed yet".
      /// </summary>
      private int hash;
    
    
      private readonly String userId;
    
      private readonly genrap.reportschema.selAndPtrs.RSPlace place;
    
      private readonly genrap.odl.intf.types.erschema.ERSchema eRSchema;
    
      /// <summary>
      /// The remappers array is kept by reference. Equality and hashing delegate to its own eq and
      /// GetHashCode.
      /// </summary>
      private readonly genrap.reportschema.SelectedRemapperArray remappers;
    
      /// <summary>
      /// Styl nowego elementu.
      /// </summary>
      private readonly genrap.manip.intf.types.NewElemStyle style;
    
      /// <summary>
      /// Performs no validation. Only create and the setters check that the fields are non-null
      /// before calling it.
      /// </summary>
      private CutAndPasteCmd(String userId, genrap.reportschema.selAndPtrs.RSPlace place, genrap.odl.intf.types.erschema.ERSchema eRSchema, genrap.reportschema.SelectedRemapperArray remappers, genrap.manip.intf.types.NewElemStyle style) {
        this.userId = userId;
        this.place = place;
        this.eRSchema = eRSchema;
        this.remappers = remappers;
        this.style = style;
      }
    
      /// <summary>
      /// <p>
      /// Tworzy nowa instancja obiektu {@link CutAndPasteCmd}.
      /// </p>
      /// 
      /// <param name="userId"> - Identyfikator uzytkownika. (notNull)</param>
      /// <param name="place"> - Wskazuje miejsce wklejenia. (notNull)</param>
      /// <param name="eRSchema"> - Schemat el. raportu. (notNull)</param>
      /// <param name="remappers"> - Tablica wypelniajaca mapy. (notNull)</param>
      /// <param name="style"> - Styl nowego elementu. (notNull)</param>
      /// <returns>
      /// nowa instancja obiektu {@link CutAndPasteCmd}
      /// </returns>
      /// </summary>
      public static CutAndPasteCmd create(String userId, genrap.reportschema.selAndPtrs.RSPlace place, genrap.odl.intf.types.erschema.ERSchema eRSchema, genrap.reportschema.SelectedRemapperArray remappers, genrap.manip.intf.types.NewElemStyle style) {
        // All five fields must be non-null, including style. GetHashCode calls members on each
        // field without null guards and depends on these checks.
        SchemaException.ensure(userId != null);
        SchemaException.ensure(place != null);
        SchemaException.ensure(eRSchema != null);
        SchemaException.ensure(remappers != null);
        SchemaException.ensure(style != null);
        return new CutAndPasteCmd(userId, place, eRSchema, remappers, style);
      }
    
      /// <summary>
      /// <p>
      /// Getter atrybutu {@link CutAndPasteCmd#userId}.
      /// </p>
      /// </summary>
      public virtual String getUserId() {
        return userId;
      }
    
      /// <summary>
      /// <p>
      /// Getter atrybutu {@link CutAndPasteCmd#place}.
      /// </p>
      /// </summary>
      public virtual genrap.reportschema.selAndPtrs.RSPlace getPlace() {
        return place;
      }
    
      /// <summary>
      /// <p>
      /// Getter atrybutu {@link CutAndPasteCmd#eRSchema}.
      /// </p>
      /// </summary>
      public virtual genrap.odl.intf.types.erschema.ERSchema getERSchema() {
        return eRSchema;
      }
    
      /// <summary>
      /// <p>
      /// Getter atrybutu {@link CutAndPasteCmd#remappers}.
      /// </p>
      /// </summary>
      public virtual genrap.reportschema.SelectedRemapperArray getRemappers() {
        return remappers;
      }
    
      /// <summary>
      /// <p>
      /// Getter atrybutu {@link CutAndPasteCmd#style}.
      /// </p>
      /// </summary>
      /// <returns>
      /// Styl nowego elementu.
      /// </returns>
      public virtual genrap.manip.intf.types.NewElemStyle getStyle() {
        return style;
      }
    
      /// <summary>
      /// Ustawia pole.
      /// </summary>
      /// <param name="userId"> Identyfikator uzytkownika. (notNull)</param>
      public virtual CutAndPasteCmd setUserId(String userId) {
        // Each setter validates only the field it replaces and copies the rest from this instance.
        // The result is a new command; this one is unchanged.
        SchemaException.ensure(userId != null);
        return new CutAndPasteCmd(userId, place, eRSchema, remappers, style);
      }
    
      /// <summary>
      /// Ustawia pole.
      /// </summary>
      /// <param name="place"> Wskazuje miejsce wklejenia. (notNull)</param>
      public virtual CutAndPasteCmd setPlace(genrap.reportschema.selAndPtrs.RSPlace place) {
        SchemaException.ensure(place != null);
        return new CutAndPasteCmd(userId, place, eRSchema, remappers, style);
      }
    
      /// <summary>
      /// Ustawia pole.
      /// </summary>
      /// <param name="eRSchema"> Schemat el. raportu. (notNull)</param>
      public virtual CutAndPasteCmd setERSchema(genrap.odl.intf.types.erschema.ERSchema eRSchema) {
        SchemaException.ensure(eRSchema != null);
        return new CutAndPasteCmd(userId, place, eRSchema, remappers, style);
      }
    
      /// <summary>
      /// Ustawia pole.
      /// </summary>
      /// <param name="remappers"> Tablica wypelniajaca mapy. (notNull)</param>
      public virtual CutAndPasteCmd setRemappers(genrap.reportschema.SelectedRemapperArray remappers) {
        SchemaException.ensure(remappers != null);
        return new CutAndPasteCmd(userId, place, eRSchema, remappers, style);
      }
    
      /// <summary>
      /// Ustawia pole.
      /// </summary>
      /// <param name="style"> Styl nowego elementu. (notNull)</param>
      public virtual CutAndPasteCmd setStyle(genrap.manip.intf.types.NewElemStyle style) {
        SchemaException.ensure(style != null);
        return new CutAndPasteCmd(userId, place, eRSchema, remappers, style);
      }

      /// <summary>
      /// <p>
      /// <inherit-doc/>
      /// </p>
      /// </summary>
      public override bool Equals(Object obj) {
        // Null and objects of other types are unequal. A subclass instance is compared by fields.
        return obj is CutAndPasteCmd && eq((CutAndPasteCmd) obj);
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
      public virtual bool eq(CutAndPasteCmd obj) {
        if (obj == null) return false;
        // Identical references are equal without comparing the fields.
        if (this == (object) obj) return true;
        // Field comparisons run in order and stop at the first difference. place, eRSchema,
        // remappers and style use their own eq.
        return eqUserId(this, obj) && eqPlace(this, obj) && eqERSchema(this, obj) && eqRemappers(this, obj) && eqStyle(this, obj);
      }
    
      private static bool eqUserId(CutAndPasteCmd o1, CutAndPasteCmd o2) {
        String v1 = o1.getUserId();
        String v2 = o2.getUserId();
        // userId equality is by string content, not by reference.
        return (v1 == null ? v2 == null : (v2 != null && global::com.ms.vjsharp.lang.StringImpl.equals(v1, (Object) v2)));
      }
    
      private static bool eqPlace(CutAndPasteCmd o1, CutAndPasteCmd o2) {
        genrap.reportschema.selAndPtrs.RSPlace v1 = o1.getPlace();
        genrap.reportschema.selAndPtrs.RSPlace v2 = o2.getPlace();
        return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
      }
    
      private static bool eqERSchema(CutAndPasteCmd o1, CutAndPasteCmd o2) {
        genrap.odl.intf.types.erschema.ERSchema v1 = o1.getERSchema();
        genrap.odl.intf.types.erschema.ERSchema v2 = o2.getERSchema();
        return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
      }
    
      private static bool eqRemappers(CutAndPasteCmd o1, CutAndPasteCmd o2) {
        genrap.reportschema.SelectedRemapperArray v1 = o1.getRemappers();
        genrap.reportschema.SelectedRemapperArray v2 = o2.getRemappers();
        return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
      }
    
      private static bool eqStyle(CutAndPasteCmd o1, CutAndPasteCmd o2) {
        genrap.manip.intf.types.NewElemStyle v1 = o1.getStyle();
        genrap.manip.intf.types.NewElemStyle v2 = o2.getStyle();
        return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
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
        tsb.append("place=");
        tsb.append((Object) getPlace());
        tsb.append(", ");
        tsb.append("eRSchema=");
        tsb.append((Object) getERSchema());
        tsb.append(", ");
        tsb.append("remappers=");
        tsb.append((Object) getRemappers());
        tsb.append(", ");
        tsb.append("style=");
        tsb.append((Object) getStyle());
        tsb.append("}");
        return tsb.ToString();
      }
    
      /// <summary>
      /// <p>
      /// <inherit-doc/>
      /// </p>
      /// </summary>
      public override int GetHashCode() {
        // The hash is computed once and reused. This is valid because every contributing field is
        // readonly.
        if (hash == 0) {
          int result = TYPE_HASH;
          // Each field gets a distinct additive constant before the XOR. This makes equal values
          // in different fields less likely to cancel out. Additions wrap on overflow without
          // throwing.
          result ^= ((global::com.ms.vjsharp.lang.StringImpl.hashCode(userId)) + 2134472598);
          result ^= (place.GetHashCode() + -1598544457);
          result ^= (eRSchema.GetHashCode() + 662504926);
          result ^= (remappers.GetHashCode() + 1640079727);
          // style uses the same constant as in CreateTableCmd. The type seed still separates the
          // two kinds of command.
          result ^= (style.GetHashCode() + -1595512223);
          // Zero is reserved as the "not cached" marker, so a zero mix is stored as TYPE_HASH.
          hash = result == 0 ? TYPE_HASH : result;
        }
        return hash;
      }
    
      [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      [global::com.ms.vjsharp.cor.JavaFlags(4227077)]
      public virtual Object MemberwiseClone() {
        global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
      }
    
    }
}
