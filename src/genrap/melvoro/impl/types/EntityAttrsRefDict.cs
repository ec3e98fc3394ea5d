/*
 * Defines immutable value types that record, per property, which entity attributes and which
 * relations are excluded. Non-null checks through SchemaException.ensure guard factories and most
 * mutators. Mutators return new instances and never reassign the receiver's readonly fields.
 * Record types pair a name with a nested collection. The two index types wrap an ObjectArray list
 * of those records, ExcludedRelsWithDirectionsDict keys ExcludedRelWithDirection values by
 * relation name in an ObjectRecord, and ExcludeDirection offers three shared instances. Equality
 * always runs Equals, then the typed eq, then a field or element comparison, and the record types
 * and the dictionary cache their hash codes lazily.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using java.lang;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;

namespace genrap.melvoro.impl.types
{
    /// <summary>
    /// Immutable pair of an entity name and an AttrsRefDict. The constructor is private, so
    /// instances come only from create, setEntity and setAttrsRefDict.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EntityAttrsRefDict : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seed for GetHashCode, and also the value stored when the mixed hash comes out as zero,
		/// so a computed cache is never zero.
		/// </summary>
		private const int TYPE_HASH = 994969482;

		/// <summary>
		/// Lazy hash cache, where zero means not computed yet. It is not readonly because
		/// GetHashCode fills it on first use.
		/// </summary>
		private int hash = 0;

		/// <summary>
		/// Non-null in every instance built through create or setEntity, since both ensure it
		/// before calling the constructor.
		/// </summary>
		private readonly string entity;

		/// <summary>
		/// Compared with AttrsRefDict.eq and hashed with its GetHashCode, so those two must agree
		/// for this type's equality and hashing to agree.
		/// </summary>
		private readonly genrap.melvoro.impl.types.AttrsRefDict attrsRefDict;

		/// <summary>
		/// Performs no validation of its own; create and the set methods check their arguments
		/// before calling it.
		/// </summary>
		private EntityAttrsRefDict(string entity, genrap.melvoro.impl.types.AttrsRefDict attrsRefDict)
		{
			// A new instance starts with an empty cache, so a copy made by a set method computes
			// its own hash and does not inherit the old one.
			hash = 0;
			this.entity = entity;
			this.attrsRefDict = attrsRefDict;
		}

		/// <summary>
		/// Rejects a null entity or dictionary through SchemaException.ensure before the instance
		/// is built.
		/// </summary>
		public static genrap.melvoro.impl.types.EntityAttrsRefDict create(string entity, genrap.melvoro.impl.types.AttrsRefDict attrsRefDict)
		{
			/*Entrada*/SchemaException.ensure(entity != null);
			/*Entrada*/SchemaException.ensure(attrsRefDict != null);
			/*Sortida*/return new genrap.melvoro.impl.types.EntityAttrsRefDict(entity, attrsRefDict);
		}

		public virtual string getEntity()
		{
			return entity;
		}

		public virtual genrap.melvoro.impl.types.AttrsRefDict getAttrsRefDict()
		{
			return attrsRefDict;
		}

		/// <summary>
		/// Builds a new instance with the given entity and the current dictionary, leaving the
		/// receiver unchanged. A null entity fails the ensure check.
		/// </summary>
		public virtual genrap.melvoro.impl.types.EntityAttrsRefDict setEntity(string entity)
		{
			/*Entrada*/SchemaException.ensure(entity != null);
			/*Sortida*/return new genrap.melvoro.impl.types.EntityAttrsRefDict(entity, attrsRefDict);
		}

		/// <summary>
		/// Builds a new instance with the current entity and the given dictionary. A null
		/// dictionary fails the ensure check.
		/// </summary>
		public virtual genrap.melvoro.impl.types.EntityAttrsRefDict setAttrsRefDict(genrap.melvoro.impl.types.AttrsRefDict attrsRefDict)
		{
			/*Entrada*/SchemaException.ensure(attrsRefDict != null);
			/*Sortida*/return new genrap.melvoro.impl.types.EntityAttrsRefDict(entity, attrsRefDict);
		}

		/// <summary>
		/// The type test runs first, so null or an object of another type gives false without
		/// reaching eq.
		/// </summary>
		public override bool Equals(object obj)
		{/*Return-Block*/
			/*Sortida*/return obj is genrap.melvoro.impl.types.EntityAttrsRefDict && eq((genrap.melvoro.impl.types.EntityAttrsRefDict)obj);
		}

		/// <summary>
		/// Null gives false and the same reference gives true. Otherwise the entities must match
		/// under StringImpl.equals and the dictionaries under AttrsRefDict.eq. The private helpers
		/// treat two null fields as equal.
		/// </summary>
		public virtual bool eq(genrap.melvoro.impl.types.EntityAttrsRefDict obj)
		{/*If-Block*/
			/*Entrada*/if (obj == null)
			{
				/*Sortida*/return false;
			}
			/*If-Block*/
			if ((object)this == (object)obj)
			{
				/*Sortida*/return true;
			}
			/*Sortida*/return eqEntity(this, obj) && eqAttrsRefDict(this, obj);
		}
		//-----------------------------------------------

		private static bool eqEntity(genrap.melvoro.impl.types.EntityAttrsRefDict o1, genrap.melvoro.impl.types.EntityAttrsRefDict o2)
		{/*Obtenció*/
			/*Variable*/string e1 = o1.getEntity();
			/*Obtenció*/
			/*Variable*/string e2 = o2.getEntity();
			/*Sortida*/return
				/*If-Block*/
			/*Entrada*/(e1 == null) ?
				/*Entrada*/e2 == null
				/*If-Else-Block*/:
			/*Entrada*/e2 != null && StringImpl.equals(e1, (object)e2);
		}
		//-----------------------------------------------

		private static bool eqAttrsRefDict(genrap.melvoro.impl.types.EntityAttrsRefDict o1, genrap.melvoro.impl.types.EntityAttrsRefDict o2)
		{/*Obtenció*/
			/*Variable*/genrap.melvoro.impl.types.AttrsRefDict e1 = o1.getAttrsRefDict();
			/*Obtenció*/
			/*Variable*/genrap.melvoro.impl.types.AttrsRefDict e2 = o2.getAttrsRefDict();
			/*Sortida*/return
				/*If-Block*/
			/*Entrada*/(e1 == null) ?
				/*Entrada*/e2 == null
				/*If-Else-Block*/:
			/*Entrada*/e2 != null && e1.eq(e2);
		}
		//-----------------------------------------------

		public override string ToString()
		{/*Declaració*/
			/*Variable*/java.lang.StringBuffer buffer;
			//Object-type-expression
			buffer /*Assignació*/= new java.lang.StringBuffer();
			/*Invocació*/buffer.append("{");
			/*Invocació*/buffer.append("entity=");
			/*Invocació*/buffer.append(getEntity());
			/*Invocació*/buffer.append(", ");
			/*Invocació*/buffer.append("attrsRefDict=");
			/*Invocació*/buffer.append((object)getAttrsRefDict());
			/*Invocació*/buffer.append("}");
			/*Sortida*/return buffer.ToString();
		}

		/// <summary>
		/// The result depends only on entity and attrsRefDict, the same fields eq compares, so
		/// instances that are equal under eq produce the same hash.
		/// </summary>
		public override int GetHashCode()
		{/*If-Block*/
			// The first call computes and stores the hash, and later calls return the stored value
			// without recomputing it.
			if (hash == 0)
			{
				/*Declaració*/
				/*Variable*/int h;
				// Starts from the type seed, then XORs in each field's hash after adding a fixed
				// per-field constant to it.
				h /*Assignació*/= TYPE_HASH;
				/*Increment-decrement*/h ^= /*Invocació*/StringImpl.hashCode(entity) + 1672228147;
				/*Increment-decrement*/
				h ^= /*Invocació*/attrsRefDict.GetHashCode() + -988488393;
				// A zero result could not be told apart from "not computed", so TYPE_HASH is
				// cached instead. For example, if the XORs give h == 0, every call returns
				// TYPE_HASH.
				hash /*Assignació*/= h != 0 ? h : TYPE_HASH;
			}
			/*Sortida*/return hash;
		}
		//-----------------------------------------------

		public new virtual /*throws*/ object MemberwiseClone()
		{/*JavaRemoved:JavaTypeExpression*/
			/*JavaRemoved:JavaTypeExpression*/ObjectImpl.clone(this);
			/*Sortida*/return base.MemberwiseClone();
		}
	}
}

