// The forms the generated types' SCHEMA initialisers use, all built on Schema.create / TypeDef / Field: the structure comes from the generated class itself.
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using schema.runtime.datatypes;
namespace schema.runtime.types {
public partial class Schema {
  /// <summary>
  /// Every argument list of the generated initialisers (versions, GUIDs, paths of outside .xsd or
  /// .schema files, encoded descriptions, hashes, field lists, variant names): the schema is derived
  /// from the generated type (a System.Type argument, else the class whose initialiser runs) by
  /// SchemaForms.derive; the arguments themselves name no structure beyond what that type declares.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  public Schema(params object[] args) : this(SchemaForms.derive(args)) {
  }

  private Schema(Schema s) : this(s.name, s.typeDefs, s.hints) {
     binding = s.binding;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static Schema create(params object[] args) {
     return SchemaForms.derive(args);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static Schema load(params object[] args) {
     return SchemaForms.derive(args);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static Schema parse(params object[] args) {
     return SchemaForms.derive(args);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static Schema parseBuiltIn(params object[] args) {
     return SchemaForms.derive(args);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static Schema forName(params object[] args) {
     return SchemaForms.derive(args);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static Schema createOrGet(params object[] args) {
     return SchemaForms.derive(args);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static Schema cls(params object[] args) {
     return SchemaForms.derive(args);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static Schema compiledSchema(params object[] args) {
     return SchemaForms.derive(args);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static Schema createUFN(params object[] args) {
     return SchemaForms.derive(args);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static Schema getProcessNoTypeProc(params object[] args) {
     return SchemaForms.derive(args);
  }

  /// <summary>A textual description of the type: the schema already holds the type's structure.</summary>
  public virtual Schema init(params object[] args) {
     return this;
  }

  /// <summary>The primitive schemas, named as SchemaXML's primitive TypeDefs.</summary>
  public static readonly Schema STRING = SchemaForms.derive(new object[] { typeof(string) });
  public static readonly Schema INT = SchemaForms.derive(new object[] { typeof(int) });

  /// <summary>A builder over an outside .xsd definition; build() derives the asking type's schema.</summary>
  public static SchemaBuilder builder(params object[] args) {
     return new SchemaBuilder();
  }

  /// <summary>
  /// Definitions the older generated initialisers pass to new Schema(...): a struct or union with its
  /// fields, an array with its element schema, and the schemas it depends on. They repeat what the
  /// generated class declares; the schema is derived from that class.
  /// </summary>
  public class Field {
    public Field(string name, Schema type, bool optional, object defaultOrNull, bool inXml, object flags) {
    }
  }

  public class StructDef {
    public StructDef(string name, Field[] fields, object hints) {
    }
  }

  public class UnionDef : StructDef {
    public UnionDef(string name, Field[] fields) : base(name, fields, null) {
    }
  }

  public class ArrayDef {
    public ArrayDef(string name, Schema elem) {
    }
  }

  public class Dep {
    public Dep(Schema schema, bool weak) {
    }
  }

  /// <summary>This schema: holders hand it out as their definitions.</summary>
  public virtual Schema getSchema() {
     return this;
  }

  /// <summary>The schema of the generated type whose initialiser asks (the name repeats it).</summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  public virtual Schema getType(params object[] args) {
     return SchemaForms.derive(args);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public virtual Schema getSchemaForType(params object[] args) {
     return SchemaForms.derive(args);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public virtual Schema getNestedSchema(params object[] args) {
     return SchemaForms.derive(args);
  }

  /// <summary>The schema of the asking generated ufn type.</summary>
  public static Schema SCHEMA_UFN {
     [MethodImpl(MethodImplOptions.NoInlining)]
     get { return SchemaForms.derive(null); }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public virtual Schema typeForName(params object[] args) {
     return SchemaForms.derive(args);
  }
}

/// <summary>
/// Derives a Schema from a generated class by reflection, in the shapes SchemaXML reads and writes:
/// a struct has one static create(...) whose parameters are its fields (a parameter named xOrNull is
/// an optional field x); a variant has static createX(...) methods (label x, type of its one
/// parameter or none); an array has add(Elem) and get(int); string, int, long, double and boolean
/// (boxed or not) and binary are primitives; a dictionary with external string keys has put(string, Elem) and tryGet(string).
/// Referenced generated types are derived into the same TypeDefMap.
/// </summary>
public partial class SchemaForms {
  public static Schema derive(object[] args) {
     System.Type t = null;
     if (args != null) {
        foreach (object a in args) {
           if (a is System.Type) {
              t = (System.Type)a;
              break;
           }
        }
     }
     if (t == null)
        t = caller();
     if (t == null)
        return Schema.create("schema", TypeDefMap.EMPTY, HintArray.EMPTY);
     TypeDefMap defs = TypeDefMap.EMPTY;
     string name = add(ref defs, t);
     Schema s = Schema.create(name, defs, HintArray.EMPTY);
     s.binding = t;
     return s;
  }

  /// <summary>
  /// The generated class whose initialiser called in: the first frame up the stack whose class (or an
  /// enclosing class) declares a static SCHEMA field; holders and this file declare none.
  /// </summary>
  private static System.Type caller() {
     StackFrame[] frames = new StackTrace(1, false).GetFrames();
     if (frames == null)
        return null;
     foreach (StackFrame f in frames) {
        MethodBase m = f.GetMethod();
        for (System.Type d = m == null ? null : m.DeclaringType; d != null; d = d.DeclaringType) {
           if (d != typeof(Schema) && d.GetField("SCHEMA", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.DeclaredOnly) != null)
              return d;
        }
     }
     return null;
  }

  public static string typeName(System.Type t) {
     if (t == typeof(string)) return "string";
     if (t == typeof(int)) return "int";
     if (t == typeof(long)) return "long";
     if (t == typeof(double)) return "double";
     if (t == typeof(bool)) return "boolean";
     return t.Name;
  }

  private static string add(ref TypeDefMap defs, System.Type t) {
     string name = typeName(t);
     if (defs.hasKey(name))
        return name;
     if (t == typeof(string)) { defs = defs.put(primitive(name, JavaSimpleTypeHint.createString())); return name; }
     if (t == typeof(int)) { defs = defs.put(primitive(name, JavaSimpleTypeHint.createInt())); return name; }
     if (t == typeof(long)) { defs = defs.put(primitive(name, JavaSimpleTypeHint.createLong())); return name; }
     if (t == typeof(double)) { defs = defs.put(primitive(name, JavaSimpleTypeHint.createDouble())); return name; }
     if (t == typeof(bool)) { defs = defs.put(primitive(name, JavaSimpleTypeHint.createBoolean())); return name; }
     // the boxed (optional) forms the generated types hold, and binary values (images)
     if (t == typeof(java.lang.Integer)) { defs = defs.put(primitive(name, JavaSimpleTypeHint.createInt(), true)); return name; }
     if (t == typeof(java.lang.Long)) { defs = defs.put(primitive(name, JavaSimpleTypeHint.createLong(), true)); return name; }
     if (t == typeof(java.lang.Double)) { defs = defs.put(primitive(name, JavaSimpleTypeHint.createDouble(), true)); return name; }
     if (t == typeof(java.lang.Boolean)) { defs = defs.put(primitive(name, JavaSimpleTypeHint.createBoolean(), true)); return name; }
     if (t == typeof(SchemaBinary)) { defs = defs.put(TypeDef.create(name, Type.createPrimitive(), HintArray.EMPTY.add(Hint.createJava(JavaHint.createType(PrimitiveTypeHint.createBinary()))), null)); return name; }
     BindingFlags st = BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly;
     foreach (MethodInfo m in t.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
        ParameterInfo[] ps = m.GetParameters();
        if (m.Name == "add" && ps.Length == 1 && m.ReturnType == t && t.GetMethod("get", new System.Type[] { typeof(int) }) != null) {
           defs = defs.put(TypeDef.create(name, Type.createArray(typeName(ps[0].ParameterType)), HintArray.EMPTY, null));
           add(ref defs, ps[0].ParameterType);
           return name;
        }
        if (m.Name == "put" && ps.Length == 2 && ps[0].ParameterType == typeof(string) && m.ReturnType == t && t.GetMethod("tryGet", new System.Type[] { typeof(string) }) != null) {
           defs = defs.put(TypeDef.create(name, Type.createDictExtKey(typeName(ps[1].ParameterType)), HintArray.EMPTY, null));
           add(ref defs, ps[1].ParameterType);
           return name;
        }
        // a dictionary keyed by a string field of its record elements (put(Elem), tryGet(string)): the key is the
        // field whose getter put calls on the element, else the record's first string field
        if (m.Name == "put" && ps.Length == 1 && m.ReturnType == t && t.GetMethod("tryGet", new System.Type[] { typeof(string) }) != null) {
           MethodInfo elemCreate = ps[0].ParameterType.GetMethod("create", st);
           string keyName = keyGetter(m, ps[0].ParameterType);
           ParameterInfo keyField = elemCreate == null ? null : System.Array.Find(elemCreate.GetParameters(), p => p.ParameterType == typeof(string) && (keyName == null || string.Equals(p.Name, keyName, System.StringComparison.OrdinalIgnoreCase)));
           if (keyField != null) {
              HintArray dictHints = HintArray.EMPTY.add(Hint.createJava(JavaHint.mkDictionary(keyField.Name)));
              defs = defs.put(TypeDef.create(name, Type.createArray(typeName(ps[0].ParameterType)), dictHints, null));
              add(ref defs, ps[0].ParameterType);
              return name;
           }
        }
     }
     MethodInfo create = null;
     System.Collections.Generic.List<string> written = null;
     VariantLabelArray labels = VariantLabelArray.EMPTY;
     System.Collections.Generic.List<System.Type> refs = new System.Collections.Generic.List<System.Type>();
     foreach (MethodInfo m in t.GetMethods(st)) {
        if (m.ReturnType != t)
           continue;
        if (m.Name == "create")
           create = m;
        else if (m.Name.StartsWith("create") && m.Name.Length > 6 && m.GetParameters().Length <= 1) {
           ParameterInfo[] ps = m.GetParameters();
           string label = char.ToLowerInvariant(m.Name[6]) + m.Name.Substring(7);
           // the label as the type's own traverser names it, where that differs in case only (UFS, OK)
           if (written == null)
              written = variantNames(t);
           foreach (string w in written)
              if (w != label && string.Equals(w, label, System.StringComparison.OrdinalIgnoreCase))
                 label = w;
           labels = labels.add(VariantLabel.create(label, ps.Length == 0 ? null : typeName(ps[0].ParameterType), HintArray.EMPTY));
           if (ps.Length == 1)
              refs.Add(ps[0].ParameterType);
        }
     }
     if (create != null) {
        FieldArray fields = FieldArray.EMPTY;
        // lists of one element type written bare would run together: such fields keep their field element
        System.Collections.Generic.List<System.Type> elems = new System.Collections.Generic.List<System.Type>();
        foreach (ParameterInfo p in create.GetParameters())
           elems.Add(elemOf(p.ParameterType));
        foreach (ParameterInfo p in create.GetParameters()) {
           string f = p.Name;
           bool optional = f.EndsWith("OrNull");
           if (optional)
              f = f.Substring(0, f.Length - 6);
           // a field with a default (the type's DEFAULT_X_VALUE, which its traverser leaves unwritten) may be absent
           bool hasDefault = t.GetField("DEFAULT_" + f.ToUpperInvariant() + "_VALUE", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static) != null;
           HintArray hints = hasDefault ? HintArray.EMPTY.add(Hint.createXml(XmlHint.createDefaultTypeValue())) : HintArray.EMPTY;
           System.Type elem = elems[p.Position];
           if (elem != null && elems.IndexOf(elem) != elems.LastIndexOf(elem))
              hints = hints.add(Hint.createXml(XmlHint.createNoInline()));
           fields = fields.add(Field.create(f, typeName(p.ParameterType), optional, hints));
           refs.Add(p.ParameterType);
        }
        defs = defs.put(TypeDef.create(name, Type.createStruct(fields), HintArray.EMPTY, null));
     } else if (labels.size() > 0) {
        defs = defs.put(TypeDef.create(name, Type.createVariant(labels), HintArray.EMPTY, null));
     } else {
        defs = defs.put(TypeDef.create(name, Type.createPrimitive(), HintArray.EMPTY, null));
     }
     foreach (System.Type r in refs)
        add(ref defs, r);
     return name;
  }

  /// <summary>The element type of an array type (add(Elem) and get(int)), or null.</summary>
  private static System.Type elemOf(System.Type t) {
     if (t.GetMethod("get", new System.Type[] { typeof(int) }) == null)
        return null;
     foreach (MethodInfo m in t.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        if (m.Name == "add" && m.GetParameters().Length == 1 && m.ReturnType == t)
           return m.GetParameters()[0].ParameterType;
     return null;
  }

  /// <summary>The field name of the string getter (getX) that a dictionary's put calls on its element, or null.</summary>
  private static string keyGetter(MethodInfo put, System.Type elem) {
     MethodBody body = put.GetMethodBody();
     byte[] il = body == null ? null : body.GetILAsByteArray();
     if (il == null)
        return null;
     // call (0x28) and callvirt (0x6F) take a method token (table 0x06 or 0x0A)
     for (int i = 0; i + 4 < il.Length; i++) {
        if ((il[i] != 0x28 && il[i] != 0x6F) || (il[i + 4] != 0x06 && il[i + 4] != 0x0A))
           continue;
        try {
           MethodBase g = put.Module.ResolveMethod(System.BitConverter.ToInt32(il, i + 1));
           if (g is MethodInfo && g.DeclaringType.IsAssignableFrom(elem) && g.Name.StartsWith("get") && g.Name.Length > 3 && ((MethodInfo)g).ReturnType == typeof(string) && g.GetParameters().Length == 0)
              return g.Name.Substring(3);
        } catch (System.ArgumentException) {
        }
     }
     return null;
  }

  /// <summary>
  /// The string literals of the getVariantName methods of a variant class and its nested classes (its
  /// traverser): the variant names its data is written and read under.
  /// </summary>
  private static System.Collections.Generic.List<string> variantNames(System.Type t) {
     System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();
     System.Collections.Generic.List<System.Type> types = new System.Collections.Generic.List<System.Type>(t.GetNestedTypes(BindingFlags.Public | BindingFlags.NonPublic));
     types.Add(t);
     foreach (System.Type n in types) {
        MethodInfo m = n.GetMethod("getVariantName", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly, null, System.Type.EmptyTypes, null);
        MethodBody body = m == null ? null : m.GetMethodBody();
        byte[] il = body == null ? null : body.GetILAsByteArray();
        if (il == null)
           continue;
        // ldstr (0x72) takes a user-string token (table 0x70)
        for (int i = 0; i + 4 < il.Length; i++) {
           if (il[i] != 0x72 || il[i + 4] != 0x70)
              continue;
           try {
              names.Add(n.Module.ResolveString(System.BitConverter.ToInt32(il, i + 1)));
              i += 4;
           } catch (System.ArgumentException) {
           }
        }
     }
     return names;
  }

  private static TypeDef primitive(string name, JavaSimpleTypeHint type, bool boxed = false) {
     HintArray hints = HintArray.EMPTY.add(Hint.createJava(JavaHint.createType(PrimitiveTypeHint.mkJava(type, boxed))));
     return TypeDef.create(name, Type.createPrimitive(), hints, null);
  }
}

public partial class Field {
  /// <summary>A field whose type is another generated type's schema (its root type name).</summary>
  public Field(string name, Schema type, bool optional, HintArray hints) : this(name, type == null ? "" : type.getName(), optional, hints == null ? HintArray.EMPTY : hints) {
  }
}
}

namespace schema.runtime.types {
/// <summary>A struct schema given by its fields; it is the schema derived from the asking generated type, whose create(...) has these fields.</summary>
public class StructSchema : Schema {
  [MethodImpl(MethodImplOptions.NoInlining)]
  public StructSchema(SchemaField[] fields) : base(new object[0]) {
  }
}

/// <summary>One field of a StructSchema (name, type schema, optional flag) or a variant of SchemaOfVariant (label, type reference, doc).</summary>
public class SchemaField {
  public SchemaField(string name, Schema type, bool optional) {
  }

  public SchemaField(string name, GlobalSchemaRef type, string doc) {
  }
}

/// <summary>Schemas of the primitive types, named as SchemaXML's primitive TypeDefs.</summary>
public class PrimType {
  public static readonly Schema STRING = Schema.STRING;

  public static Schema getString() {
    return Schema.STRING;
  }
}

/// <summary>The schema of the asking generated type, derived from its class.</summary>
public class SchemaImplementation {
  public static Schema JAVA {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get { return SchemaForms.derive(null); }
  }
}
}

namespace schema.runtime.types {
/// <summary>Builds the schema of a type named in an outside .xsd file: build() derives it from the asking generated type.</summary>
public partial class SchemaBuilder {
  public virtual SchemaBuilder addType(Type.Builder type) {
    return this;
  }
}

/// <summary>A qualified XML name: namespace URI and local name.</summary>
public class QualifName {
  public static QualifName create(string ns, string local) {
    return new QualifName();
  }
}

/// <summary>An XML element type of an outside .xsd description.</summary>
public class ElementType {
  public static Type.Builder create(QualifName name, int minOccurs, int maxOccurs) {
    return new Type.Builder(name);
  }
}

public partial class Type {
  public const int FINAL_ATTR_RESTRICTION = 1;

  /// <summary>One XML type of an outside .xsd description: SchemaBuilder.build() derives the schema from the generated type, so nothing reads its name or members.</summary>
  public class Builder {
    public Builder(QualifName name) {
    }

    public virtual Builder addMember(QualifName member, Builder type) {
      return this;
    }
  }

  public static Builder simpleContents(QualifName type) {
    return new Builder(type);
  }

  public static Builder simpleContents(QualifName type, int restriction) {
    return new Builder(type);
  }

  /// <summary>The schema of a generated root type (the class loader argument plays no part here).</summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static Schema createRootSchema(params object[] args) {
    return SchemaForms.derive(args);
  }

  /// <summary>Wraps a type in the element named ns:name.</summary>
  public static Builder wrap_m(Builder inner, string ns, string name) {
    return new Builder(QualifName.create(ns, name)).addMember(QualifName.create(ns, name), inner);
  }
}
}

namespace schema.runtime.types {
/// <summary>One variant of a variant schema: its label and the schema of its value (none for a bare label).</summary>
public class VariantSchema {
  public VariantSchema(string label) : this(label, null) {
  }

  public VariantSchema(string label, Schema typeOrNull) {
  }
}

/// <summary>Schemas of the primitive types, named as SchemaXML's primitive TypeDefs.</summary>
public class SimpleSchema {
  public static readonly Schema SCHEMA_DOUBLE = SchemaForms.derive(new object[] { typeof(double) });
}
}
