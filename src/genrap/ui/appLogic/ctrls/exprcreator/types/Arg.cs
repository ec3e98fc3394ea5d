/*
 * Defines immutable value types that describe the typed arguments of an expression: an argument
 * with an optional name and a type (Arg, ArgNameOpt, ArgType), per-argument specifications
 * (ArgSpec, ArgSpecItem), and the Args bundle that combines an argument list, an infinity flag and
 * an optional spec. No public member changes an instance: every set, add, put, insert, remove and
 * move builds and returns a new object from the old fields. The two array classes wrap an
 * ObjectArray, forward to it and cast elements back on get. Equals forwards to typed eq methods
 * that compare field by field, and most classes cache their hash in a field where 0 means not yet
 * computed.
 */
using System;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime;
using schema.runtime.err;
using ocean.common;
namespace genrap.ui.appLogic.ctrls.exprcreator.types 
{
   /// Typed Arguments.
   /// <remarks>
   /// Argument.
   /// </remarks>
   public class Arg : ImmObject 
   {
       /// <summary>
       /// Seed for the hash; it also stands in for a computed hash of 0, so the cache field can
       /// keep 0 as its "not computed" marker.
       /// </summary>
       private const int TYPE_HASH = 0x00010236;
       /// <summary>
       /// Lazily filled hash cache; 0 means not computed yet. Because the other fields never
       /// change, recomputing it always gives the same value.
       /// </summary>
       private int hash = 0;
       private readonly ArgNameOpt name;
       private readonly ArgType type;
       /// <summary>
       /// The constructor is private, so only create and the setters make instances, and each of
       /// them requires non-null name and type through SchemaException.ensure. GetHashCode depends
       /// on that guarantee.
       /// </summary>
       private Arg(ArgNameOpt name, ArgType type)
       {
           this.name = name;
           this.type = type;
       }
       /// <summary>
       /// Return new Arg
       /// </summary>
       public static Arg create(ArgNameOpt name, ArgType type)
       {
           SchemaException.ensure(name != null);
           SchemaException.ensure(type != null);
           return new Arg(name, type);
       }
       public virtual ArgNameOpt getName()
       {
           return name;
       }
       public virtual ArgType getType()
       {
           return type;
       }
       /// <summary>
       /// Return new Arg
       /// </summary>
       public virtual Arg setName(ArgNameOpt name)
       {
           // Keeps the current type and replaces only the name; the receiver is left unchanged.
           SchemaException.ensure(name != null);
           return new Arg(name, type);
       }
       /// <summary>
       /// Return new Arg
       /// </summary>
       public virtual Arg setType(ArgType type)
       {
           // Keeps the current name and replaces only the type.
           SchemaException.ensure(type != null);
           return new Arg(name, type);
       }
       public override bool Equals(object obj)
       {
           // The type test comes first, so null or foreign objects give false before the cast.
           return obj is Arg && eq((Arg)obj);
       }
       public virtual bool eq(Arg obj)
       {
           if (obj == null)  return false;
           // Returns early on the same reference and skips the field comparison.
           if (this == (object)obj) return true;
           // Two Args are equal when both their names and their types are eq, so name none and
           // type integer matches only another none/integer pair.
           return (eqName(this, obj) && eqType(this, obj));
       }
       private static bool eqName(Arg o1, Arg o2)
       {
           ArgNameOpt v1 = o1.getName();
           ArgNameOpt v2 = o2.getName();
           // Null-tolerant comparison: two nulls are equal, and one null is unequal. Instances
           // built by create never hold null here.
           return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
       }
       private static bool eqType(Arg o1, Arg o2)
       {
           ArgType v1 = o1.getType();
           ArgType v2 = o2.getType();
           return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
       }
       /// <summary>
       /// Delegates to the name and type ToString, so an argument named x of type integer prints as
       /// {name=value(x), type=integer}.
       /// </summary>
       public override String ToString()
       {
           java.lang.StringBuffer sb = new java.lang.StringBuffer();
           sb.append("{");
           sb.append("name=");
           sb.append(getName());
           sb.append(", ");
           sb.append("type=");
           sb.append(getType());
           sb.append("}");
           return sb.ToString();
       }
       /// <summary>
       /// Combines the name and type hashes, each offset by its own constant, by XOR into the seed,
       /// and computes this only once.
       /// </summary>
       public override int GetHashCode()
       {
           if (hash == 0) {
               int _hash = TYPE_HASH;
               // name is dereferenced without a null check; this relies on the non-null rule
               // enforced at construction.
               _hash ^= name.GetHashCode() + (-605825061);
               _hash ^= type.GetHashCode() + (-605623158);
               // If the XOR mix happens to come out as 0, TYPE_HASH is stored instead, because a
               // stored 0 would make every call recompute.
               hash = (_hash != 0 ? _hash : TYPE_HASH);
           }
           return hash;
       }
   }