namespace genrap.melvoro.impl.types
{
    /// <summary>
    /// Immutable ordered list of ExcludedAttrsOfProperty backed by an ObjectArray. Each change
    /// wraps the array returned by the matching ObjectArray call in a new index.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ExcludedAttrsIndex : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Readonly and never reassigned, so an index keeps the same backing array reference for
		/// its whole life.
		/// </summary>
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

		/// <summary>
		/// Shared empty index built over ObjectArray.ZERO, usable as the starting point of add
		/// chains.
		/// </summary>
		public static readonly genrap.melvoro.impl.types.ExcludedAttrsIndex EMPTY = new genrap.melvoro.impl.types.ExcludedAttrsIndex();

		/// <summary>
		/// Private, so every wrapped array is ObjectArray.ZERO or the result of an ObjectArray
		/// operation made by this class.
		/// </summary>
		private ExcludedAttrsIndex(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}

		/// <summary>
		/// Public way to get an empty index. It wraps the same ObjectArray.ZERO that EMPTY wraps.
		/// </summary>
		public ExcludedAttrsIndex()
			: this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}

		/// <summary>
		/// Equality is left entirely to ObjectArray.Equals on the two backing arrays. obj is
		/// dereferenced here, so it must be non-null, which Equals guarantees.
		/// </summary>
		public virtual bool eq(genrap.melvoro.impl.types.ExcludedAttrsIndex obj)
		{
			return arr.Equals((object)obj.arr);
		}

		/// <summary>
		/// The type test filters out null and other types before eq dereferences the argument.
		/// </summary>
		public override bool Equals(object obj)
		{/*Return-Block*/
			/*Sortida*/return obj is genrap.melvoro.impl.types.ExcludedAttrsIndex && eq((genrap.melvoro.impl.types.ExcludedAttrsIndex)obj);
		}

		/// <summary>
		/// Element count, used as the loop bound by concat and ToString.
		/// </summary>
		public virtual int size()
		{/*Return-Block*/
			/*Sortida*/return arr.size();
		}

		/// <summary>
		/// Appends elem at the end. Null is rejected before the backing array is touched.
		/// </summary>
		public virtual genrap.melvoro.impl.types.ExcludedAttrsIndex add(genrap.melvoro.impl.types.ExcludedAttrsOfProperty elem)
		{/*Entrada*/SchemaException.ensure(elem != null);
			/*Return-Block*/
			/*Sortida*/return new genrap.melvoro.impl.types.ExcludedAttrsIndex(arr.add((object)elem));
		}

		/// <summary>
		/// Replaces the element at index i. Out-of-range handling belongs to ObjectArray.put.
		/// </summary>
		public virtual genrap.melvoro.impl.types.ExcludedAttrsIndex put(int i, genrap.melvoro.impl.types.ExcludedAttrsOfProperty elem)
		{/*Entrada*/SchemaException.ensure(elem != null);
			/*Return-Block*/
			/*Sortida*/return new genrap.melvoro.impl.types.ExcludedAttrsIndex(arr.put(i, (object)elem));
		}

		/// <summary>
		/// Inserts elem at pos, shifting later elements as ObjectArray.insert defines.
		/// </summary>
		public virtual genrap.melvoro.impl.types.ExcludedAttrsIndex insert(int pos, genrap.melvoro.impl.types.ExcludedAttrsOfProperty elem)
		{/*Entrada*/SchemaException.ensure(elem != null);
			/*Return-Block*/
			/*Sortida*/return new genrap.melvoro.impl.types.ExcludedAttrsIndex(arr.insert(pos, (object)elem));
		}

		/// <summary>
		/// Removes the element at index. No null check is needed because no element is passed in.
		/// </summary>
		public virtual genrap.melvoro.impl.types.ExcludedAttrsIndex remove(int index)
		{/*Return-Block*/
			/*Sortida*/return new genrap.melvoro.impl.types.ExcludedAttrsIndex(arr.remove(index));
		}

		/// <summary>
		/// Relocates the element at oldpos to newpos, with position semantics defined by
		/// ObjectArray.move.
		/// </summary>
		public virtual genrap.melvoro.impl.types.ExcludedAttrsIndex move(int oldpos, int newpos)
		{/*Return-Block*/
			/*Sortida*/return new genrap.melvoro.impl.types.ExcludedAttrsIndex(arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends each element of obj, in order, through repeated add calls starting from this.
		/// For example, [a, b].concat([c, d]) adds c, then d, giving [a, b, c, d]. If obj is empty
		/// the loop never runs and this same instance is returned. obj must be non-null.
		/// </summary>
		public virtual genrap.melvoro.impl.types.ExcludedAttrsIndex concat(genrap.melvoro.impl.types.ExcludedAttrsIndex obj)
		{/*Declaració*/
			/*Variable*/genrap.melvoro.impl.types.ExcludedAttrsIndex ret;
			ret /*Assignació*/= this;
			/*For-Block*/
			for (int i = 0; i < obj.size(); i++)
			{
				/*Assignació*/
				ret /*Assignació*/= ret.add(obj.get(i));
			}
			/*Sortida*/
			return ret;
		}

		/// <summary>
		/// Casts the stored object. Elements enter only through add, put and insert, which accept
		/// only ExcludedAttrsOfProperty, so the cast holds for them.
		/// </summary>
		public virtual genrap.melvoro.impl.types.ExcludedAttrsOfProperty get(int ix)
		{/*Declaració*/
			/*Variable*/genrap.melvoro.impl.types.ExcludedAttrsOfProperty ret;
			ret /*Assignació*/= (genrap.melvoro.impl.types.ExcludedAttrsOfProperty)arr.get(ix);
			/*Sortida*/return ret;
		}

		/// <summary>
		/// Returns whatever ObjectArray.find reports for elem, including its convention for an
		/// element that is not found.
		/// </summary>
		public virtual int find(genrap.melvoro.impl.types.ExcludedAttrsOfProperty elem)
		{/*Return-Block*/
			/*Sortida*/return arr.find((object)elem);
		}

		/// <summary>
		/// Renders elements in index order as "[x, y]" using each element's ToString. An empty
		/// index prints "[]".
		/// </summary>
		public override string ToString()
		{/*Declaració*/
			/*Variable*/java.lang.StringBuffer buffer;
			//Object-type-expression
			buffer /*Assignació*/= new java.lang.StringBuffer();
			/*Invocació*/buffer.append("[");
			/*For-Block*/
			for (int i = 0; i < size(); i++)
			{
				// The element is appended as an object, so its own ToString produces the text.
				buffer.append(/*Invocació*/(object)this.get(i));
				/*If-Block*/
				if (i < size() - 1)
				{
					// The separator goes only between elements. For size 3, i = 0 and i = 1 append
					// ", " and i = 2 does not.
					buffer.append(", ");
				}
			}
			/*Invocació*/buffer.append("]");
			/*Sortida*/return buffer.ToString();
		}

		/// <summary>
		/// Delegates to ObjectArray, mirroring eq, so arrays that ObjectArray considers equal give
		/// equal hashes.
		/// </summary>
		public override int GetHashCode()
		{/*Return-Block*/
			/*Sortida*/return arr.GetHashCode();
		}
		//-----------------------------------------------

		public new virtual /*throws*/ object MemberwiseClone()
		{/*JavaRemoved:JavaTypeExpression*/
			/*JavaRemoved:JavaTypeExpression*/ObjectImpl.clone(this);
			/*Sortida*/return base.MemberwiseClone();
		}
	}
}

