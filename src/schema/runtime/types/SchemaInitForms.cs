// The runtime members that the generated SCHEMA initialisers and static constructors call (index maps,
// the schema builder's steps, variant/struct descriptions, type definitions by reference), only what
// those lines use. As in SchemaForms, the schema is derived from the generated class whose initialiser runs; a
// record given field by field (the file format's FileFormatCons form) is built from its arguments.
using System.Runtime.CompilerServices;
using schema.runtime.accessors.indexmaps;
namespace schema.runtime.types {
public partial class Schema {
  /// <summary>The generated class the schema was derived from (null for a schema built from its arguments).</summary>
  internal System.Type binding;

  /// <summary>The generated class the schema describes.</summary>
  public java.lang.Class classObject {
     get { return binding == null ? null : java.lang.Class.FromType(binding); }
  }

  public static Schema SIMPLE_INT {
     get { return INT; }
  }
  public const string TYPE_PACK_NAME_STRING = "string";

  /// <summary>The predefined types that type definitions refer to by name (PredefTypes: string).</summary>
  public static Schema PREDEF {
     get { return STRING; }
  }

  /// <summary>
  /// A record given by its field names and the field types' schemas: a field whose schema is a one-field
  /// wrapper named ...OrNull (field "some") is optional, of the wrapped type.
  /// </summary>
  public Schema(object cons, string name, string[] fieldNames, Schema[] fieldTypes) : this(SchemaForms.record(name, fieldNames, fieldTypes)) {
  }

  /// <summary>The steps of a schema described in place (type, product, binding, variants): the schema derived from the binding already holds them.</summary>
  public virtual Schema setType(string name) {
     return this;
  }

  public virtual Schema added(object product) {
     return this;
  }

  public virtual Schema setBinding(System.Type t) {
     return this;
  }

  public virtual Schema setComponentType() {
     return this;
  }

  public virtual Schema variant(string label, Schema type) {
     return this;
  }

  public virtual void seal() {
  }

  /// <summary>The type definition under the given name.</summary>
  public virtual TypeDef get(string name) {
     return typeDefs.tryGet(name);
  }

  /// <summary>The context (index) maps of this schema.</summary>
  public virtual IxMaps ctx {
     get { return new IxMaps(); }
  }

  public static string builtinTypeName(string name) {
     return name;
  }

  public static string namedType(string name) {
     return name;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static Schema createStruct(params object[] args) {
     return SchemaForms.derive(args);
  }

  /// <summary>A builder of type definitions over imported schemas.</summary>
  public class Builder {
     private TypeResolver resolver;
     private TypeDef[] defs = new TypeDef[0];

     public virtual Builder typeResolver(TypeResolver resolver) {
        this.resolver = resolver;
        return this;
     }

     public virtual Builder defineTypeDefs(TypeDef[] defs) {
        this.defs = defs;
        return this;
     }

     /// <summary>The defined types with the imported schemas' definitions; with none defined, the asking generated type's schema.</summary>
     [MethodImpl(MethodImplOptions.NoInlining)]
     public virtual Schema build() {
        if (defs.Length == 0)
           return SchemaForms.derive(null);
        TypeDefMap map = TypeDefMap.EMPTY;
        foreach (TypeDef d in defs)
           map = map.put(d);
        if (resolver != null)
           map = SchemaForms.merge(map, resolver.imports);
        return create(defs[0].getName(), map, HintArray.EMPTY);
     }
  }
}

public partial class SchemaForms {
  /// <summary>The definitions of the given schemas that the map does not hold yet.</summary>
  internal static TypeDefMap merge(TypeDefMap map, Schema[] schemas) {
     foreach (Schema s in schemas)
        if (s != null)
           foreach (TypeDef d in s.getTypeDefs().getAll())
              if (!map.hasKey(d.getName()))
                 map = map.put(d);
     return map;
  }