   /// <summary>
   /// Array of Arguments.
   /// </summary>
   public class ArgArr : ImmObject 
   {
       /// <summary>
       /// Shared empty instance. The public constructor builds an equal array over
       /// ObjectArray.ZERO.
       /// </summary>
       public static readonly ArgArr EMPTY = new ArgArr();
       /// <summary>
       /// Holds Arg elements only; add, put and insert require non-null elements, and get casts
       /// back to Arg.
       /// </summary>
       private readonly ObjectArray arr;
       private ArgArr(ObjectArray arr)
       {
           this.arr = arr;
       }
       /// <summary>
       /// Constructor.
       /// </summary>
       public ArgArr() : this(ObjectArray.ZERO) {
       }
       public virtual bool eq(ArgArr obj)
       {
           // Equality is decided entirely by the wrapped ObjectArray's Equals.
           return arr.Equals(obj.arr);
       }
       public override bool Equals(object obj)
       {
           return obj is ArgArr && eq((ArgArr)obj);
       }
       /// <summary>
       /// Количество элементов массива.
       /// </summary>
       public virtual int size()
       {
           return arr.size();
       }
       /// <summary>
       /// Добавить новый элемент.
       /// </summary>
       public virtual ArgArr add(Arg elem)
       {
           SchemaException.ensure(elem != null);
           // The wrapped array's add result goes into a new wrapper, so the receiver keeps its old
           // contents.
           return new ArgArr(arr.add(elem));
       }
       /// <summary>
       /// Писать (заменить) элемент в позиции i.
       /// </summary>
       public virtual ArgArr put(int i, Arg elem)
       {
           SchemaException.ensure(elem != null);
           // Index range handling for i is up to ObjectArray.put; only the element itself is
           // checked here.
           return new ArgArr(arr.put(i, elem));
       }
       /// <summary>
       ///  Вставка элемента в позиции pos
       /// </summary>
       public virtual ArgArr insert(int pos, Arg elem)
       {
           SchemaException.ensure(elem != null);
           return new ArgArr(arr.insert(pos, elem));
       }
       /// <summary>
       /// Удаление элемента.
       /// </summary>
       public virtual ArgArr remove(int index)
       {
           // Unlike add, put and insert, remove takes no element, so nothing is checked here and
           // index handling is left to ObjectArray.
           return new ArgArr(arr.remove(index));
       }
       public virtual ArgArr move(int oldpos, int newpos)
       {
           // Moves the element at oldpos to newpos, as implemented by ObjectArray.move, and wraps
           // the result.
           return new ArgArr(arr.move(oldpos, newpos));
       }
       /// <summary>
       /// Appends obj's elements in order, one add per element. For example [a] concat [b, c] gives
       /// [a, b, c]. When obj is empty, the loop does not run and the same instance is returned.
       /// </summary>
       public virtual ArgArr concat(ArgArr obj)
       {
           ArgArr result = this;
           // Each add re-runs the non-null check and creates an intermediate ArgArr, so
           // concatenating n elements creates n new wrappers.
           for (int i=0; i<obj.size(); i++) {
               result = result.add(obj.get(i));
           }
           return result;
       }
       /// <summary>
       /// Прочитать элемент.
       /// </summary>
       public virtual Arg get(int ix)
       {
           // The cast holds because every insertion path accepts only Arg.
           return (Arg)arr.get(ix);
       }
       /// <summary>
       /// Поиск элемента в массиве.
       /// </summary>
       /// <returns>Индекс элемента в массиве, если элемент не найден - возвращается -1. </returns>
       public virtual int find(Arg elem)
       {
           return arr.find(elem);
       }
       public override String ToString()
       {
           java.lang.StringBuffer sb = new java.lang.StringBuffer();
           sb.append("[");
           for (int i=0; i<size(); i++) {
               sb.append(get(i));
               // The separator goes after each element except the last, so two elements print as
               // [x, y] and an empty array prints as [].
               if (i < size()-1) sb.append(", ");
           }
           sb.append("]");
           return sb.ToString();
       }
       public override int GetHashCode()
       {
           // Hashes the wrapped array directly and caches nothing, unlike the single-value types.
           return arr.GetHashCode();
       }
   }

