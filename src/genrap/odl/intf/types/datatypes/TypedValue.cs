/*
 * Defines immutable value types for a schema runtime: a string value paired with a data type, an
 * ordered list of those pairs, a two-case value-or-error union, a tagged union of XML error kinds,
 * and a schema bundled with its set of entities without primary keys. Methods that change a field
 * build and return a new instance, and factories check non-null arguments through
 * SchemaException.ensure before constructing. Equals filters by type and defers to a typed eq
 * method that first checks reference identity. Most classes cache their hash in a field where zero
 * means "not computed yet". The tagged unions store an integer variant plus an optional payload,
 * and each as accessor asserts its own variant before casting.
 */
namespace genrap.odl.intf.types.datatypes
{
	using System;
	using com.ms.vjsharp.cor;

	using err = schema.runtime.err;

	/// <summary> Значение, которому сопоставлен тип
	/// &lt;ul&gt;&lt;li&gt; value
	/// &lt;p&gt; предопределенное string-значение (таким может быть любое значение)
	/// &lt;/li&gt;
	/// &lt;li&gt; type
	/// &lt;p&gt; тип
	/// &lt;/li&gt;&lt;/ul&gt;
	/// 
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class TypedValue : schema.runtime.datatypes.ImmObject
	{
		
		/// <summary>
		/// Seeds the hash, and is also stored in place of a computed result of zero, because zero
		/// in the cache means "not computed".
		/// </summary>
		private const int TYPE_HASH = 1029232455;
		/// <summary>
		/// Lazily filled hash cache. It is not readonly because GetHashCode writes it after
		/// construction, and the immutable fields keep the cached value valid.
		/// </summary>
		private int hash;
		/// <summary>
		/// May be null, because create and setValue accept valueOrNull.
		/// </summary>
		private readonly string value;
		/// <summary>
		/// Every public path into the constructor (create, setValue, setType) passes a type that
		/// was checked non-null or copied from an instance that was.
		/// </summary>
		private readonly DataType type;
		
		/// <summary>
		/// Private, so instances come only from create, setValue and setType. The constructor
		/// itself does not check its arguments.
		/// </summary>
		private TypedValue(string value, DataType type)
		{
			hash = 0;
			this.value = value;
			this.type = type;
		}
		
		/// <returns> TypedValue<br>
		/// </returns>
		public static TypedValue create(string valueOrNull, DataType type)
		{
			//  <assert>
			schema.runtime.err.SchemaException.ensure(type != null);
			//  </assert>
			
			return new TypedValue(valueOrNull, type);
		}
		
		/// <returns> string<br>
		/// </returns>
		public virtual string tryGetValue()
		{
			//  <code>
			return value;
			//  </code>
		}
		
		/// <returns> DataType<br>
		/// </returns>
		public virtual DataType getType()
		{
			//  <code>
			return type;
			//  </code>
		}
		
		/// <returns> TypedValue<br>
		/// </returns>
		public virtual TypedValue setValue(string valueOrNull)
		{
			// Reuses the current type, which was already checked when this instance was built, so
			// no assertion is repeated here.
			return new TypedValue(valueOrNull, type);
		}
		
		/// <returns> TypedValue<br>
		/// </returns>
		public virtual TypedValue setType(DataType type)
		{
			//  <assert>
			schema.runtime.err.SchemaException.ensure(type != null);
			//  </assert>
			
			return new TypedValue(value, type);
		}
		
		/// <summary>
		/// The `is` test is false for null and for other classes, so eq only ever receives a
		/// TypedValue.
		/// </summary>
		public override bool Equals(Object obj)
		{
			return obj is TypedValue && eq((TypedValue) obj);
		}
		
		/// <returns> boolean<br>
		/// </returns>
		public virtual bool eq(TypedValue obj)
		{
			//  <code>
			if (obj == null)
				return false;
			//  </code>
			if ((Object) this == obj)
				return true;
			// Both parts must match. The value comparison is null-aware, and the type comparison
			// uses DataType.eq rather than reference identity.
			return eqValue(this, obj) && eqType(this, obj);
		}
		
		/// <returns> boolean<br>
		/// </returns>
		private static bool eqValue(TypedValue o1, TypedValue o2)
		{
			string v1 = o1.tryGetValue();
			string v2 = o2.tryGetValue();
			
			// Two null values are equal, and null never equals a string. Two strings are compared
			// by content, for example "1" and "1" are equal while null and "" are not.
			return (v1 == null)?(v2 == null):(v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, v2));
		}
		
