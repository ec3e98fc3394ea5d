/*
 * Defines immutable value types for a SQL driver host: a four-case connection result, a named
 * parameter and a list of them, a list of parameter names, a bundle of arguments plus names, an
 * optional wrapper around that bundle, a server address and a server state. Setters and list edits
 * return a new wrapper and never reassign the receiver's readonly fields. Null checks run in the
 * static factories and setters through SchemaException.ensure, and the payload constructors of the
 * two tagged types also reject null. Record types cache their hash in a field where zero means not
 * yet computed.
 */
using System;
using genrap.ui.host.@base.sqldriver;
using schema.runtime.@internal.datatypes;

namespace genrap.ui.host.@base.sqldriver.types {
	/// <summary>
	/// Tagged union over an int variant: 0 is ok, 1 is retriveDriverErr, 2 is error and 3 is
	/// cancel. The ok and cancel cases carry no payload and are shared singletons, while cases 1
	/// and 2 each hold a non-null string.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ConnectErrorDesc : schema.runtime.datatypes.ImmObject {
		private const int
		TYPE_HASH = 1657230095;
		/// <summary>
		/// Lazily filled hash cache. Zero means not computed yet, and GetHashCode never stores zero
		/// because it swaps a zero result for TYPE_HASH.
		/// </summary>
		private int hash;
		/// <summary>
		/// createOk always returns this instance, so two ok results compare equal through the
		/// reference shortcut in eq.
		/// </summary>
		private static readonly genrap.ui.host.@base.sqldriver.types.ConnectErrorDesc
		CONST_OK = new genrap.ui.host.@base.sqldriver.types.ConnectErrorDesc(0);
		private static readonly genrap.ui.host.@base.sqldriver.types.ConnectErrorDesc
		CONST_CANCEL = new genrap.ui.host.@base.sqldriver.types.ConnectErrorDesc(3);
		/// <summary>
		/// Case tag. The factories shown only ever produce 0 through 3, and every is/as method
		/// tests this field alone.
		/// </summary>
		private readonly int variant;
		/// <summary>
		/// Payload object, null for ok and cancel and a string for the two error cases; the as
		/// methods cast it back to string.
		/// </summary>
		private readonly object value;
		/// <summary>
		/// Payload-free constructor, used only to build the two singletons.
		/// </summary>
		private ConnectErrorDesc(int variant) {
			hash = 0;
			this.variant = variant;
			value = null;
		}
		/// <summary>
		/// The ensure makes a null payload fail at construction, so createError(null) or
		/// createRetriveDriverErr(null) throws here rather than producing a case with no message.
		/// </summary>
		private ConnectErrorDesc(int variant, object value) {
			hash = 0;
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public static genrap.ui.host.@base.sqldriver.types.ConnectErrorDesc
		createOk() {
			return CONST_OK;
		}
		/// <summary>
		/// Builds a fresh case-1 instance on each call, so two results with the same message are
		/// different objects that are still equal under eq.
		/// </summary>
		public static genrap.ui.host.@base.sqldriver.types.ConnectErrorDesc
		createRetriveDriverErr(string value) {
			return new ConnectErrorDesc(1, value);
		}
		public static genrap.ui.host.@base.sqldriver.types.ConnectErrorDesc
		createError(string value) {
			return new ConnectErrorDesc(2, value);
		}
		public static genrap.ui.host.@base.sqldriver.types.ConnectErrorDesc
		createCancel() {
			return CONST_CANCEL;
		}
		public virtual bool isOk() {
			return variant == 0;
		}
		public virtual bool isRetriveDriverErr() {
			return variant == 1;
		}
		/// <summary>
		/// Guarded accessor: the ensure throws when the value is another case, so callers test
		/// isRetriveDriverErr first.
		/// </summary>
		public virtual string asRetriveDriverErr() {
			schema.runtime.err.SchemaException.ensure(isRetriveDriverErr());
			return (string)value;
		}
		public virtual bool isError() {
			return variant == 2;
		}
		/// <summary>
		/// Same guard as asRetriveDriverErr, but it checks for case 2.
		/// </summary>
		public virtual string asError() {
			schema.runtime.err.SchemaException.ensure(isError());
			return (string)value;
		}
		public virtual bool isCancel() {
			return variant == 3;
		}
		/// <summary>
		/// The empty branches do nothing for the four known tags. Only a tag outside 0 to 3 reaches
		/// the throw through Err.errM.
		/// </summary>
		public virtual void match() {
			if (isOk())
			{
			}
			else if (isRetriveDriverErr())
			{
			}
			else if (isError())
			{
			}
			else
			{
				if (!isCancel())
					throw ocean.common.Err.errM(this);
			}
		}
		/// <summary>
		/// Works like match, but it also calls the accessor for each payload case so that
		/// accessor's ensure runs. The returned strings are discarded.
		/// </summary>
		public virtual void matchUnpack() {
			if (isOk())
			{
			}
			else if (isRetriveDriverErr())
				asRetriveDriverErr();
			else if (isError())
				asError();
			else
			{
				if (!isCancel())
					throw ocean.common.Err.errM(this);
			}
		}
		/// <summary>
		/// Renders the case name with the payload in brackets. For example, createError("timeout")
		/// prints error(timeout) and createOk() prints ok. An unknown tag throws.
		/// </summary>
		public override string ToString() {
			if (isOk())
			{
				return "ok";
			}
			else if (isRetriveDriverErr())
			{
				return "retriveDriverErr(" + asRetriveDriverErr() + ")";
			}
			else if (isError())
			{
				return "error(" + asError() + ")";
			}
			else if (isCancel())
			{
				return "cancel";
			}
			else
				throw schema.runtime.err.SchemaException.err();
		}
		/// <summary>
		/// Two values are equal when they have the same tag and equal payloads. The singletons
		/// match by reference, and separate error instances match when their strings are equal.
		/// </summary>
		public virtual bool eq(ConnectErrorDesc obj) {
			if (obj == null)
				return false;
			
			if (this == obj)
				return true;
			
			if (variant == obj.variant)
			{
				// Null-safe payload comparison. Both payloads are null only for the payload-free
				// cases, and a null payload never equals a non-null one.
				if (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value))
				{
					return true;
				}
			}
			
			return false;
		}
		public override bool Equals(object obj) {
			return obj is genrap.ui.host.@base.sqldriver.types.ConnectErrorDesc && eq((genrap.ui.host.@base.sqldriver.types.ConnectErrorDesc)obj);
		}
		/// <summary>
		/// The seed variant*(variant-79)+1601 gives 1601, 1523, 1447 and 1373 for tags 0 to 3. A
		/// payload case XORs in the string's hash, and a payload-free case XORs in TYPE_HASH.
		/// </summary>
		public override int GetHashCode() {
			if (hash == 0)
			{
				int result = variant * (variant - 79) + 1601;
				if (value != null)
				{
					object o = value;
					result = result ^ (!(o is string) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(o) : com.ms.vjsharp.lang.StringImpl.hashCode((string)o));
				}
				else
					result ^= TYPE_HASH;
				
				// Zero is replaced by TYPE_HASH so that a computed hash is never mistaken for the
				// empty cache.
				hash = result != 0 ? result : TYPE_HASH;
			}
			
			return hash;
		}
		/// <summary>
		/// Returns the shallow copy from base.MemberwiseClone after calling ObjectImpl.clone(this).
		/// The copy shares the payload reference and the cached hash.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4227077), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}