   /// Union typed declaration "option", представляет собой либо "none", либо "value(...)".
   /// <remarks>
   /// ArgNameOpt.
   /// </remarks>
   public class ArgNameOpt : ImmObject 
   {
       /// <summary>
       /// Mixed into the hash for the none variant and used as a replacement when a computed hash
       /// is 0.
       /// </summary>
       private const int TYPE_HASH = -1567393518;
       private int hash = 0;
       /// <summary>
       /// Single shared none instance that createNone returns. Other none instances still compare
       /// equal through eq, because both values are null.
       /// </summary>
       private static readonly ArgNameOpt CONST_NONE = new ArgNameOpt(0);
       /// <summary>
       /// 0 means none and 1 means value; the factories build only these two.
       /// </summary>
       private readonly int variant;
       /// <summary>
       /// Null for none; for value it is the String passed to createValue, stored as Object and
       /// cast back by asValue.
       /// </summary>
       private readonly Object value;
       private ArgNameOpt(int variant)
       {
           this.variant = variant;
           this.value = null;
       }
       private ArgNameOpt(int variant, Object value)
       {
           // Every value variant must carry a non-null payload, so createValue(null) is rejected
           // here.
           SchemaException.ensure(value != null);
           this.variant = variant;
           this.value = value;
       }
       /// <summary>
       /// Return new ArgNameOpt
       /// </summary>
       public static ArgNameOpt createNone()
       {
           return CONST_NONE;
       }

       /// <summary>
       /// Return new ArgNameOpt
       /// </summary>
       public static ArgNameOpt createValue(String value)
       {
           // Builds a fresh instance on each call, unlike createNone. Equal strings still give
           // equal options through eq.
           return new ArgNameOpt(1, value);
       }

       public virtual bool isNone()
       {
           return (variant == 0);
       }
       public virtual bool isValue()
       {
           return (variant == 1);
       }
       public virtual String asValue()
       {
           // asValue may only be called on the value variant; calling it on none fails the ensure
           // check instead of returning null.
           SchemaException.ensure(isValue());
           return (String)value;
       }
       /// <summary>
       /// Checks that the variant is one of the two known ones; both known branches do nothing, and
       /// any other variant raises Err.errM.
       /// </summary>
       public virtual void match()
       {
           if (isNone()) {
           } else if (isValue()) {
           } else {
               throw Err.errM(this);
           }
       }
       public virtual void matchUnpack()
       {
           if (isNone()) {
           } else if (isValue()) {
               // The result is discarded. The call only exercises the cast of the stored value to
               // String.
               asValue();
           } else {
               throw Err.errM(this);
           }
       }
       /// <summary>
       /// Prints none as "none" and a value x as "value(x)".
       /// </summary>
       public override String ToString()
       {
           if (isNone()) {
               return "none";
           } else if (isValue()) {
               return "value(" + asValue() + ")";
           } else {
               throw SchemaException.err();
           }
       }
       public virtual bool eq(ArgNameOpt obj)
       {
           if (obj == null)  return false;
           if (this == (object)obj) return true;
           // Equal when the variants match and the values are both null or equal by Object.Equals,
           // which for strings compares content.
           return (variant == obj.variant && (value == null ? obj.value == null : (obj.value != null && value.Equals(obj.value))));
       }
       public override bool Equals(object obj)
       {
           return obj is ArgNameOpt && eq((ArgNameOpt)obj);
       }
       public override int GetHashCode()
       {
           if (hash == 0) {
               // A per-variant base: variant 0 gives 1601, and variant 1 gives 1*(1-79)+1601 =
               // 1523.
               int _hash = variant*(variant-79)+1601;
               if (value != null) {
                     Object v = value;
                   // Strings are hashed with StringImpl.hashCode and anything else with
                   // ObjectImpl.hashCode. Only strings reach this point through createValue.
                   _hash ^= (v is string ? StringImpl.hashCode((string)v) : ObjectImpl.hashCode(v));
               } else
               {
                   // The none variant has no value, so the type seed is XORed in instead, giving
                   // 1601 ^ TYPE_HASH.
                   _hash ^= TYPE_HASH;
               }
               // A zero result is replaced so that the cache marker 0 keeps meaning "not
               // computed".
               hash = (_hash != 0 ? _hash : TYPE_HASH);
           }
           return hash;
       }
   }