		/// <returns> boolean<br>
		/// </returns>
		private static bool eqType(TypedValue o1, TypedValue o2)
		{
			DataType v1 = o1.getType();
			DataType v2 = o2.getType();
			
			// The null branches mirror eqValue. The non-null case delegates to DataType.eq.
			return (v1 == null)?(v2 == null):(v2 != null && v1.eq(v2));
		}
		
		public override System.String ToString()
		{
			// Produces text of the form "{value=<value>, type=<type text>}". The type part comes
			// from appending the DataType object.
			java.lang.StringBuffer builder = new java.lang.StringBuffer();
			builder.append("{");
			builder.append("value=");
			builder.append(tryGetValue());
			builder.append(", ");
			builder.append("type=");
			builder.append(getType());
			builder.append("}");
			return builder.ToString();
		}
		
		public override int GetHashCode()
		{
			// The fields never change after construction, so a cached non-zero hash stays correct.
			if (hash != 0)
				return hash;
			
			int result = TYPE_HASH;
			// A null value contributes a fixed constant. Otherwise the same constant plus the J#
			// string hash is used, and addition wraps on int overflow.
			result ^= (int) ((value == null?- 1593319903:- 1593319903 + com.ms.vjsharp.lang.StringImpl.hashCode(value)));
			// Calls type.GetHashCode without a null check, which relies on the non-null type
			// guaranteed by the factories.
			result ^= (int) (- 605623158 + type.GetHashCode());
			
			// Substituting TYPE_HASH for zero stops the sentinel from being stored, which would
			// otherwise force a recomputation on every call.
			hash = (result == 0)?TYPE_HASH:result;
			return hash;
		}
		
		/// <summary>
		/// The returned object comes from base.MemberwiseClone. It is a shallow copy that shares
		/// value and type and carries over the cached hash.
		/// </summary>
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
namespace genrap.odl.intf.types.datatypes
{
	using System;
	using com.ms.vjsharp.cor;

	using err = schema.runtime.err;
	using ObjectArray = schema.runtime.@internal.datatypes.ObjectArray;

