/*
 * Defines immutable values for a shortcut mapping and for an ordered list of such mappings, each
 * paired with a step-by-step builder and a traverser that reads the value back out.
 * GenRapShortcutMapping holds a required shortcut and key plus optional additional keys, and its
 * setters return new instances instead of changing this one. Its Constr builds one mapping through
 * FieldConstr, which must visit fields 0, 1 and 2 in order, finish each nested builder before
 * starting the next, and call done before dispose. GenRapShortCutMappings.Constr appends each
 * mapping that ElemConstr finishes. FieldTraverser and ElemTraverser expose the same fields and
 * elements in the same order.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.fileformat.ui;
using java.lang;
using java.util;
using schema;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.types;
namespace genrap.fileformat.ui
{
using String = System.String;
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class GenRapShortcutMapping : ImmObject
{
	public static readonly Schema SCHEMA = new Schema(typeof(GenRapShortcutMapping));
	public const String TYPE_NAME = "GenRapShortcutMapping";
	private const int TYPE_HASH = - 1912038761;
	/// <summary>
	/// Cached hash code, where zero means not yet computed.
	/// </summary>
	private int hash;
	private readonly GenRapShortcut shortcut;
	private readonly ShortcutKey key;
	/// <summary>
	/// May be null, while shortcut and key are never null because every path to the private
	/// constructor first checks them.
	/// </summary>
	private readonly ShortcutKeys additionalKeys;
	private GenRapShortcutMapping(GenRapShortcut shortcut, ShortcutKey key, ShortcutKeys additionalKeys)
	{
		hash = 0;
		this.shortcut = shortcut;
		this.key = key;
		this.additionalKeys = additionalKeys;
	}
	/// <summary>
	/// Only public way to create a mapping, and the builder's dispose also goes through it.
	/// SchemaException.ensure fails for a null shortcut or key, but null additional keys are
	/// accepted.
	/// </summary>
	public static GenRapShortcutMapping create(GenRapShortcut shortcut, ShortcutKey key, ShortcutKeys additionalKeysOrNull)
	{
		SchemaException.ensure(shortcut != null);
		SchemaException.ensure(key != null);
		return new GenRapShortcutMapping(shortcut, key, additionalKeysOrNull);
	}
	public virtual GenRapShortcut getShortcut()
	{
		return shortcut;
	}
	public virtual ShortcutKey getKey()
	{
		return key;
	}
	public virtual ShortcutKeys tryGetAdditionalKeys()
	{
		return additionalKeys;
	}
	/// <summary>
	/// Each setter copies the other two fields into a new mapping whose cached hash starts again at
	/// 0, so it leaves the receiver unchanged.
	/// </summary>
	public virtual GenRapShortcutMapping setShortcut(GenRapShortcut shortcut)
	{
		SchemaException.ensure(shortcut != null);
		return new GenRapShortcutMapping(shortcut, key, additionalKeys);
	}
	public virtual GenRapShortcutMapping setKey(ShortcutKey key)
	{
		SchemaException.ensure(key != null);
		return new GenRapShortcutMapping(shortcut, key, additionalKeys);
	}
	public virtual GenRapShortcutMapping setAdditionalKeys(ShortcutKeys additionalKeysOrNull)
	{
		return new GenRapShortcutMapping(shortcut, key, additionalKeysOrNull);
	}
	public override bool Equals(Object obj)
	{
		return obj is GenRapShortcutMapping && eq((GenRapShortcutMapping)obj);
	}
	public virtual bool eq(GenRapShortcutMapping obj)
	{
		if (obj == null)
		{
			return false;
		}
		if ((Object) this == (Object) obj)
		{
			return true;
		}
		// Compares the three fields by their eq methods. Each helper treats two nulls as equal and
		// a null against a non-null as different.
		return eqShortcut(this, obj) && eqKey(this, obj) && eqAdditionalKeys(this, obj);
	}
	private static bool eqShortcut(GenRapShortcutMapping o1, GenRapShortcutMapping o2)
	{
		GenRapShortcut a = o1.getShortcut();
		GenRapShortcut b = o2.getShortcut();
		return a == null?b == null:b != null&& a.eq(b);
	}
	private static bool eqKey(GenRapShortcutMapping o1, GenRapShortcutMapping o2)
	{
		ShortcutKey a = o1.getKey();
		ShortcutKey b = o2.getKey();
		return a == null?b == null:b != null&& a.eq(b);
	}
	private static bool eqAdditionalKeys(GenRapShortcutMapping o1, GenRapShortcutMapping o2)
	{
		ShortcutKeys a = o1.tryGetAdditionalKeys();
		ShortcutKeys b = o2.tryGetAdditionalKeys();
		return a == null?b == null:b != null&& a.eq(b);
	}
	/// <summary>
	/// StringBuffer.append(Object) writes "null" for a null reference, so a mapping without
	/// additional keys prints as {shortcut=..., key=..., additionalKeys=null}.
	/// </summary>
	public override String ToString()
	{
		StringBuffer b = new StringBuffer();
		b.append("{");
		b.append("shortcut=");
		b.append((Object)getShortcut());
		b.append(", ");
		b.append("key=");
		b.append((Object)getKey());
		b.append(", ");
		b.append("additionalKeys=");
		b.append((Object)tryGetAdditionalKeys());
		b.append("}");
		return b.ToString();
	}
	public override int GetHashCode()
	{
		// Computed once on first use. shortcut and key are dereferenced without a check because
		// construction never lets them be null.
		if (hash == 0)
		{
			int h = TYPE_HASH;
			h ^= shortcut.GetHashCode() + - 1841884778;
			h ^= key.GetHashCode() + 1227380495;
			// When the additional keys are null, only the constant is mixed in, so a null field
			// still changes the hash.
			h ^= additionalKeys != null?additionalKeys.GetHashCode() + 1644570635:1644570635;
			// If the mix comes out as exactly 0, TYPE_HASH is stored instead, so the zero sentinel
			// keeps meaning "not computed" and the work is not redone on each call.
			hash = h != 0?h:TYPE_HASH;
		}
		return hash;
	}
	public virtual SchemaTraverser traverser()
	{
		return new SchemaTraverser(new FieldTraverser(this));
	}
	[JavaFlags(25)]
	public static Constr constructor()
	{
		return new Constr();
	}
	[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	new public virtual Object MemberwiseClone()
	{
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
	[JavaFlags(41)]
	public class Constr
	{
		/// <summary>
		/// Index of the next field to start: 0 is shortcut, 1 is key and 2 is additional keys. It
		/// reaches 3 once all fields have been started or skipped.
		/// </summary>
		int next;
		bool isDone;
		/// <summary>
		/// Nested builder for the field in progress, or null when none is open; at most one is open
		/// at a time.
		/// </summary>
		GenRapShortcut.Constr shortcutConstrOrNull;
		ShortcutKey.Constr keyConstrOrNull;
		ShortcutKeys.Constr additionalKeysConstrOrNull;
		/// <summary>
		/// Finished field values that dispose passes to create.
		/// </summary>
		GenRapShortcut shortcutVal;
		ShortcutKey keyVal;
		ShortcutKeys additionalKeysVal;
		[JavaFlags(2)]
		public Constr()
		{
			next = 0;
			isDone = false;
			shortcutConstrOrNull = null;
			keyConstrOrNull = null;
			additionalKeysConstrOrNull = null;
		}
		public virtual UntypedConstr asUntyped()
		{
			return new UntypedConstr(new FieldConstr(this));
		}
		/// <summary>
		/// Valid only after FieldConstr.done; create then checks again that the shortcut and key
		/// were supplied.
		/// </summary>
		public virtual GenRapShortcutMapping dispose()
		{
			SchemaException.ensure(isDone);
			return GenRapShortcutMapping.create(shortcutVal, keyVal, additionalKeysVal);
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
		new public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[JavaFlags(4227073)]
		public override String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
		[InnerAttribute, JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;"), JavaFlags(32)]
		public class FieldConstr : StructConstr
		{
			[EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
			Constr owner;
			/// <summary>
			/// Finishes the builder of the field started last (next - 1) and stores its value. At
			/// next 0 there is nothing to finish. The two required fields must have an open
			/// builder, but the optional third may have been skipped and then has none.
			/// </summary>
			void disposePrevious()
			{
				switch (owner.next - 1)
				{
				case - 1:
					{
						break;
					}
				case 0:
					{
						SchemaException.ensure(owner.shortcutConstrOrNull != null);
						owner.shortcutVal = owner.shortcutConstrOrNull.dispose();
						owner.shortcutConstrOrNull = null;
						break;
					}
				case 1:
					{
						SchemaException.ensure(owner.keyConstrOrNull != null);
						owner.keyVal = owner.keyConstrOrNull.dispose();
						owner.keyConstrOrNull = null;
						break;
					}
				case 2:
					{
						if (owner.additionalKeysConstrOrNull != null)
						{
							owner.additionalKeysVal = owner.additionalKeysConstrOrNull.dispose();
							owner.additionalKeysConstrOrNull = null;
						}
						break;
					}
				default:
					{
						throw SchemaException.err();
					}
				}
			}
			public virtual UntypedConstr nextFieldConstr()
			{
				this.disposePrevious();
				// Post-increment: i is the old value of next, so the builder created matches the
				// field just finished. Example: the first call sees next 0, disposePrevious takes
				// case -1, i is 0, next becomes 1 and a shortcut builder is returned. The second
				// call first disposes that shortcut, then returns a key builder.
				int i = (owner.next = (owner.next) + 1) - 1;
				switch (i)
				{
				case 0:
					{
						owner.shortcutConstrOrNull = GenRapShortcut.constructor();
						return owner.shortcutConstrOrNull.asUntyped();
					}
				case 1:
					{
						owner.keyConstrOrNull = ShortcutKey.constructor();
						return owner.keyConstrOrNull.asUntyped();
					}
				case 2:
					{
						owner.additionalKeysConstrOrNull = ShortcutKeys.constructor();
						return owner.additionalKeysConstrOrNull.asUntyped();
					}
				default:
					{
						throw SchemaException.err();
					}
				}
			}
			/// <summary>
			/// Only field 2 is optional, so this succeeds only when next is 2. It still finishes
			/// the key builder before moving on.
			/// </summary>
			public virtual void skipNextOptField()
			{
				this.disposePrevious();
				int i = (owner.next = (owner.next) + 1) - 1;
				switch (i)
				{
				case 2:
					{
						owner.additionalKeysVal = null;
						break;
					}
				default:
					{
						throw SchemaException.err();
					}
				}
			}
			/// <summary>
			/// No field of this type has a default, so skipping by default always fails.
			/// </summary>
			public virtual void skipNextDefField()
			{
				throw SchemaException.err();
			}
			public virtual void done()
			{
				bool b = true;
				// isDone ^ true is true only while isDone is false, so a second call to done
				// fails.
				SchemaException.ensure(owner.isDone ^ b);
				// All three fields must have been started or skipped, so calling done after only
				// two nextFieldConstr calls fails here.
				SchemaException.ensure(owner.next == 3?true:false);
				// Finishes the third field's builder if one was started; a skipped third field
				// already holds null.
				this.disposePrevious();
				owner.isDone = true;
			}
			public FieldConstr(Constr outer)
			{
				owner = outer;
				if (outer == null)
				{
					ObjectImpl.getClass(outer);
				}
			}
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
			new public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
	}
	[InnerAttribute, JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;"), JavaFlags(32)]
	public class FieldTraverser : StructTraverser
	{
		[EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
		GenRapShortcutMapping mapping;
		/// <summary>
		/// Field indexes follow the same order as the builder: 0 is shortcut, 1 is key, 2 is
		/// additional keys.
		/// </summary>
		public virtual SchemaTraverser tryGetField(int fieldIndex)
		{
			switch (fieldIndex)
			{
			case 0:
				{
					return mapping.getShortcut().traverser();
				}
			case 1:
				{
					return mapping.getKey().traverser();
				}
			case 2:
				{
					// Returns null for absent optional keys, mirroring skipNextOptField on the
					// building side.
					return mapping.tryGetAdditionalKeys() == null?null:mapping.tryGetAdditionalKeys().traverser();
				}
			default:
				{
					throw SchemaException.err();
				}
			}
		}
		/// <summary>
		/// Always false, matching skipNextDefField, which rejects every field.
		/// </summary>
		public virtual bool isDefault(int fieldIndex)
		{
			return false;
		}
		public FieldTraverser(GenRapShortcutMapping outer)
		{
			mapping = outer;
			if (outer == null)
			{
				ObjectImpl.getClass(outer);
			}
		}
		[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		new public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[JavaFlags(4227073)]
		public override String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class GenRapShortCutMappings : ImmObject
{
	/// <summary>
	/// Shared empty list, which also seeds every list builder.
	/// </summary>
	public static readonly GenRapShortCutMappings EMPTY = new GenRapShortCutMappings();
	public static readonly Schema SCHEMA = new Schema(typeof(GenRapShortCutMappings));
	public const String TYPE_NAME = "GenRapShortCutMappings";
	private readonly ListObjectArray arr;
	private GenRapShortCutMappings(ListObjectArray arr)
	{
		this.arr = arr;
	}
	public GenRapShortCutMappings():this(ListObjectArray.ZERO)
	{
	}
	public virtual bool eq(GenRapShortCutMappings obj)
	{
		if (obj == null)
		{
			return false;
		}
		if ((Object) this == (Object) obj)
		{
			return true;
		}
		// Equality and the hash code are both delegated to the underlying ListObjectArray.
		return arr.Equals(obj.arr);
	}
	public override bool Equals(Object obj)
	{
		return obj is GenRapShortCutMappings && eq((GenRapShortCutMappings)obj);
	}
	public virtual int size()
	{
		return arr.size();
	}
	/// <summary>
	/// Rejects a null element and returns a new list object from arr.add, leaving the receiver as
	/// it was.
	/// </summary>
	public virtual GenRapShortCutMappings add(GenRapShortcutMapping elem)
	{
		SchemaException.ensure(elem != null);
		return new GenRapShortCutMappings(arr.add(elem));
	}
	public virtual GenRapShortcutMapping get(int ix)
	{
		return (GenRapShortcutMapping)arr.get(ix);
	}
	public override String ToString()
	{
		StringBuffer b = new StringBuffer();
		b.append("[");
		// Separators go only between elements, so two mappings print as [a, b] and an empty list
		// prints as [].
		for (int i = 0; i < size(); i++)
		{
			b.append((Object)get(i));
			if (i < size() - 1)
			{
				b.append(", ");
			}
		}
		b.append("]");
		return b.ToString();
	}
	public override int GetHashCode()
	{
		return arr.GetHashCode();
	}
	public virtual SchemaTraverser traverser()
	{
		return new SchemaTraverser(new ElemTraverser(this));
	}
	[JavaFlags(25)]
	public static Constr constructor()
	{
		return new Constr();
	}
	[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	new public virtual Object MemberwiseClone()
	{
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
	[JavaFlags(41)]
	public class Constr
	{
		/// <summary>
		/// List built so far. It starts at EMPTY and is replaced by a new list as each element is
		/// added.
		/// </summary>
		GenRapShortCutMappings constructed;
		bool isDone;
		[JavaFlags(2)]
		public Constr()
		{
			constructed = GenRapShortCutMappings.EMPTY;
			isDone = false;
		}
		public virtual UntypedConstr asUntyped()
		{
			return new UntypedConstr(new ElemConstr(this));
		}
		public virtual GenRapShortCutMappings dispose()
		{
			SchemaException.ensure(isDone);
			return constructed;
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
		new public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[JavaFlags(4227073)]
		public override String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
		[InnerAttribute, JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;"), JavaFlags(32)]
		public class ElemConstr : ArrayConstr
		{
			GenRapShortcutMapping.Constr nextOrNull;
			[EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
			GenRapShortCutMappings.Constr owner;
			/// <summary>
			/// Adds the element whose builder was opened last. nextOrNull stays set afterwards, but
			/// nextElemConstr overwrites it and done can run only once.
			/// </summary>
			void disposePrevious()
			{
				if (nextOrNull != null)
				{
					owner.constructed = owner.constructed.add(nextOrNull.dispose());
				}
			}
			/// <summary>
			/// Each call first commits the previous element, then opens a fresh mapping builder.
			/// The caller must finish that builder's fields before the next call or done, because
			/// the mapping's dispose requires its own done.
			/// </summary>
			public virtual UntypedConstr nextElemConstr()
			{
				this.disposePrevious();
				nextOrNull = GenRapShortcutMapping.constructor();
				return nextOrNull.asUntyped();
			}
			/// <summary>
			/// Commits the last open element, if any. With no elements the result stays EMPTY.
			/// </summary>
			public virtual void done()
			{
				bool b = true;
				SchemaException.ensure(owner.isDone ^ b);
				this.disposePrevious();
				owner.isDone = true;
			}
			public ElemConstr(Constr outer)
			{
				owner = outer;
				if (outer == null)
				{
					ObjectImpl.getClass(outer);
				}
				nextOrNull = null;
			}
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
			new public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
	}
	[InnerAttribute, JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;"), JavaFlags(32)]
	public class ElemTraverser : ArrayTraverser
	{
		int index;
		[EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
		GenRapShortCutMappings mappings;
		/// <summary>
		/// Fails once past the last element. Otherwise it advances and returns a traverser for the
		/// element at the old index.
		/// </summary>
		public virtual SchemaTraverser next()
		{
			SchemaException.ensure(this.hasNext());
			index++;
			return mappings.get(index - 1).traverser();
		}
		public virtual bool hasNext()
		{
			return index < mappings.size()?true:false;
		}
		public ElemTraverser(GenRapShortCutMappings outer)
		{
			index = 0;
			mappings = outer;
			if (outer == null)
			{
				ObjectImpl.getClass(outer);
			}
		}
		[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		new public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[JavaFlags(4227073)]
		public override String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
}