   /// <summary>
   /// Параметры типизированного выражения.
   /// </summary>
   /// <remarks>
   /// Args.
   /// </remarks>
   public class Args : ImmObject 
   {
       private const int TYPE_HASH = 0x001f44fd;
       private int hash = 0;
       /// <summary>
       /// Never null; create and setArgs both require it.
       /// </summary>
       private readonly ArgArr args;
       /// <summary>
       /// Carried along and compared as a plain flag. This class gives it no further meaning.
       /// </summary>
       private readonly bool infinity;
       /// <summary>
       /// May be null; create and setArgSpec accept null. That is why the getter is named
       /// tryGetArgSpec and why equality and hashing test it for null.
       /// </summary>
       private readonly ArgSpec argSpec;
       private Args(ArgArr args, bool infinity, ArgSpec argSpec)
       {
           this.args = args;
           this.infinity = infinity;
           this.argSpec = argSpec;
       }
       /// <summary>
       /// Return new Args
       /// </summary>
       public static Args create(ArgArr args, bool infinity, ArgSpec argSpecOrNull)
       {
           SchemaException.ensure(args != null);
           SchemaException.ensure((infinity == true || infinity == false));
           return new Args(args, infinity, argSpecOrNull);
       }
       /// <summary>
       /// Аргументы.
       /// </summary>
       public virtual ArgArr getArgs()
       {
           return args;
       }
       /// <summary>
       /// Признак бесконечности.
       /// </summary>
       public virtual bool getInfinity()
       {
           return infinity;
       }
       /// <summary>
       /// Спецификация аргументов.
       /// </summary>
       public virtual ArgSpec tryGetArgSpec()
       {
           // Returns null when no spec was given.
           return argSpec;
       }
       /// <summary>
       /// Return new Args
       /// </summary>
       public virtual Args setArgs(ArgArr args)
       {
           SchemaException.ensure(args != null);
           return new Args(args, infinity, argSpec);
       }
       /// <summary>
       /// Return new Args
       /// </summary>
       public virtual Args setInfinity(bool infinity)
       {
           SchemaException.ensure((infinity == true || infinity == false));
           return new Args(args, infinity, argSpec);
       }
       /// <summary>
       /// Return new Args
       /// </summary>
       public virtual Args setArgSpec(ArgSpec argSpecOrNull)
       {
           // Passing null clears the spec; the argument list and the flag are kept.
           return new Args(args, infinity, argSpecOrNull);
       }
       public override bool Equals(object obj)
       {
           return obj is Args && eq((Args)obj);
       }
       public virtual bool eq(Args obj)
       {
           if (obj == null)  return false;
           if (this == (object)obj) return true;
           // All three parts must match: the argument arrays by ArgArr.eq, the flags by value, and
           // the specs with two nulls counting as equal.
           return (eqArgs(this, obj) && eqInfinity(this, obj) && eqArgSpec(this, obj));
       }
       private static bool eqArgs(Args o1, Args o2)
       {
           ArgArr v1 = o1.getArgs();
           ArgArr v2 = o2.getArgs();
           return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
       }
       private static bool eqInfinity(Args o1, Args o2)
       {
           bool v1 = o1.getInfinity();
           bool v2 = o2.getInfinity();
           // Same as v1 == v2, written out case by case: true matches only true, and false matches
           // only false.
           return (v1 == true ? v2 == true : (v2 == false));
       }
       private static bool eqArgSpec(Args o1, Args o2)
       {
           ArgSpec v1 = o1.tryGetArgSpec();
           ArgSpec v2 = o2.tryGetArgSpec();
           // A missing spec on both sides counts as equal; a spec on only one side does not.
           return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
       }
       /// <summary>
       /// A missing spec prints through append of a null reference, so the output differs from the
       /// one for a present spec.
       /// </summary>
       public override String ToString()
       {
           java.lang.StringBuffer sb = new java.lang.StringBuffer();
           sb.append("{");
           sb.append("args=");
           sb.append(getArgs());
           sb.append(", ");
           sb.append("infinity=");
           sb.append(getInfinity());
           sb.append(", ");
           sb.append("argSpec=");
           sb.append(tryGetArgSpec());
           sb.append("}");
           return sb.ToString();
       }
       public override int GetHashCode()
       {
           if (hash == 0) {
               int _hash = TYPE_HASH;
               // args is always non-null, so its hash is used directly with an offset.
               _hash ^= args.GetHashCode() + (-606196179);
               // The two flag values XOR in different constants, so Args that differ only in
               // infinity usually hash differently.
               _hash ^= infinity ? -1326211208 : 1326211207;
               // A null spec contributes the bare constant, and a present spec contributes its
               // hash plus the same constant.
               _hash ^= argSpec != null ? argSpec.GetHashCode() + 1146268641 : 1146268641;
               hash = (_hash != 0 ? _hash : TYPE_HASH);
           }
           return hash;
       }
   }