namespace genrap.melvoro.impl.types
{
    /// <summary>
    /// Immutable record pairing a property name with an EntitiesAttrsRefDict of excluded
    /// attributes. It uses the same private-constructor, copy-with, equality and lazy-hash scheme
    /// as EntityAttrsRefDict.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ExcludedAttrsOfProperty : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seed for GetHashCode and the fallback cached when the mixed hash is zero.
		/// </summary>
		private const int TYPE_HASH = 676858820;

		/// <summary>
		/// Lazy hash cache, where zero means not yet computed.
		/// </summary>
		private int hash = 0;

		private readonly string propertyName;

		/// <summary>
		/// Non-null in instances from create and setExcludedAtts, and compared through
		/// EntitiesAttrsRefDict.eq.
		/// </summary>
		private readonly genrap.melvoro.impl.types.EntitiesAttrsRefDict excludedAtts;

		/// <summary>
		/// Unvalidated; the public entry points check for null first.
		/// </summary>
		private ExcludedAttrsOfProperty(string propertyName, genrap.melvoro.impl.types.EntitiesAttrsRefDict excludedAtts)
		{
			hash = 0;
			this.propertyName = propertyName;
			this.excludedAtts = excludedAtts;
		}

		/// <summary>
		/// Rejects a null name or dictionary through SchemaException.ensure before construction.
		/// </summary>
		public static genrap.melvoro.impl.types.ExcludedAttrsOfProperty create(string propertyName, genrap.melvoro.impl.types.EntitiesAttrsRefDict excludedAtts)
		{
			/*Entrada*/SchemaException.ensure(propertyName != null);
			/*Entrada*/SchemaException.ensure(excludedAtts != null);
			/*Sortida*/return new genrap.melvoro.impl.types.ExcludedAttrsOfProperty(propertyName, excludedAtts);
		}

		public virtual string getPropertyName()
		{
			return propertyName;
		}

		public virtual genrap.melvoro.impl.types.EntitiesAttrsRefDict getExcludedAtts()
		{
			return excludedAtts;
		}

		/// <summary>
		/// Returns a new record with the given name and the current dictionary, leaving the
		/// receiver unchanged.
		/// </summary>
		public virtual genrap.melvoro.impl.types.ExcludedAttrsOfProperty setPropertyName(string propertyName)
		{
			/*Entrada*/SchemaException.ensure(propertyName != null);
			/*Sortida*/return new genrap.melvoro.impl.types.ExcludedAttrsOfProperty(propertyName, excludedAtts);
		}

		/// <summary>
		/// Returns a new record with the current name and the given dictionary. Null is rejected.
		/// </summary>
		public virtual genrap.melvoro.impl.types.ExcludedAttrsOfProperty setExcludedAtts(genrap.melvoro.impl.types.EntitiesAttrsRefDict excludedAtts)
		{
			/*Entrada*/SchemaException.ensure(excludedAtts != null);
			/*Sortida*/return new genrap.melvoro.impl.types.ExcludedAttrsOfProperty(propertyName, excludedAtts);
		}

		public override bool Equals(object obj)
		{/*Return-Block*/
			/*Sortida*/return obj is genrap.melvoro.impl.types.ExcludedAttrsOfProperty && eq((genrap.melvoro.impl.types.ExcludedAttrsOfProperty)obj);
		}

		/// <summary>
		/// Null gives false and the same reference gives true. Otherwise the names must match under
		/// StringImpl.equals and the dictionaries under EntitiesAttrsRefDict.eq.
		/// </summary>
		public virtual bool eq(genrap.melvoro.impl.types.ExcludedAttrsOfProperty obj)
		{/*If-Block*/
			/*Entrada*/if (obj == null)
			{
				/*Sortida*/return false;
			}
			/*If-Block*/
			if ((object)this == (object)obj)
			{
				/*Sortida*/return true;
			}
			/*Sortida*/return eqPropertyName(this, obj) && eqExcludedAtts(this, obj);
		}
		//-----------------------------------------------