	/// <summary>
	/// An immutable ordered list of TypedValue backed by ObjectArray. Each mutator wraps the array
	/// returned by ObjectArray in a new TypedValues, and the hash is delegated to the array rather
	/// than cached.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class TypedValues : schema.runtime.datatypes.ImmObject
	{
		
		/// <summary>
		/// A shared empty list, built over ObjectArray.ZERO just like the public no-argument
		/// constructor.
		/// </summary>
		public static readonly TypedValues EMPTY = new TypedValues();
		private readonly ObjectArray arr;
		
		private TypedValues(ObjectArray arr)
		{
			this.arr = arr;
		}
		
		/// <summary>
		/// Starts from ObjectArray.ZERO, so the new list has the same contents as EMPTY.
		/// </summary>
		public TypedValues():this(ObjectArray.ZERO)
		{
		}
		
		/// <summary>
		/// obj is not null-checked here, so eq(null) throws on obj.arr. Equals filters out null
		/// before calling this.
		/// </summary>
		public virtual bool eq(TypedValues obj)
		{
			return arr.Equals(obj.arr);
		}
		
		/// <summary>
		/// Safe for null and for foreign types because the `is` test fails first.
		/// </summary>
		public override bool Equals(Object obj)
		{
			return obj is TypedValues && eq((TypedValues) obj);
		}
		
		/// <returns> int<br>
		/// </returns>
		public virtual int size()
		{
			return arr.size();
		}
		
		/// <returns> TypedValues<br>
		/// </returns>
		public virtual TypedValues add(TypedValue elem)
		{
			//  <assert>
			schema.runtime.err.SchemaException.ensure(elem != null);
			//  </assert>
			return new TypedValues(arr.add(elem));
		}
		
		/// <returns> TypedValues<br>
		/// </returns>
		public virtual TypedValues put(int i, TypedValue elem)
		{
			//  <assert>
			schema.runtime.err.SchemaException.ensure(elem != null);
			//  </assert>
			return new TypedValues(arr.put(i, elem));
		}
		
		/// <returns> TypedValues<br>
		/// </returns>
		public virtual TypedValues insert(int pos, TypedValue elem)
		{
			//  <assert>
			schema.runtime.err.SchemaException.ensure(elem != null);
			//  </assert>
			return new TypedValues(arr.insert(pos, elem));
		}
		
		/// <returns> TypedValues<br>
		/// </returns>
		public virtual TypedValues remove(int index)
		{
			// No element is added, so there is no non-null assertion. Index range handling belongs
			// to ObjectArray.remove.
			return new TypedValues(arr.remove(index));
		}
		
		/// <returns> TypedValues<br>
		/// </returns>
		public virtual TypedValues move(int oldpos, int newpos)
		{
			// Both positions are passed straight to ObjectArray.move.
			return new TypedValues(arr.move(oldpos, newpos));
		}
		
		/// <returns> TypedValues<br>
		/// </returns>
		public virtual TypedValues concat(TypedValues obj)
		{
			//  <code>
			TypedValues result = this;
			// Appends obj's elements in order, building a new list per element. For example, [a]
			// concat [b, c] gives [a, b] and then [a, b, c]. When obj is empty, this same instance
			// is returned.
			for (int i = 0; i < obj.size(); i++)
			{
				// Each append goes through add, so every element passes its non-null assertion
				// again.
				result = result.add(obj.get(i));
			}
			return result;
			//  </code>
		}
		
		/// <returns> TypedValue<br>
		/// </returns>
		public virtual TypedValue get(int ix)
		{
			// The cast assumes the array holds only TypedValue, which holds because add, put and
			// insert accept nothing else.
			return (TypedValue) arr.get(ix);
		}
		
		/// <returns> int<br>
		/// </returns>
		public virtual int find(TypedValue elem)
		{
			// Both the matching rule and the not-found result come from ObjectArray.find.
			return arr.find(elem);
		}
		
		public override System.String ToString()
		{
			java.lang.StringBuffer builder = new java.lang.StringBuffer();
			builder.append("[");
			// The separator goes only between elements, so an empty list prints "[]" and a single
			// element prints "[e]".
			for (int i = 0; i < size(); i++)
			{
				builder.append(get(i));
				if (i < size() - 1)
				{
					builder.append(", ");
				}
			}
			builder.append("]");
			return builder.ToString();
		}
		
		public override int GetHashCode()
		{
			// Taking the hash from the backing array keeps it consistent with eq, which also
			// compares the arrays.
			return arr.GetHashCode();
		}
		
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
namespace genrap.odl.intf.types.datatypes
{
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;

	using err = schema.runtime.err;

	/// <summary>
	/// A two-case union: variant 0 holds a value string and variant 1 holds an error string. The
	/// payload must be non-null.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class TypeVariant : schema.runtime.datatypes.ImmObject
	{
		
		/// <summary>
		/// Used in the hash only for a null payload, which the constructor asserts against, and as
		/// the replacement for a zero result.
		/// </summary>
		private const int TYPE_HASH = -1663169589;
		private int hash;
		/// <summary>
		/// Set only by the factories to 0 or 1. Every is, as and match check compares against these
		/// two tags.
		/// </summary>
		private readonly int variant;
		private readonly System.Object value;
		
		/// <summary>
		/// Private, so the tag is always chosen by createValue or createError.
		/// </summary>
		private TypeVariant(int variant, System.Object value)
		{
			hash = 0;
			//  <assert>
			schema.runtime.err.SchemaException.ensure(value != null);
			//  </assert>
			this.variant = variant;
			this.value = value;
		}
		
		/// <returns> TypeVariant<br>
		/// </returns>
		public static TypeVariant createValue(System.String value)
		{
			// Tag 0 makes isValue true and enables asValue.
			return new TypeVariant(0, value);
		}
		
		/// <returns> TypeVariant<br>
		/// </returns>
		public static TypeVariant createError(System.String value)
		{
			// Tag 1 makes isError true and enables asError.
			return new TypeVariant(1, value);
		}
		
		/// <returns> boolean<br>
		/// </returns>
		public virtual bool isValue()
		{
			return variant == 0;
		}
		
		/// <returns> string<br>
		/// </returns>
		public virtual System.String asValue()
		{
			//  <assert>
			schema.runtime.err.SchemaException.ensure(isValue());
			//  </assert>
			return ((System.String) value);
		}
		
		/// <returns> boolean<br>
		/// </returns>
		public virtual bool isError()
		{
			return variant == 1;
		}
		
		/// <returns> string<br>
		/// </returns>
		public virtual System.String asError()
		{
			//  <assert>
			schema.runtime.err.SchemaException.ensure(isError());
			//  </assert>
			return ((System.String) value);
		}
		
		/// <summary>
		/// Both known branches are empty. The only effect is to throw via Err.errM when the tag is
		/// neither 0 nor 1.
		/// </summary>
		public virtual void  match()
		{
			//  <code>
			if (isValue())
			{
			}
			else if (isError())
			{
			}
			else
				throw ocean.common.Err.errM(this);
			//  </code>
		}
		
		public virtual void  matchUnpack()
		{
			//  <code>
			if (isValue())
			{
				// Calling the accessor runs its variant assertion. The returned string is not
				// used.
				asValue();
			}
			else if (isError())
			{
				asError();
			}
			else
				throw ocean.common.Err.errM(this);
			//  </code>
		}
		
		public override System.String ToString()
		{
			//  <code>
			if (isValue())
				return new java.lang.StringBuffer().append("value(").append(asValue()).append(")").ToString();
			if (isError())
				return new java.lang.StringBuffer().append("error(").append(asError()).append(")").ToString();
			// Reached only for a tag other than 0 or 1.
			throw schema.runtime.err.SchemaException.err();
			//  </code>
		}
		
		public virtual bool eq(TypeVariant obj)
		{
			//  <code>
			if (obj == null)
				return false;
			//  </code>
			if ((Object) this == obj)
				return true;
			// Tags must match as well as payloads, so createValue("x") and createError("x") are
			// unequal.
			return variant == obj.variant && (value == null?obj.value == null:(obj.value != null && value.Equals(obj.value)));
		}
		
		public override bool Equals(Object obj)
		{
			return obj is TypeVariant && eq((TypeVariant) obj);
		}
		
		public override int GetHashCode()
		{
			if (hash != 0)
				return hash;
			
			// The seed depends on the tag: variant 0 gives 1601 + 0*(-79) = 1601, and variant 1
			// gives 1601 + 1*(-78) = 1523. This keeps value("x") and error("x") apart before the
			// payload hash is mixed in.
			int result = 1601 + variant * (variant - 79);
			if (value != null)
			{
				System.Object v = value;
				// String payloads use the J# string hash. Any other object uses
				// ObjectImpl.hashCode.
				result ^= (int) ((! (v is System.String)?com.ms.vjsharp.lang.ObjectImpl.hashCode(v):com.ms.vjsharp.lang.StringImpl.hashCode((System.String) v)));
			}
			else
				result ^= TYPE_HASH;
			
			// Zero is replaced so that the cache sentinel is never stored.
			hash = (result == 0)?TYPE_HASH:result;
			return hash;
		}
		
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
namespace genrap.odl.intf.types.datatypes
{
	using System;
	using com.ms.vjsharp.cor;

	using err = schema.runtime.err;

	/// <summary>
	/// A union of thirteen error kinds with tags 0 to 12. Tags 1, 2, 5, 6, 10 and 11 carry a
	/// non-null string. The other seven have no payload and are served as shared singletons.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class XmlErrorInfo : schema.runtime.datatypes.ImmObject
	{
		
		private const int TYPE_HASH = -1535232865;
		private int hash;
		/// <summary>
		/// Payload-free kinds are preallocated once, so their factories always return the same
		/// instance and eq on two of them succeeds through the identity check.
		/// </summary>
		private static readonly XmlErrorInfo CONST_DATAKINDMISMATCH = new XmlErrorInfo(0);
		private static readonly XmlErrorInfo CONST_NODATAFORITER = new XmlErrorInfo(3);
		private static readonly XmlErrorInfo CONST_INCORRECTUSERRELATION = new XmlErrorInfo(4);
		private static readonly XmlErrorInfo CONST_DIVBYZERO = new XmlErrorInfo(7);
		private static readonly XmlErrorInfo CONST_NULLARGUMENT = new XmlErrorInfo(8);
		private static readonly XmlErrorInfo CONST_USERFUNCTIONNOTALLOWED = new XmlErrorInfo(9);
		private static readonly XmlErrorInfo CONST_UNSUPPORTEDWHEREFUNCTION = new XmlErrorInfo(12);
		/// <summary>
		/// Tag from 0 to 12. It decides which is method returns true.
		/// </summary>
		private readonly int variant;
		/// <summary>
		/// Null for payload-free kinds, and a non-null string for the kinds that carry text.
		/// </summary>
		private readonly System.Object value;
		
		/// <summary>
		/// Used only for the static constants, and leaves the payload null.
		/// </summary>
		private XmlErrorInfo(int variant)
		{
			hash = 0;
			this.variant = variant;
			this.value = null;
		}
		
		/// <summary>
		/// Used by the factories that take text. A null payload fails the assertion.
		/// </summary>
		private XmlErrorInfo(int variant, System.Object value)
		{
			hash = 0;
			//  <assert>
			schema.runtime.err.SchemaException.ensure(value != null);
			//  </assert>
			this.variant = variant;
			this.value = value;
		}
		
		/// <returns> XmlErrorInfo<br>
		/// </returns>
		public static XmlErrorInfo createDataKindMismatch()
		{
			// Returns the shared constant instead of allocating.
			return CONST_DATAKINDMISMATCH;
		}
		
		/// <returns> XmlErrorInfo<br>
		/// </returns>
		public static XmlErrorInfo createNoDataForRelationshipToEntity(System.String value)
		{
			// Tag 1. The string is later read back through asNoDataForRelationshipToEntity.
			return new XmlErrorInfo(1, value);
		}
		
		/// <returns> XmlErrorInfo<br>
		/// </returns>
		public static XmlErrorInfo createNoDataForEntity(System.String value)
		{
			return new XmlErrorInfo(2, value);
		}
		
		/// <returns> XmlErrorInfo<br>
		/// </returns>
		public static XmlErrorInfo createNoDataForIter()
		{
			return CONST_NODATAFORITER;
		}
		
		/// <returns> XmlErrorInfo<br>
		/// </returns>
		public static XmlErrorInfo createIncorrectUserRelation()
		{
			return CONST_INCORRECTUSERRELATION;
		}
		
		/// <returns> XmlErrorInfo<br>
		/// </returns>
		public static XmlErrorInfo createIncorrectInteger(System.String value)
		{
			// Tag 5. The string is read back through asIncorrectInteger.
			return new XmlErrorInfo(5, value);
		}
		
		/// <returns> XmlErrorInfo<br>
		/// </returns>
		public static XmlErrorInfo createIncorrectDecimal(System.String value)
		{
			return new XmlErrorInfo(6, value);
		}
		
		/// <returns> XmlErrorInfo<br>
		/// </returns>
		public static XmlErrorInfo createDivByZero()
		{
			return CONST_DIVBYZERO;
		}
		
		/// <returns> XmlErrorInfo<br>
		/// </returns>
		public static XmlErrorInfo createNullArgument()
		{
			return CONST_NULLARGUMENT;
		}
		
		/// <returns> XmlErrorInfo<br>
		/// </returns>
		public static XmlErrorInfo createUserFunctionNotAllowed()
		{
			return CONST_USERFUNCTIONNOTALLOWED;
		}
		
		/// <returns> XmlErrorInfo<br>
		/// </returns>
		public static XmlErrorInfo createUnsupportedExpression(System.String value)
		{
			// Tag 10. The string is read back through asUnsupportedExpression.
			return new XmlErrorInfo(10, value);
		}
		
		/// <returns> XmlErrorInfo<br>
		/// </returns>
		public static XmlErrorInfo createIncorrectArgForDate(System.String value)
		{
			return new XmlErrorInfo(11, value);
		}
		
		/// <returns> XmlErrorInfo<br>
		/// </returns>
		public static XmlErrorInfo createUnsupportedWhereFunction()
		{
			return CONST_UNSUPPORTEDWHEREFUNCTION;
		}
		
		/// <returns> boolean<br>
		/// </returns>
		public virtual bool isDataKindMismatch()
		{
			return variant == 0;
		}
		
		/// <returns> boolean<br>
		/// </returns>
		public virtual bool isNoDataForRelationshipToEntity()
		{
			return variant == 1;
		}
		
		/// <returns> string<br>
		/// </returns>
		public virtual System.String asNoDataForRelationshipToEntity()
		{
			//  <assert>
			schema.runtime.err.SchemaException.ensure(isNoDataForRelationshipToEntity());
			//  </assert>
			return ((System.String) value);
		}
		
		/// <returns> boolean<br>
		/// </returns>
		public virtual bool isNoDataForEntity()
		{
			return variant == 2;
		}
		
		/// <returns> string<br>
		/// </returns>
		public virtual System.String asNoDataForEntity()
		{
			//  <assert>
			schema.runtime.err.SchemaException.ensure(isNoDataForEntity());
			//  </assert>
			return ((System.String) value);
		}
		
		/// <returns> boolean<br>
		/// </returns>
		public virtual bool isNoDataForIter()
		{
			return variant == 3;
		}
		
		/// <returns> boolean<br>
		/// </returns>
		public virtual bool isIncorrectUserRelation()
		{
			return variant == 4;
		}
		
		/// <returns> boolean<br>
		/// </returns>
		public virtual bool isIncorrectInteger()
		{
			return variant == 5;
		}
		
		/// <returns> string<br>
		/// </returns>
		public virtual System.String asIncorrectInteger()
		{
			//  <assert>
			schema.runtime.err.SchemaException.ensure(isIncorrectInteger());
			//  </assert>
			return ((System.String) value);
		}
		
		/// <returns> boolean<br>
		/// </returns>
		public virtual bool isIncorrectDecimal()
		{
			return variant == 6;
		}
		
		/// <returns> string<br>
		/// </returns>
		public virtual System.String asIncorrectDecimal()
		{
			//  <assert>
			schema.runtime.err.SchemaException.ensure(isIncorrectDecimal());
			//  </assert>
			return ((System.String) value);
		}
		
		/// <returns> boolean<br>
		/// </returns>
		public virtual bool isDivByZero()
		{
			return variant == 7;
		}
		
		/// <returns> boolean<br>
		/// </returns>
		public virtual bool isNullArgument()
		{
			return variant == 8;
		}
		
		/// <returns> boolean<br>
		/// </returns>
		public virtual bool isUserFunctionNotAllowed()
		{
			return variant == 9;
		}
		
		/// <returns> boolean<br>
		/// </returns>
		public virtual bool isUnsupportedExpression()
		{
			return variant == 10;
		}
		
		/// <returns> string<br>
		/// </returns>
		public virtual System.String asUnsupportedExpression()
		{
			//  <assert>
			schema.runtime.err.SchemaException.ensure(isUnsupportedExpression());
			//  </assert>
			return ((System.String) value);
		}
		
		/// <returns> boolean<br>
		/// </returns>
		public virtual bool isIncorrectArgForDate()
		{
			return variant == 11;
		}
		
		/// <returns> string<br>
		/// </returns>
		public virtual System.String asIncorrectArgForDate()
		{
			//  <assert>
			schema.runtime.err.SchemaException.ensure(isIncorrectArgForDate());
			//  </assert>
			return ((System.String) value);
		}
		
		/// <returns> boolean<br>
		/// </returns>
		public virtual bool isUnsupportedWhereFunction()
		{
			return variant == 12;
		}
		
		/// <summary>
		/// Every known tag has an empty branch. The method only throws via Err.errM for a tag
		/// outside 0 to 12.
		/// </summary>
		public virtual void  match()
		{
			//  <code>
			if (isDataKindMismatch())
			{
			}
			else if (isNoDataForRelationshipToEntity())
			{
			}
			else if (isNoDataForEntity())
			{
			}
			else if (isNoDataForIter())
			{
			}
			else if (isIncorrectUserRelation())
			{
			}
			else if (isIncorrectInteger())
			{
			}
			else if (isIncorrectDecimal())
			{
			}
			else if (isDivByZero())
			{
			}
			else if (isNullArgument())
			{
			}
			else if (isUserFunctionNotAllowed())
			{
			}
			else if (isUnsupportedExpression())
			{
			}
			else if (isIncorrectArgForDate())
			{
			}
			else if (isUnsupportedWhereFunction())
			{
			}
			else
				throw ocean.common.Err.errM(this);
			//  </code>
		}
		
		/// <summary>
		/// Calls the accessor only for the six payload kinds, which runs each one's variant
		/// assertion. The results are not used, and payload-free kinds have nothing to unpack.
		/// </summary>
		public virtual void  matchUnpack()
		{
			//  <code>
			if (isDataKindMismatch())
			{
			}
			else if (isNoDataForRelationshipToEntity())
			{
				asNoDataForRelationshipToEntity();
			}
			else if (isNoDataForEntity())
			{
				asNoDataForEntity();
			}
			else if (isNoDataForIter())
			{
			}
			else if (isIncorrectUserRelation())
			{
			}
			else if (isIncorrectInteger())
			{
				asIncorrectInteger();
			}
			else if (isIncorrectDecimal())
			{
				asIncorrectDecimal();
			}
			else if (isDivByZero())
			{
			}
			else if (isNullArgument())
			{
			}
			else if (isUserFunctionNotAllowed())
			{
			}
			else if (isUnsupportedExpression())
			{
				asUnsupportedExpression();
			}
			else if (isIncorrectArgForDate())
			{
				asIncorrectArgForDate();
			}
			else if (isUnsupportedWhereFunction())
			{
			}
			else
				throw ocean.common.Err.errM(this);
			//  </code>
		}
		
		/// <summary>
		/// Payload kinds render as Name(payload), for example createIncorrectInteger("12a") prints
		/// "IncorrectInteger(12a)". Payload-free kinds print only their name.
		/// </summary>
		public override System.String ToString()
		{
			//  <code>
			if (isDataKindMismatch())
				return "DataKindMismatch";
			if (isNoDataForRelationshipToEntity())
				return new java.lang.StringBuffer().append("NoDataForRelationshipToEntity(").append(asNoDataForRelationshipToEntity()).append(")").ToString();
			if (isNoDataForEntity())
				return new java.lang.StringBuffer().append("NoDataForEntity(").append(asNoDataForEntity()).append(")").ToString();
			if (isNoDataForIter())
				return "NoDataForIter";
			if (isIncorrectUserRelation())
				return "IncorrectUserRelation";
			if (isIncorrectInteger())
				return new java.lang.StringBuffer().append("IncorrectInteger(").append(asIncorrectInteger()).append(")").ToString();
			if (isIncorrectDecimal())
				return new java.lang.StringBuffer().append("IncorrectDecimal(").append(asIncorrectDecimal()).append(")").ToString();
			if (isDivByZero())
				return "DivByZero";
			if (isNullArgument())
				return "NullArgument";
			if (isUserFunctionNotAllowed())
				return "UserFunctionNotAllowed";
			if (isUnsupportedExpression())
				return new java.lang.StringBuffer().append("UnsupportedExpression(").append(asUnsupportedExpression()).append(")").ToString();
			if (isIncorrectArgForDate())
				return new java.lang.StringBuffer().append("IncorrectArgForDate(").append(asIncorrectArgForDate()).append(")").ToString();
			if (isUnsupportedWhereFunction())
				return "UnsupportedWhereFunction";
			// Reached only for a tag outside 0 to 12.
			throw schema.runtime.err.SchemaException.err();
			//  </code>
		}
		
		public virtual bool eq(XmlErrorInfo obj)
		{
			//  <code>
			if (obj == null)
				return false;
			//  </code>
			if ((Object) this == obj)
				return true;
			// For payload-free kinds both payloads are null, so the tag alone decides equality.
			return variant == obj.variant && (value == null?obj.value == null:(obj.value != null && value.Equals(obj.value)));
		}
		
		public override bool Equals(Object obj)
		{
			return obj is XmlErrorInfo && eq((XmlErrorInfo) obj);
		}
		
		public override int GetHashCode()
		{
			if (hash != 0)
				return hash;
			
			// The seed depends on the tag. For DivByZero, tag 7 gives 1601 + 7*(-72) = 1097, and
			// that is then XORed with TYPE_HASH because the payload is null.
			int result = 1601 + variant * (variant - 79);
			// String payloads are hashed through the J# string hash, and a null payload XORs in
			// TYPE_HASH instead.
			if (value != null)
			{
				System.Object v = value;
				result ^= (int) ((! (v is System.String)?com.ms.vjsharp.lang.ObjectImpl.hashCode(v):com.ms.vjsharp.lang.StringImpl.hashCode((System.String) v)));
			}
			else
				result ^= TYPE_HASH;
			
			// Zero is replaced so the cache sentinel is never stored.
			hash = (result == 0)?TYPE_HASH:result;
			return hash;
		}
		
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
namespace genrap.odl.intf.types.erschema
{
	using System;
	using com.ms.vjsharp.cor;

	using err = schema.runtime.err;

	/// <summary>
	/// Pairs an ODDLSchema with an EntsWithoutPK. Both are checked non-null by create and by their
	/// setters.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class AppODDLSchema : schema.runtime.datatypes.ImmObject
	{
		
		private const int TYPE_HASH = -1252901409;
		private int hash;
		private readonly ODDLSchema schema;
		private readonly EntsWithoutPK entsWithoutPK;
		
		/// <summary>
		/// Private, so construction passes through the null assertions in create or the setters.
		/// </summary>
		private AppODDLSchema(ODDLSchema schema, EntsWithoutPK entsWithoutPK)
		{
			hash = 0;
			this.schema = schema;
			this.entsWithoutPK = entsWithoutPK;
		}
		
		/// <returns> AppODDLSchema<br>
		/// </returns>
		public static AppODDLSchema create(ODDLSchema schema, EntsWithoutPK entsWithoutPK)
		{
			//  <assert>
			global::schema.runtime.err.SchemaException.ensure(schema != null);
			// Both fields are asserted non-null, which GetHashCode relies on when it calls their
			// hash methods directly.
			global::schema.runtime.err.SchemaException.ensure(entsWithoutPK != null);
			//  </assert>
			
			return new AppODDLSchema(schema, entsWithoutPK);
		}
		
		/// <returns> ODDLSchema<br>
		/// </returns>
		public virtual ODDLSchema getSchema()
		{
			//  <code>
			return schema;
			//  </code>
		}
		
		/// <returns> EntsWithoutPK<br>
		/// </returns>
		public virtual EntsWithoutPK getEntsWithoutPK()
		{
			//  <code>
			return entsWithoutPK;
			//  </code>
		}
		
		/// <returns> AppODDLSchema<br>
		/// </returns>
		public virtual AppODDLSchema setSchema(ODDLSchema schema)
		{
			//  <code>
			//  <assert>
			global::schema.runtime.err.SchemaException.ensure(schema != null);
			//  </assert>
			return new AppODDLSchema(schema, entsWithoutPK);
			//  </code>
		}
		
		/// <returns> AppODDLSchema<br>
		/// </returns>
		public virtual AppODDLSchema setEntsWithoutPK(EntsWithoutPK entsWithoutPK)
		{
			//  <code>
			//  <assert>
			global::schema.runtime.err.SchemaException.ensure(entsWithoutPK != null);
			//  </assert>
			return new AppODDLSchema(this.schema, entsWithoutPK);
			//  </code>
		}
		
		public override bool Equals(Object obj)
		{
			return obj is AppODDLSchema && eq((AppODDLSchema) obj);
		}
		
		/// <returns> boolean<br>
		/// </returns>
		public virtual bool eq(AppODDLSchema obj)
		{
			//  <code>
			if (obj == null)
				return false;
			//  </code>
			if ((Object) this == obj)
				return true;
			// Both parts are compared through their own eq methods, and the schema is compared
			// first.
			return eqSchema(this, obj) && eqEntsWithoutPK(this, obj);
		}
		
		/// <returns> boolean<br>
		/// </returns>
		private static bool eqSchema(AppODDLSchema o1, AppODDLSchema o2)
		{
			ODDLSchema v1 = o1.getSchema();
			ODDLSchema v2 = o2.getSchema();
			
			return (v1 == null)?(v2 == null):(v2 != null && v1.eq(v2));
		}
		
		/// <returns> boolean<br>
		/// </returns>
		private static bool eqEntsWithoutPK(AppODDLSchema o1, AppODDLSchema o2)
		{
			EntsWithoutPK v1 = o1.getEntsWithoutPK();
			EntsWithoutPK v2 = o2.getEntsWithoutPK();
			
			return (v1 == null)?(v2 == null):(v2 != null && v1.eq(v2));
		}
		
		/// <summary>
		/// Produces text of the form "{schema=&lt;schema text&gt;, entsWithoutPK=&lt;set
		/// text&gt;}".
		/// </summary>
		public override System.String ToString()
		{
			java.lang.StringBuffer builder = new java.lang.StringBuffer();
			builder.append("{");
			builder.append("schema=");
			builder.append(getSchema());
			builder.append(", ");
			builder.append("entsWithoutPK=");
			builder.append(getEntsWithoutPK());
			builder.append("}");
			return builder.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash != 0)
				return hash;
			
			int result = TYPE_HASH;
			// Each field hash is offset by its own constant before the XOR into TYPE_HASH, and the
			// additions wrap on int overflow.
			result ^= (int) (2062515953 + schema.GetHashCode());
			result ^= (int) (-1698945685 + entsWithoutPK.GetHashCode());
			
			// Zero becomes TYPE_HASH so that a computed hash is always cached.
			hash = (result == 0)?TYPE_HASH:result;
			return hash;
		}
		
		/// <summary>
		/// Shallow copy: the clone shares schema and entsWithoutPK and keeps the cached hash.
		/// </summary>
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