   /// <summary>
   /// Спецификация одного аргумента.
   /// </summary>
   /// <remarks>
   /// ArgSpec.
   /// </remarks>
   public class ArgSpec : ImmObject 
   {
       private const int TYPE_HASH = 919626513;
       private int hash = 0;
       /// <summary>
       /// Stored without any range check; create and setArg accept any int.
       /// </summary>
       private readonly int arg;
       /// <summary>
       /// Never null; create and setSpec both require it.
       /// </summary>
       private readonly ArgSpecArr spec;
       private ArgSpec(int arg, ArgSpecArr spec)
       {
           this.arg = arg;
           this.spec = spec;
       }
       /// <summary>
       /// Return new ArgSpec
       /// </summary>
       public static ArgSpec create(int arg, ArgSpecArr spec)
       {
           SchemaException.ensure(true);
           SchemaException.ensure(spec != null);
           return new ArgSpec(arg, spec);
       }
       /// <summary>
       /// Номер обрабатываемого аргумента, аргументы нумеруются с 1.
       /// </summary>
       public virtual int getArg()
       {
           return arg;
       }
       /// <summary>
       /// Массив {$spec,$desc} элементов из SpecC.
       /// </summary>
       public virtual ArgSpecArr getSpec()
       {
           return spec;
       }
       /// <summary>
       /// Return new ArgSpec
       /// </summary>
       public virtual ArgSpec setArg(int arg)
       {
           SchemaException.ensure(true);
           return new ArgSpec(arg, spec);
       }
       /// <summary>
       /// Return new ArgSpec
       /// </summary>
       public virtual ArgSpec setSpec(ArgSpecArr spec)
       {
           SchemaException.ensure(spec != null);
           return new ArgSpec(arg, spec);
       }
       public override bool Equals(object obj)
       {
           return obj is ArgSpec && eq((ArgSpec)obj);
       }
       public virtual bool eq(ArgSpec obj)
       {
           if (obj == null)  return false;
           if (this == (object)obj) return true;
           // Equal when the argument numbers match and the spec arrays are eq.
           return (eqArg(this, obj) && eqSpec(this, obj));
       }
       private static bool eqArg(ArgSpec o1, ArgSpec o2)
       {
           int v1 = o1.getArg();
           int v2 = o2.getArg();
           return (v1 == v2);
       }
       private static bool eqSpec(ArgSpec o1, ArgSpec o2)
       {
           ArgSpecArr v1 = o1.getSpec();
           ArgSpecArr v2 = o2.getSpec();
           return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
       }
       public override String ToString()
       {
           java.lang.StringBuffer sb = new java.lang.StringBuffer();
           sb.append("{");
           sb.append("arg=");
           sb.append(getArg());
           sb.append(", ");
           sb.append("spec=");
           sb.append(getSpec());
           sb.append("}");
           return sb.ToString();
       }
       public override int GetHashCode()
       {
           if (hash == 0) {
               int _hash = TYPE_HASH;
               // The argument number enters the mix offset by a constant, and the spec array hash
               // follows with its own offset.
               _hash ^= arg + 1227371270;
               _hash ^= spec.GetHashCode() + (-605661941);
               hash = (_hash != 0 ? _hash : TYPE_HASH);
           }
           return hash;
       }
   }

