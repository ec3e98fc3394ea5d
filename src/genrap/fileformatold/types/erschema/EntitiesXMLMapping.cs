using System;
using schema.runtime;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using schema.runtime.@internal.datatypes;
using com.ms.vjsharp.lang;
using java.lang;
using genrap;
using Genrap = genrap;

namespace genrap.fileformatold.types.erschema
{
	/// <summary>O implementare a interfetei [EntitiesXMLMapping].</summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EntitiesXMLMapping : schema.runtime.datatypes.ImmObject
	{
		#region Structural Equivalence
		/// <summary>Testare egalitate, conform relatiei "== structurala"</summary>
		/// <param name="obj">Obiectul care este testat</param>
		/// <returns>true daca obj si obiectul curent sunt "== structural"</returns>
		public virtual bool eq(EntitiesXMLMapping obj) 
		{ 
			// The key of each element is computed with this instance's getKey, so both sides are
			// looked up by entity name.
			EntitiesXMLMapping that = this;
			if (obj == null) 
				return false;
			if (this == obj) 
				return true;
			// Sizes are compared first. With equal sizes, if every key here is found in obj with
			// an equal element, the key sets must match, so one pass in one direction is enough.
			if (this.map.size() != obj.map.size()) 
			{
				return false;
			}
			//"for each != structurala; false"
			java.util.Iterator it1 = this.map.iterator();
			while (it1.hasNext()) 
			{
				object elem1 = ((ObjectRecord.Entry)it1.next()).value;
				EntityXMLMapping compElem1 = EntitiesXMLMapping.castElem(elem1);
				// A name that is present here but missing in obj makes the two containers unequal.
				EntityXMLMapping compElem2 = obj.tryGet(that.getKey(compElem1));
				if (compElem2 == null) 
					return false;
				if (!EntitiesXMLMapping.eqElem(compElem1, compElem2)) 
					return false;
			}
			return true;
		}//eq
		/// <summary>eq pentru elementele colectiei.</summary>
		/// <param name="o1">primul element</param>
		/// <param name="o2">al doilea element</param>
		/// <returns>true daca primul element este egal structural cu al doilea element.</returns>
		private static bool eqElem(EntityXMLMapping o1, EntityXMLMapping o2)
		{
			// Two nulls are equal, and null never equals a non-null element. Otherwise the
			// element's own eq decides.
			return  null == o1? null == o2 : /* special case */
					null != o2 && o1.eq(o2);
		}//eqElem
		#endregion
			
		#region Equals si HashCode
		/// <summary>
		/// Rescrierea operatiei equals 
		/// </summary>
		/// <param name="obj">o instanta a clasei EntitiesXMLMapping cu care este comparata instanta curenta</param>
		/// <returns>true daca egal structural, false altfel</returns>
		public override bool Equals(object obj)
		{ return (obj is EntitiesXMLMapping) && eq((EntitiesXMLMapping)obj); }		
        #endregion
		#region Proprietate/Operatii specifice Map
		/// <summary>
		/// stabileste daca key apartine tipului EntitiesXMLMapping 
		/// </summary>
		/// <param name="key"> E parametrul prin care se face accesul la valoarea mapata </param>
		/// <returns> daca cheia apartine tipului EntitiesXMLMapping </returns>
		public virtual bool hasKey(string key)
		{ return map.hasField(key); }
		/// <summary>Transforma un element in [EntityXMLMapping].</summary>
		/// <param name="obj">elementul pentru transformare</param>
		/// <returns>elementul transformat in [EntityXMLMapping]</returns>
		private static EntityXMLMapping castElem(object obj)
		{
			EntityXMLMapping elem;
			elem = (EntityXMLMapping) obj;
			return elem;
		}//castElem
		/// <summary>
		/// Accesul la valoarea mapata de parametrul de intrare. Post: daca exista valoarea r returnat de metoda 
		/// hasKey!= null atunci parametrul de iesire returnat de operatia get este egal structural cu r
		/// </summary>
		/// <param name="key"> calea de acces </param>
		/// <returns> valoarea mapata de key </returns>
		public virtual EntityXMLMapping tryGet(string key)
		{ return (EntityXMLMapping) this.map.get(key); }
		/// <summary>
		/// Obtine toate elementele, in ordinea iteratiei.
		/// </summary>
		/// <returns>
		/// <c>[1,2,3]:entitiesXMLMapping.getAll()[0] = 1</c> .
		/// </returns>
		public virtual EntityXMLMapping[] getAll()
		{
			// The array is sized from the element count and filled in iterator order, one slot per
			// entry.
			int length = this.map.size();
			if (length<0)
			{
				throw new java.lang.NegativeArraySizeException();
			}
			EntityXMLMapping[] arr = new EntityXMLMapping[length];
			int i=0;
			java.util.Iterator it = this.map.iterator();
			while(it.hasNext())
			{
				// Entries hold the element as an untyped value, so each one is cast back before it
				// is stored.
				object elem = ((ObjectRecord.Entry) it.next()).value;
				arr[i] =  EntitiesXMLMapping.castElem(elem);
				i = i + 1;
			}
			return arr;
		}
		/// <summary>
		/// Obtine numarul de elemente continute
		/// </summary>
		/// <returns>dimensiune</returns>
		public virtual int size()
		{ return this.map.size(); }
		/// <summary>
		/// Insereaza un element. Pre: elem != null &amp; getKey(elem) != null Post: Parametrul de iesire al
		/// operatiei tryGet este elem
		/// </summary>
		/// <param name="elem">element</param>
		/// <returns>map-ul care contine pereche (key, elem)</returns>
		public virtual EntitiesXMLMapping put(EntityXMLMapping elem)
		{
			EntitiesXMLMapping that = this;
			// Both the element and its entity name must be non-null. The key is the entity name,
			// so elements with the same name share a key. A new container is returned and this one
			// is left unchanged.
			SchemaException.ensure(elem != null && that.getKey(elem) != null);
			return new EntitiesXMLMapping(this.map.put(that.getKey(elem), (object) elem));
		}
		/// <summary>Mapeaza un element - folosit in operatia put.</summary>
		/// <param name="elem">elementul - folosit in operatia put.</param>
		/// <returns>cheia elementului mapat.</returns>
		private string getKey(EntityXMLMapping elem)
		{ return elem.getEntityName(); }
		/// <summary>
		/// Sterge un element (daca exista) in container-ul EntitiesXMLMapping curent.
		/// Pre : key != null 
		/// </summary>
		/// <param name="key">cheia</param>
		/// <returns>container-ul</returns>
		public virtual EntitiesXMLMapping remove(string key)
		{ 
			SchemaException.ensure(key != null);
			// A new container is built from the result, and the current instance stays as it was.
			return new EntitiesXMLMapping(this.map.removeKey(key));
		}
		#endregion 
		#region LangOps
		/// <summary>Rescrierea operatiei toString.</summary>
		/// <returns>obiectul curent ca un string</returns>
		public  override string ToString()
		{
			EntityXMLMapping[] all = this.getAll();
			StringBuffer result = new StringBuffer();
			result.append("[");
			for (int i = 0; i < all.Length; i++) 
			{
				result.append(all[i]);
				// The separator goes after every element except the last, so three elements print
				// as "[a, b, c]" and an empty container prints as "[]".
				if (i < this.size() - 1)
					result.append(", ");
			}
			result.append("]");
			return result.ToString();
		}//toString
		#endregion 

		#region Immutable&VT
		/// <summary>
		/// Rescrierea operatiei hashCode. Asigura consitenta cu operatia eq, invarianta in timp
		/// si rapiditate in calculul valorii: (hashCode nu in mod obligatoriu egal pentru doua obiecte structural diferite)
		/// Valoarea este combinatia (xor) codurilor elementelor; daca rezultatul este 0 se foloseste TYPE_HASH.
		/// </summary>
		/// <returns>hasCode pentru map</returns>
		public  override int GetHashCode()
		{ 
			// A hash of 0 means it has not been computed yet. The container is immutable, so the
			// value is computed once and cached.
			if (this.hash == 0) 
			{
				int h = this.hash;
				java.util.Iterator it = this.map.iterator();
				while (it.hasNext()) 
				{
					object elem = ((ObjectRecord.Entry)it.next()).value;
					// Xor does not depend on order, which fits eq, since eq also ignores iteration
					// order. Two elements with equal hashes cancel each other out.
					h = h ^ (elem is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)elem) : com.ms.vjsharp.lang.ObjectImpl.hashCode(elem));
				}
				// If the xor comes out as 0, for example with an empty container or two cancelling
				// elements, TYPE_HASH is stored instead. That keeps 0 free as the "not computed"
				// marker.
				this.hash = (h != 0) ? h : EntitiesXMLMapping.TYPE_HASH;
			}
			return this.hash;
		}//hashCode
		/// <summary>
		/// EMPTY: obiectul nul pentru tipul EntitiesXMLMapping
		/// </summary>
		public static readonly EntitiesXMLMapping EMPTY = new EntitiesXMLMapping();

		/// <summary>Constructorul primar</summary>
		/// <param name="map">container-ul care mapeaza ENTITY_NAME-EntityXMLMapping</param>
		private EntitiesXMLMapping(ObjectRecord map)
		{
			// Every new instance starts with no cached hash.
			this.hash = 0;
			this.map = map;
		}//constructor

		/// <summary>Constructor pentru obiectul gol</summary>
		private EntitiesXMLMapping() : this(ObjectRecord.ZERO)
		{
		}//constructor

		/// <summary>Un cod caracteristic tipului</summary>
		private const int TYPE_HASH = -884453512;

		/// <summary>Schema tipului</summary>
		public static readonly Schema SCHEMA = new Schema(typeof(EntitiesXMLMapping));

		/// <summary>Container-ul elementelor, dupa numele entitatii</summary>
		private readonly ObjectRecord map;

		/// <summary>hashcode</summary>
		int hash;

		/// <summary>Numele tipului</summary>
		public const string TYPE_NAME = "EntitiesXMLMapping";
		
		/// <summary>Metoda Singleton, pentru EMPTY</summary>
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static EntitiesXMLMapping create()
		{ return EntitiesXMLMapping.EMPTY; }
		#endregion

		#region Traverser
		/// <summary>Builder pentru [EntitiesXMLMapping]</summary>
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class Constr
		{
			/// <summary>Obiectul construit pana acum.</summary>
			private EntitiesXMLMapping constructed;
			/// <summary>Constructia s-a terminat?</summary>
			private bool isDone;

			/// <summary>Constructorul.</summary>
			[com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr()
			{ constructed = EntitiesXMLMapping.EMPTY; isDone = false; }
			/// <summary>Va fi apelata metoda dispose() la final de constructie.</summary>
			public virtual UntypedConstr asUntyped()
			{ return new UntypedConstr((ArrayConstr) new ArrayConstrImpl(this)); }
			/// <summary>Returneaza rezultatul constructiei.</summary>
			/// <returns>obiectul construit.</returns>
			public virtual EntitiesXMLMapping dispose()
			{ SchemaException.ensure(this.isDone); return this.constructed; }
			/// <summary>Implementare interna a interfetei [ArrayConstr].</summary>
			[com.ms.vjsharp.cor.InnerAttribute]
			[com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/accessors/constructors/ArrayConstr;")]
            [com.ms.vjsharp.cor.JavaFlags(32)]
			public class ArrayConstrImpl : ArrayConstr
			{
				/// <summary>Element urmator in constructie.</summary>
				private EntityXMLMapping.Constr nextOrNull;

				/// <summary>Builder-ul extern.</summary>
				private EntitiesXMLMapping.Constr outer;
				
				/// <summary>.ct. pentru clasa [ArrayConstr] intr-o clasa interna.</summary>
				/// <param name="a">clasa externa, de tipul [Constr].</param>
				public ArrayConstrImpl(EntitiesXMLMapping.Constr a)
				{
					// This builder adds each finished element to outer.constructed and sets
					// outer.isDone.
					this.outer = a;
					// getClass is called on a null outer so that a null argument fails here
					// instead of at first use.
					this.nextOrNull = null; if (a == null) { com.ms.vjsharp.lang.ObjectImpl.getClass(a); }
				}
				
				/// <summary>Verifica daca exista elementul, il ia la prelucrare.</summary>
				private void disposePrevious()
				{
					// Nothing is pending before the first nextElemConstr call or after the last
					// element has been added.
					if (this.nextOrNull == null)
						return;
					// The pending element builder has to be finished, because its dispose checks
					// that. The element is then keyed by its entity name.
					outer.constructed = outer.constructed.put(this.nextOrNull.dispose());
				}
				/// <summary>Urmatorul constructor de element a tabloului.</summary>
				/// <returns>constructorul [UntypedConstr] corespunzator urm. elem.</returns>
				public virtual UntypedConstr nextElemConstr()
				{
					// The previous element is finished before a new one starts, so elements go
					// into the container in the order they were built.
					this.disposePrevious();
					this.nextOrNull = EntityXMLMapping.constructor();
					return this.nextOrNull.asUntyped();
				}
				/// <summary>S-a terminat constructia: dispose() obtine efectul.</summary>
				public virtual void done()
				{ SchemaException.ensure(!outer.isDone); this.disposePrevious(); outer.isDone = true; }
			}//clasa interna
		}//clasa
		
		/// <summary>Traverser de Tablou.</summary>
		[com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/accessors/traversers/ArrayTraverser;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.InnerAttribute]
		public class ArrayTraverserImpl : ArrayTraverser
		{
			/// <summary>Iterator.</summary>
			private java.util.Iterator iter;

			/// <summary>Obiectul parcurs.</summary>
			private EntitiesXMLMapping outer;
			
			/// <summary>.ct. pentru clasa [ArrayTraverser] intr-o clasa interna.</summary>
			/// <param name="a">clasa externa, de tipul [EntitiesXMLMapping].</param>
			public ArrayTraverserImpl(EntitiesXMLMapping a)
			{
				this.outer = a;
				// The same null check applies to the traversed object. The iterator takes its
				// snapshot from the immutable container.
				if (a == null) { com.ms.vjsharp.lang.ObjectImpl.getClass(a); }this.iter = this.outer.map.iterator();
			}

			/// <summary>Urmatorul element.</summary>
			/// <returns>elementul.</returns>
			public virtual SchemaTraverser next()
			{ return EntitiesXMLMapping.castElem(((ObjectRecord.Entry) this.iter.next()).value).traverser(); }
			/// <summary>Urmatorul element este valid?</summary>
			/// <returns>true/false.</returns>
			public virtual bool hasNext()
			{ return this.iter.hasNext(); }
		}//clasa interna
		
		/// <summary>
		/// Obtine un traverser pentru obiectul curent. 
		/// </summary>
		/// <returns> un obiect traverser </returns>
		public virtual SchemaTraverser traverser()
		{ return new SchemaTraverser((ArrayTraverser) new ArrayTraverserImpl(this)); }

		/// <summary>Constructorul.</summary>
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static EntitiesXMLMapping.Constr constructor()
		{ return new EntitiesXMLMapping.Constr(); }

	#endregion
	}//clasa
}//namespace