		private static bool eqPropertyName(genrap.melvoro.impl.types.ExcludedAttrsOfProperty o1, genrap.melvoro.impl.types.ExcludedAttrsOfProperty o2)
		{/*Obtenció*/
			/*Variable*/string e1 = o1.getPropertyName();
			/*Obtenció*/
			/*Variable*/string e2 = o2.getPropertyName();
			/*Sortida*/return
				/*If-Block*/
			/*Entrada*/(e1 == null) ?
				/*Entrada*/e2 == null
				/*If-Else-Block*/:
			/*Entrada*/e2 != null && StringImpl.equals(e1, (object)e2);
		}
		//-----------------------------------------------

		private static bool eqExcludedAtts(genrap.melvoro.impl.types.ExcludedAttrsOfProperty o1, genrap.melvoro.impl.types.ExcludedAttrsOfProperty o2)
		{/*Obtenció*/
			/*Variable*/genrap.melvoro.impl.types.EntitiesAttrsRefDict e1 = o1.getExcludedAtts();
			/*Obtenció*/
			/*Variable*/genrap.melvoro.impl.types.EntitiesAttrsRefDict e2 = o2.getExcludedAtts();
			/*Sortida*/return
				/*If-Block*/
			/*Entrada*/(e1 == null) ?
				/*Entrada*/e2 == null
				/*If-Else-Block*/:
			/*Entrada*/e2 != null && e1.eq(e2);
		}
		//-----------------------------------------------

		public override string ToString()
		{/*Declaració*/
			/*Variable*/java.lang.StringBuffer buffer;
			//Object-type-expression
			buffer /*Assignació*/= new java.lang.StringBuffer();
			/*Invocació*/buffer.append("{");
			/*Invocació*/buffer.append("propertyName=");
			/*Invocació*/buffer.append(getPropertyName());
			/*Invocació*/buffer.append(", ");
			/*Invocació*/buffer.append("excludedAtts=");
			/*Invocació*/buffer.append((object)getExcludedAtts());
			/*Invocació*/buffer.append("}");
			/*Sortida*/return buffer.ToString();
		}

		/// <summary>
		/// Built only from propertyName and excludedAtts, the fields eq compares.
		/// </summary>
		public override int GetHashCode()
		{/*If-Block*/
			if (hash == 0)
			{
				/*Declaració*/
				/*Variable*/int h;
				// Seed XOR (name hash plus a constant) XOR (dictionary hash plus a constant).
				h /*Assignació*/= TYPE_HASH;
				/*Increment-decrement*/h ^= /*Invocació*/StringImpl.hashCode(propertyName) + 702277456;
				/*Increment-decrement*/
				h ^= /*Invocació*/excludedAtts.GetHashCode() + 214451244;
				// A zero mix is replaced by TYPE_HASH so the cache stays distinguishable from "not
				// computed".
				hash /*Assignació*/= h != 0 ? h : TYPE_HASH;
			}
			/*Sortida*/return hash;
		}
		//-----------------------------------------------

		public new virtual /*throws*/ object MemberwiseClone()
		{/*JavaRemoved:JavaTypeExpression*/
			/*JavaRemoved:JavaTypeExpression*/ObjectImpl.clone(this);
			/*Sortida*/return base.MemberwiseClone();
		}
	}
}

namespace genrap.melvoro.impl.types
{
    /// <summary>
    /// Closed set of three variants. The constructor is private and this class creates only the
    /// three constants, with variants 0, 1 and 2.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ExcludeDirection : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// XORed with the variant-derived value in GetHashCode.
		/// </summary>
		private const int TYPE_HASH = 801669861;

		/// <summary>
		/// Read by the is methods: 0 is forward, 1 is backward, 2 is both.
		/// </summary>
		private readonly int variant;

		/// <summary>
		/// Shared forward instance, returned by every createForward call.
		/// </summary>
		private static readonly genrap.melvoro.impl.types.ExcludeDirection CONST_FORWARD = new ExcludeDirection(0);

		/// <summary>
		/// Shared backward instance, returned by every createBackward call.
		/// </summary>
		private static readonly genrap.melvoro.impl.types.ExcludeDirection CONST_BACKWARD = new ExcludeDirection(1);

		/// <summary>
		/// Shared both instance, returned by every createBoth call.
		/// </summary>
		private static readonly genrap.melvoro.impl.types.ExcludeDirection CONST_BOTH = new ExcludeDirection(2);

		private ExcludeDirection(int variant)
		{
			this.variant = variant;
		}

		/// <summary>
		/// Returns the shared constant instead of allocating, so repeated calls yield the same
		/// reference.
		/// </summary>
		public static genrap.melvoro.impl.types.ExcludeDirection createForward()
		{/*Return-Block*/
			/*Sortida*/
			return CONST_FORWARD;
		}

		public static genrap.melvoro.impl.types.ExcludeDirection createBackward()
		{/*Return-Block*/
			/*Sortida*/
			return CONST_BACKWARD;
		}

		public static genrap.melvoro.impl.types.ExcludeDirection createBoth()
		{/*Return-Block*/
			/*Sortida*/
			return CONST_BOTH;
		}

		/// <summary>
		/// Throws the error from Err.errM(this) unless the variant is one of the three known ones.
		/// The branches for known variants do nothing.
		/// </summary>
		public virtual void match()
		{/*If-Else-Block*/
			if (isForward())
			{
			}
			else if (isBackward())
			{
			}
			else if (isBoth())
			{
			}
			else
			{
				/*Throw*/
				throw /*Invocació*/Err.errM((object)this);
			}
		}


        /// <summary>
        /// True only for variant 0.
        /// </summary>
        public virtual bool isForward()
        {/*Return-Block*/
            /*Sortida*/
            return variant == 0;
        }

        /// <summary>
        /// True only for variant 1.
        /// </summary>
        public virtual bool isBackward()
        {/*Return-Block*/
            /*Sortida*/
            return variant == 1;
        }

        /// <summary>
        /// True only for variant 2.
        /// </summary>
        public virtual bool isBoth()
        {/*Return-Block*/
            /*Sortida*/
            return variant == 2;
        }