   /// <summary>
   /// Массив элементов спецификаций.
   /// </summary>
   public class ArgSpecArr : ImmObject 
   {
       /// <summary>
       /// Shared empty instance, equal to any array made with the public constructor.
       /// </summary>
       public static readonly ArgSpecArr EMPTY = new ArgSpecArr();
       /// <summary>
       /// Holds only ArgSpecItem elements, because add, put and insert are typed and reject null.
       /// </summary>
       private readonly ObjectArray arr;
       private ArgSpecArr(ObjectArray arr)
       {
           this.arr = arr;
       }
       /// <summary>
       /// Constructor.
       /// </summary>
       public ArgSpecArr() : this(ObjectArray.ZERO) {
       }
       public virtual bool eq(ArgSpecArr obj)
       {
           // Delegates equality to the wrapped ObjectArray, as ArgArr does.
           return arr.Equals(obj.arr);
       }
       public override bool Equals(object obj)
       {
           return obj is ArgSpecArr && eq((ArgSpecArr)obj);
       }
       /// <summary>
       /// Количество элементов массива.
       /// </summary>
       public virtual int size()
       {
           return arr.size();
       }
       /// <summary>
       /// Добавить новый элемент.
       /// </summary>
       public virtual ArgSpecArr add(ArgSpecItem elem)
       {
           SchemaException.ensure(elem != null);
           return new ArgSpecArr(arr.add(elem));
       }
       /// <summary>
       /// Писать (заменить) элемент в позиции i.
       /// </summary>
       public virtual ArgSpecArr put(int i, ArgSpecItem elem)
       {
           SchemaException.ensure(elem != null);
           return new ArgSpecArr(arr.put(i, elem));
       }
       /// <summary>
       ///  Вставка элемента в позиции pos
       /// </summary>
       public virtual ArgSpecArr insert(int pos, ArgSpecItem elem)
       {
           SchemaException.ensure(elem != null);
           return new ArgSpecArr(arr.insert(pos, elem));
       }
       /// <summary>
       /// Удаление элемента.
       /// </summary>
       public virtual ArgSpecArr remove(int index)
       {
           return new ArgSpecArr(arr.remove(index));
       }
       public virtual ArgSpecArr move(int oldpos, int newpos)
       {
           return new ArgSpecArr(arr.move(oldpos, newpos));
       }
       /// <summary>
       /// Appends obj's items in order through add, so [p] concat [q] gives [p, q]. An empty obj
       /// returns the receiver itself.
       /// </summary>
       public virtual ArgSpecArr concat(ArgSpecArr obj)
       {
           ArgSpecArr result = this;
           for (int i=0; i<obj.size(); i++) {
               result = result.add(obj.get(i));
           }
           return result;
       }
       /// <summary>
       /// Прочитать элемент.
       /// </summary>
       public virtual ArgSpecItem get(int ix)
       {
           // The cast holds because only ArgSpecItem values are ever inserted.
           return (ArgSpecItem)arr.get(ix);
       }
       /// <summary>
       /// Поиск элемента в массиве.
       /// </summary>
       /// <returns>Индекс элемента в массиве, если элемент не найден - возвращается -1. </returns>
       public virtual int find(ArgSpecItem elem)
       {
           return arr.find(elem);
       }
       /// <summary>
       /// Formats items between brackets, separated by ", "; an empty array gives [].
       /// </summary>
       public override String ToString()
       {
           java.lang.StringBuffer sb = new java.lang.StringBuffer();
           sb.append("[");
           for (int i=0; i<size(); i++) {
               sb.append(get(i));
               if (i < size()-1) sb.append(", ");
           }
           sb.append("]");
           return sb.ToString();
       }
       /// <summary>
       /// Not cached; recomputed from the wrapped array on every call.
       /// </summary>
       public override int GetHashCode()
       {
           return arr.GetHashCode();
       }
   }