  internal static Schema record(string name, string[] names, Schema[] types) {
     FieldArray fields = FieldArray.EMPTY;
     TypeDefMap defs = TypeDefMap.EMPTY;
     for (int i = 0; i < names.Length; i++) {
        Schema s = types[i];
        string type = s.getName();
        bool optional = type.EndsWith("OrNull");
        if (optional) {
           type = s.getTypeDefs().tryGet(type).getType().asStruct().get(0).getType();
           s = s.setTypeDefs(s.getTypeDefs().remove(s.getName()));
        }
        fields = fields.add(Field.create(names[i], type, optional, HintArray.EMPTY));
        defs = merge(defs, new Schema[] { s });
     }
     return Schema.create(name, defs.put(TypeDef.create(name, Type.createStruct(fields), HintArray.EMPTY, null)), HintArray.EMPTY);
  }
}

/// <summary>The schemas whose definitions a builder's type references resolve in.</summary>
public class TypeResolver {
  internal readonly Schema[] imports;

  public TypeResolver(Schema[] imports) {
     this.imports = imports;
  }
}

/// <summary>A reference to a type definition by name.</summary>
public class TypeRef {
  internal readonly string name;

  public TypeRef(string name) {
     this.name = name;
  }
}

/// <summary>The names of the predefined types; Void is no type (a variant without a value).</summary>
public class PredefTypes {
  public const string String = Schema.TYPE_PACK_NAME_STRING;
  public const string Void = null;
}

public partial class TypeDef {
  protected TypeDef(string name, Type type) : this(name, type, HintArray.EMPTY, null) {
  }

  /// <summary>The generated type's index map: the field indices are its traverser's and constructor's.</summary>
  public virtual void initContextMaps(IxMap map) {
  }

  /// <summary>The generated type's hash seed: the definition's own hash is computed from its parts.</summary>
  public virtual void setCachedHash(int hash) {
  }
}

/// <summary>A record definition: field types, names, and optional and default flags by index.</summary>
public class StructTypeDef : TypeDef {
  public StructTypeDef(string name, TypeRef[] types, string[] names, bool[] optional, bool[] hasDefault) : base(name, Type.createStruct(fields(types, names, optional, hasDefault))) {
  }

  private static FieldArray fields(TypeRef[] types, string[] names, bool[] optional, bool[] hasDefault) {
     FieldArray fields = FieldArray.EMPTY;
     for (int i = 0; i < names.Length; i++)
        fields = fields.add(Field.create(names[i], types[i].name, optional[i], hasDefault[i] ? HintArray.EMPTY.add(Hint.createXml(XmlHint.createDefaultTypeValue())) : HintArray.EMPTY));
     return fields;
  }
}

/// <summary>A variant definition: the value types and labels by index.</summary>
public class VariantTypeDef : TypeDef {
  public VariantTypeDef(string name, TypeRef[] types, string[] labels, bool[] first, bool[] second, bool[] third) : base(name, Type.createVariant(variants(types, labels))) {
  }

  private static VariantLabelArray variants(TypeRef[] types, string[] labels) {
     VariantLabelArray arr = VariantLabelArray.EMPTY;
     for (int i = 0; i < labels.Length; i++)
        arr = arr.add(VariantLabel.create(labels[i], types[i].name, HintArray.EMPTY));
     return arr;
  }
}

/// <summary>The steps of a generated schema description: each step numbers what it adds; buildSchema gives the asking generated type's schema.</summary>
public partial class SchemaBuilder : Schema.Builder {
  private int ids;

  public virtual void setRelTime(System.DateTime time) {
  }

  public virtual int beginMainExternalType(string[] package, object outer, string name) {
     return ++ids;
  }

  public virtual int nativeType(tm.TypeModifierSet tm, bool optional) {
     return ++ids;
  }

  public virtual int import(string[] package, string name, string a, string b, tm.TypeModifierSet tm, bool optional) {
     return ++ids;
  }

  public virtual void endExternalType() {
  }

  public virtual void beginDefinition(string name) {
  }

  public virtual int beginGenStructType(tm.TypeModifierSet tm, annotations.Annotations ants) {
     return ++ids;
  }

  public virtual void beginDefField(int type, tm.TypeModifierSet tm, annotations.Annotations ants) {
  }

  public virtual void addStrAnt(int type, int kind, string value) {
  }