        /// <summary>
        /// Maps the variant to "forward", "backward" or "both". Any other variant throws
        /// SchemaException.err().
        /// </summary>
        public override string ToString()
        {/*If-Block*/
            if (isForward())
            {
                /*Sortida*/
                return "forward";
            }
            /*If-Block*/

            if (isBackward())
            {
                /*Sortida*/
                return "backward";
            }
            /*If-Block*/

            if (isBoth())
            {
                /*Sortida*/
                return "both";
            }
            /*Throw*/

            throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Compares variant numbers, not references, and null gives false.
        /// </summary>
        public virtual bool eq(genrap.melvoro.impl.types.ExcludeDirection obj)
        {/*If-Block*/
            if (obj == null)
            {
                /*Sortida*/
                return false;
            }
            /*Return-Block*/

            /*Sortida*/
            return variant == obj.variant;
        }

        /// <summary>
        /// The type test guards the cast, so a non-ExcludeDirection argument gives false.
        /// </summary>
        public override bool Equals(object obj)
        {/*Return-Block*/
            /*Sortida*/
            return obj is genrap.melvoro.impl.types.ExcludeDirection && eq((genrap.melvoro.impl.types.ExcludeDirection)obj);
        }

		/// <summary>
		/// Depends only on variant, the same field eq compares.
		/// </summary>
		public override int GetHashCode()
		{ /*Return-Block*/
			// + binds tighter than ^, so this is (variant*(variant-79)+1601) ^ TYPE_HASH. Variant
			// 0 gives 1601, variant 1 gives -78+1601 = 1523, and variant 2 gives -154+1601 = 1447.
			// Each is then XORed with the same seed, so the three hashes differ.
			return /*Entrada*/variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}
		//-----------------------------------------------

		public new virtual /*throws*/ object MemberwiseClone()
		{/*JavaRemoved:JavaTypeExpression*/
			/*JavaRemoved:JavaTypeExpression*/ObjectImpl.clone(this);
			/*Sortida*/return base.MemberwiseClone();
		}
	}
}

namespace genrap.melvoro.impl.types
{
    /// <summary>
    /// Immutable ordered list of ExcludedRelsOfProperty over an ObjectArray, with the same
    /// operations and delegation as ExcludedAttrsIndex.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ExcludedRelsIndex : schema.runtime.datatypes.ImmObject
	{
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

		/// <summary>
		/// Shared empty index over ObjectArray.ZERO.
		/// </summary>
		public static readonly genrap.melvoro.impl.types.ExcludedRelsIndex EMPTY = new genrap.melvoro.impl.types.ExcludedRelsIndex();

		private ExcludedRelsIndex(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}

		public ExcludedRelsIndex()
			: this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}

		/// <summary>
		/// Delegates to ObjectArray.Equals. obj must be non-null, which Equals ensures through its
		/// type test.
		/// </summary>
		public virtual bool eq(genrap.melvoro.impl.types.ExcludedRelsIndex obj)
		{
			return arr.Equals((object)obj.arr);
		}

		public override bool Equals(object obj)
		{/*Return-Block*/
			/*Sortida*/return obj is genrap.melvoro.impl.types.ExcludedRelsIndex && eq((genrap.melvoro.impl.types.ExcludedRelsIndex)obj);
		}

		public virtual int size()
		{/*Return-Block*/
			/*Sortida*/return arr.size();
		}

		/// <summary>
		/// Appends a non-null element and wraps the resulting array in a new index.
		/// </summary>
		public virtual genrap.melvoro.impl.types.ExcludedRelsIndex add(genrap.melvoro.impl.types.ExcludedRelsOfProperty elem)
		{/*Entrada*/SchemaException.ensure(elem != null);
			/*Return-Block*/
			/*Sortida*/return new genrap.melvoro.impl.types.ExcludedRelsIndex(arr.add((object)elem));
		}

		public virtual genrap.melvoro.impl.types.ExcludedRelsIndex put(int i, genrap.melvoro.impl.types.ExcludedRelsOfProperty elem)
		{/*Entrada*/SchemaException.ensure(elem != null);
			/*Return-Block*/
			/*Sortida*/return new genrap.melvoro.impl.types.ExcludedRelsIndex(arr.put(i, (object)elem));
		}

		public virtual genrap.melvoro.impl.types.ExcludedRelsIndex insert(int pos, genrap.melvoro.impl.types.ExcludedRelsOfProperty elem)
		{/*Entrada*/SchemaException.ensure(elem != null);
			/*Return-Block*/
			/*Sortida*/return new genrap.melvoro.impl.types.ExcludedRelsIndex(arr.insert(pos, (object)elem));
		}

		public virtual genrap.melvoro.impl.types.ExcludedRelsIndex remove(int index)
		{/*Return-Block*/
			/*Sortida*/return new genrap.melvoro.impl.types.ExcludedRelsIndex(arr.remove(index));
		}

		public virtual genrap.melvoro.impl.types.ExcludedRelsIndex move(int oldpos, int newpos)
		{/*Return-Block*/
			/*Sortida*/return new genrap.melvoro.impl.types.ExcludedRelsIndex(arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Adds obj's elements after this one's in their original order. It returns this itself
		/// when obj is empty, and obj must be non-null.
		/// </summary>
		public virtual genrap.melvoro.impl.types.ExcludedRelsIndex concat(genrap.melvoro.impl.types.ExcludedRelsIndex obj)
		{/*Declaració*/
			/*Variable*/genrap.melvoro.impl.types.ExcludedRelsIndex ret;
			ret /*Assignació*/= this;
			/*For-Block*/
			for (int i = 0; i < obj.size(); i++)
			{
				/*Assignació*/
				ret /*Assignació*/= ret.add(obj.get(i));
			}
			/*Sortida*/
			return ret;
		}

		/// <summary>
		/// The cast holds for elements stored through add, put or insert, which accept only
		/// ExcludedRelsOfProperty.
		/// </summary>
		public virtual genrap.melvoro.impl.types.ExcludedRelsOfProperty get(int ix)
		{/*Declaració*/
			/*Variable*/genrap.melvoro.impl.types.ExcludedRelsOfProperty ret;
			ret /*Assignació*/= (genrap.melvoro.impl.types.ExcludedRelsOfProperty)arr.get(ix);
			/*Sortida*/return ret;
		}

		public virtual int find(genrap.melvoro.impl.types.ExcludedRelsOfProperty elem)
		{/*Return-Block*/
			/*Sortida*/return arr.find((object)elem);
		}

		/// <summary>
		/// Produces "[x, y]" in index order, or "[]" when empty.
		/// </summary>
		public override string ToString()
		{/*Declaració*/
			/*Variable*/java.lang.StringBuffer buffer;
			//Object-type-expression
			buffer /*Assignació*/= new java.lang.StringBuffer();
			/*Invocació*/buffer.append("[");
			/*For-Block*/
			for (int i = 0; i < size(); i++)
			{
				buffer.append(/*Invocació*/(object)this.get(i));
				/*If-Block*/
				if (i < size() - 1)
				{
					// Skipped after the last element, so no trailing separator appears.
					buffer.append(", ");
				}
			}
			/*Invocació*/buffer.append("]");
			/*Sortida*/return buffer.ToString();
		}

		/// <summary>
		/// Follows ObjectArray's hash, consistent with eq delegating to ObjectArray.Equals.
		/// </summary>
		public override int GetHashCode()
		{/*Return-Block*/
			/*Sortida*/return arr.GetHashCode();
		}
		//-----------------------------------------------

		public new virtual /*throws*/ object MemberwiseClone()
		{/*JavaRemoved:JavaTypeExpression*/
			/*JavaRemoved:JavaTypeExpression*/ObjectImpl.clone(this);
			/*Sortida*/return base.MemberwiseClone();
		}
	}
}

namespace genrap.melvoro.impl.types
{
    /// <summary>
    /// Immutable record pairing a property name with an ExcludedRelsWithDirectionsDict. It follows
    /// the same pattern as ExcludedAttrsOfProperty.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ExcludedRelsOfProperty : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seed for GetHashCode and fallback when the mixed hash is zero.
		/// </summary>
		private const int TYPE_HASH = -981517328;

