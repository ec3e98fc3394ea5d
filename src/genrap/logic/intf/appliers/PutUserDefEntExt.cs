/*
 * Carries a UFUserDefEnt together with two flags, copyProps and copyRels, DefaultFields, a
 * UFUserDefRelArray, a base name, a UFFolderArray, UFExprs and an optional UFDefKey, all in one
 * immutable value. create tests every reference argument except the key for null through
 * SchemaException.ensure. Each set method repeats the test for its own value before building a new
 * instance with the other eight values copied over. eq compares the nine values in declaration
 * order, ToString prints them the same way, and GetHashCode folds them into a hash that is
 * computed once and kept in hash.
 */
using System;
using System.Text;

namespace genrap.logic.intf.appliers {
public class PutUserDefEntExt : schema.runtime.datatypes.ImmObject {
  private const int TYPE_HASH = 39563105;
  /// <summary>
  /// Cached hash code; 0 means not computed yet, and GetHashCode never stores 0.
  /// </summary>
  private int hash;
  private readonly genrap.ufn.intf.types.UFUserDefEnt userDefEnt;
  /// <summary>
  /// The two flags carry no constraint; create and their setters call ensure only with true.
  /// </summary>
  private readonly bool copyProps;
  private readonly bool copyRels;
  private readonly genrap.ufn.intf.types.DefaultFields fields;
  private readonly genrap.ufn.intf.types.UFUserDefRelArray rels;
  /// <summary>
  /// Only null is tested, so an empty base name is accepted.
  /// </summary>
  private readonly string baseName;
  private readonly genrap.ufn.intf.types.UFFolderArray folders;
  private readonly genrap.ufn.intf.types.UFExprs exprs;
  /// <summary>
  /// This is the only optional value: create takes it as defKeyOrNull without a test, and it is
  /// read through tryGetDefKey.
  /// </summary>
  private readonly genrap.ufn.intf.types.UFDefKey defKey;

  /// <summary>
  /// Stores the arguments as given; all checking happens in create and the set methods.
  /// </summary>
  private PutUserDefEntExt(genrap.ufn.intf.types.UFUserDefEnt userDefEnt, bool copyProps, bool copyRels, genrap.ufn.intf.types.DefaultFields fields, genrap.ufn.intf.types.UFUserDefRelArray rels, string baseName, genrap.ufn.intf.types.UFFolderArray folders, genrap.ufn.intf.types.UFExprs exprs, genrap.ufn.intf.types.UFDefKey defKey) {
    hash = 0;
    this.userDefEnt = userDefEnt;
    this.copyProps = copyProps;
    this.copyRels = copyRels;
    this.fields = fields;
    this.rels = rels;
    this.baseName = baseName;
    this.folders = folders;
    this.exprs = exprs;
    this.defKey = defKey;
  }

  /// <summary>
  /// The tests run in parameter order, userDefEnt, fields, rels, baseName, folders, then exprs, so
  /// when several arguments are null the first ensure to see a false value is the one for the
  /// earliest of them.
  /// </summary>
  public static PutUserDefEntExt create(genrap.ufn.intf.types.UFUserDefEnt userDefEnt, bool copyProps, bool copyRels, genrap.ufn.intf.types.DefaultFields fields, genrap.ufn.intf.types.UFUserDefRelArray rels, string baseName, genrap.ufn.intf.types.UFFolderArray folders, genrap.ufn.intf.types.UFExprs exprs, genrap.ufn.intf.types.UFDefKey defKeyOrNull) {
    int tmp = userDefEnt != null ? 1 : 0;
    schema.runtime.err.SchemaException.ensure(tmp != 0);
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    int tmp_0 = fields != null ? 1 : 0;
    schema.runtime.err.SchemaException.ensure(tmp_0 != 0);
    int tmp_1 = rels != null ? 1 : 0;
    schema.runtime.err.SchemaException.ensure(tmp_1 != 0);
    int tmp_2 = baseName != null ? 1 : 0;
    schema.runtime.err.SchemaException.ensure(tmp_2 != 0);
    int tmp_3 = folders != null ? 1 : 0;
    schema.runtime.err.SchemaException.ensure(tmp_3 != 0);
    int tmp_4 = exprs != null ? 1 : 0;
    schema.runtime.err.SchemaException.ensure(tmp_4 != 0);
    return new PutUserDefEntExt(userDefEnt, copyProps, copyRels, fields, rels, baseName, folders, exprs, defKeyOrNull);
  }