	/// <summary>
	/// Immutable pair of a required name and an optional value.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class NamedParam : schema.runtime.datatypes.ImmObject {
		private const int
		TYPE_HASH = 1698547956;
		private int hash;
		private readonly string name;
		private readonly string value;
		private NamedParam(string name, string value) {
			hash = 0;
			this.name = name;
			this.value = value;
		}
		/// <summary>
		/// The name must be non-null and the value may be null. Both are stored as given.
		/// </summary>
		public static genrap.ui.host.@base.sqldriver.types.NamedParam
		create(string name, string valueOrNull) {
			schema.runtime.err.SchemaException.ensure(name != null);
			return new NamedParam(name, valueOrNull);
		}
		public virtual string getName() {
			return name;
		}
		public virtual string tryGetValue() {
			return value;
		}
		/// <summary>
		/// Returns a new instance that keeps the current value. The new instance's hash starts at
		/// zero and is recomputed on first use.
		/// </summary>
		public virtual genrap.ui.host.@base.sqldriver.types.NamedParam
		setName(string name) {
			schema.runtime.err.SchemaException.ensure(name != null);
			return new NamedParam(name, value);
		}
		public virtual genrap.ui.host.@base.sqldriver.types.NamedParam
		setValue(string valueOrNull) {
			return new NamedParam(name, valueOrNull);
		}
		public override bool Equals(object obj) {
			return obj is genrap.ui.host.@base.sqldriver.types.NamedParam && eq((genrap.ui.host.@base.sqldriver.types.NamedParam)obj);
		}
		public virtual bool eq(NamedParam obj) {
			if (obj == null)
				return false;
			
			if (this == obj)
				return true;
			
			// A reference shortcut runs first, then the name comparison, then the value
			// comparison, which only runs if the names match.
			return eqName(this, obj) && eqValue(this, obj);
		}
		/// <summary>
		/// Compares names null-safely, although create and setName already rule out a null name.
		/// </summary>
		private static bool eqName(NamedParam o1, NamedParam o2) {
			return o1.getName() == null ? o2.getName() == null : o2.getName() != null && o1.getName().Equals(o2.getName());
		}
		private static bool eqValue(NamedParam o1, NamedParam o2) {
			// A null value equals only another null value, never a string.
			return o1.tryGetValue() == null ? o2.tryGetValue() == null : o2.tryGetValue() != null && o1.tryGetValue().Equals(o2.tryGetValue());
		}
		/// <summary>
		/// Produces {name=x, value=y}. An absent value prints the literal null, for example
		/// {name=id, value=null}.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("name=");
			sb.Append(getName());
			sb.Append(", ");
			sb.Append("value=");
			sb.Append(tryGetValue() ?? "null");
			sb.Append("}");
			return sb.ToString();
		}
		/// <summary>
		/// Starts from TYPE_HASH, XORs in the name hash plus one fixed offset, then XORs in the
		/// value hash plus a second offset. An absent value contributes the offset alone.
		/// </summary>
		public override int GetHashCode() {
			if (hash == 0)
			{
				int result = TYPE_HASH;
				// The name is never null here because create and setName reject null before
				// construction.
				result ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
				result ^= value != null ? com.ms.vjsharp.lang.StringImpl.hashCode(value) + -1593319903 : -1593319903;
				hash = result != 0 ? result : TYPE_HASH;
			}
			
			return hash;
		}
		[com.ms.vjsharp.cor.JavaFlags(4227077), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}

	/// <summary>
	/// Ordered list of NamedParam backed by an ObjectArray. Each edit wraps the array returned by
	/// the matching ObjectArray call in a new NamedParams.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class NamedParams : schema.runtime.datatypes.ImmObject {
		/// <summary>
		/// Shared empty list over ObjectArray.ZERO.
		/// </summary>
		public static readonly genrap.ui.host.@base.sqldriver.types.NamedParams
		EMPTY = new genrap.ui.host.@base.sqldriver.types.NamedParams();
		private readonly schema.runtime.@internal.datatypes.ObjectArray
		arr;
		private NamedParams(schema.runtime.@internal.datatypes.ObjectArray arr) {
			this.arr = arr;
		}
		/// <summary>
		/// Public constructor that also starts from ObjectArray.ZERO, so it equals EMPTY without
		/// being the same reference.
		/// </summary>
		public NamedParams() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
		}
		/// <summary>
		/// Equality is delegated entirely to ObjectArray.Equals. It dereferences obj, so a direct
		/// call needs a non-null argument; Equals only reaches here after a type check.
		/// </summary>
		public virtual bool eq(NamedParams obj) {
			return arr.Equals(obj.arr);
		}
		public override bool Equals(object obj) {
			return obj is genrap.ui.host.@base.sqldriver.types.NamedParams && eq((genrap.ui.host.@base.sqldriver.types.NamedParams)obj);
		}
		public virtual int size() {
			return arr.size();
		}
		public virtual genrap.ui.host.@base.sqldriver.types.NamedParams
		add(genrap.ui.host.@base.sqldriver.types.NamedParam elem) {
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new NamedParams(arr.add(elem));
		}
		public virtual genrap.ui.host.@base.sqldriver.types.NamedParams
		put(int i, genrap.ui.host.@base.sqldriver.types.NamedParam elem) {
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new NamedParams(arr.put(i, elem));
		}
		public virtual genrap.ui.host.@base.sqldriver.types.NamedParams
		insert(int pos, genrap.ui.host.@base.sqldriver.types.NamedParam elem) {
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new NamedParams(arr.insert(pos, elem));
		}
		public virtual genrap.ui.host.@base.sqldriver.types.NamedParams
		remove(int index) {
			return new NamedParams(arr.remove(index));
		}
		public virtual genrap.ui.host.@base.sqldriver.types.NamedParams
		move(int oldpos, int newpos) {
			return new NamedParams(arr.move(oldpos, newpos));
		}
		/// <summary>
		/// Appends obj's elements one at a time through add. For example, [a] concat [b, c] goes
		/// through [a, b] to [a, b, c], with a new wrapper at each step.
		/// </summary>
		public virtual genrap.ui.host.@base.sqldriver.types.NamedParams
		concat(genrap.ui.host.@base.sqldriver.types.NamedParams obj) {
			NamedParams result = this;
			for (int i = 0; i < obj.size(); i++)
				result = result.add(obj.@get(i));
			
			return result;
		}
		/// <summary>
		/// Casts the stored element back to NamedParam. Index bounds are left to ObjectArray.get.
		/// </summary>
		public virtual genrap.ui.host.@base.sqldriver.types.NamedParam
		get(int ix) {
			genrap.ui.host.@base.sqldriver.types.NamedParam o = (genrap.ui.host.@base.sqldriver.types.NamedParam)arr.get(ix);
			return o;
		}
		/// <summary>
		/// Returns whatever ObjectArray.find reports for the element.
		/// </summary>
		public virtual int find(genrap.ui.host.@base.sqldriver.types.NamedParam elem) {
			return arr.find(elem);
		}
		/// <summary>
		/// Joins each element's ToString with ", " inside brackets. For example, it prints
		/// [{name=a, value=1}, {name=b, value=null}], and an empty list prints [].
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("[");
			for (int i = 0; i < size(); i++)
			{
				sb.Append(get(i));
				if (i < size() - 1)
					sb.Append(", ");
			}
			
			sb.Append("]");
			return sb.ToString();
		}
		/// <summary>
		/// Hash comes from the backing array, which matches eq because eq also compares the arrays.
		/// </summary>
		public override int GetHashCode() {
			return arr.GetHashCode();
		}
		[com.ms.vjsharp.cor.JavaFlags(4227077), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}

	/// <summary>
	/// Ordered list of non-null strings backed by an ObjectArray, with the same edit, find and
	/// concat behaviour as NamedParams.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ParamNames : schema.runtime.datatypes.ImmObject {
		public static readonly genrap.ui.host.@base.sqldriver.types.ParamNames
		EMPTY = new genrap.ui.host.@base.sqldriver.types.ParamNames();
		private readonly schema.runtime.@internal.datatypes.ObjectArray
		arr;
		private ParamNames(schema.runtime.@internal.datatypes.ObjectArray arr) {
			this.arr = arr;
		}
		public ParamNames() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
		}
		public virtual bool eq(ParamNames obj) {
			return arr.Equals(obj.arr);
		}
		public override bool Equals(object obj) {
			return obj is genrap.ui.host.@base.sqldriver.types.ParamNames && eq((genrap.ui.host.@base.sqldriver.types.ParamNames)obj);
		}
		public virtual int size() {
			return arr.size();
		}
		/// <summary>
		/// A null string fails the ensure, and the same holds for put and insert.
		/// </summary>
		public virtual genrap.ui.host.@base.sqldriver.types.ParamNames
		add(string elem) {
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new ParamNames(arr.add(elem));
		}
		public virtual genrap.ui.host.@base.sqldriver.types.ParamNames
		put(int i, string elem) {
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new ParamNames(arr.put(i, elem));
		}
		public virtual genrap.ui.host.@base.sqldriver.types.ParamNames
		insert(int pos, string elem) {
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new ParamNames(arr.insert(pos, elem));
		}
		public virtual genrap.ui.host.@base.sqldriver.types.ParamNames
		remove(int index) {
			return new ParamNames(arr.remove(index));
		}
		public virtual genrap.ui.host.@base.sqldriver.types.ParamNames
		move(int oldpos, int newpos) {
			return new ParamNames(arr.move(oldpos, newpos));
		}
		/// <summary>
		/// Appends obj's names in order through add. For example, [x] concat [y] gives [x, y].
		/// </summary>
		public virtual genrap.ui.host.@base.sqldriver.types.ParamNames
		concat(genrap.ui.host.@base.sqldriver.types.ParamNames obj) {
			ParamNames result = this;
			for (int i = 0; i < obj.size(); i++)
				result = result.add(obj.@get(i));
			
			return result;
		}
		/// <summary>
		/// Casts the stored element back to string.
		/// </summary>
		public virtual string get(int ix) {
			return (string)arr.get(ix);
		}
		public virtual int find(string elem) {
			return arr.find(elem);
		}
		/// <summary>
		/// Prints the names comma-separated inside brackets, for example [id, name], or [] when the
		/// list is empty.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("[");
			for (int i = 0; i < size(); i++)
			{
				sb.Append(get(i));
				if (i < size() - 1)
					sb.Append(", ");
			}
			
			sb.Append("]");
			return sb.ToString();
		}
		public override int GetHashCode() {
			return arr.GetHashCode();
		}
		[com.ms.vjsharp.cor.JavaFlags(4227077), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}

	/// <summary>
	/// Pairs a NamedParams list of arguments with a ParamNames list. Both are required, and create
	/// and the setters enforce this.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class QueryParams : schema.runtime.datatypes.ImmObject {
		private const int
		TYPE_HASH = 303362126;
		private int hash;
		private readonly genrap.ui.host.@base.sqldriver.types.NamedParams
		args;
		private readonly genrap.ui.host.@base.sqldriver.types.ParamNames
		@params;
		private QueryParams(genrap.ui.host.@base.sqldriver.types.NamedParams args, genrap.ui.host.@base.sqldriver.types.ParamNames @params) {
			hash = 0;
			this.args = args;
			this.@params = @params;
		}
		/// <summary>
		/// Both lists must be non-null. An empty list such as NamedParams.EMPTY is accepted.
		/// </summary>
		public static genrap.ui.host.@base.sqldriver.types.QueryParams
		create(genrap.ui.host.@base.sqldriver.types.NamedParams args,genrap.ui.host.@base.sqldriver.types.ParamNames @params) {
			schema.runtime.err.SchemaException.ensure(args != null);
			schema.runtime.err.SchemaException.ensure(@params != null);
			return new QueryParams(args, @params);
		}
		public virtual genrap.ui.host.@base.sqldriver.types.NamedParams
		getArgs() {
			return args;
		}
		public virtual genrap.ui.host.@base.sqldriver.types.ParamNames
		getParams() {
			return @params;
		}
		/// <summary>
		/// Returns a new instance with the new arguments and the current names.
		/// </summary>
		public virtual genrap.ui.host.@base.sqldriver.types.QueryParams
		setArgs(genrap.ui.host.@base.sqldriver.types.NamedParams args) {
			schema.runtime.err.SchemaException.ensure(args != null);
			return new QueryParams(args, @params);
		}
		public virtual genrap.ui.host.@base.sqldriver.types.QueryParams
		setParams(genrap.ui.host.@base.sqldriver.types.ParamNames @params) {
			schema.runtime.err.SchemaException.ensure(@params != null);
			return new QueryParams(args, @params);
		}
		public override bool Equals(object obj) {
			return obj is genrap.ui.host.@base.sqldriver.types.QueryParams && eq((genrap.ui.host.@base.sqldriver.types.QueryParams)obj);
		}
		/// <summary>
		/// After the null and reference shortcuts, compares the argument lists and then the name
		/// lists, each with its own eq.
		/// </summary>
		public virtual bool eq(QueryParams obj) {
			if (obj == null)
				return false;
			
			if (this == obj)
				return true;
			
			return eqArgs(this, obj) && eqParams(this, obj);
		}
		/// <summary>
		/// The null branches cannot trigger for instances built through create or the setters,
		/// since both fields are checked there.
		/// </summary>
		private static bool eqArgs(QueryParams o1, QueryParams o2) {
			return o1.getArgs() == null ? o2.getArgs() == null : o2.getArgs() != null && o1.getArgs().eq(o2.getArgs());
		}
		private static bool eqParams(QueryParams o1, QueryParams o2) {
			return o1.getParams() == null ? o2.getParams() == null : o2.getParams() != null && o1.getParams().eq(o2.getParams());
		}
		/// <summary>
		/// Nests the lists' own ToString output, for example {args=[], params=[id]}.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("args=");
			sb.Append(getArgs());
			sb.Append(", ");
			sb.Append("params=");
			sb.Append(getParams());
			sb.Append("}");
			return sb.ToString();
		}
		/// <summary>
		/// XORs TYPE_HASH with each list's hash plus a fixed offset. The fields are non-null by
		/// construction, so both GetHashCode calls have a target.
		/// </summary>
		public override int GetHashCode() {
			if (hash == 0)
			{
				int result = TYPE_HASH;
				result ^= args.GetHashCode() + -606196179;
				result ^= @params.GetHashCode() + 1975075542;
				hash = result != 0 ? result : TYPE_HASH;
			}
			
			return hash;
		}
		[com.ms.vjsharp.cor.JavaFlags(4227077), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}

	/// <summary>
	/// Two-case option: tag 0 is the shared none instance, and tag 1 holds a non-null QueryParams.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class QueryParamsOption : schema.runtime.datatypes.ImmObject {
		private const int
		TYPE_HASH = -1242140061;
		private int hash;
		/// <summary>
		/// The single none value that createNone returns, so none results are reference-equal.
		/// </summary>
		private static readonly genrap.ui.host.@base.sqldriver.types.QueryParamsOption
		CONST_NONE = new genrap.ui.host.@base.sqldriver.types.QueryParamsOption(0);
		private readonly int variant;
		private readonly object value;
		private QueryParamsOption(int variant) {
			hash = 0;
			this.variant = variant;
			value = null;
		}
		/// <summary>
		/// Rejects a null payload, so createParams(null) throws at construction.
		/// </summary>
		private QueryParamsOption(int variant, object value) {
			hash = 0;
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public static genrap.ui.host.@base.sqldriver.types.QueryParamsOption
		createNone() {
			return CONST_NONE;
		}
		public static genrap.ui.host.@base.sqldriver.types.QueryParamsOption
		createParams(genrap.ui.host.@base.sqldriver.types.QueryParams value) {
			return new QueryParamsOption(1, value);
		}
		/// <summary>
		/// Shortcut that builds the QueryParams first. A null list fails in QueryParams.create
		/// before any option is made.
		/// </summary>
		public static genrap.ui.host.@base.sqldriver.types.QueryParamsOption
		mkParams(genrap.ui.host.@base.sqldriver.types.NamedParams args, genrap.ui.host.@base.sqldriver.types.ParamNames @params) {
			return createParams(genrap.ui.host.@base.sqldriver.types.QueryParams.create(args, @params));
		}
		public virtual bool isNone() {
			return variant == 0;
		}
		public virtual bool isParams() {
			return variant == 1;
		}
		/// <summary>
		/// Guarded accessor that throws through ensure unless the tag is 1.
		/// </summary>
		public virtual genrap.ui.host.@base.sqldriver.types.QueryParams
		asParams() {
			schema.runtime.err.SchemaException.ensure(isParams());
			return (genrap.ui.host.@base.sqldriver.types.QueryParams)value;
		}
		/// <summary>
		/// Does nothing for tags 0 and 1 and throws through Err.errM for any other tag.
		/// </summary>
		public virtual void match() {
			if (isNone())
			{
			}
			else
			{
				if (!isParams())
					throw ocean.common.Err.errM(this);
			}
		}
		/// <summary>
		/// Also calls asParams for tag 1, so its ensure runs. The result is discarded.
		/// </summary>
		public virtual void matchUnpack() {
			if (isNone())
			{
			}
			else if (isParams())
			{
				asParams();
			}
			else
				throw ocean.common.Err.errM(this);
			
		}
		/// <summary>
		/// Prints none, or params(...) wrapping the QueryParams text, for example params({args=[],
		/// params=[]}).
		/// </summary>
		public override string ToString() {
			if (isNone())
			{
				return "none";
			}
			else if (isParams())
				return "params(" + asParams() + ")";
			else
				throw schema.runtime.err.SchemaException.err();
		}
		/// <summary>
		/// The payload is compared with Equals, which for a QueryParams goes through its type check
		/// into QueryParams.eq.
		/// </summary>
		public virtual bool eq(QueryParamsOption obj) {
			if (obj == null)
				return false;
			
			if (this == obj)
				return true;
			
			if (variant == obj.variant)
			{
				if (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value))
				{
					return true;
				}
			}
			
			return false;
		}
		public override bool Equals(object obj) {
			return obj is genrap.ui.host.@base.sqldriver.types.QueryParamsOption && eq((genrap.ui.host.@base.sqldriver.types.QueryParamsOption)obj);
		}
		/// <summary>
		/// Uses the same seed formula as ConnectErrorDesc, giving 1601 for none and 1523 for
		/// params. A QueryParams payload is not a string, so its hash comes from
		/// ObjectImpl.hashCode.
		/// </summary>
		public override int GetHashCode() {
			if (hash == 0)
			{
				int result = variant * (variant - 79) + 1601;
				if (value != null)
				{
					object o = value;
					result = result ^ (!(o is string) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(o) : com.ms.vjsharp.lang.StringImpl.hashCode((string)o));
				}
				else
					result ^= TYPE_HASH;
				
				// Zero is again swapped for TYPE_HASH so the cache test keeps working.
				hash = result != 0 ? result : TYPE_HASH;
			}
			
			return hash;
		}
		[com.ms.vjsharp.cor.JavaFlags(4227077), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}

	/// <summary>
	/// Immutable record of four required strings: address, database, user and password.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ServerAddress : schema.runtime.datatypes.ImmObject {
		private const int
		TYPE_HASH = 626594577;
		private int hash;
		private readonly string address;
		private readonly string database;
		private readonly string user;
		private readonly string password;
		private ServerAddress(string address, string database, string user, string password) {
			hash = 0;
			this.address = address;
			this.database = database;
			this.user = user;
			this.password = password;
		}
		/// <summary>
		/// Each of the four strings must be non-null, or the matching ensure throws before
		/// construction.
		/// </summary>
		public static genrap.ui.host.@base.sqldriver.types.ServerAddress
		create(string address, string database, string user, string password) {
			schema.runtime.err.SchemaException.ensure(address != null);
			schema.runtime.err.SchemaException.ensure(database != null);
			schema.runtime.err.SchemaException.ensure(user != null);
			schema.runtime.err.SchemaException.ensure(password != null);
			return new ServerAddress(address, database, user, password);
		}
		public virtual string getAddress() {
			return address;
		}
		public virtual string getDatabase() {
			return database;
		}
		public virtual string getUser() {
			return user;
		}
		public virtual string getPassword() {
			return password;
		}
		/// <summary>
		/// Each setter checks only its own field, copies the other three, and returns a new record.
		/// </summary>
		public virtual genrap.ui.host.@base.sqldriver.types.ServerAddress
		setAddress(string address) {
			schema.runtime.err.SchemaException.ensure(address != null);
			return new ServerAddress(address, database, user, password);
		}
		public virtual genrap.ui.host.@base.sqldriver.types.ServerAddress
		setDatabase(string database) {
			schema.runtime.err.SchemaException.ensure(database != null);
			return new ServerAddress(address, database, user, password);
		}
		public virtual genrap.ui.host.@base.sqldriver.types.ServerAddress
		setUser(string user) {
			schema.runtime.err.SchemaException.ensure(user != null);
			return new ServerAddress(address, database, user, password);
		}
		public virtual genrap.ui.host.@base.sqldriver.types.ServerAddress
		setPassword(string password) {
			schema.runtime.err.SchemaException.ensure(password != null);
			return new ServerAddress(address, database, user, password);
		}
		public override bool Equals(object obj) {
			return obj is genrap.ui.host.@base.sqldriver.types.ServerAddress && eq((genrap.ui.host.@base.sqldriver.types.ServerAddress)obj);
		}
		/// <summary>
		/// Compares address, database, user and password in that order with string Equals, stopping
		/// at the first mismatch.
		/// </summary>
		public virtual bool eq(ServerAddress obj) {
			if (obj == null)
				return false;
			
			if (this == obj)
				return true;
			
			return eqAddress(this, obj) && eqDatabase(this, obj) && eqUser(this, obj) && eqPassword(this, obj);
		}
		private static bool
		eqAddress(ServerAddress o1, ServerAddress o2) {
			return o1.getAddress() == null ? o2.getAddress() == null : o2.getAddress() != null && o1.getAddress().Equals(o2.getAddress());
		}
		private static bool eqDatabase(ServerAddress o1, ServerAddress o2) {
			return o1.getDatabase() == null ? o2.getDatabase() == null : o2.getDatabase() != null && o1.getDatabase().Equals(o2.getDatabase());
		}
		private static bool eqUser(ServerAddress o1, ServerAddress o2) {
			return o1.getUser() == null ? o2.getUser() == null : o2.getUser() != null && o1.getUser().Equals(o2.getUser());
		}
		private static bool eqPassword(ServerAddress o1, ServerAddress o2) {
			return o1.getPassword() == null ? o2.getPassword() == null : o2.getPassword() != null && o1.getPassword().Equals(o2.getPassword());
		}
		/// <summary>
		/// Writes all four fields in declaration order, as {address=..., database=..., user=...,
		/// password=...}.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("address=");
			sb.Append(getAddress());
			sb.Append(", ");
			sb.Append("database=");
			sb.Append(getDatabase());
			sb.Append(", ");
			sb.Append("user=");
			sb.Append(getUser());
			sb.Append(", ");
			sb.Append("password=");
			sb.Append(getPassword());
			sb.Append("}");
			return sb.ToString();
		}
		/// <summary>
		/// XORs TYPE_HASH with each field's string hash plus its own fixed offset. All four fields
		/// are non-null by construction.
		/// </summary>
		public override int GetHashCode() {
			if (hash == 0)
			{
				int result = TYPE_HASH;
				result ^= com.ms.vjsharp.lang.StringImpl.hashCode(address) + 743603364;
				result ^= com.ms.vjsharp.lang.StringImpl.hashCode(database) + 290080459;
				result ^= com.ms.vjsharp.lang.StringImpl.hashCode(user) + -605599461;
				result ^= com.ms.vjsharp.lang.StringImpl.hashCode(password) + -282398741;
				hash = result != 0 ? result : TYPE_HASH;
			}
			
			return hash;
		}
		[com.ms.vjsharp.cor.JavaFlags(4227077), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}

	/// <summary>
	/// Pairs an int id with a required ActiveServer.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ServerState : schema.runtime.datatypes.ImmObject {
		private const int
		TYPE_HASH = 898195182;
		private int hash;
		private readonly int id;
		private readonly genrap.ui.host.@base.sqldriver.types.ActiveServer
		active;
		private ServerState(int id, genrap.ui.host.@base.sqldriver.types.ActiveServer active) {
			hash = 0;
			this.id = id;
			this.active = active;
		}
		/// <summary>
		/// Only active is checked; any int id, including zero or a negative value, is accepted.
		/// </summary>
		public static genrap.ui.host.@base.sqldriver.types.ServerState
		create(int id,  genrap.ui.host.@base.sqldriver.types.ActiveServer active) {
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(active != null);
			return new ServerState(id, active);
		}
		public virtual int getId() {
			return id;
		}
		public virtual genrap.ui.host.@base.sqldriver.types.ActiveServer
		getActive() {
			return active;
		}
		/// <summary>
		/// Returns a new state with the new id and the same active reference.
		/// </summary>
		public virtual genrap.ui.host.@base.sqldriver.types.ServerState
		setId(int id) {
			schema.runtime.err.SchemaException.ensure(true);
			return new ServerState(id, active);
		}
		public virtual genrap.ui.host.@base.sqldriver.types.ServerState
		setActive(genrap.ui.host.@base.sqldriver.types.ActiveServer active) {
			schema.runtime.err.SchemaException.ensure(active != null);
			return new ServerState(id, active);
		}
		public override bool Equals(object obj) {
			return obj is genrap.ui.host.@base.sqldriver.types.ServerState && eq((genrap.ui.host.@base.sqldriver.types.ServerState)obj);
		}
		/// <summary>
		/// The ids must match as ints before the active values are compared.
		/// </summary>
		public virtual bool eq(ServerState obj) {
			if (obj == null)
				return false;
			
			if (this == obj)
				return true;
			
			return eqId(this, obj) && eqActive(this, obj);
		}
		private static bool eqId(ServerState o1, ServerState o2) {
			return o1.getId() == o2.getId();
		}
		/// <summary>
		/// Compares the active values with ActiveServer.eq rather than reference equality.
		/// </summary>
		private static bool eqActive(ServerState o1, ServerState o2) {
			return o1.getActive() == null ? o2.getActive() == null : o2.getActive() != null && o1.getActive().eq(o2.getActive());
		}
		/// <summary>
		/// Prints the id and then the active value's own ToString, for example {id=3, active=...}.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("id=");
			sb.Append(getId());
			sb.Append(", ");
			sb.Append("active=");
			sb.Append(getActive());
			sb.Append("}");
			return sb.ToString();
		}
		/// <summary>
		/// Adds a fixed offset to id and XORs it in, then does the same with active's hash. Here
		/// active is never null, because create and setActive reject null.
		/// </summary>
		public override int GetHashCode() {
			if (hash == 0)
			{
				int result = TYPE_HASH;
				result ^= id + -1345880469;
				result ^= active.GetHashCode() + 1547552854;
				hash = result != 0 ? result : TYPE_HASH;
			}
			
			return hash;
		}
		[com.ms.vjsharp.cor.JavaFlags(4227077), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}

}
