/*
 * Defines immutable value objects: a record tying a selected entity to one attribute reference,
 * another tying it to linked attribute references, a function-map element, a map of such elements
 * keyed by function id, and two two-case tagged unions for an optional folder and for grouping
 * details. Every set method, and FuncMap.put and remove, returns a fresh instance instead of
 * changing the receiver, so a held reference keeps seeing the same field values. Static create
 * methods check required parts with SchemaException.ensure before calling a private constructor,
 * which itself checks nothing. Equals delegates to a typed eq method, and each hash code is
 * computed lazily and cached in the hash field, with zero reserved to mean not yet computed.
 */
using System;
using System.Text;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using genrap.ufn.intf.types;
using genrap.odl.intf.types.expr;
using schema.runtime.datatypes;

namespace genrap.ufscomp.types
{
	/// <summary>
	/// Immutable record of a selected entity, one attribute reference, an optional name and a
	/// validity flag; entity and attr are required, the name may be null.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ExtEntityAttrRef : ImmObject
	{
		private const int TYPE_HASH = 142580478;
		/// <summary>
		/// Cached result of GetHashCode; zero means not yet computed, which is why GetHashCode
		/// never stores zero.
		/// </summary>
		private int hash;
		private readonly SelEntity entity;
		private readonly AttrRef attr;
		/// <summary>
		/// May be null, since create and setUfnName accept ufnNameOrNull; tryGetUfnName then
		/// returns null and ToString prints the text null.
		/// </summary>
		private readonly string ufnName;
		private readonly bool isValid;
		private ExtEntityAttrRef(SelEntity entity, AttrRef attr, string ufnName, bool isValid)
			: base()
		{
			hash = 0;
			this.entity = entity;
			this.attr = attr;
			this.ufnName = ufnName;
			this.isValid = isValid;
		}
		/// <summary>
		/// Only entity and attr are checked for null here; the name and flag are stored as given.
		/// </summary>
		public static ExtEntityAttrRef create(SelEntity entity, AttrRef attr, string ufnNameOrNull, bool isValid)
		{
			SchemaException.ensure(entity != null);
			SchemaException.ensure(attr != null);
			SchemaException.ensure(true);
			return new ExtEntityAttrRef(entity, attr, ufnNameOrNull, isValid);
		}
		public virtual SelEntity getEntity()
		{
			return entity;
		}
		public virtual AttrRef getAttr()
		{
			return attr;
		}
		public virtual String tryGetUfnName()
		{
			return ufnName;
		}
		public virtual bool getIsValid()
		{
			return isValid;
		}
		/// <summary>
		/// Returns a copy with the new entity and the other three fields carried over; the receiver
		/// is left as it was.
		/// </summary>
		public virtual ExtEntityAttrRef setEntity(SelEntity entity)
		{
			SchemaException.ensure(entity != null);
			return new ExtEntityAttrRef(entity, attr, ufnName, isValid);
		}
		public virtual ExtEntityAttrRef setAttr(AttrRef attr)
		{
			SchemaException.ensure(attr != null);
			return new ExtEntityAttrRef(entity, attr, ufnName, isValid);
		}
		/// <summary>
		/// No null check, so passing null yields a copy with no name.
		/// </summary>
		public virtual ExtEntityAttrRef setUfnName(String ufnNameOrNull)
		{
			return new ExtEntityAttrRef(entity, attr, ufnNameOrNull, isValid);
		}
		public virtual ExtEntityAttrRef setIsValid(bool isValid)
		{
			SchemaException.ensure(true);
			return new ExtEntityAttrRef(entity, attr, ufnName, isValid);
		}
		public override bool Equals(Object obj)
		{
			return obj is ExtEntityAttrRef && eq((ExtEntityAttrRef)obj);
		}
		/// <summary>
		/// Reference equality short-circuits before the field-by-field comparison; a null argument
		/// is never equal.
		/// </summary>
		public virtual bool eq(ExtEntityAttrRef obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Fields are compared in declaration order and the first mismatch stops the check, so
			// later helpers are skipped.
			if (!eqEntity(this, obj) || !eqAttr(this, obj) || !eqUfnName(this, obj) || !eqIsValid(this, obj))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Two null entities count as equal and a null against a non-null does not; otherwise
		/// SelEntity.eq decides.
		/// </summary>
		private static bool eqEntity(ExtEntityAttrRef o1, ExtEntityAttrRef o2)
		{
			SelEntity p1 = o1.getEntity();
			SelEntity p2 = o2.getEntity();
			if (p1 == null)
			{
				if (p2 != null)
				{
					return false;
				}
			}
			else if (p2 == null || !p1.eq(p2))
			{
				return false;
			}
			return true;
		}
		private static bool eqAttr(ExtEntityAttrRef o1, ExtEntityAttrRef o2)
		{
			AttrRef p1 = o1.getAttr();
			AttrRef p2 = o2.getAttr();
			if (p1 == null)
			{
				if (p2 != null)
				{
					return false;
				}
			}
			else if (p2 == null || !p1.eq(p2))
			{
				return false;
			}
			return true;
		}
		private static bool eqUfnName(ExtEntityAttrRef o1, ExtEntityAttrRef o2)
		{
			// The name is the one field that is legitimately null after create, so the null
			// branches here do real work; non-null names compare with string Equals.
			String p1 = o1.tryGetUfnName();
			String p2 = o2.tryGetUfnName();
			if (p1 == null)
			{
				if (p2 != null)
				{
					return false;
				}
			}
			else if (p2 == null || !p1.Equals((Object)p2))
			{
				return false;
			}
			return true;
		}
		private static bool eqIsValid(ExtEntityAttrRef o1, ExtEntityAttrRef o2)
		{
			bool p1 = o1.getIsValid();
			bool p2 = o2.getIsValid();
			return p1 == p2;
		}
		public override String ToString()
		{
			StringBuilder buf = new StringBuilder();
			buf.Append("{");
			buf.Append("entity=");
			buf.Append(getEntity());
			buf.Append(", ");
			buf.Append("attr=");
			buf.Append(getAttr());
			buf.Append(", ");
			buf.Append("ufnName=");
			buf.Append(tryGetUfnName() ?? "null");
			buf.Append(", ");
			buf.Append("isValid=");
			buf.Append(getIsValid() ? "true" : "false");
			buf.Append("}");
			return buf.ToString();
		}
		public override int GetHashCode()
		{
			// The hash is built once and cached in the hash field, which is only ever set here.
			if (hash == 0)
			{
				int r = TYPE_HASH;
				// Each field's hash is offset by its own constant before being XORed in, so fields
				// holding equal hashes don't simply cancel out.
				r ^= entity.GetHashCode() + 1672228147;
				r ^= attr.GetHashCode() + -606193855;
				// A null name contributes only its constant; a present name uses
				// StringImpl.hashCode plus the same constant.
				r ^= ufnName != null ? StringImpl.hashCode(ufnName) + 1379224792 : 1379224792;
				// The flag selects one of two fixed constants rather than using its own hash.
				r ^= (!isValid ? 330293853 : -330293854);
				// If the XOR happens to yield zero, TYPE_HASH is stored instead so the cache test
				// above reads as filled on the next call.
				hash = r != 0 ? r : TYPE_HASH;
			}
			return hash;
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			// base.MemberwiseClone makes a shallow copy, so the clone shares entity and attr with
			// this object and carries over any cached hash.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}

namespace genrap.ufscomp.types
{
	/// <summary>
	/// Immutable record of a selected entity together with its linked attribute references; both
	/// parts are required.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ExtSelEntity : ImmObject
	{
		private const int TYPE_HASH = 1787240412;
		private int hash;
		private readonly SelEntity entity;
		/// <summary>
		/// Compared with LinkedAttrRefs.eq in eqSelectedAttrs and hashed through its own
		/// GetHashCode.
		/// </summary>
		private readonly LinkedAttrRefs selectedAttrs;
		private ExtSelEntity(SelEntity entity, LinkedAttrRefs selectedAttrs)
			: base()
		{
			hash = 0;
			this.entity = entity;
			this.selectedAttrs = selectedAttrs;
		}
		/// <summary>
		/// Both arguments must be non-null; SchemaException.ensure rejects a null before any object
		/// is built.
		/// </summary>
		public static ExtSelEntity create(SelEntity entity, LinkedAttrRefs selectedAttrs)
		{
			SchemaException.ensure(entity != null);
			SchemaException.ensure(selectedAttrs != null);
			return new ExtSelEntity(entity, selectedAttrs);
		}
		public virtual SelEntity getEntity()
		{
			return entity;
		}
		public virtual LinkedAttrRefs getSelectedAttrs()
		{
			return selectedAttrs;
		}
		public virtual ExtSelEntity setEntity(SelEntity entity)
		{
			SchemaException.ensure(entity != null);
			return new ExtSelEntity(entity, selectedAttrs);
		}
		/// <summary>
		/// Returns a copy carrying the existing entity and the new attribute list.
		/// </summary>
		public virtual ExtSelEntity setSelectedAttrs(LinkedAttrRefs selectedAttrs)
		{
			SchemaException.ensure(selectedAttrs != null);
			return new ExtSelEntity(entity, selectedAttrs);
		}
		public override bool Equals(Object obj)
		{
			return obj is ExtSelEntity && eq((ExtSelEntity)obj);
		}
		/// <summary>
		/// Same rule as the other records: null is unequal, the same reference is equal, otherwise
		/// both fields must match.
		/// </summary>
		public virtual bool eq(ExtSelEntity obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			if (!eqEntity(this, obj) || !eqSelectedAttrs(this, obj))
			{
				return false;
			}
			return true;
		}
		private static bool eqEntity(ExtSelEntity o1, ExtSelEntity o2)
		{
			SelEntity p1 = o1.getEntity();
			SelEntity p2 = o2.getEntity();
			if (p1 == null)
			{
				if (p2 != null)
				{
					return false;
				}
			}
			else if (p2 == null || !p1.eq(p2))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// create forbids null, so in practice only the final branch runs and LinkedAttrRefs.eq
		/// decides.
		/// </summary>
		private static bool eqSelectedAttrs(ExtSelEntity o1, ExtSelEntity o2)
		{
			LinkedAttrRefs p1 = o1.getSelectedAttrs();
			LinkedAttrRefs p2 = o2.getSelectedAttrs();
			if (p1 == null)
			{
				if (p2 != null)
				{
					return false;
				}
			}
			else if (p2 == null || !p1.eq(p2))
			{
				return false;
			}
			return true;
		}
		public override String ToString()
		{
			StringBuilder buf = new StringBuilder();
			buf.Append("{");
			buf.Append("entity=");
			buf.Append(getEntity());
			buf.Append(", ");
			buf.Append("selectedAttrs=");
			buf.Append(getSelectedAttrs());
			buf.Append("}");
			return buf.ToString();
		}
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int r = TYPE_HASH;
				r ^= entity.GetHashCode() + 1672228147;
				// Same scheme as ExtEntityAttrRef: per-field offset, XOR, and zero replaced by
				// TYPE_HASH.
				r ^= selectedAttrs.GetHashCode() + -1534687369;
				hash = r != 0 ? r : TYPE_HASH;
			}
			return hash;
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}

namespace genrap.ufscomp.types
{
	/// <summary>
	/// Two-case tagged union: variant 0 holds a UFFolder payload, variant 1 is none and carries no
	/// payload.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class FolderOption : ImmObject
	{
		private const int TYPE_HASH = -1157604701;
		private int hash;
		/// <summary>
		/// The single shared none instance; createNone hands this out, so every none obtained
		/// through it is the same reference.
		/// </summary>
		private static readonly FolderOption CONST_NONE = new FolderOption(1);
		/// <summary>
		/// Case tag: 0 for value, 1 for none; isValue and isNone test it directly.
		/// </summary>
		private readonly int variant;
		private readonly Object value;
		private FolderOption(int variant)
			: base()
		{
			hash = 0;
			this.variant = variant;
			value = null;
		}
		/// <summary>
		/// Payload-carrying constructor; ensure rejects a null payload, so a value case always has
		/// a folder.
		/// </summary>
		private FolderOption(int variant, Object value)
			: base()
		{
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public static FolderOption createValue(UFFolder value)
		{
			return new FolderOption(0, value);
		}
		public static FolderOption createNone()
		{
			return CONST_NONE;
		}
		public virtual bool isValue()
		{
			return variant == 0;
		}
		/// <summary>
		/// Fails through SchemaException.ensure when called on none, so callers test isValue first.
		/// </summary>
		public virtual UFFolder asValue()
		{
			SchemaException.ensure(isValue());
			return (UFFolder)value;
		}
		public virtual bool isNone()
		{
			return variant == 1;
		}
		/// <summary>
		/// Throws Err.errM only if the tag is neither case; the private constructors leave it the
		/// caller's job to pass 0 or 1.
		/// </summary>
		public virtual void match()
		{
			if (!isValue() && !isNone())
			{
				throw Err.errM(this);
			}
		}
		/// <summary>
		/// Like match, but for the value case also calls asValue, which re-checks the tag and casts
		/// the payload.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isValue())
			{
				asValue();
			}
			else if (!isNone())
			{
				throw Err.errM(this);
			}
		}
		public override String ToString()
		{
			if (isValue())
			{
				return new StringBuilder().Append("value(").Append(asValue()).Append(")").ToString();
			}
			if (isNone())
			{
				return "none";
			}
			// Reached only for a tag outside 0 and 1.
			throw SchemaException.err();
		}
		/// <summary>
		/// Tags must agree first; for two value cases the payloads are then compared with their own
		/// Equals, not with a typed eq.
		/// </summary>
		public virtual bool eq(FolderOption obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			if (variant != obj.variant)
			{
				return false;
			}
			if (value == null)
			{
				return obj.value == null;
			}
			return obj.value != null && value.Equals(obj.value);
		}
		public override bool Equals(Object obj)
		{
			return obj is FolderOption && eq((FolderOption)obj);
		}
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Start value depends only on the tag: variant 0 gives 0*(0-79)+1601 = 1601,
				// variant 1 gives 1*(1-79)+1601 = 1523.
				int r = variant * (variant - 79) + 1601;
				if (value != null)
				{
					// A payload's hash is XORed in; none has no payload and mixes in TYPE_HASH
					// instead.
					r ^= (!(value is String) ? value.GetHashCode() : StringImpl.hashCode((String)value));
				}
				else
				{
					r ^= TYPE_HASH;
				}
				hash = r != 0 ? r : TYPE_HASH;
			}
			return hash;
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}

namespace genrap.ufscomp.types
{
	/// <summary>
	/// Immutable map of FuncMapElem values, each filed under the string returned by its getFunId.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class FuncMap : ImmObject
	{
		/// <summary>
		/// Shared empty map built on ObjectRecord.ZERO; create returns this instance.
		/// </summary>
		public static readonly FuncMap EMPTY = new FuncMap();
		/// <summary>
		/// Underlying record from key to element; put and remove build a new FuncMap around the
		/// record they return.
		/// </summary>
		private readonly ObjectRecord map;
		private const int TYPE_HASH = 1154972632;
		private int hash;
		private FuncMap(ObjectRecord map)
			: base()
		{
			hash = 0;
			this.map = map;
		}
		private FuncMap()
			: this(ObjectRecord.ZERO)
		{
		}
		[JavaFlags(25)]
		public static FuncMap create()
		{
			return EMPTY;
		}
		/// <summary>
		/// Compares sizes, then looks up each of this map's elements in obj by its key and compares
		/// them with FuncMapElem.eq.
		/// </summary>
		public virtual bool eq(FuncMap obj)
		{
			FuncMap self = this;
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// The loop below only walks this map, so without the size check a larger map that
			// merely contained these entries would pass.
			if (map.size() != obj.map.size())
			{
				return false;
			}
			java.util.Iterator iter = map.iterator();
			while (iter.hasNext())
			{
				Object el1 = ((ObjectRecord.Entry)iter.next()).value;
				FuncMapElem e1 = castElem(el1);
				// A null lookup result means obj has no entry for this key, which makes the maps
				// unequal.
				FuncMapElem e2 = obj.tryGet(self.getKey(e1));
				if (e2 == null)
				{
					return false;
				}
				if (!eqElem(e1, e2))
				{
					return false;
				}
			}
			return true;
		}
		private static bool eqElem(FuncMapElem o1, FuncMapElem o2)
		{
			if (o1 == null)
			{
				if (o2 != null)
				{
					return false;
				}
			}
			else if (o2 == null || !o1.eq(o2))
			{
				return false;
			}
			return true;
		}
		public override bool Equals(Object obj)
		{
			return obj is FuncMap && eq((FuncMap)obj);
		}
		public virtual bool hasKey(String key)
		{
			return map.hasField(key);
		}
		private static FuncMapElem castElem(Object obj)
		{
			return (FuncMapElem)obj;
		}
		/// <summary>
		/// eq treats a null result from this lookup as a missing key.
		/// </summary>
		public virtual FuncMapElem tryGet(String key)
		{
			return (FuncMapElem)map.get(key);
		}
		/// <summary>
		/// Elements come out in the record's iteration order; ToString relies on this array.
		/// </summary>
		public virtual FuncMapElem[] getAll()
		{
			int n = map.size();
			if (n >= 0)
			{
				FuncMapElem[] arr = new FuncMapElem[n];
				int i = 0;
				for (java.util.Iterator iter = map.iterator(); iter.hasNext(); )
				{
					Object el = ((ObjectRecord.Entry)iter.next()).value;
					arr[i++] = castElem(el);
				}
				return arr;
			}
			throw new java.lang.NegativeArraySizeException();
		}
		public virtual int size()
		{
			return map.size();
		}
		public virtual FuncMap put(FuncMapElem elem)
		{
			FuncMap self = this;
			// The element and its function id must both be non-null, since the id becomes the key.
			SchemaException.ensure(elem != null && self.getKey(elem) != null);
			return new FuncMap(map.put(self.getKey(elem), elem));
		}
		private String getKey(FuncMapElem elem)
		{
			return elem.getFunId();
		}
		/// <summary>
		/// A null key is rejected; the receiver keeps its entry and a new map is returned.
		/// </summary>
		public virtual FuncMap remove(String key)
		{
			SchemaException.ensure(key != null);
			return new FuncMap(map.removeKey(key));
		}
		public override String ToString()
		{
			FuncMapElem[] arr = getAll();
			StringBuilder buf = new StringBuilder();
			buf.Append("[");
			for (int i = 0; i < arr.Length; i++)
			{
				buf.Append(arr[i]);
				// Separator goes after every element but the last.
				if (i < (size() - 1))
				{
					buf.Append(", ");
				}
			}
			buf.Append("]");
			return buf.ToString();
		}
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int r = hash;
				// XOR of element hashes gives the same result in any iteration order, matching eq,
				// which also ignores order.
				for (java.util.Iterator iter = map.iterator(); iter.hasNext(); )
				{
					Object el = ((ObjectRecord.Entry)iter.next()).value;
					r ^= (!(el is String) ? el.GetHashCode() : StringImpl.hashCode((String)el));
				}
				// A zero result, as for the empty map, is replaced by TYPE_HASH so the cache
				// counts as filled.
				hash = r != 0 ? r : TYPE_HASH;
			}
			return hash;
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}

namespace genrap.ufscomp.types
{
	/// <summary>
	/// Immutable record of a function path, its function id and its leaf function node; all three
	/// are required.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class FuncMapElem : ImmObject
	{
		private const int TYPE_HASH = -760819833;
		private int hash;
		private readonly UFTFunPath path;
		private readonly String funId;
		private readonly UFTFunNdLeaf function;
		private FuncMapElem(UFTFunPath path, String funId, UFTFunNdLeaf function)
			: base()
		{
			hash = 0;
			this.path = path;
			this.funId = funId;
			this.function = function;
		}
		/// <summary>
		/// Each argument is checked for null before the private constructor runs.
		/// </summary>
		public static FuncMapElem create(UFTFunPath path, String funId, UFTFunNdLeaf function)
		{
			SchemaException.ensure(path != null);
			SchemaException.ensure(funId != null);
			SchemaException.ensure(function != null);
			return new FuncMapElem(path, funId, function);
		}
		public virtual UFTFunPath getPath()
		{
			return path;
		}
		public virtual String getFunId()
		{
			return funId;
		}
		public virtual UFTFunNdLeaf getFunction()
		{
			return function;
		}
		public virtual FuncMapElem setPath(UFTFunPath path)
		{
			SchemaException.ensure(path != null);
			return new FuncMapElem(path, funId, function);
		}
		/// <summary>
		/// Changing the id changes the key under which FuncMap.put files this element.
		/// </summary>
		public virtual FuncMapElem setFunId(String funId)
		{
			SchemaException.ensure(funId != null);
			return new FuncMapElem(path, funId, function);
		}
		public virtual FuncMapElem setFunction(UFTFunNdLeaf function)
		{
			SchemaException.ensure(function != null);
			return new FuncMapElem(path, funId, function);
		}
		public override bool Equals(Object obj)
		{
			return obj is FuncMapElem && eq((FuncMapElem)obj);
		}
		public virtual bool eq(FuncMapElem obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Path, id and function are compared in that order, stopping at the first mismatch.
			if (!eqPath(this, obj) || !eqFunId(this, obj) || !eqFunction(this, obj))
			{
				return false;
			}
			return true;
		}
		private static bool eqPath(FuncMapElem o1, FuncMapElem o2)
		{
			UFTFunPath p1 = o1.getPath();
			UFTFunPath p2 = o2.getPath();
			if (p1 == null)
			{
				if (p2 != null)
				{
					return false;
				}
			}
			else if (p2 == null || !p1.eq(p2))
			{
				return false;
			}
			return true;
		}
		private static bool eqFunId(FuncMapElem o1, FuncMapElem o2)
		{
			String p1 = o1.getFunId();
			String p2 = o2.getFunId();
			if (p1 == null)
			{
				if (p2 != null)
				{
					return false;
				}
			}
			else if (p2 == null || !p1.Equals((Object)p2))
			{
				return false;
			}
			return true;
		}
		private static bool eqFunction(FuncMapElem o1, FuncMapElem o2)
		{
			UFTFunNdLeaf p1 = o1.getFunction();
			UFTFunNdLeaf p2 = o2.getFunction();
			if (p1 == null)
			{
				if (p2 != null)
				{
					return false;
				}
			}
			else if (p2 == null || !p1.eq(p2))
			{
				return false;
			}
			return true;
		}
		public override String ToString()
		{
			StringBuilder buf = new StringBuilder();
			buf.Append("{");
			buf.Append("path=");
			buf.Append(getPath());
			buf.Append(", ");
			buf.Append("funId=");
			buf.Append(getFunId());
			buf.Append(", ");
			buf.Append("function=");
			buf.Append(getFunction());
			buf.Append("}");
			return buf.ToString();
		}
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int r = TYPE_HASH;
				r ^= path.GetHashCode() + -605765259;
				// The id is hashed with StringImpl.hashCode and offset like the other two fields.
				r ^= StringImpl.hashCode(funId) + -1607499862;
				r ^= function.GetHashCode() + -118445784;
				hash = r != 0 ? r : TYPE_HASH;
			}
			return hash;
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}

namespace genrap.ufscomp.types
{
	/// <summary>
	/// Two-case tagged union: variant 0 is nogroup with no payload, variant 1 holds DetailsInfo;
	/// the numbering is the reverse of FolderOption, where 0 is the payload case.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class GroupInfo : ImmObject
	{
		private const int TYPE_HASH = 520656813;
		private int hash;
		/// <summary>
		/// Shared instance returned by createNogroup for every nogroup request.
		/// </summary>
		private static readonly GroupInfo CONST_NOGROUP = new GroupInfo(0);
		private readonly int variant;
		private readonly Object value;
		private GroupInfo(int variant)
			: base()
		{
			hash = 0;
			this.variant = variant;
			value = null;
		}
		private GroupInfo(int variant, Object value)
			: base()
		{
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public static GroupInfo createNogroup()
		{
			return CONST_NOGROUP;
		}
		/// <summary>
		/// The payload constructor's ensure rejects a null DetailsInfo.
		/// </summary>
		public static GroupInfo createGroup(DetailsInfo value)
		{
			return new GroupInfo(1, value);
		}
		/// <summary>
		/// Builds the DetailsInfo from an optional details type and a display flag, then wraps it
		/// as a group.
		/// </summary>
		public static GroupInfo mkGroup(UFTEntityNd detailsTypeOrNull, bool display)
		{
			return createGroup(DetailsInfo.create(detailsTypeOrNull, display));
		}
		public virtual bool isNogroup()
		{
			return variant == 0;
		}
		public virtual bool isGroup()
		{
			return variant == 1;
		}
		public virtual DetailsInfo asGroup()
		{
			SchemaException.ensure(isGroup());
			return (DetailsInfo)value;
		}
		public virtual void match()
		{
			if (!isNogroup() && !isGroup())
			{
				throw Err.errM(this);
			}
		}
		/// <summary>
		/// The nogroup branch is empty on purpose since there is no payload to check; a group is
		/// unpacked through asGroup.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isNogroup())
			{
			}
			else if (isGroup())
			{
				asGroup();
			}
			else
			{
				throw Err.errM(this);
			}
		}
		public override String ToString()
		{
			if (isNogroup())
			{
				return "nogroup";
			}
			if (isGroup())
			{
				return new StringBuilder().Append("group(").Append(asGroup()).Append(")").ToString();
			}
			throw SchemaException.err();
		}
		public virtual bool eq(GroupInfo obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			if (variant != obj.variant)
			{
				return false;
			}
			if (value == null)
			{
				return obj.value == null;
			}
			// Group payloads are compared with DetailsInfo's Equals.
			return obj.value != null && value.Equals(obj.value);
		}
		public override bool Equals(Object obj)
		{
			return obj is GroupInfo && eq((GroupInfo)obj);
		}
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Same tag formula as FolderOption: nogroup gives 1601 XOR TYPE_HASH, group gives
				// 1523 XOR the payload hash.
				int r = variant * (variant - 79) + 1601;
				if (value != null)
				{
					r ^= (!(value is String) ? value.GetHashCode() : StringImpl.hashCode((String)value));
				}
				else
				{
					r ^= TYPE_HASH;
				}
				hash = r != 0 ? r : TYPE_HASH;
			}
			return hash;
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