  public virtual genrap.ufn.intf.types.UFUserDefEnt getUserDefEnt() {
    return userDefEnt;
  }

  public virtual bool getCopyProps() {
    return copyProps;
  }

  public virtual bool getCopyRels() {
    return copyRels;
  }

  public virtual genrap.ufn.intf.types.DefaultFields getFields() {
    return fields;
  }

  public virtual genrap.ufn.intf.types.UFUserDefRelArray getRels() {
    return rels;
  }

  public virtual string getBaseName() {
    return baseName;
  }

  public virtual genrap.ufn.intf.types.UFFolderArray getFolders() {
    return folders;
  }

  public virtual genrap.ufn.intf.types.UFExprs getExprs() {
    return exprs;
  }

  public virtual genrap.ufn.intf.types.UFDefKey tryGetDefKey() {
    return defKey;
  }

  /// <summary>
  /// Each setter returns a new instance and leaves this one unchanged; a null argument to any
  /// reference setter except setDefKey reaches ensure as false before the constructor runs.
  /// </summary>
  public virtual PutUserDefEntExt setUserDefEnt(genrap.ufn.intf.types.UFUserDefEnt userDefEnt) {
    int tmp = userDefEnt != null ? 1 : 0;
    schema.runtime.err.SchemaException.ensure(tmp != 0);
    return new PutUserDefEntExt(userDefEnt, copyProps, copyRels, fields, rels, baseName, folders, exprs, defKey);
  }

  public virtual PutUserDefEntExt setCopyProps(bool copyProps) {
    schema.runtime.err.SchemaException.ensure(true);
    return new PutUserDefEntExt(userDefEnt, copyProps, copyRels, fields, rels, baseName, folders, exprs, defKey);
  }

  public virtual PutUserDefEntExt setCopyRels(bool copyRels) {
    schema.runtime.err.SchemaException.ensure(true);
    return new PutUserDefEntExt(userDefEnt, copyProps, copyRels, fields, rels, baseName, folders, exprs, defKey);
  }

  public virtual PutUserDefEntExt setFields(genrap.ufn.intf.types.DefaultFields fields) {
    int tmp = fields != null ? 1 : 0;
    schema.runtime.err.SchemaException.ensure(tmp != 0);
    return new PutUserDefEntExt(userDefEnt, copyProps, copyRels, fields, rels, baseName, folders, exprs, defKey);
  }

  public virtual PutUserDefEntExt setRels(genrap.ufn.intf.types.UFUserDefRelArray rels) {
    int tmp = rels != null ? 1 : 0;
    schema.runtime.err.SchemaException.ensure(tmp != 0);
    return new PutUserDefEntExt(userDefEnt, copyProps, copyRels, fields, rels, baseName, folders, exprs, defKey);
  }

  public virtual PutUserDefEntExt setBaseName(string baseName) {
    int tmp = baseName != null ? 1 : 0;
    schema.runtime.err.SchemaException.ensure(tmp != 0);
    return new PutUserDefEntExt(userDefEnt, copyProps, copyRels, fields, rels, baseName, folders, exprs, defKey);
  }

  public virtual PutUserDefEntExt setFolders(genrap.ufn.intf.types.UFFolderArray folders) {
    int tmp = folders != null ? 1 : 0;
    schema.runtime.err.SchemaException.ensure(tmp != 0);
    return new PutUserDefEntExt(userDefEnt, copyProps, copyRels, fields, rels, baseName, folders, exprs, defKey);
  }

  public virtual PutUserDefEntExt setExprs(genrap.ufn.intf.types.UFExprs exprs) {
    int tmp = exprs != null ? 1 : 0;
    schema.runtime.err.SchemaException.ensure(tmp != 0);
    return new PutUserDefEntExt(userDefEnt, copyProps, copyRels, fields, rels, baseName, folders, exprs, defKey);
  }