		/// <summary>
		/// Lazy hash cache, where zero means not computed.
		/// </summary>
		private int hash = 0;

		private readonly string propertyName;

		/// <summary>
		/// Non-null in instances from create and setExcludedRels, and compared with the
		/// dictionary's order-independent eq.
		/// </summary>
		private readonly genrap.melvoro.impl.types.ExcludedRelsWithDirectionsDict excludedRels;

		private ExcludedRelsOfProperty(string propertyName, genrap.melvoro.impl.types.ExcludedRelsWithDirectionsDict excludedRels)
		{
			hash = 0;
			this.propertyName = propertyName;
			this.excludedRels = excludedRels;
		}

		/// <summary>
		/// Rejects a null name or dictionary before construction.
		/// </summary>
		public static genrap.melvoro.impl.types.ExcludedRelsOfProperty create(string propertyName, genrap.melvoro.impl.types.ExcludedRelsWithDirectionsDict excludedRels)
		{
			/*Entrada*/SchemaException.ensure(propertyName != null);
			/*Entrada*/SchemaException.ensure(excludedRels != null);
			/*Sortida*/return new genrap.melvoro.impl.types.ExcludedRelsOfProperty(propertyName, excludedRels);
		}

		public virtual string getPropertyName()
		{
			return propertyName;
		}

		public virtual genrap.melvoro.impl.types.ExcludedRelsWithDirectionsDict getExcludedRels()
		{
			return excludedRels;
		}

		/// <summary>
		/// Copy-with for the name. The dictionary reference is carried over unchanged.
		/// </summary>
		public virtual genrap.melvoro.impl.types.ExcludedRelsOfProperty setPropertyName(string propertyName)
		{
			/*Entrada*/SchemaException.ensure(propertyName != null);
			/*Sortida*/return new genrap.melvoro.impl.types.ExcludedRelsOfProperty(propertyName, excludedRels);
		}

		/// <summary>
		/// Copy-with for the dictionary. A null dictionary fails the ensure check.
		/// </summary>
		public virtual genrap.melvoro.impl.types.ExcludedRelsOfProperty setExcludedRels(genrap.melvoro.impl.types.ExcludedRelsWithDirectionsDict excludedRels)
		{
			/*Entrada*/SchemaException.ensure(excludedRels != null);
			/*Sortida*/return new genrap.melvoro.impl.types.ExcludedRelsOfProperty(propertyName, excludedRels);
		}

		public override bool Equals(object obj)
		{/*Return-Block*/
			/*Sortida*/return obj is genrap.melvoro.impl.types.ExcludedRelsOfProperty && eq((genrap.melvoro.impl.types.ExcludedRelsOfProperty)obj);
		}

		/// <summary>
		/// Null gives false and the same reference gives true. Otherwise both the names and the
		/// dictionaries must be equal.
		/// </summary>
		public virtual bool eq(genrap.melvoro.impl.types.ExcludedRelsOfProperty obj)
		{/*If-Block*/
			/*Entrada*/if (obj == null)
			{
				/*Sortida*/return false;
			}
			/*If-Block*/
			if ((object)this == (object)obj)
			{
				/*Sortida*/return true;
			}
			/*Sortida*/return eqPropertyName(this, obj) && eqExcludedRels(this, obj);
		}
		//-----------------------------------------------

		private static bool eqPropertyName(genrap.melvoro.impl.types.ExcludedRelsOfProperty o1, genrap.melvoro.impl.types.ExcludedRelsOfProperty o2)
		{/*Obtenció*/
			/*Variable*/string e1 = o1.getPropertyName();
			/*Obtenció*/
			/*Variable*/string e2 = o2.getPropertyName();
			/*Sortida*/return
				/*If-Block*/
			/*Entrada*/(e1 == null) ?
				/*Entrada*/e2 == null
				/*If-Else-Block*/:
			/*Entrada*/e2 != null && StringImpl.equals(e1, (object)e2);
		}
		//-----------------------------------------------

		private static bool eqExcludedRels(genrap.melvoro.impl.types.ExcludedRelsOfProperty o1, genrap.melvoro.impl.types.ExcludedRelsOfProperty o2)
		{/*Obtenció*/
			/*Variable*/genrap.melvoro.impl.types.ExcludedRelsWithDirectionsDict e1 = o1.getExcludedRels();
			/*Obtenció*/
			/*Variable*/genrap.melvoro.impl.types.ExcludedRelsWithDirectionsDict e2 = o2.getExcludedRels();
			/*Sortida*/return
				/*If-Block*/
			/*Entrada*/(e1 == null) ?
				/*Entrada*/e2 == null
				/*If-Else-Block*/:
			/*Entrada*/e2 != null && e1.eq(e2);
		}
		//-----------------------------------------------

		public override string ToString()
		{/*Declaració*/
			/*Variable*/java.lang.StringBuffer buffer;
			//Object-type-expression
			buffer /*Assignació*/= new java.lang.StringBuffer();
			/*Invocació*/buffer.append("{");
			/*Invocació*/buffer.append("propertyName=");
			/*Invocació*/buffer.append(getPropertyName());
			/*Invocació*/buffer.append(", ");
			/*Invocació*/buffer.append("excludedRels=");
			/*Invocació*/buffer.append((object)getExcludedRels());
			/*Invocació*/buffer.append("}");
			/*Sortida*/return buffer.ToString();
		}

