/*
 * Holds an immutable set of XSDAttribute values keyed by each attribute's name, backed by an
 * ObjectRecord map. put and remove never touch the current instance; they wrap the record that the
 * map returns in a new XSDAttributes. Equality compares sizes and then looks up each element by
 * key, and the hash is an order-independent XOR cached in a field. The nested Constr builds a set
 * one attribute at a time through ConstrArray, and ArrayTraverserImpl walks the map entries,
 * handing out each element's own traverser.
 */
using java.util;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.types;
using genrap.fileformatold.types.xml;
using java.lang;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace genrap.fileformatold.types.xml
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class XSDAttributes : ImmObject
	{
		/// <summary>
		/// Shared empty set. create returns it, and every builder starts from it.
		/// </summary>
		public static readonly XSDAttributes EMPTY = new XSDAttributes();
		/// <summary>
		/// Fallback hash used only when the XOR of the element hashes is 0, such as for the empty
		/// set.
		/// </summary>
		const int TYPE_HASH = unchecked ((int)0x9761DAE0);

		public static readonly Schema SCHEMA = new Schema(typeof(XSDAttributes));
		public const string TYPE_NAME = "XSDAttributes";

		readonly ObjectRecord map;
		/// <summary>
		/// Cached hash, where 0 means not computed yet. It is not readonly because GetHashCode
		/// fills it on first use.
		/// </summary>
		int hash;
		XSDAttributes (ObjectRecord map) { hash = 0; this.map=map; }

		XSDAttributes () : this (ObjectRecord.ZERO) {}

		[JavaFlags(0x19)]
		public static XSDAttributes create () {
			return EMPTY; }

		public virtual bool eq (XSDAttributes obj)
		{
			XSDAttributes _this=this;

			if(obj==null) return false;
			if(((object)this==(object)obj)) return true;


			// Equal sizes plus every key of this set mapping to an equal element in obj means both
			// sets hold the same entries.
			if(map.size()!=obj.map.size()) return false;

			Iterator _iter=map.iterator();
			while(_iter.hasNext())
			{
				object _tmpElem=((ObjectRecord.Entry) _iter.next()).value;
				XSDAttribute _this_elem=castElem(_tmpElem);

				// Elements are looked up by key, so the result does not depend on the iteration
				// order of the two maps.
				XSDAttribute _obj_elem=obj.tryGet(_this.getKey(_this_elem));
				if(_obj_elem==null) return false;

				if(!eqElem(_this_elem,_obj_elem))
				return false;
			}
			return true;
		}

		private static bool eqElem(XSDAttribute o1, XSDAttribute o2)
		{
			// Both null counts as equal, and otherwise the comparison is delegated to
			// XSDAttribute.eq.
			return o1==null ? o2==null : (o2!=null && o1.eq(o2));
		}

		public override bool Equals(object obj)
		{
			return obj is XSDAttributes && eq((XSDAttributes) obj);
		}

		public virtual bool hasKey (string key) {
			return map.hasField(key); }

		private static XSDAttribute castElem(object obj) {
			XSDAttribute res=(XSDAttribute) obj;
			return res;
		}

		public virtual XSDAttribute tryGet (string key) {
			return (XSDAttribute) map.get(key); }

		/// <summary>
		/// The array length is the map size, and the array is filled in the map's iteration order,
		/// so getAll, ToString and the traverser all list elements in that same order.
		/// </summary>
		public virtual XSDAttribute[] getAll ()
		{
			XSDAttribute[] res=new XSDAttribute[map.size()];
			int i=0;

			for(Iterator _iter=map.iterator();_iter.hasNext();)
			{
				object _tmpElem=((ObjectRecord.Entry) _iter.next()).value;
				res[i++]=castElem(_tmpElem);
			}
			return res;
		}

		public virtual int size() {
			return map.size(); }

		public virtual XSDAttributes put (XSDAttribute elem)
		{
			XSDAttributes _this=this;

			// A non-null name is required because the name is the key.
			SchemaException.ensure(elem != null && _this.getKey(elem) != null);
			// The name goes through getKey both in the check and as the map key, so the key always
			// equals elem.getName().
			return new XSDAttributes (map.put(_this.getKey(elem), elem)); }

		private string getKey (XSDAttribute elem) {
			return elem.getName(); }

		public virtual XSDAttributes remove (string key)
		{
			// A null key is rejected before the map is touched.
			SchemaException.ensure(key != null);
			return new XSDAttributes (map.removeKey(key)); }

		public override string ToString()
		{
			XSDAttribute[] arr;
			StringBuffer sb=new StringBuffer();

			arr=getAll();
			sb.append("[");
			for(int i=0;i<arr.Length;++i)
			{
				sb.append(arr[i]);
				// A separator follows every element except the last. For example, three elements
				// give "[a, b, c]" and an empty set gives "[]".
				if(i<size()-1) sb.append(", ");
			}
			sb.append("]");

			return sb.ToString();
		}

		/// <summary>
		/// The hash is the XOR of the element hashes. It is independent of order, which matches eq,
		/// and is cached like XSDAttribute's hash.
		/// </summary>
		public override int GetHashCode()
		{
			// Example: element hashes 5 and 3 XOR to 6, which is stored. Two elements with equal
			// hashes XOR to 0, so that set is stored as TYPE_HASH, the same as the empty set.
			if(hash == 0)
			{
				int result = hash;
				for(Iterator _iter=map.iterator();_iter.hasNext();)
				{
					object elem=((ObjectRecord.Entry) _iter.next()).value;
					// Elements are XSDAttribute values, so the string branch never applies here.
					result ^= elem is string ? com.ms.vjsharp.lang.StringImpl.hashCode ((string) elem) : ObjectImpl.hashCode(elem);
				}
				hash = result != 0 ? result : TYPE_HASH;
			}
			return hash;
		}

		public virtual SchemaTraverser traverser() {
			// Exposes the set as an array whose items are the elements' own traversers.
			return new SchemaTraverser(new ArrayTraverserImpl(this)); }


		[JavaFlags(0x19)]
		public static Constr constructor() {return new Constr();}

		[JavaFlags(0x408005)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Use order: asUntyped, then nextElemConstr once per attribute, then done, then dispose.
		/// Calling dispose before done throws.
		/// </summary>
		[JavaFlags(0x29)]
		public class Constr
		{
		[JavaFlags(2)]
		public Constr()
		{
			constructed=EMPTY;
			isDone=false;
		}

		public virtual UntypedConstr asUntyped() {
			return new UntypedConstr(new ConstrArray(this)); }

		public virtual XSDAttributes dispose()
		{
			SchemaException.ensure(isDone);
			return constructed;
		}

		/// <summary>
		/// Starts at EMPTY and grows by one put for each attribute builder that is finished.
		/// Because put keys by name, the set rejects an attribute whose name is null.
		/// </summary>
		XSDAttributes constructed;
		bool isDone;
			[JavaFlags(0x20)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
			public class ConstrArray : schema.runtime.accessors.constructors.ArrayConstr
			{
				/// <summary>
				/// The attribute builder handed out most recently. It stays null until the first
				/// nextElemConstr call, so disposePrevious then inserts nothing.
				/// </summary>
				XSDAttribute.Constr nextOrNull;
				private XSDAttributes.Constr outer;
				void disposePrevious()
				{
					// Each attribute builder is finished and inserted when the next one starts or
					// when done is called.
					if(nextOrNull != null)
						outer.constructed = outer.constructed.put(nextOrNull.dispose());
				}
				/// <summary>
				/// Example: three calls followed by done. The first call inserts nothing, the
				/// second inserts the first attribute, the third inserts the second, and done
				/// inserts the third.
				/// </summary>
				public virtual UntypedConstr nextElemConstr()
				{
					disposePrevious();
					nextOrNull = XSDAttribute.constructor();
					return nextOrNull.asUntyped();
				}
				public virtual void done()
				{
                    // The XOR with true negates isDone, so the check passes only while isDone is
                    // false.
                    bool _tmpVar = true;
					// A second call to done fails.
					SchemaException.ensure(outer.isDone ^ _tmpVar);
					disposePrevious();
					outer.isDone = true;
				}
				public ConstrArray(Constr arg0)
				{
					outer = arg0;
					nextOrNull = null;
				}

				[JavaFlags(0x408005)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[JavaFlags(0x408001)]
				public override string ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}

		[JavaFlags(0x408005)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(0x408001)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}
		}

		[JavaFlags(0x20)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
		public class ArrayTraverserImpl : ArrayTraverser
		{
			/// <summary>
			/// The iterator is created once in the constructor, so each traverser makes a single
			/// pass over the entries.
			/// </summary>
			Iterator iter;
			private XSDAttributes outer;
			public virtual SchemaTraverser next()
			{
				// Each entry's value is cast to XSDAttribute, and the traverser of that attribute
				// is returned.
				return XSDAttributes.castElem (((ObjectRecord.Entry) iter.next()).value) .traverser(); }
			public virtual bool hasNext()
			{
				return iter.hasNext();
			}
			public ArrayTraverserImpl(XSDAttributes arg0)
			{
				outer = arg0;
				iter=outer.map.iterator();
			}

			[JavaFlags(0x408005)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(0x408001)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