  /// <summary>
  /// Passing null removes the key in the returned copy.
  /// </summary>
  public virtual PutUserDefEntExt setDefKey(genrap.ufn.intf.types.UFDefKey defKeyOrNull) {
    return new PutUserDefEntExt(userDefEnt, copyProps, copyRels, fields, rels, baseName, folders, exprs, defKeyOrNull);
  }

  public override bool Equals(object obj) {
    int tmp = ((obj is PutUserDefEntExt) && this.eq((PutUserDefEntExt)obj)) ? 1 : 0;
    return tmp != 0;
  }

  /// <summary>
  /// After the null and same-reference shortcuts, the chain below stops at the first differing
  /// value and returns true only when all nine match.
  /// </summary>
  public virtual bool eq(genrap.logic.intf.appliers.PutUserDefEntExt obj) {
    if (obj == null) {
      return false;
    }

    if ((object)this == (object)obj) {
      return true;
    }

    int tmp_0 = !eqUserDefEnt(this, obj) || !eqCopyProps(this, obj) || !eqCopyRels(this, obj) || !eqFields(this, obj) || !eqRels(this, obj) || !eqBaseName(this, obj) || !eqFolders(this, obj) || !eqExprs(this, obj) || !eqDefKey(this, obj) ? 0 : 1;
    return tmp_0 != 0;
  }

  private static bool eqUserDefEnt(genrap.logic.intf.appliers.PutUserDefEntExt o1, genrap.logic.intf.appliers.PutUserDefEntExt o2) {
    genrap.ufn.intf.types.UFUserDefEnt f1 = o1.getUserDefEnt();
    genrap.ufn.intf.types.UFUserDefEnt f2 = o2.getUserDefEnt();
    int tmp = f1 == null ? (f2 == null ? 1 : 0) : (f2 != null && f1.eq(f2) ? 1 : 0);
    return tmp != 0;
  }

  private static bool eqCopyProps(genrap.logic.intf.appliers.PutUserDefEntExt o1, genrap.logic.intf.appliers.PutUserDefEntExt o2) {
    bool f1 = o1.getCopyProps();
    bool f2 = o2.getCopyProps();
    return f1 == f2;
  }

  private static bool eqCopyRels(genrap.logic.intf.appliers.PutUserDefEntExt o1, genrap.logic.intf.appliers.PutUserDefEntExt o2) {
    bool f1 = o1.getCopyRels();
    bool f2 = o2.getCopyRels();
    return f1 == f2;
  }

  private static bool eqFields(genrap.logic.intf.appliers.PutUserDefEntExt o1, genrap.logic.intf.appliers.PutUserDefEntExt o2) {
    genrap.ufn.intf.types.DefaultFields f1 = o1.getFields();
    genrap.ufn.intf.types.DefaultFields f2 = o2.getFields();
    int tmp = f1 == null ? (f2 == null ? 1 : 0) : (f2 != null && f1.eq(f2) ? 1 : 0);
    return tmp != 0;
  }

  private static bool eqRels(genrap.logic.intf.appliers.PutUserDefEntExt o1, genrap.logic.intf.appliers.PutUserDefEntExt o2) {
    genrap.ufn.intf.types.UFUserDefRelArray f1 = o1.getRels();
    genrap.ufn.intf.types.UFUserDefRelArray f2 = o2.getRels();
    int tmp = f1 == null ? (f2 == null ? 1 : 0) : (f2 != null && f1.eq(f2) ? 1 : 0);
    return tmp != 0;
  }

  /// <summary>
  /// Compares names with string.Equals, which is ordinal and case-sensitive, so Base and base
  /// differ.
  /// </summary>
  private static bool eqBaseName(genrap.logic.intf.appliers.PutUserDefEntExt o1, genrap.logic.intf.appliers.PutUserDefEntExt o2) {
    string f1 = o1.getBaseName();
    string f2 = o2.getBaseName();
    int tmp = f1 == null ? (f2 == null ? 1 : 0) : (f2 != null && f1.Equals(f2) ? 1 : 0);
    return tmp != 0;
  }

  private static bool eqFolders(genrap.logic.intf.appliers.PutUserDefEntExt o1, genrap.logic.intf.appliers.PutUserDefEntExt o2) {
    genrap.ufn.intf.types.UFFolderArray f1 = o1.getFolders();
    genrap.ufn.intf.types.UFFolderArray f2 = o2.getFolders();
    int tmp = f1 == null ? (f2 == null ? 1 : 0) : (f2 != null && f1.eq(f2) ? 1 : 0);
    return tmp != 0;
  }