		/// <summary>
		/// Computed from the same two fields eq compares.
		/// </summary>
		public override int GetHashCode()
		{/*If-Block*/
			if (hash == 0)
			{
				/*Declaració*/
				/*Variable*/int h;
				// Seed XOR (name hash plus a constant) XOR (dictionary hash plus a constant).
				h /*Assignació*/= TYPE_HASH;
				/*Increment-decrement*/h ^= /*Invocació*/StringImpl.hashCode(propertyName) + 702277456;
				/*Increment-decrement*/
				h ^= /*Invocació*/excludedRels.GetHashCode() + 214943028;
				// Keeps the cached value non-zero by substituting TYPE_HASH.
				hash /*Assignació*/= h != 0 ? h : TYPE_HASH;
			}
			/*Sortida*/return hash;
		}
		//-----------------------------------------------

		public new virtual /*throws*/ object MemberwiseClone()
		{/*JavaRemoved:JavaTypeExpression*/
			/*JavaRemoved:JavaTypeExpression*/ObjectImpl.clone(this);
			/*Sortida*/return base.MemberwiseClone();
		}
	}
}

namespace genrap.melvoro.impl.types
{
    /// <summary>
    /// Immutable dictionary of ExcludedRelWithDirection values keyed by getRelName(), stored in an
    /// ObjectRecord. Equality and hashing do not depend on iteration order.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ExcludedRelsWithDirectionsDict : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty dictionary, returned by create().
		/// </summary>
		public static readonly genrap.melvoro.impl.types.ExcludedRelsWithDirectionsDict EMPTY = new genrap.melvoro.impl.types.ExcludedRelsWithDirectionsDict();

		/// <summary>
		/// Returned as the hash when the XOR of the value hashes is zero, such as for an empty
		/// dictionary.
		/// </summary>
		private const int TYPE_HASH = 1986975796;

		/// <summary>
		/// Maps relation names to ExcludedRelWithDirection values, as put stores them.
		/// </summary>
		private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

		/// <summary>
		/// Lazy hash cache, where zero means not computed.
		/// </summary>
		private int hash = 0;

		private ExcludedRelsWithDirectionsDict(schema.runtime.@internal.datatypes.ObjectRecord map)
		{
			hash = 0;
			this.map = map;
		}

		/// <summary>
		/// Private, so outside code obtains an empty dictionary only through EMPTY or create().
		/// </summary>
		private ExcludedRelsWithDirectionsDict()
			: this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
		{
		}

		/// <summary>
		/// Returns the shared instance; no new dictionary is built.
		/// </summary>
		public static genrap.melvoro.impl.types.ExcludedRelsWithDirectionsDict create()
		{/*Sortida*/
			return genrap.melvoro.impl.types.ExcludedRelsWithDirectionsDict.EMPTY;
		}

		/// <summary>
		/// Null gives false, the same reference gives true, and different sizes give false. Then
		/// each value of this is looked up in obj by its relation name, and a missing or unequal
		/// value gives false. For example, {r1: A, r2: B} and {r2: B, r1: A} have equal sizes and
		/// each lookup matches, so the result is true whatever the iteration order.
		/// </summary>
		public virtual bool eq(genrap.melvoro.impl.types.ExcludedRelsWithDirectionsDict obj)
		{/*Declaració*/
			/*Variable*/genrap.melvoro.impl.types.ExcludedRelsWithDirectionsDict obj1;
			// Alias for this, used only to derive each value's lookup key.
			obj1 /*Assignació*/= this;
			/*If-Block*/
			if (obj == null)
			{
				/*Sortida*/
				return false;
			}
			/*If-Block*/
			if ((object)this == (object)obj)
			{
				/*Sortida*/
				return true;
			}
			/*If-Block*/
			if (map.size() != obj.map.size())
			{
				/*Sortida*/
				return false;
			}
			/*Foreach*/
			/*For-Block*/
			for (java.util.Iterator allElems /*For-Inici*/= map./*Invocació*/iterator(); allElems./*Invocació*/hasNext(); /*For-Final*/)
			{
// es deixa la variable del foreach en el lloc que toca DECLARACIÓ a nivell de For
// es deixa en el lloc que toca la variable de l'iterador
// inicialització de la variable del foreach a nivell de For
/*Declaració*/
				/*Variable*/object o1 /*For-Inici*/= ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)allElems./*Invocació*/next()).value;	
// declaració i crida sense assignació
/*Declaració*/
				/*Variable*/genrap.melvoro.impl.types.ExcludedRelWithDirection o11;
// declaració i crida amb assignació, no tenim expressió de tipus de variable a l'assignació
o11 = /*Invocació*/castElem(o1);
/*Obtenció*/
				/*Variable*/genrap.melvoro.impl.types.ExcludedRelWithDirection o21 = /*Invocació*/obj.tryGet(/*Invocació*/obj1.getKey(o11));
/*If-Block*/
				if (o21 == null)
				{
					/*Sortida*/
					return false;
				}
				/*If-Block*/
				if (!eqElem(o11, o21))
				{
					/*Sortida*/
					return false;
				}
			}
			/*For-Final*/
			/*Sortida*/
			return true;
		}
		//-----------------------------------------------

		private static bool eqElem(genrap.melvoro.impl.types.ExcludedRelWithDirection o1, genrap.melvoro.impl.types.ExcludedRelWithDirection o2)
		{/*Return-Block*/
			/*Sortida*/
			return
				/*If-Block*/
				(o1 == null) ?
					/*Entrada*/o2 == null
					/*If-Else-Block*/:
					/*Entrada*/
					o2 != null && o1.eq(o2);
		}

		/// <summary>
		/// The type test guards the cast, so other types and null give false.
		/// </summary>
		public override bool Equals(object obj)
		{/*Return-Block*/
			/*Sortida*/
			return
				/*If-Block*/
				(obj is genrap.melvoro.impl.types.ExcludedRelsWithDirectionsDict) &&
				    /*Entrada*/eq((genrap.melvoro.impl.types.ExcludedRelsWithDirectionsDict)obj);
		}
		
		/// <summary>
		/// Checks key presence through ObjectRecord.hasField.
		/// </summary>
		public virtual bool hasKey(string key)
		{/*Return-Block*/
			/*Sortida*/
			return map.hasField(key);
		}

		/// <summary>
		/// Cast helper for map values, which are stored only through put as
		/// ExcludedRelWithDirection.
		/// </summary>
		private static genrap.melvoro.impl.types.ExcludedRelWithDirection castElem(object obj)
		{/*Declaració*/
			/*Variable*/genrap.melvoro.impl.types.ExcludedRelWithDirection ret;
			ret /*Assignació*/= (genrap.melvoro.impl.types.ExcludedRelWithDirection)obj;
			/*Sortida*/return ret;
		}

		/// <summary>
		/// Casts whatever map.get returns. eq treats a null result as "key absent".
		/// </summary>
		public virtual genrap.melvoro.impl.types.ExcludedRelWithDirection tryGet(string key)
		{/*Declaració*/
			/*Variable*/object o;
			o /*Assignació*/= map.get(key);
			/*Return-Block*/
			/*Sortida*/return (genrap.melvoro.impl.types.ExcludedRelWithDirection)o;
		}

		/// <summary>
		/// Returns the values in a new array, in map iteration order.
		/// </summary>
		public virtual genrap.melvoro.impl.types.ExcludedRelWithDirection[] getAll()
		{/*Declaració*/
			/*Variable*/genrap.melvoro.impl.types.ExcludedRelWithDirection[] arr;
			/*Variable*/int i;
			/*Declaració*/
			/*Variable*/int n;
			// Sizes the array exactly, so the loop below fills every slot.
			n /*Assignació*/= map.size();
			/*If-Block*/
			if (n < 0)
			{
				/*Throw*/
				throw new java.lang.NegativeArraySizeException();
			}
			// A fresh array on each call, so writing to its slots does not change the dictionary.
			arr /*Assignació*/= new genrap.melvoro.impl.types.ExcludedRelWithDirection[n];
			i /*Assignació*/= 0;
/*Foreach*/
			/*For-Block*/
			for (java.util.Iterator allElems /*For-Inici*/= map./*Invocació*/iterator(); allElems./*Invocació*/hasNext(); /*For-Final*/)
			{
// es deixa la variable del foreach en el lloc que toca DECLARACIÓ a nivell de For
// es deixa en el lloc que toca la variable de l'iterador
// inicialització de la variable del foreach a nivell de For
/*Declaració*/
				/*Variable*/object o /*For-Inici*/= ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)allElems./*Invocació*/next()).value;	
