//PROJECT RPM

using System;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.types {
    /// <summary>
    /// <p><pre>
    /// Reprezentuje polecenie utworzenia tabeli w el. raporcie.
    /// Zawiera wszystkie parametry potrzebne do wykonania
    /// operacji tworzenia nowej tabeli w el. raporcie.
    /// 
    /// Pola
    /// userId : String { readonly, notNull }
    ///    - Identyfikator uzytkownika.
    /// schema : ERSchema { readonly, notNull }
    ///    - Schemat el. raportu.
    /// cols : int { readonly }
    ///    - Liczba kolumn tabeli.
    /// rows : int { readonly }
    ///    - Liczba wierszy tabeli.
    /// style : NewElemStyle { readonly, notNull }
    ///    - Style nowotworzonej tabeli.
    /// border : RSBorderLine { readonly, notNull }
    ///    - Styl i grubosc ramki.
    /// </pre></p>
    /// <p>
    /// Wzorzec:
    /// Immutable Object
    /// </p>
    /// 
    /// <internal-info>Wygenerowano automatycznie2011-07-04</internal-info>
    /// </summary>
    [global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class CreateTableCmd
        : ImmObject {
    
      /// <summary>
      /// Per-type seed for GetHashCode. It is also the fallback when the mixed result comes out as
      /// zero, so hashes of different command types start from different values.
      /// </summary>
      private const int TYPE_HASH = -974870584;
    
      /// <summary>
      /// Lazily cached hash. Zero means "not computed yet", which is why GetHashCode never stores
      /// zero as a real result.
      /// </summary>
      private int hash;
    
    
      /// <summary>
      /// All data fields are readonly and assigned only in the private constructor. Every change
      /// therefore goes through a setter that returns a new instance.
      /// </summary>
      private readonly String userId;
    
      private readonly genrap.odl.intf.types.erschema.ERSchema schema;
    
      private readonly int cols;
    
      private readonly int rows;
    
      private readonly genrap.manip.intf.types.NewElemStyle style;
    
      private readonly genrap.reportschema.@base.RSBorderLine border;
    
      /// <summary>
      /// Private constructor with no checks. Every public path (create and the setters) validates
      /// before it reaches this point, so these checks must stay in place if new entry points are
      /// added.
      /// </summary>
      private CreateTableCmd(String userId, genrap.odl.intf.types.erschema.ERSchema schema,
              int cols, int rows, genrap.manip.intf.types.NewElemStyle style, genrap.reportschema.@base.RSBorderLine border) {
        this.userId = userId;
        this.schema = schema;
        this.cols = cols;
        this.rows = rows;
        this.style = style;
        this.border = border;
      }
    
      /// <summary>
      /// <p>
      /// Tworzy nowa instancja obiektu {@link CreateTableCmd}.
      /// </p>
      /// 
      /// <param name="userId"> - Identyfikator uzytkownika. (notNull)</param>
      /// <param name="schema"> - Schemat el. raportu. (notNull)</param>
      /// <param name="cols"> - Liczba kolumn tabeli.</param>
      /// <param name="rows"> - Liczba wierszy tabeli.</param>
      /// <param name="style"> - Style nowotworzonej tabeli. (notNull)</param>
      /// <param name="border"> - Styl i grubosc ramki. (notNull)</param>
      /// <returns>
      /// nowa instancja obiektu {@link CreateTableCmd}
      /// </returns>
      /// </summary>
      public static CreateTableCmd create(String userId, genrap.odl.intf.types.erschema.ERSchema schema, int cols, int rows, genrap.manip.intf.types.NewElemStyle style, genrap.reportschema.@base.RSBorderLine border) {
        // Null checks run before construction, so an instance never holds a null userId, schema,
        // style or border. GetHashCode relies on this when it calls members on those fields
        // without guards.
        SchemaException.ensure(userId != null);
        SchemaException.ensure(schema != null);
        // cols and rows are not range-checked here, so zero or negative sizes are accepted and
        // stored as given.
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        SchemaException.ensure(style != null);
        SchemaException.ensure(border != null);
        return new CreateTableCmd(userId, schema, cols, rows, style, border);
      }
    
      /// <summary>
      /// <p>
      /// Getter atrybutu {@link CreateTableCmd#userId}.
      /// </p>
      /// </summary>
      public virtual String getUserId() {
        return userId;
      }
    
      /// <summary>
      /// <p>
      /// Getter atrybutu {@link CreateTableCmd#schema}.
      /// </p>
      /// </summary>
      public virtual genrap.odl.intf.types.erschema.ERSchema getSchema() {
        return schema;
      }
    
      /// <summary>
      /// <p>
      /// Getter atrybutu {@link CreateTableCmd#cols}.
      /// </p>
      /// </summary>
      public virtual int getCols() {
        return cols;
      }
    
      /// <summary>
      /// <p>
      /// Getter atrybutu {@link CreateTableCmd#rows}.
      /// </p>
      /// </summary>
      public virtual int getRows() {
        return rows;
      }
    
      /// <summary>
      /// <p>
      /// Getter atrybutu {@link CreateTableCmd#style}.
      /// </p>
      /// </summary>
      public virtual genrap.manip.intf.types.NewElemStyle getStyle() {
        return style;
      }
    
      /// <summary>
      /// <p>
      /// Getter atrybutu {@link CreateTableCmd#border}.
      /// </p>
      /// </summary>
      public virtual genrap.reportschema.@base.RSBorderLine getBorder() {
        return border;
      }
    
      /// <summary>
      /// Ustawia pole.
      /// </summary>
      /// <param name="userId"> Identyfikator uzytkownika. (notNull)</param>
      public virtual CreateTableCmd setUserId(String userId) {
        // Each setter repeats the same precondition as create for its own field and copies the
        // other fields unchanged. The original instance is left untouched.
        SchemaException.ensure(userId != null);
        return new CreateTableCmd(userId, schema, cols, rows, style, border);
      }
    
      /// <summary>
      /// Ustawia pole.
      /// </summary>
      /// <param name="schema"> Schemat el. raportu. (notNull)</param>
      public virtual CreateTableCmd setSchema(genrap.odl.intf.types.erschema.ERSchema schema) {
        SchemaException.ensure(schema != null);
        return new CreateTableCmd(userId, schema, cols, rows, style, border);
      }
    
      /// <summary>
      /// Ustawia pole.
      /// </summary>
      /// <param name="cols"> Liczba kolumn tabeli.</param>
      public virtual CreateTableCmd setCols(int cols) {
        // Any int is accepted for cols, the same as in create.
        SchemaException.ensure(true);
        return new CreateTableCmd(userId, schema, cols, rows, style, border);
      }
    
      /// <summary>
      /// Ustawia pole.
      /// </summary>
      /// <param name="rows"> Liczba wierszy tabeli.</param>
      public virtual CreateTableCmd setRows(int rows) {
        SchemaException.ensure(true);
        return new CreateTableCmd(userId, schema, cols, rows, style, border);
      }
    
      /// <summary>
      /// Ustawia pole.
      /// </summary>
      /// <param name="style"> Style nowotworzonej tabeli. (notNull)</param>
      public virtual CreateTableCmd setStyle(genrap.manip.intf.types.NewElemStyle style) {
        SchemaException.ensure(style != null);
        return new CreateTableCmd(userId, schema, cols, rows, style, border);
      }
    
      /// <summary>
      /// Ustawia pole.
      /// </summary>
      /// <param name="border"> Styl i grubosc ramki. (notNull)</param>
      public virtual CreateTableCmd setBorder(genrap.reportschema.@base.RSBorderLine border) {
        SchemaException.ensure(border != null);
        return new CreateTableCmd(userId, schema, cols, rows, style, border);
      }

      /// <summary>
      /// <p>
      /// <inherit-doc/>
      /// </p>
      /// </summary>
      public override bool Equals(Object obj) {
        // Instances of other types, and null, compare unequal. A subclass instance passes the type
        // test and is compared field by field.
        return obj is CreateTableCmd && eq((CreateTableCmd) obj);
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
      public virtual bool eq(CreateTableCmd obj) {
        if (obj == null) return false;
        // Reference shortcut. An instance is always equal to itself without comparing the fields.
        if (this == (object) obj) return true;
        // The comparisons stop at the first mismatch. Schema, style and border are compared with
        // their own eq, not by reference.
        return eqUserId(this, obj) && eqSchema(this, obj) && eqCols(this, obj) && eqRows(this, obj) && eqStyle(this, obj) && eqBorder(this, obj);
      }
    
      private static bool eqUserId(CreateTableCmd o1, CreateTableCmd o2) {
        String v1 = o1.getUserId();
        String v2 = o2.getUserId();
        // userId is compared by string content, so two commands built from equal but distinct
        // strings are equal.
        return (v1 == null ? v2 == null : (v2 != null && global::com.ms.vjsharp.lang.StringImpl.equals(v1, (Object) v2)));
      }
    
      private static bool eqSchema(CreateTableCmd o1, CreateTableCmd o2) {
        genrap.odl.intf.types.erschema.ERSchema v1 = o1.getSchema();
        genrap.odl.intf.types.erschema.ERSchema v2 = o2.getSchema();
        return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
      }
    
      private static bool eqCols(CreateTableCmd o1, CreateTableCmd o2) {
        int v1 = (System.Int32) o1.getCols();
        int v2 = (System.Int32) o2.getCols();
        return v1 == v2;
      }
    
      private static bool eqRows(CreateTableCmd o1, CreateTableCmd o2) {
        int v1 = (System.Int32) o1.getRows();
        int v2 = (System.Int32) o2.getRows();
        return v1 == v2;
      }
    
      private static bool eqStyle(CreateTableCmd o1, CreateTableCmd o2) {
        genrap.manip.intf.types.NewElemStyle v1 = o1.getStyle();
        genrap.manip.intf.types.NewElemStyle v2 = o2.getStyle();
        return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
      }
    
      private static bool eqBorder(CreateTableCmd o1, CreateTableCmd o2) {
        genrap.reportschema.@base.RSBorderLine v1 = o1.getBorder();
        genrap.reportschema.@base.RSBorderLine v2 = o2.getBorder();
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
        tsb.append("schema=");
        tsb.append((Object) getSchema());
        tsb.append(", ");
        tsb.append("cols=");
        tsb.append(getCols());
        tsb.append(", ");
        tsb.append("rows=");
        tsb.append(getRows());
        tsb.append(", ");
        tsb.append("style=");
        tsb.append((Object) getStyle());
        tsb.append(", ");
        tsb.append("border=");
        tsb.append((Object) getBorder());
        tsb.append("}");
        return tsb.ToString();
      }
    
      /// <summary>
      /// <p>
      /// <inherit-doc/>
      /// </p>
      /// </summary>
      public override int GetHashCode() {
        // Computed only once, which is valid because every field that feeds the hash is readonly.
        // Each field is mixed in with its own constant, so swapping equal values between cols and
        // rows changes the result. For example, cols=2, rows=3 and cols=3, rows=2 usually differ.
        if (hash == 0) {
          int result = TYPE_HASH;
          // int additions here wrap silently on overflow under default unchecked arithmetic. Large
          // field hashes do not throw.
          result ^= ((global::com.ms.vjsharp.lang.StringImpl.hashCode(userId)) + 2134472598);
          result ^= (schema.GetHashCode() + 2062515953);
          result ^= (cols + -606139325);
          result ^= (rows + -605692119);
          result ^= (style.GetHashCode() + -1595512223);
          result ^= (border.GetHashCode() + 1587199356);
          // A result of zero would look like "not cached", so it is replaced by TYPE_HASH. Equal
          // objects still get equal hashes because the substitution is deterministic.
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