  private static bool eqExprs(genrap.logic.intf.appliers.PutUserDefEntExt o1, genrap.logic.intf.appliers.PutUserDefEntExt o2) {
    genrap.ufn.intf.types.UFExprs f1 = o1.getExprs();
    genrap.ufn.intf.types.UFExprs f2 = o2.getExprs();
    int tmp = f1 == null ? (f2 == null ? 1 : 0) : (f2 != null && f1.eq(f2) ? 1 : 0);
    return tmp != 0;
  }

  /// <summary>
  /// Null-aware: two missing keys are equal, a missing key never equals a present one, and two
  /// present keys are compared with UFDefKey.eq.
  /// </summary>
  private static bool eqDefKey(genrap.logic.intf.appliers.PutUserDefEntExt o1, genrap.logic.intf.appliers.PutUserDefEntExt o2) {
    genrap.ufn.intf.types.UFDefKey f1 = o1.tryGetDefKey();
    genrap.ufn.intf.types.UFDefKey f2 = o2.tryGetDefKey();
    int tmp = f1 == null ? (f2 == null ? 1 : 0) : (f2 != null && f1.eq(f2) ? 1 : 0);
    return tmp != 0;
  }

  public override string ToString() {
    StringBuilder sb = new StringBuilder();
    sb.Append("{");
    sb.Append("userDefEnt=");
    sb.Append(getUserDefEnt());
    sb.Append(", ");
    sb.Append("copyProps=");
    // The flags are written as lowercase true or false rather than through Append(bool), which
    // would give True or False.
    sb.Append(getCopyProps() ? "true" : "false");
    sb.Append(", ");
    sb.Append("copyRels=");
    sb.Append(getCopyRels() ? "true" : "false");
    sb.Append(", ");
    sb.Append("fields=");
    sb.Append(getFields());
    sb.Append(", ");
    sb.Append("rels=");
    sb.Append(getRels());
    sb.Append(", ");
    sb.Append("baseName=");
    sb.Append(getBaseName());
    sb.Append(", ");
    sb.Append("folders=");
    sb.Append(getFolders());
    sb.Append(", ");
    sb.Append("exprs=");
    sb.Append(getExprs());
    sb.Append(", ");
    sb.Append("defKey=");
    // When defKey is null nothing is appended, so the text ends in defKey=}.
    sb.Append(tryGetDefKey());
    sb.Append("}");
    return sb.ToString();
  }

  /// <summary>
  /// Starts from TYPE_HASH and XORs in one term per value in declaration order. Each reference
  /// value adds a fixed offset to its own hash, with overflow wrapping in the default unchecked
  /// context. The calls on userDefEnt, fields, rels, baseName, folders and exprs need no null test
  /// because create and the setters keep them non-null.
  /// </summary>
  public override int GetHashCode() {
    if (hash == 0) {
      int a = TYPE_HASH;
      a = a ^ (userDefEnt.GetHashCode() + -946010207);
      // Each flag picks one of two constants, and the true constant is the bitwise complement of
      // the false one: ~2039480404 is -2039480405, so flipping the flag flips every bit of its
      // term.
      a = a ^ (!copyProps ? 2039480404 : -2039480405);
      a = a ^ (!copyRels ? 2005405344 : -2005405345);
      a = a ^ (fields.GetHashCode() + 1695795209);
      a = a ^ (rels.GetHashCode() + -605702070);
      a = a ^ (baseName.GetHashCode() + 1073896012);
      a = a ^ (folders.GetHashCode() + 1208046197);
      a = a ^ (exprs.GetHashCode() + -1608330802);
      // A null defKey contributes the offset 1634840938 alone, the same term as a key whose hash
      // is 0.
      a = a ^ ((defKey != null ? defKey.GetHashCode() + 1634840938 : 1634840938));
      // A total of 0 is replaced by TYPE_HASH so that the cache field never holds its "not
      // computed" marker after a computation.
      hash = a != 0 ? a : TYPE_HASH;
    }

    return hash;
  }
}
}
