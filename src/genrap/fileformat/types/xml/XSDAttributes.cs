using System;

namespace genrap.fileformat.types.xml
{
    /// <summary>
    ///	<p>A symbolic map with unique keys that has a entry limit uninitialized,
    ///	    only strings for keys, and values of type XSDAttribute.</p>
    /// </summary>
    public class XSDAttributes : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Shared empty instance; create() and a fresh Constr both start from it, so an empty map
        /// built either way is the same object.
        /// </summary>
        public static readonly XSDAttributes EMPTY = new XSDAttributes();

        /// <summary>
        /// Stored in place of a computed hash of zero, so that an empty map still gets a non-zero
        /// cached value.
        /// </summary>
        private const int TYPE_HASH = -1755194656;

        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(XSDAttributes));

        public const String TYPE_NAME = "XSDAttributes";

        private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

        /// <summary>
        /// Zero means the hash has not been computed yet; GetHashCode never stores zero, so the
        /// cache is filled at most once per instance.
        /// </summary>
        private int hash;

        /// <summary>
        /// Every instance is immutable: put and remove return a new XSDAttributes over the updated
        /// record and leave this one unchanged, so instances can be shared freely.
        /// </summary>
        private XSDAttributes(schema.runtime.@internal.datatypes.ObjectRecord map)
        {
            hash = 0;
            this.map = map;
            return;
        }

        // default constructor
        private XSDAttributes() : 
                this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
        {
            return;
        }

        /// <returns>  constructed XSDAttributes </returns>
        public static XSDAttributes create()
        {
            return EMPTY;
        }

        /// <param name="obj">  the comparison partner </param>
        /// <returns>  true if <code>this</code> is equal to <code>obj</code>, otherwise false </returns>
        public virtual bool eq(XSDAttributes obj)
        {
			XSDAttributes attributes = this;
            if (obj == null)
            {
                return false;
			}
            if ((object)this == (object)obj)
            {
                return true;
			}
            // Equal sizes plus every key of this map being present in obj with an equal value
            // means both maps hold the same key set, since keys are unique.
            if (map.size() != obj.map.size())
            {
                return false;
            }
			java.util.Iterator iter = map.iterator();
            while (iter.hasNext())
            {
                Object obj1 = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value;
				XSDAttribute xSDAttribute = castElem(obj1);
				// Looks up by the element's name rather than by the record key, which relies on
				// put always storing each element under getKey(elem).
				XSDAttribute xSDAttribute1 = obj.tryGet(attributes.getKey(xSDAttribute));
                if (xSDAttribute1 == null)
                {
                    return false;
                }
                if (!eqElem(xSDAttribute, xSDAttribute1))
                {
                    return false;
                }
            }
            return true;
        }

        private static bool eqElem(XSDAttribute o1, XSDAttribute o2)
        {
            return (o1 == null)?(o2 == null):(o2 != null && o1.eq(o2));
        }

        /// <returns>  true if and only if o is an XSDAttributes and equal to this </returns>
        /// <seealso> eq(XSDAttributes)
        /// </seealso>
        public override bool Equals(Object obj)
        {
            return obj is XSDAttributes && eq((XSDAttributes)obj);
        }

        /// <returns>  true if this map has an element with the given key </returns>
        public virtual bool hasKey(String key)
        {
            return map.hasField(key);
        }

        /// <summary>
        /// Every value in the record enters through put, which only accepts XSDAttribute, so this
        /// cast does not fail for values stored by this class.
        /// </summary>
        private static XSDAttribute castElem(Object obj)
        {
			XSDAttribute attribute = (XSDAttribute)obj;
            return attribute;
        }

        /// <param name="key">  the key of the element to get </param>
        /// <returns>  the element with the give key or
        /// 		null if key is not a key of this map </returns>
        /// <seealso> #getAll </seealso>
        public virtual XSDAttribute tryGet(String key)
        {
            return (XSDAttribute)map.get(key);
        }

        /// <returns>  an array containing all elements of this map
        /// 		in the order defined by the iterator </returns>
        /// <seealso> #tryGet </seealso>
        public virtual XSDAttribute[] getAll()
        {
			XSDAttribute[] XSDAttributeArray;
			int i_ndx;
			java.util.Iterator iter;
			Object obj;
			int i;

            i = map.size();
            // Kept for parity with the Java array-size rule; map.size() is not expected to be
            // negative here.
            if (i < 0)
            {
                throw new java.lang.NegativeArraySizeException();
            }
            XSDAttributeArray = new XSDAttribute[i];
            i_ndx = 0;
            iter = map.iterator();
            while (iter.hasNext())
            {
                obj = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value;
                // The array is filled in iterator order, which is the same order eq, ToString and
                // the traverser see.
                XSDAttributeArray[i_ndx++] = castElem(obj);
            }
            return XSDAttributeArray;
        }

        /// <returns>  the number of elements in this map </returns>
        public virtual int size()
        {
            return map.size();
        }

        /// <param name="elem">  the element to add </param>
        /// <returns>  an XSDAttributes that is like <code>this</code>,
        /// 		except that it has a mapping from the key of elem to elem </returns>
        /// <exception cref=""> java.lang.NullPointerException if elem is null or elem has a
        /// 		key that is null
        /// </exception>
        public virtual XSDAttributes put(XSDAttribute elem)
        {
			XSDAttributes attributes = this;
            // A null element or an element with a null name is rejected before the record is
            // touched, so the map never holds a null key.
            schema.runtime.err.SchemaException.ensure(elem != null && attributes.getKey(elem) != null);
            // An element whose name is already present replaces the old entry, because keys are
            // unique; the size stays the same.
            return new XSDAttributes(map.put(attributes.getKey(elem), elem));
        }

        private String getKey(XSDAttribute elem)
        {
            return elem.getName();
        }

        /// <param name="key">  the key of the element to remove </param>
        /// <returns>  an XSDAttributes that is like <code>this</code>,
        /// 	except that it has no mapping at key </returns>
        /// <exception cref=""> java.lang.NullPointerException if key is null
        /// </exception>
        public virtual XSDAttributes remove(String key)
        {
            // Removing a key that is not present still returns a new wrapper over whatever
            // removeKey yields.
            schema.runtime.err.SchemaException.ensure(key != null);
            return new XSDAttributes(map.removeKey(key));
        }

        /// <returns>  a string representation of <code>this</code> </returns>
        public override String ToString()
        {
			XSDAttribute[] XSDAttributeArray = getAll();
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
			stringBuffer.append("[");
			for (int i = 0; i < XSDAttributeArray.Length; i++)
			{
				stringBuffer.append((Object)XSDAttributeArray[i]);
				// size() equals the length of the array from getAll, so the separator is skipped
				// only after the last element, giving "[a, b]".
				if (i < size() - 1)
				{
					stringBuffer.append(", ");
				}
			}
			stringBuffer.append("]");
			return stringBuffer.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int num = hash;
				java.util.Iterator iter = map.iterator();
				while (iter.hasNext())
				{
					Object obj1 = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value;
					// XOR of the value hashes, so the result does not depend on iteration order,
					// which keeps it consistent with eq, which ignores order. Two equal values
					// cancel, but keys are unique, so this only matters when distinct attributes
					// hash the same.
					num ^= ((obj1 is String) ? com.ms.vjsharp.lang.StringImpl.hashCode((String) obj1) : com.ms.vjsharp.lang.ObjectImpl.hashCode(obj1));
				}
				// Replacing zero with TYPE_HASH keeps the zero-means-unset rule; for example an
				// empty map, or one whose hashes XOR to 0, caches -1755194656.
				hash = (num != 0) ? num : XSDAttributes.TYPE_HASH;
			}
			return hash;
		}

        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
        {
            
            return new schema.runtime.accessors.traversers.SchemaTraverser((schema.runtime.accessors.traversers.ArrayTraverser)new ElemsTraverser(this));
        }

        public static Constr constructor()
        {
            return new Constr();
        }

        public virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        ///	<p>An uninitialized constructor of type XSDAttributes.XSDAttributes
        /// </p>
        /// </summary>
        public class Constr
        {
            private XSDAttributes constructed;

            private bool isDone;

            public Constr()
            {
                constructed = XSDAttributes.EMPTY;
                isDone = false;
                return;
            }

            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
            {
                
                return new schema.runtime.accessors.constructors.UntypedConstr((schema.runtime.accessors.constructors.ArrayConstr)new ElemsConstr(this));
            }


            /// <summary>
            /// Only valid after done() on the constructor from asUntyped; before that it fails with
            /// a SchemaException.
            /// </summary>
            public virtual XSDAttributes dispose()
            {
                schema.runtime.err.SchemaException.ensure(isDone);
                return constructed;
            }

            public virtual System.Object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }


            public override String ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }


            public class ElemsConstr : schema.runtime.accessors.constructors.ArrayConstr
            {
                private XSDAttribute.Constr nextOrNull;

                private XSDAttributes.Constr owner;

                /// <summary>
                /// The element builder handed out last is disposed only when the next one is
                /// requested or on done(), so each element must be fully built before moving on.
                /// </summary>
                private void  disposePrevious()
                {
                    if (nextOrNull != null)
                    {
                        // Each finished element goes through put, so a later element with the same
                        // name replaces an earlier one.
                        owner.constructed = owner.constructed.put(nextOrNull.dispose());
                    }
                }


                public virtual schema.runtime.accessors.constructors.UntypedConstr nextElemConstr()
                {
                    disposePrevious();
                    nextOrNull = XSDAttribute.constructor();
                    return nextOrNull.asUntyped();
                }


                public virtual void  done()
                {
                    const bool doneValue = true;
                    // done() may be called once; a second call fails the ensure.
                    schema.runtime.err.SchemaException.ensure((owner.isDone?1:0) != (doneValue?1:0));
                    disposePrevious();
                    owner.isDone = true;
                }

                public ElemsConstr(XSDAttributes.Constr enclosingInstance)
                {
                    owner = enclosingInstance;
                    // getClass on a null reference throws, so a null enclosing instance fails at
                    // construction instead of on first use.
                    if (enclosingInstance == null)
                    {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(enclosingInstance);
                    }
                    nextOrNull = null;
                }

                public virtual System.Object MemberwiseClone()
                {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                public override String ToString()
                {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }
        }

        public class ElemsTraverser : schema.runtime.accessors.traversers.ArrayTraverser
        {
            private java.util.Iterator iter;

            private XSDAttributes owner;

            public virtual schema.runtime.accessors.traversers.SchemaTraverser next()
            {
                Object obj = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value;
                return castElem(obj).traverser();
            }


            public virtual bool hasNext()
            {
                return iter.hasNext();
            }

            public ElemsTraverser(XSDAttributes enclosingInstance)
            {
                owner = enclosingInstance;
                if (enclosingInstance == null)
                {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(enclosingInstance);
                }
                // The iterator is taken once at construction, so a traverser makes a single pass
                // and cannot be rewound.
                iter = owner.map.iterator();
            }
            public virtual System.Object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }


            public override String ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
	}
}