   /// Описание параметра.
   /// <remarks>
   /// Какимиспецификациями параметра шаблона допустимо его использовать и с каким описанием.
   /// </remarks>
   public class ArgSpecItem : ImmObject 
   {
       private const int TYPE_HASH = -1023843900;
       private int hash = 0;
       /// <summary>
       /// Never null; create and setSpec require it, and the hash uses it without a check.
       /// </summary>
       private readonly String spec;
       /// <summary>
       /// Never null; create and setDesc require it.
       /// </summary>
       private readonly String desc;
       private ArgSpecItem(String spec, String desc)
       {
           this.spec = spec;
           this.desc = desc;
       }
       /// <summary>
       /// Return new ArgSpecItem
       /// </summary>
       public static ArgSpecItem create(String spec, String desc)
       {
           SchemaException.ensure(spec != null);
           SchemaException.ensure(desc != null);
           return new ArgSpecItem(spec, desc);
       }
       /// <summary>
       /// Спецификация параметра.
       /// </summary>
       public virtual String getSpec()
       {
           return spec;
       }
       /// <summary>
       /// Описание параметра. Используется в Генраторе Выражений.
       /// </summary>
       public virtual String getDesc()
       {
           return desc;
       }
       /// <summary>
       /// Return new ArgSpecItem
       /// </summary>
       public virtual ArgSpecItem setSpec(String spec)
       {
           SchemaException.ensure(spec != null);
           return new ArgSpecItem(spec, desc);
       }
       /// <summary>
       /// Return new ArgSpecItem
       /// </summary>
       public virtual ArgSpecItem setDesc(String desc)
       {
           SchemaException.ensure(desc != null);
           return new ArgSpecItem(spec, desc);
       }
       public override bool Equals(object obj)
       {
           return obj is ArgSpecItem && eq((ArgSpecItem)obj);
       }
       /// <summary>
       /// Two items are equal only when both the spec text and the description text match by
       /// StringImpl.equals.
       /// </summary>
       public virtual bool eq(ArgSpecItem obj)
       {
           if (obj == null)  return false;
           if (this == (object)obj) return true;
           return (eqSpec(this, obj) && eqDesc(this, obj));
       }
       private static bool eqSpec(ArgSpecItem o1, ArgSpecItem o2)
       {
           String v1 = o1.getSpec();
           String v2 = o2.getSpec();
           // The null branches cannot fire for instances from create, but they keep the comparison
           // total.
           return (v1 == null ? v2 == null : (v2 != null && StringImpl.equals(v1, v2)));
       }
       private static bool eqDesc(ArgSpecItem o1, ArgSpecItem o2)
       {
           String v1 = o1.getDesc();
           String v2 = o2.getDesc();
           return (v1 == null ? v2 == null : (v2 != null && StringImpl.equals(v1, v2)));
       }
       public override String ToString()
       {
           java.lang.StringBuffer sb = new java.lang.StringBuffer();
           sb.append("{");
           sb.append("spec=");
           sb.append(getSpec());
           sb.append(", ");
           sb.append("desc=");
           sb.append(getDesc());
           sb.append("}");
           return sb.ToString();
       }
       public override int GetHashCode()
       {
           // Both strings are hashed with StringImpl.hashCode, each with its own offset, and XORed
           // into the seed once, then cached.
           if (hash == 0) {
               int _hash = TYPE_HASH;
               _hash ^= StringImpl.hashCode(spec) + (-605661941);
               _hash ^= StringImpl.hashCode(desc) + (-606118943);
               hash = (_hash != 0 ? _hash : TYPE_HASH);
           }
           return hash;
       }
   }

   /// Типы параметров.
   /// <remarks>
   /// ArgType.
   /// </remarks>
   public class ArgType : ImmObject 
   {
       private const int TYPE_HASH = 919665296;
       /// <summary>
       /// Values 0 to 8, one per factory; each factory returns a shared constant, so at most nine
       /// distinct instances exist.
       /// </summary>
       private readonly int variant;
       private ArgType(int variant)
       {
           this.variant = variant;
       }
       /// <summary>
       /// Return new ArgType
       /// </summary>
       public static ArgType createExpr()
       {
           // Returns the shared instance, not a new one, even though the summary says otherwise.
           return CONST_EXPR;
       }

       /// <summary>
       /// Return new ArgType
       /// </summary>
       public static ArgType createInteger()
       {
           return CONST_INTEGER;
       }

       /// <summary>
       /// Return new ArgType
       /// </summary>
       public static ArgType createBool()
       {
           return CONST_BOOL;
       }