// declaració i crida amb assignació, no tenim expressió de tipus de variable a l'assignació
arr[i++] = /*Invocació*/castElem(o);
			}
			/*For-Final*/
			/*Return-Block*/
			/*Sortida*/return arr;
		}

		/// <summary>
		/// Number of entries, which is also the length of the array getAll returns.
		/// </summary>
		public virtual int size()
		{/*Return-Block*/
			/*Sortida*/return map.size();
		}

		/// <summary>
		/// Stores elem under its relation name and returns a new dictionary. elem and its relation
		/// name must both be non-null.
		/// </summary>
		public virtual genrap.melvoro.impl.types.ExcludedRelsWithDirectionsDict put(genrap.melvoro.impl.types.ExcludedRelWithDirection elem)
		{/*Declaració*/
			/*Variable*/genrap.melvoro.impl.types.ExcludedRelsWithDirectionsDict obj;
			// Alias for this, used to compute the key.
			obj /*Assignació*/= this;
			/*Entrada*/SchemaException.ensure(elem != null && obj./*Entrada*/getKey(elem) != null);
			/*Return-Block*/
			/*Sortida*/return new genrap.melvoro.impl.types.ExcludedRelsWithDirectionsDict(obj./*Entrada*/map.put(obj./*Invocació*/getKey(elem), (object)elem));
		}

		/// <summary>
		/// The key for put and for the lookups in eq is the relation name, so entries with
		/// different names are treated as different keys.
		/// </summary>
		private string getKey(genrap.melvoro.impl.types.ExcludedRelWithDirection elem)
		{/*Return-Block*/
			/*Sortida*/return elem.getRelName();
		}

		/// <summary>
		/// Removes the entry for key. A null key is rejected before ObjectRecord.removeKey is
		/// called.
		/// </summary>
		public virtual genrap.melvoro.impl.types.ExcludedRelsWithDirectionsDict remove(string key)
		{/*Entrada*/SchemaException.ensure(key != null);
			/*Return-Block*/
			return new genrap.melvoro.impl.types.ExcludedRelsWithDirectionsDict(map.removeKey(key));
		}

		/// <summary>
		/// Renders the values as "[x, y]" in getAll order, and "[]" when empty.
		/// </summary>
		public override string ToString()
		{/*Declaració*/
			/*Variable*/genrap.melvoro.impl.types.ExcludedRelWithDirection[] all;
			all /*Assignació*/= getAll();
			/*Declaració*/
			/*Variable*/java.lang.StringBuffer buffer;
			//Object-type-expression
			buffer /*Assignació*/= new java.lang.StringBuffer();
			/*Invocació*/buffer.append("[");
			/*For-Block*/
			for (int i = 0; i < all.Length; i++)
			{
				// Each value is appended through its own ToString.
				buffer.append((object)all[i]);
				/*If-Block*/
				if (i < size() - 1)
				{
					// size() equals all.Length here, so the separator is skipped only after the
					// last value.
					buffer.append(", ");
				}
			}
			/*Invocació*/buffer.append("]");
			/*Return-Block*/
			/*Sortida*/return buffer.ToString();
		}

		/// <summary>
		/// XOR of the value hashes. XOR is commutative, so iteration order does not matter, which
		/// matches eq's order-independent comparison.
		/// </summary>
		public override int GetHashCode()
		{/*If-Block*/
			if (hash == 0)
			{
				/*Declaració*/
				/*Variable*/int hashcode;
				// hash is zero inside this branch, so accumulation starts at 0. For example,
				// values hashing to 5 and 3 give 5^3 = 6, and an empty map leaves 0, which becomes
				// TYPE_HASH.
				hashcode /*Assignació*/= hash;
				/*Foreach*/
				/*For-Block*/
				for (java.util.Iterator allElems /*For-Inici*/= map./*Invocació*/iterator(); allElems./*Invocació*/hasNext(); /*For-Final*/)
				{
// es deixa la variable del foreach en el lloc que toca DECLARACIÓ a nivell de For
// es deixa en el lloc que toca la variable de l'iterador
// inicialització de la variable del foreach a nivell de For
/*Declaració*/
					/*Variable*/object o /*For-Inici*/= ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)allElems./*Invocació*/next()).value;	
// declaració i crida sense assignació
hashcode ^= o is string ? /*Invocació*/StringImpl.hashCode((string)o) : /*Invocació*/ObjectImpl.hashCode(o);
				}
				/*For-Final*/
				hash /*Assignació*/= hashcode != 0 ? hashcode : TYPE_HASH;
			}
			/*Return-Block*/
			/*Sortida*/return hash;
		}
		//-----------------------------------------------

		public new virtual /*throws*/ object MemberwiseClone()
		{/*JavaRemoved:JavaTypeExpression*/
			/*JavaRemoved:JavaTypeExpression*/ObjectImpl.clone(this);
			/*Sortida*/return base.MemberwiseClone();
		}
	}
}
