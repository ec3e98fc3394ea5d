/*
 * An immutable dictionary of Relationship values keyed by string, backed by an ObjectRecord. put
 * and remove never change the receiver; each returns a new RelationshipDefs wrapping the record
 * that the ObjectRecord call returns. The nested Constr builds an instance step by step: asUntyped
 * gives an ElemsConstr, and each nextElemConstr gives an ElemConstr whose entryConstr must run
 * before done(key) stores the finished Relationship. ElemsConstr.done then unlocks Constr.dispose.
 * ElemsTraverser walks the entries in the record's iteration order, and each ElemTraverser takes
 * one entry when it is created.
 */
using schema.runtime.accessors;
using java.lang;
using java.util;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using com.ms.vjsharp.cor;
namespace genrap.fileformatold.types.erschema
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RelationshipDefs : ImmObject
	{
		/// <summary>
		/// Shared empty instance; the public constructor and Constr.constructed both start from the
		/// same ObjectRecord.ZERO.
		/// </summary>
		public static readonly RelationshipDefs EMPTY = new RelationshipDefs(ObjectRecord.ZERO);

		/// <summary>
		/// Used when the computed hash is 0, because 0 in the hash field means not yet computed and
		/// a stored 0 would force recomputation on every call.
		/// </summary>
		private const int TYPE_HASH = 1848856454;

		public static readonly Schema SCHEMA = new Schema(typeof(RelationshipDefs));

		public const string TYPE_NAME = "RelationshipDefs";

		/// <summary>
		/// Set only in the constructor, so an instance's contents stay fixed for its lifetime.
		/// </summary>
		private readonly ObjectRecord map;

		/// <summary>
		/// Lazy cache for GetHashCode; 0 means not computed yet.
		/// </summary>
		private int hash;

		private RelationshipDefs(ObjectRecord map)
		{
			hash = 0;
			this.map = map;
		}

		public RelationshipDefs() : this(ObjectRecord.ZERO)
		{
		}

		/// <summary>
		/// Compares sizes first, so with equal sizes it is enough that every key here is found in
		/// obj with an equal value; e.g. {a=r} vs {b=r} passes the size check (1 = 1) but
		/// tryGetEntry("a") on obj is null, giving false.
		/// </summary>
		public virtual bool eq(RelationshipDefs obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			if (map.size() != obj.map.size())
			{
				return false;
			}
			Iterator iter = map.iterator();
			while (iter.hasNext())
			{
				ObjectRecord.Entry entry = (ObjectRecord.Entry) iter.next();
				Entry other = obj.tryGetEntry(entry.key);
				if (other == null)
				{
					return false;
				}
				if (!eqElem(castElem(entry.value), other.value))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Two nulls count as equal; one null against a non-null is unequal; otherwise
		/// Relationship.eq decides.
		/// </summary>
		private static bool eqElem(Relationship o1, Relationship o2)
		{
			return (o1 == null)?o2 == null:(o2 != null && o1.eq(o2));
		}

		/// <summary>
		/// A null or foreign-typed argument fails the is-test and yields false without calling eq.
		/// </summary>
		public override bool Equals(object obj)
		{
			return obj is RelationshipDefs && eq((RelationshipDefs) obj);
		}

		public virtual bool hasKey(string key)
		{
			return map.hasField(key);
		}

		private static Relationship castElem(object obj)
		{
			return (Relationship) obj;
		}

		/// <summary>
		/// Unlike tryGetEntry, it calls map.get directly with no hasKey check.
		/// </summary>
		public virtual Relationship tryGet(string key)
		{
			return (Relationship) map.get(key);
		}

		/// <summary>
		/// Returns null for an absent key, which eq relies on to detect a key missing from the
		/// other side.
		/// </summary>
		public virtual Entry tryGetEntry(string key)
		{
			return hasKey(key)?new Entry(key, castElem(map.get(key))):null;
		}

		/// <summary>
		/// The array is sized by map.size() and filled in the record iterator's order; ToString
		/// uses it.
		/// </summary>
		public virtual Entry[] getAll()
		{
			Entry[] result = new Entry[map.size()];
			int i = 0;
			Iterator iter = map.iterator();
			while (iter.hasNext())
			{
				ObjectRecord.Entry entry = (ObjectRecord.Entry) iter.next();
				result[i++] = new Entry(entry.key, castElem(entry.value));
			}
			return result;
		}

		public virtual Relationship[] getAllValues()
		{
			Relationship[] result = new Relationship[map.size()];
			int i = 0;
			Iterator iter = map.iterator();
			while (iter.hasNext())
			{
				object value = ((ObjectRecord.Entry) iter.next()).value;
				result[i++] = castElem(value);
			}
			return result;
		}

		/// <summary>
		/// Null key or element fails SchemaException.ensure, so every stored value is non-null.
		/// </summary>
		public virtual RelationshipDefs put(string key, Relationship elem)
		{
			SchemaException.ensure(elem != null && key != null);
			return new RelationshipDefs(map.put(key, elem));
		}

		/// <summary>
		/// Only the key is checked; the new instance wraps whatever map.removeKey returns.
		/// </summary>
		public virtual RelationshipDefs remove(string key)
		{
			SchemaException.ensure((key != null));
			return new RelationshipDefs(map.removeKey(key));
		}

		public virtual int size()
		{
			return map.size();
		}

		/// <summary>
		/// Two entries give "[k1 = v1, k2 = v2]"; the separator is skipped after the last entry
		/// because i &lt; size() - 1 is false there.
		/// </summary>
		public override string ToString()
		{
			Entry[] entries = getAll();
			StringBuffer sb = new StringBuffer();
			sb.append("[");
			for (int i = 0; i < entries.Length; i++)
			{
				sb.append(entries[i].key + " = " + entries[i].value);
				if (i < size() - 1)
				{
					sb.append(", ");
				}
			}
			sb.append("]");
			return sb.ToString();
		}

		/// <summary>
		/// Each entry folds in as result ^= valHash | ~keyHash (^ binds tighter than |, and x ^ -1
		/// is ~x); XOR makes the result independent of iteration order. Example: empty map keeps
		/// result 1; one entry with keyHash 0 gives 1 ^ (valHash | -1) = 1 ^ -1 = -2.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int result = 1;
				Iterator iter = map.iterator();
				while (iter.hasNext())
				{
					ObjectRecord.Entry entry = (ObjectRecord.Entry) iter.next();
					int keyHash = com.ms.vjsharp.lang.StringImpl.hashCode(entry.key);
					object value = entry.value;
					// String values get the same string hash as keys; other values use their own
					// GetHashCode.
					int valHash = (value is string)?com.ms.vjsharp.lang.StringImpl.hashCode((string) value):value.GetHashCode();
					result ^= valHash | keyHash ^ - 1;
				}
				this.hash = ((result != 0)?result:TYPE_HASH);
			}
			return hash;
		}

		/// <summary>
		/// The traverser walks this instance's map through its own iterator.
		/// </summary>
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new ElemsTraverser(this));
		}

		/// <summary>
		/// Each call gives an independent builder starting from EMPTY.
		/// </summary>
		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new Constr();
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			return base.MemberwiseClone();
		}

		[JavaFlags(57)]
		public sealed class Entry
		{
			public readonly string key;

			public readonly Relationship value;

			public Entry(string key, Relationship value)
			{
				this.key = key;
				this.value = value;
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public object MemberwiseClone()
			{
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return new StringBuffer().append(((object) this).GetType().FullName).append("@").append(Integer.toHexString(this.GetHashCode())).ToString();
			}
		}

		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Replaced by a new instance each time an ElemConstr finishes, so it holds every
			/// element completed so far.
			/// </summary>
			private RelationshipDefs constructed;

			/// <summary>
			/// Set only by ElemsConstr.done; dispose refuses to return until it is true.
			/// </summary>
			private bool isDone;

			[JavaFlags(2)]
			public Constr()
			{
				constructed = RelationshipDefs.EMPTY;
				isDone = false;
			}

			/// <summary>
			/// Every call creates a new ElemsConstr, and all of them write into this same builder.
			/// </summary>
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new ElemsConstr(this));
			}

			/// <summary>
			/// Fails through SchemaException.ensure until ElemsConstr.done has run.
			/// </summary>
			public virtual RelationshipDefs dispose()
			{
				SchemaException.ensure(isDone);
				return constructed;
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return new StringBuffer().append(((object) this).GetType().FullName).append("@").append(Integer.toHexString(this.GetHashCode())).ToString();
			}

			[JavaFlags(32)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
			[InnerAttribute]
			public class ElemsConstr : ArrayConstr
			{
				/// <summary>
				/// The Relationship builder for the element in progress; it lives on ElemsConstr,
				/// so the latest entryConstr call from any ElemConstr replaces it.
				/// </summary>
				private Relationship.Constr nextValOrNull;

				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				[JavaFlags(32770)]
				private RelationshipDefs.Constr owner;

				public virtual UntypedConstr nextElemConstr()
				{
					return new UntypedConstr(new ElemConstr(this));
				}

				public virtual void done()
				{
					// A second done call fails the ensure, so finishing happens once per Constr.
					SchemaException.ensure(!owner.isDone);
					owner.isDone = true;
				}

				public ElemsConstr(RelationshipDefs.Constr enclosingInstance1)
				{
					this.owner = enclosingInstance1;
					// Calling GetType on the enclosing instance throws if it is null, acting as a
					// null check.
					enclosingInstance1.GetType();
					nextValOrNull = null;
				}

				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[JavaFlags(4227077)]
				public virtual object MemberwiseClone()
				{
					return base.MemberwiseClone();
				}

				[JavaFlags(4227073)]
				public override string ToString()
				{
					return new StringBuffer().append(((object) this).GetType().FullName).append("@").append(Integer.toHexString(this.GetHashCode())).ToString();
				}

				[JavaFlags(32)]
				[JavaInterfaces("1;schema/runtime/accessors/constructors/DictExtKeyElemConstr;")]
				[InnerAttribute]
				public class ElemConstr : DictExtKeyElemConstr
				{
					private bool isDone;

					[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
					[JavaFlags(32770)]
					private RelationshipDefs.Constr.ElemsConstr owner;

					/// <summary>
					/// A fresh Relationship builder is created here and handed out untyped;
					/// done(key) later disposes it.
					/// </summary>
					public virtual UntypedConstr entryConstr()
					{
						SchemaException.ensure(!isDone);
						owner.nextValOrNull = Relationship.constructor();
						return owner.nextValOrNull.asUntyped();
					}

					public virtual void done(string key)
					{
						SchemaException.ensure(!isDone);
						// Needs entryConstr first on this owner, or nextValOrNull is null; after
						// this, isDone blocks a second entryConstr or done on the same element.
						owner.owner.constructed = owner.owner.constructed.put(key, owner.nextValOrNull.dispose());
						isDone = true;
					}

					public ElemConstr(RelationshipDefs.Constr.ElemsConstr enclosingInstance1)
					{
						this.owner = enclosingInstance1;
						enclosingInstance1.GetType();
						isDone = false;
					}

					[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
					[JavaFlags(4227077)]
					public virtual object MemberwiseClone()
					{
						return base.MemberwiseClone();
					}

					[JavaFlags(4227073)]
					public override string ToString()
					{
						return new StringBuffer().append(((object) this).GetType().FullName).append("@").append(Integer.toHexString(this.GetHashCode())).ToString();
					}
				}
			}
		}

		[JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
		[JavaFlags(32)]
		[InnerAttribute]
		public class ElemsTraverser : ArrayTraverser
		{
			/// <summary>
			/// Each ElemTraverser advances this iterator once, so elements are visited only by
			/// creating them in sequence.
			/// </summary>
			private Iterator iter;

			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private RelationshipDefs owner;

			/// <summary>
			/// Call only when hasNext is true, because the new ElemTraverser consumes the next
			/// entry right away.
			/// </summary>
			public virtual SchemaTraverser next()
			{
				return new SchemaTraverser(new ElemTraverser(this));
			}

			public virtual bool hasNext()
			{
				return iter.hasNext();
			}

			public ElemsTraverser(RelationshipDefs enclosingInstance1)
			{
				this.owner = enclosingInstance1;
				enclosingInstance1.GetType();
				iter = owner.map.iterator();
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return new StringBuffer().append(((object) this).GetType().FullName).append("@").append(Integer.toHexString(this.GetHashCode())).ToString();
			}

			[InnerAttribute]
			[JavaInterfaces("1;schema/runtime/accessors/traversers/DictExtKeyElemTraverser;")]
			[JavaFlags(32)]
			public class ElemTraverser : DictExtKeyElemTraverser
			{
				private ObjectRecord.Entry entry;

				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				[JavaFlags(32770)]
				private RelationshipDefs.ElemsTraverser owner;

				/// <summary>
				/// Casts the stored value and hands traversal of the entry's value to
				/// Relationship.traverser.
				/// </summary>
				public virtual SchemaTraverser getEntry()
				{
					Relationship value = castElem(entry.value);
					return value.traverser();
				}

				public virtual string getKey()
				{
					return entry.key;
				}

				public ElemTraverser(RelationshipDefs.ElemsTraverser enclosingInstance1)
				{
					this.owner = enclosingInstance1;
					enclosingInstance1.GetType();
					// The entry is taken when the ElemTraverser is created, not when it is read,
					// so creation order fixes which entry each one sees.
					entry = (ObjectRecord.Entry) owner.iter.next();
				}

				[JavaFlags(4227077)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual object MemberwiseClone()
				{
					return base.MemberwiseClone();
				}

				[JavaFlags(4227073)]
				public override string ToString()
				{
					return new StringBuffer().append(((object) this).GetType().FullName).append("@").append(Integer.toHexString(this.GetHashCode())).ToString();
				}
			}
		}
	}
}