  public virtual void endField() {
  }

  public virtual void endStructType(int type) {
  }

  public virtual void endMainType() {
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public virtual Schema buildSchema() {
     return SchemaForms.derive(null);
  }
}

/// <summary>The package and name of a generated type.</summary>
public class SchemaName {
  public SchemaName(string package, string name) {
  }
}

/// <summary>An array description: its name and element.</summary>
public class SchemaArray {
  public SchemaArray(string name, SchemaStruct elem) {
  }
}

/// <summary>A record description: its name, field schemas and names, field count and hash.</summary>
public class SchemaStruct {
  public SchemaStruct(string name, Schema[] types, string[] names, int size, int hash) {
  }
}

public class SchemaString {
  public static readonly Schema TYPE = Schema.STRING;
}

/// <summary>A variant described by its labels and value types.</summary>
public class SchemaOfVariant {
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static Schema create(string name, params SchemaField[] fields) {
     return SchemaForms.derive(null);
  }
}

/// <summary>A type referred to by name: a generated type (its full name) or a simple one.</summary>
public class GlobalSchemaRef {
  protected GlobalSchemaRef(string name) {
  }

  public static GlobalSchemaRef create(string name) {
     return new GlobalSchemaRef(name);
  }
}

public class SimpleSchemaRef : GlobalSchemaRef {
  private SimpleSchemaRef(string name) : base(name) {
  }

  public static new SimpleSchemaRef create(string name) {
     return new SimpleSchemaRef(name);
  }
}

/// <summary>The registry of schemas by type name: nothing here looks a schema up by name.</summary>
public class TypeSystem {
  public static void register(Schema schema) {
  }
}

/// <summary>The parts of a schema described by components: a record's fields, an array's element.</summary>
public class StructComponent {
  public StructComponent(StructFieldComponent[] fields) {
  }
}

public class StructFieldComponent {
  public StructFieldComponent(string name, string type, bool a, bool b, bool c, bool d, object hints) {
  }
}

public class ArrayComponent {
  public ArrayComponent(string elem, bool a, bool b, bool c, bool d, object hints) {
  }
}
}

namespace schema.runtime.types.annotations {
public class Annotations {
  public static readonly Annotations NO_ANNOTATIONS = new Annotations();
}
}

namespace schema.runtime.tm {
public class TypeModifierSet {
  public static readonly TypeModifierSet NO_TM = new TypeModifierSet();
}
}

namespace schema.runtime.util {
/// <summary>The accumulators of the generated index-map initialisers.</summary>
public class SchemaUtils {
  public static int nextSize(int size, string name) {
     return unchecked(size + name.Length + 1);
  }

  public static int muladd(int a, int b, int c) {
     return unchecked(a * c + b);
  }
}
}

namespace schema.runtime.accessors.indexmaps {
/// <summary>An index map's description: its fields by index.</summary>
public class IxMapData {
  public string nameQ;
  public IxMapKind mapKind;
  public global::schema.runtime.types.Schema keyType;
  public int mapSize;
  public int size;
  public int hcode;
  public IxFieldData fieldData0;
  public IxFieldData[] fieldData;
}

public class IxFieldData {
  public string nameQ;
  public bool sameAsPrev;
}

public class IxMapKind {
  public static readonly IxMapKind IDX_FIXED_ARRAY = new IxMapKind();
}

/// <summary>A map from a record's field names to their indices: the generated types' traversers and constructors hold the indices, nothing reads the map.</summary>
public class IxMap {
}

/// <summary>The index maps of a schema.</summary>
public class IxMaps {
  public static IxMap create(IxMapData data) {
     return new IxMap();
  }

  public virtual IxMap get(string key) {
     return new IxMap();
  }
}
}

namespace polyglot.ext.schema.@internal.types {
/// <summary>The type descriptions of the older generated variants and records (name, hash, labels and value types).</summary>
public class VariantFormats {
  public static object structTypeInfo(params object[] info) {
     return info;
  }

  public static object variantTypeInfo(string name, int hash, string[] labels) {
     return labels;
  }
}
}