       /// <summary>
       /// Return new ArgType
       /// </summary>
       public static ArgType createDecimal()
       {
           return CONST_DECIMAL;
       }

       /// <summary>
       /// Return new ArgType
       /// </summary>
       public static ArgType createString()
       {
           return CONST_STRING;
       }

       /// <summary>
       /// Return new ArgType
       /// </summary>
       public static ArgType createDatetime()
       {
           return CONST_DATETIME;
       }

       /// <summary>
       /// Return new ArgType
       /// </summary>
       public static ArgType createListing()
       {
           return CONST_LISTING;
       }

       /// <summary>
       /// Return new ArgType
       /// </summary>
       public static ArgType createField()
       {
           return CONST_FIELD;
       }

       /// <summary>
       /// Return new ArgType
       /// </summary>
       public static ArgType createDataSet()
       {
           return CONST_DATASET;
       }

       /// <summary>
       /// Static fields initialise in textual order before any static method of the class runs, so
       /// the factories above always see these set.
       /// </summary>
       private static readonly ArgType CONST_EXPR = new ArgType(0);
       private static readonly ArgType CONST_INTEGER = new ArgType(1);
       private static readonly ArgType CONST_BOOL = new ArgType(2);
       private static readonly ArgType CONST_DECIMAL = new ArgType(3);
       private static readonly ArgType CONST_STRING = new ArgType(4);
       private static readonly ArgType CONST_DATETIME = new ArgType(5);
       private static readonly ArgType CONST_LISTING = new ArgType(6);
       private static readonly ArgType CONST_FIELD = new ArgType(7);
       private static readonly ArgType CONST_DATASET = new ArgType(8);

       /// <summary>
       /// Checks that the variant is one of the nine known ones; every known branch is empty, and
       /// anything else raises Err.errM.
       /// </summary>
       public virtual void match()
       {
             if (isExpr()) {
           } else if (isInteger()) {
           } else if (isBool()) {
           } else if (isDecimal()) {
           } else if (isString()) {
           } else if (isDatetime()) {
           } else if (isListing()) {
           } else if (isField()) {
           } else if (isDataSet()) {
           } else {
               throw Err.errM(this);
           }
       }
       public virtual bool isExpr()
       {
           return (variant == 0);
       }
       public virtual bool isInteger()
       {
           return (variant == 1);
       }
       public virtual bool isBool()
       {
           return (variant == 2);
       }
       public virtual bool isDecimal()
       {
           return (variant == 3);
       }
       public virtual bool isString()
       {
           return (variant == 4);
       }
       public virtual bool isDatetime()
       {
           return (variant == 5);
       }
       public virtual bool isListing()
       {
           return (variant == 6);
       }
       public virtual bool isField()
       {
           return (variant == 7);
       }
       public virtual bool isDataSet()
       {
           return (variant == 8);
       }
       /// <summary>
       /// Gives the lower-case name of each variant, for example variant 8 prints as "dataSet". An
       /// unknown variant throws instead of printing.
       /// </summary>
       public override String ToString()
       {
           if (isExpr()) {
               return "expr";
           } else if (isInteger()) {
               return "integer";
           } else if (isBool()) {
               return "bool";
           } else if (isDecimal()) {
               return "decimal";
           } else if (isString()) {
               return "string";
           } else if (isDatetime()) {
               return "datetime";
           } else if (isListing()) {
               return "listing";
           } else if (isField()) {
               return "field";
           } else if (isDataSet()) {
               return "dataSet";
           } else {
               throw SchemaException.err();
           }
       }
       public virtual bool eq(ArgType obj)
       {
           if (obj == null)  return false;
           // Compares only the variant number, so any two instances of the same kind are equal.
           return (variant == obj.variant);
       }
       public override bool Equals(object obj)
       {
           return obj is ArgType && eq((ArgType)obj);
       }
       public override int GetHashCode()
       {
           // Addition binds tighter than ^, so this is (variant*(variant-79)+1601) ^ TYPE_HASH.
           // Variant 0 gives 1601 and variant 8 gives 8*(-71)+1601 = 1033. The base value falls as
           // the variant grows from 0 to 8, so all nine hashes differ. Nothing is cached here
           // because the computation is cheap.
           return variant*(variant-79)+1601 ^ TYPE_HASH;
       }
   }
}
