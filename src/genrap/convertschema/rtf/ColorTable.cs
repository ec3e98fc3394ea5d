using System;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

using java.lang;

using ocean.common;

using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

using genrap.reportschema.@base;
using genrap.reportschema.document;
using ListObjectArray = schema.runtime.@internal.datatypes.ListObjectArray;

namespace genrap.convertschema.rtf
{
	
	/** <summary>Tablica kolorw w tekcie w pliku RTF</summary>
	<remarks>
	<p>Definicja:
	<code>
	<b>class ColorTable {
	  inner Color[];
	  public int size() {
	    return arr.size();
	  }
	  public ColorTable add(Color elem) required {
	    elem != null;
	  }
	  public Color get(int ix);
	}</b>
	</code>
	</p>
	</remarks> */
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ColorTable : ImmObject
	{
		/** <summary>Staa w postaci pojedynczej, reprezentujca pust tablic kolorw</summary>
		<remarks>
		<p>Definicja:
		<code>
		<b>class ColorTable {
		  public static final ColorTable EMPTY;
		}</b>
		</code>
		</p>
		</remarks> */
		public static readonly ColorTable EMPTY = new ColorTable(ListObjectArray.ZERO);
		
		private readonly ListObjectArray arr;
		
		private ColorTable(ListObjectArray arr)
		{
			this.arr = arr;
		}
		
		/** <summary>Bezparamentrowy konstruktor zapewniajcy tablic pust</summary>
		<remarks>
		<p>Definicja:
		<code>
		<b>class ColorTable {
		  public ColorTable();
		}</b>
		</code>
		</p>
		</remarks> */
		public ColorTable() : this(ListObjectArray.ZERO)
		{
		}
		
		/** <summary>Porwnywanie dwch tablic kolorw</summary>
		<remarks>
		<p>Definicja:
		<code>
		<b>class ColorTable {
		  public boolean eq(ColorTable);
		}</b>
		</code>
		</p>
		</remarks>
		@return Wynik porwnania*/
		public virtual bool eq(ColorTable obj)
		{
			// A null argument is never equal. Equals also reaches here only for ColorTable
			// instances.
			if ((System.Object) (obj) == null)
			{
				return false;
			}
			// Same instance, so the list comparison is skipped.
			if (this == obj)
			{
				return true;
			}
			// Two tables are equal when their underlying lists compare equal element by element,
			// as ListObjectArray defines it.
			return arr.Equals(obj.arr);
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is ColorTable && eq((ColorTable) obj);
		}
		
		/** <summary>Liczba kolorw w tablicy kolorw</summary>
		<remarks>
		<p>Definicja:
		<code>
		<b>class ColorTable {
		  public int size();
		}</b>
		</code>
		</p>
		</remarks>
		@return Rozmiar tablicy*/
		public virtual int size()
		{
			return arr.size();
		}
		
		/** <summary>Dodanie nowego elementu do tablicy kolorw</summary>
		<remarks>
		<p>Funkcja dodaje do tablicy kolorw now pozycj.
		</p>
		<p>Definicja:
		<code>
		<b>class ColorTable {
		  public ColorTable add(Color elem) required;
		    elem != null;
		}</b></code></p>
		</remarks> 
		@param elem element do dodania
		@return Tablica z dodanymi elementami*/
		public virtual ColorTable add(Color elem)
		{
			// Null colours are rejected, so get never returns null for a slot filled through add.
			SchemaException.ensure(elem != null);
			// Returns a new table around the list that arr.add returns. The arr field of this
			// instance is not reassigned.
			return new ColorTable(arr.add(elem));
		}
		
		/** <summary>Dostp do wskazanego elementu w tablicy</summary>
		<remarks>
		<p>Definicja:
		<code>
		<b>class ColorTable {
		  public Color get(int ix);
		}</b>
		</code>
		</p>
		</remarks> */
		public virtual Color get(int ix)
		{
			// The cast holds because add only accepts Color values. ix is not range-checked here;
			// out-of-range indexes fail inside ListObjectArray.
			return (Color) arr.get(ix);
		}
		
		public override System.String ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("[");
			// Prints the colours in index order, separated by ", ". An empty table prints "[]".
			for (int i = 0; i < size(); i++)
			{
				buf.append((System.Object) get(i));
				if (i < size() - 1)
				{
					buf.append(", ");
				}
			}
			buf.append("]");
			return buf.ToString();
		}
		
		public override int GetHashCode()
		{
			// Table hashes follow the list, so equal tables give equal hashes.
			return arr.GetHashCode();
		}
	}
	
	/** <summary>Pozycja kursora tekstowego, na ktrym zatrzyma si proces importu</summary>
	<remarks>
	<p>Definicja:
	<code>
	<b>class EVCaret {
	  private final int contElemIx;
	  private final int parElemIx;
	  private final EVParElemType parElemType;
	  
	  private EVCaret(
	    int contElemIx,
	    int parElemIx,
	    EVParElemType parElemType);
	    
	  public static EVCaret create(
	    int contElemIx,
	    int parElemIx,
	    EVParElemType parElemType);
	    
	  public int getContElemIx();
	  public int getParElemIx();
	  public EVParElemType getParElemType();
	
	  public EVCaret setContElemIx(int contElemIx);
	  public EVCaret setParElemIx(int parElemIx);
	  public EVCaret setParElemType(EVParElemType parElemType);
	}</b>
	</code></p>
	</remarks> */
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EVCaret : ImmObject
	{
		/// <summary>
		/// Starting value of the cached hash. GetHashCode also falls back to it when the mixed
		/// result comes out as zero, so the cache never holds zero.
		/// </summary>
		private const int TYPE_HASH = -659770030;
		/** <summary>Indeks elementu zawartoci</summary>
		<remarks>
		<p>Definicja: <code>class EVCaret {
		  private final int contElemIx;
		}</code></p>
		</remarks> */
		private readonly int contElemIx;
		/** <summary>Indeks elementu akapitu</summary>
		<remarks>
		<p>Definicja: <code>class EVCaret { private final int parElemIx; }</code></p>
		</remarks> */
		private readonly int parElemIx;
		/** <summary>Typ elementu akapitu</summary>
		<remarks>
		<p>Definicja: <code>class EVCaret { private final EVParElemType parElemType;
		}</code></p>
		</remarks> */
		private readonly EVParElemType parElemType;
		
		private EVCaret(int contElemIx, int parElemIx, EVParElemType parElemType)
		{
			// Zero marks the hash as not yet computed. GetHashCode fills it in on first use.
			hash = 0;
			this.contElemIx = contElemIx;
			this.parElemIx = parElemIx;
			this.parElemType = parElemType;
		}
		
		/** <summary>Tworzy nowe EVCaret podajc wycznie jego skadowe o takich samych
		nazwach</summary>
		<remarks>
		<p>Definicja: <code>class EVCaret {
		  public static EVCaret create(int contElemIx, int parElemIx, EVParElemType parElemType)
		  required {
		    parElemType != null;
		  }
		}</code></p>
		</remarks>
		@return Tworzy nowy element zawierajcy kursor*/
		public static EVCaret create(int contElemIx, int parElemIx, EVParElemType parElemType)
		{
			// The two index arguments have no precondition. Any int, including a negative one, is
			// accepted.
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			// parElemType must not be null. GetHashCode relies on this.
			SchemaException.ensure(parElemType != null);
			return new EVCaret(contElemIx, parElemIx, parElemType);
		}
		
		/** <summary>Akcesor dla skadowej contElemIx</summary>
		<remarks>
		<p>Definicja: <code>class EVCaret { public int getContElemIx(); }</code></p>
		</remarks>
		@return Warto skadowej contElemIx*/
		public virtual int getContElemIx()
		{
			return contElemIx;
		}
		
		/** <summary>Akcesor dla skadowej parElemIx</summary>
		<remarks>
		<p>Definicja: <code>class EVCaret { public int getParElemIx(); }</code></p>
		</remarks>
		@return Warto skadowej parElemIx*/
		public virtual int getParElemIx()
		{
			return parElemIx;
		}
		
		/** <summary>Akcesor dla skadowej parElemType</summary>
		<remarks>
		<p>Definicja: <code>class EVCaret { public EVParElemType getParElemType(); }</code></p>
		</remarks>
		@return Warto skadowej parElemType*/
		public virtual EVParElemType getParElemType()
		{
			return parElemType;
		}
		
		/** <summary>Ustawia wartoci skadowej contElemIx</summary>
		<remarks>
		<p>Definicja: <code>class EVCaret { public EVCaret setContElemIx(int contElemIx)
		required; }</code></p>
		</remarks> */
		public virtual EVCaret setContElemIx(int contElemIx)
		{
			// The new contElemIx is not range-checked. Only a copy is returned, and this caret is
			// unchanged.
			SchemaException.ensure(true);
			return new EVCaret(contElemIx, parElemIx, parElemType);
		}
		
		/** <summary>Ustawia wartoci skadowej parElemIx</summary>
		<remarks>
		<p>Definicja: <code>class EVCaret { public EVCaret setParElemIx(int parElemIx)
		required; }</code></p>
		</remarks> */
		public virtual EVCaret setParElemIx(int parElemIx)
		{
			// The new parElemIx is not range-checked. Only a copy is returned.
			SchemaException.ensure(true);
			return new EVCaret(contElemIx, parElemIx, parElemType);
		}
		
		/** <summary>Ustawia wartoci skadowej parElemType:{@link EVParElemType}</summary>
		<remarks>
		<p>Definicja: <code>class EVCaret { public EVCaret setParElemType(EVParElemType
		parElemType) required; }</code></p>
		</remarks> */
		public virtual EVCaret setParElemType(EVParElemType parElemType)
		{
			// Keeps the non-null rule from create, so GetHashCode stays safe on the copy.
			SchemaException.ensure(parElemType != null);
			return new EVCaret(contElemIx, parElemIx, parElemType);
		}
		
		/** <summary>Standardowe sprawdzenie na rwno dla skadowych klasy EVCaret</summary>
		<remarks>
		<p>Definicja: <code>class EVCaret { public boolean eq(EVCaret); }</code></p>
		</remarks>
		@param obj Obiekt do porwnania
		@return True jeeli obiekty s rwne, false w przeciwnym przypadku*/
		public  override bool Equals(System.Object obj)
		{
			return obj is EVCaret && eq((EVCaret) obj);
		}
		
		/** <summary>Standardowe sprawdzenie na rwno dla skadowych klasy EVCaret</summary>
		<remarks>
		<p>Definicja: <code>class EVCaret { public boolean eq(EVCaret); }</code></p>
		</remarks>
		@param obj Obiekt do porwnania
		@return True jeeli obiekty s rwne, false w przeciwnym przypadku*/
		public virtual bool eq(EVCaret obj)
		{
			if ((System.Object) (obj) == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Carets are equal only when both indexes and the element type all match.
			return eqContElemIx(this, obj) && eqParElemIx(this, obj) && eqParElemType(this, obj);
		}
		
		private static bool eqContElemIx(EVCaret o1, EVCaret o2)
		{
			int v1 = o1.getContElemIx();
			int v2 = o2.getContElemIx();
			return v1 == v2;
		}
		
		private static bool eqParElemIx(EVCaret o1, EVCaret o2)
		{
			int v1 = o1.getParElemIx();
			int v2 = o2.getParElemIx();
			return v1 == v2;
		}
		
		private static bool eqParElemType(EVCaret o1, EVCaret o2)
		{
			EVParElemType v1 = o1.getParElemType();
			EVParElemType v2 = o2.getParElemType();
			// The null branches cannot be reached for carets built through create. They keep the
			// comparison total anyway.
			return v1 == null ? v2 == null : (v2 == null?false:v1.eq(v2));
		}
		
		public override System.String ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("contElemIx");
			buf.append("=");
			buf.append(getContElemIx());
			buf.append(", ");
			buf.append("parElemIx");
			buf.append("=");
			buf.append(getParElemIx());
			buf.append(", ");
			buf.append("parElemType");
			buf.append("=");
			buf.append((System.Object) getParElemType());
			buf.append("}");
			return buf.ToString();
		}
		
		/// <summary>
		/// Lazily computed hash cache. Zero means not yet computed. A computed zero is stored as
		/// TYPE_HASH instead, so the computation runs at most once per instance.
		/// </summary>
		private int hash;
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Each field is offset by its own constant before the XOR. This keeps two equal
				// fields from cancelling out. For example, contElemIx 3 and parElemIx 3 still
				// contribute different terms.
				h ^= contElemIx + 1546648640;
				h ^= parElemIx + 1915634127;
				// parElemType is never null here, because create and setParElemType both reject
				// null. So this call cannot throw on a null field.
				h ^= parElemType.GetHashCode() + -1616241702;
				// A result of exactly zero would look like "not computed" and be recomputed on
				// every call. Storing TYPE_HASH keeps the cache stable.
				hash = h == 0 ? TYPE_HASH : h;
			}
			return hash;
		}
	}
	
	/** <summary>Wynik redukcji elementu zawartoci</summary>
	<remarks>
	<p>Definicja: <code>class EVContentElemRes {
	  RSContentElem rsContentElem;
	  EVImportState state;
	  public static EVContentElemRes create(RSContentElem rsContentElem, EVImportState state);
	  public RSContentElem getRsContentElem();
	  public EVImportState getState();
	  public EVContentElemRes setRsContentElem(RSContentElem rsContentElem);
	  public EVContentElemRes setState(EVImportState state);
	};</code></p>
	</remarks> */
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EVContentElemRes : ImmObject
	{
		private const int TYPE_HASH = 1918712553;
		private int hash;
		
		/** Wynik redukcji elementu zawartoci
		<p>Definicja: <code>class EVContentElemRes {
		  private final RSContentElem rsContentElem;
		}</code></p> */
		private readonly RSContentElem rsContentElem;
		
		/** 
		<p>Definicja: <code>class EVContentElemRes {
		  private final EVImportState state;
		}</code></p> */
		private readonly EVImportState state;
		
		private EVContentElemRes(RSContentElem rsContentElem, EVImportState state)
		{
			hash = 0;
			this.rsContentElem = rsContentElem;
			this.state = state;
		}
		
		/** <summary>Tworzy nowe EVContentElemRes podajc wycznie jego skadowe o takich
		samych nazwach</summary>
		<remarks>
		<p>Definicja: <code>class EVContentElemRes { public static EVContentElemRes create(
		RSContentElem rsContentElem, EVImportState state) required {}}</code></p>
		</remarks>
		@param rsContentElem Wynik redukcji elementu zawartoci
		@return Tworzy nowy element zawierajcy skadow rsContentELem*/
		public static EVContentElemRes create(RSContentElem rsContentElem, EVImportState state)
		{
			// Both parts of a reduction result are required. A null element or state fails here.
			SchemaException.ensure(rsContentElem != null);
			SchemaException.ensure(state != null);
			return new EVContentElemRes(rsContentElem, state);
		}
		
		/** <summary>Akcesor dla skadowej rsContentElem: {@link RSContentElem}</summary>
		<remarks>
		<p>Definicja: <code>class EVContentElemRes { public RSContentElem getRsContentElem();
		}</code></p>
		</remarks>
		@return Wynik redukcji elementu zawartoci*/
		public virtual RSContentElem getRsContentElem()
		{
			return rsContentElem;
		}
		
		/** <summary>Akcesor dla skadowej state</summary>
		<remarks>
		<p>Definicja: <code>class EVContentElemRes { public EVImportState getState(); }</code> </p>
		</remarks> */
		public virtual EVImportState getState()
		{
			return state;
		}
		
		/** <summary>Ustawia wartoci skadowej rsContentElem: {@link RSContentElem}</summary>
		<remarks>
		<p>Definicja: <code>class EVContentElemRes { public EVContentElemRes
		setRsContentElem(RSContentElem rsContentElem) required; } </code></p>
		</remarks> */
		public virtual EVContentElemRes setRsContentElem(RSContentElem rsContentElem)
		{
			// Setters keep the non-null rule of create and return a new result. This one stays
			// unchanged.
			SchemaException.ensure(rsContentElem != null);
			return new EVContentElemRes(rsContentElem, state);
		}
		
		/** <summary>Ustawia wartoci skadowej state</summary>
		<remarks>
		<p>Definicja:
		<code>
		<b>class EVContentElemRes { public EVContentElemRes setState(EVImportState
		state) required; } </b>
		</code>
		</p>
		</remarks>
		@return Tworzy nowy element zawierajcy skadow state*/
		public virtual EVContentElemRes setState(EVImportState state)
		{
			SchemaException.ensure(state != null);
			return new EVContentElemRes(rsContentElem, state);
		}
		
		/** <summary>Standardowe sprawdzenie na rwno dla skadowych klasy EVContentElemRes</summary>
		<remarks>
		<p>Definicja: <code>class EVContentElemRes { public boolean
		eq(EVContentElemRes); } </code></p>
		</remarks>
		@param obj Obiekt do porwnania
		@return True jeeli obiekty s rwne, false w przeciwnym przypadku*/
		public  override bool Equals(System.Object obj)
		{
			return obj is EVContentElemRes && eq((EVContentElemRes) obj);
		}
		
		/** <summary>Standardowe sprawdzenie na rwno dla skadowych klasy EVContentElemRes</summary>
		<remarks>
		<p>Definicja: <code>class EVContentElemRes { public boolean eq(EVContentElemRes);
		} </code></p>
		</remarks>
		@param obj Obiekt do porwnania
		@return True jeeli obiekty s rwne, false w przeciwnym przypadku*/
		public virtual bool eq(EVContentElemRes obj)
		{
			if ((System.Object) (obj) == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Results are equal when both the reduced element and the import state are equal by
			// value.
			return eqRsContentElem(this, obj) && eqState(this, obj);
		}
		
		private static bool eqRsContentElem(EVContentElemRes o1, EVContentElemRes o2)
		{
			RSContentElem v1 = o1.getRsContentElem();
			RSContentElem v2 = o2.getRsContentElem();
			return v1 == null ? v2 == null : (v2 == null?false:v1.eq(v2));
		}
		
		private static bool eqState(EVContentElemRes o1, EVContentElemRes o2)
		{
			EVImportState v1 = o1.getState();
			EVImportState v2 = o2.getState();
			return v1 == null ? v2 == null : (v2 == null?false:v1.eq(v2));
		}
		
		public override System.String ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("rsContentElem");
			buf.append("=");
			buf.append((System.Object) getRsContentElem());
			buf.append(", ");
			buf.append("state");
			buf.append("=");
			buf.append((System.Object) getState());
			buf.append("}");
			return buf.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Both fields are non-null by the checks in create and the setters, so these calls
				// cannot meet a null field.
				h ^= rsContentElem.GetHashCode() + 1186120535;
				h ^= state.GetHashCode() + -1595535039;
				// Zero guard for the lazy hash cache.
				hash = h == 0 ? TYPE_HASH : h;
			}
			return hash;
		}
	}
	
	/** <summary>Wynik redukcji elementw zawartoci</summary>
	<remarks>
	<p>Definicja: <code>class EVContentElemsRes {
	  RSContentElems rsContentElems;
	  EVImportState state;
	  public static EVContentElemsRes create(RSContentElems rsContentElems, EVImportState state);
	  public RSContentElems getRsContentElems();
	  public EVImportState getState();
	  public EVContentElemsRes setRsContentElems(RSContentElems rsContentElems);
	  public EVContentElemsRes setState(EVImportState state);
	};</code></p>
	</remarks> */
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EVContentElemsRes : ImmObject
	{
		private const int TYPE_HASH = -648488476;
		private int hash;
		
		/** Wynik redukcji elementw zawartoci
		<p>Definicja: <code>class EVContentElemsRes { private final RSContentElems rsContentElems;
		}</code></p> */
		private readonly RSContentElems rsContentElems;
		
		/** <p>Definicja: <code>class EVContentElemsRes { private final EVImportState
		state; }</code></p> */
		private readonly EVImportState state;
		
		private EVContentElemsRes(RSContentElems rsContentElems, EVImportState state)
		{
			hash = 0;
			this.rsContentElems = rsContentElems;
			this.state = state;
		}
		
		/** <summary>Tworzy nowe EVContentElemsRes podajc wycznie jego skadowe o takich
		samych nazwach</summary>
		<remarks>
		<p>Definicja: <code>class EVContentElemsRes { public static EVContentElemsRes
		create(RSContentElems rsContentElems, EVImportState state); } </code></p>
		<p>Tworzy nowy element zawierajcy skadowe: []rsContentElems, []state.
		</p>
		</remarks>
		@param rsContentElems Wynik redukcji elementw zawartoci
		@return Tworzy nowy element zawierajcy skadow rsContentElems*/
		public static EVContentElemsRes create(RSContentElems rsContentElems, EVImportState state)
		{
			// Both parts are required, as in EVContentElemRes.
			SchemaException.ensure(rsContentElems != null);
			SchemaException.ensure(state != null);
			return new EVContentElemsRes(rsContentElems, state);
		}
		
		/** <summary>Akcesor dla skadowej rsContentElems</summary>
		<remarks>
		<p>Definicja: <code>class EVContentElemsRes{public RSContentElems getRsContentElems();} </code></p>
		</remarks>
		@return Wynik redukcji elementw zawartoci*/
		public virtual RSContentElems getRsContentElems()
		{
			return rsContentElems;
		}
		
		/** <summary>Akcesor dla skadowej state</summary>
		<remarks>
		<p>Definicja: <code>class EVContentElemsRes{public EVImportState getState();} </code></p>
		</remarks> */
		public virtual EVImportState getState()
		{
			return state;
		}
		
		/** <summary>Ustawia wartoci skadowej rsContentElems</summary>
		<remarks>
		<p>Definicja: <code>class EVContentElemsRes{public EVContentElemsRes
		setRsContentElems(RSContentElems rsContentElems)required;} </code></p>
		</remarks> */
		public virtual EVContentElemsRes setRsContentElems(RSContentElems rsContentElems)
		{
			// Returns a copy with the new elements. The non-null rule of create is kept.
			SchemaException.ensure(rsContentElems != null);
			return new EVContentElemsRes(rsContentElems, state);
		}
		
		/** <summary>Ustawia wartoci skadowej state</summary>
		<remarks>
		<p>Definicja: <code>class EVContentElemsRes{public EVContentElemsRes
		setState(EVImportState state)required;} </code></p>
		</remarks> */
		public virtual EVContentElemsRes setState(EVImportState state)
		{
			SchemaException.ensure(state != null);
			return new EVContentElemsRes(rsContentElems, state);
		}
		
		/** <summary>Standardowe sprawdzenie na rwno dla skadowych klasy
		EVContentElemsRes</summary>
		<remarks>
		<p>Definicja: <code>class EVContentElemsRes { public boolean
		eq(EVContentElemsRes); } </code></p>
		</remarks>
		@param obj Obiekt do porwnania
		@return True jeeli obiekty s rwne, false w przeciwnym przypadku*/
		public  override bool Equals(System.Object obj)
		{
			return obj is EVContentElemsRes && eq((EVContentElemsRes) obj);
		}
		
		/** <summary>Standardowe sprawdzenie na rwno dla skadowych klasy
		EVContentElemsRes</summary>
		<remarks>
		<p>Definicja: <code>class EVContentElemsRes { public boolean eq(EVContentElemsRes);
		} </code></p>
		</remarks>
		@param obj Obiekt do porwnania
		@return True jeeli obiekty s rwne, false w przeciwnym przypadku*/
		public virtual bool eq(EVContentElemsRes obj)
		{
			if ((System.Object) (obj) == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Equal only when the reduced elements and the state are both equal by value.
			return eqRsContentElems(this, obj) && eqState(this, obj);
		}
		
		private static bool eqRsContentElems(EVContentElemsRes o1, EVContentElemsRes o2)
		{
			RSContentElems v1 = o1.getRsContentElems();
			RSContentElems v2 = o2.getRsContentElems();
			return v1 == null ? v2 == null : (v2 == null?false:v1.eq(v2));
		}
		
		private static bool eqState(EVContentElemsRes o1, EVContentElemsRes o2)
		{
			EVImportState v1 = o1.getState();
			EVImportState v2 = o2.getState();
			return v1 == null ? v2 == null : (v2 == null?false:v1.eq(v2));
		}
		
		public override System.String ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("rsContentElems");
			buf.append("=");
			buf.append((System.Object) getRsContentElems());
			buf.append(", ");
			buf.append("state");
			buf.append("=");
			buf.append((System.Object) getState());
			buf.append("}");
			return buf.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Uses the same state offset as EVContentElemRes. The different TYPE_HASH and
				// content offset keep the two types apart.
				h ^= rsContentElems.GetHashCode() + -1884968964;
				h ^= state.GetHashCode() + -1595535039;
				// Zero guard for the lazy hash cache.
				hash = h == 0 ? TYPE_HASH : h;
			}
			return hash;
		}
	}
	
	/** <summary>Biecy link</summary>
	<remarks>
	<p>Definicja: <code>
	<b>class EVCurrentLink {
	  public variant {
	    EVLinkStart start;
	    EVFullLink fullLink;
	    none;
	  }
	
	  public void match();
	  
	  public void matchUnpack();
	}</b>
	</code>
	</p>
	</remarks> */
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EVCurrentLink : ImmObject
	{
		private const int TYPE_HASH = 1715106722;
		private int hash;
		private static readonly EVCurrentLink CONST_NONE = new EVCurrentLink(2);
		
		/// <summary>
		/// 0 is start, 1 is fullLink and 2 is none. The is/as members and match all rely on this
		/// numbering.
		/// </summary>
		private readonly int variant;
		/// <summary>
		/// Holds an EVLinkStart for variant 0 and an EVFullLink for variant 1. It is null only when
		/// the one-argument constructor is used.
		/// </summary>
		private readonly System.Object value;
		
		private EVCurrentLink(int variant)
		{
			hash = 0;
			this.variant = variant;
			this.value = null;
		}
		
		private EVCurrentLink(int variant, System.Object value)
		{
			hash = 0;
			// Payload variants must carry a value. A null start or fullLink payload fails here,
			// before any field is set.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static EVCurrentLink createStart(EVLinkStart value)
		{
			return new EVCurrentLink(0, value);
		}
		
		public static EVCurrentLink createFullLink(EVFullLink value)
		{
			return new EVCurrentLink(1, value);
		}
		
		public static EVCurrentLink createNone()
		{
			return CONST_NONE;
		}
		
		/// <summary>
		/// Convenience factory. EVLinkStart.create rejects a null address before the link is built.
		/// </summary>
		public static EVCurrentLink mkStart(System.String address)
		{
			return createStart(EVLinkStart.create(address));
		}
		
		/// <summary>
		/// Convenience factory. EVFullLink.create rejects a null startPos or address.
		/// </summary>
		public static EVCurrentLink mkFullLink(EVCaret startPos, System.String address)
		{
			return createFullLink(EVFullLink.create(startPos, address));
		}
		
		public virtual bool isStart()
		{
			return variant == 0;
		}
		
		public virtual EVLinkStart asStart()
		{
			// Fails through SchemaException unless this is the start variant, so the cast below
			// always sees an EVLinkStart.
			SchemaException.ensure(isStart());
			return (EVLinkStart) value;
		}
		
		public virtual bool isFullLink()
		{
			return variant == 1;
		}
		
		public virtual EVFullLink asFullLink()
		{
			// Fails unless this is the fullLink variant, so the cast below always sees an
			// EVFullLink.
			SchemaException.ensure(isFullLink());
			return (EVFullLink) value;
		}
		
		public virtual bool isNone()
		{
			return variant == 2;
		}
		
		/// <summary>
		/// Checks that the variant is one of the three known cases. Any other number raises the
		/// error from Err.errM.
		/// </summary>
		public virtual void  match()
		{
			if (isStart())
			{
			}
			else if (isFullLink())
			{
			}
			else if (isNone())
			{
			}
			else
			{
				// Reached only for a variant number outside 0 to 2. The factories shown only
				// create variants 0 and 1.
				throw Err.errM(this);
			}
		}
		
		/// <summary>
		/// Like match, but also runs the as-accessors for the payload variants. A mismatched
		/// variant and payload therefore fails through their ensure checks.
		/// </summary>
		public virtual void  matchUnpack()
		{
			if (isStart())
			{
				asStart();
			}
			else if (isFullLink())
			{
				asFullLink();
			}
			else if (isNone())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		public  override System.String ToString()
		{
			if (isStart())
			{
				return new StringBuffer().append("start(").append((System.Object) asStart()).append(")").ToString();
			}
			else if (isFullLink())
			{
				return new StringBuffer().append("fullLink(").append((System.Object) asFullLink()).append(")").ToString();
			}
			else if (isNone())
			{
				return "none";
			}
			else
			{
				// Unknown variant numbers cannot be printed and raise a schema error.
				throw SchemaException.err();
			}
		}
		
		public virtual bool eq(EVCurrentLink obj)
		{
			if ((System.Object) (obj) == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Two links are equal only when the variant matches and the payloads are equal under
			// their own Equals. The start and fullLink payload types override Equals to compare by
			// value.
			return variant == obj.variant && (value == null ? obj.value == null : (obj.value == null?false:value.Equals(obj.value)));
		}
		
		public  override bool Equals(System.Object obj)
		{
			return obj is EVCurrentLink && eq((EVCurrentLink) obj);
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Gives each variant a distinct base. Variant 0 gives 0*(-79)+1601 = 1601, variant
				// 1 gives 1*(-78)+1601 = 1523, and variant 2 gives 2*(-77)+1601 = 1447.
				int h = variant * (variant - 79) + 1601;
				if (value != null)
				{
					// Strings are hashed with StringImpl and other payloads with ObjectImpl, as
					// the J# runtime does. Start and fullLink payloads go through ObjectImpl.
					h ^= value is System.String ? StringImpl.hashCode((System.String) value) : ObjectImpl.hashCode(value);
				}
				else
				{
					// Only the none variant has a null value. It mixes in TYPE_HASH so its hash
					// differs from the bare variant base.
					h ^= TYPE_HASH;
				}
				// Same zero guard as the other types. A computed zero is replaced by TYPE_HASH so
				// the lazy cache is not reset.
				hash = h == 0 ? TYPE_HASH : h;
			}
			return hash;
		}
	}
	
	/** <summary>Link zawierajcy pozycj pocztkow i adres</summary>
	<remarks>
	<p>Definicja: <code>
	<b>class EVFullLink {
	  public EVCaret startPos;
	  public string address;
	
	  EVFullLink create(EVCaret startPos, string address) required {
	    startPos != null;
	    address != null;
	  }
	}</b>
	</code>
	</p>
	</remarks> */
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EVFullLink : ImmObject
	{
		private const int TYPE_HASH = -101346566;
		private int hash;
		
		private readonly EVCaret startPos;
		private readonly System.String address;
		
		private EVFullLink(EVCaret startPos, System.String address)
		{
			hash = 0;
			this.startPos = startPos;
			this.address = address;
		}
		
		public static EVFullLink create(EVCaret startPos, System.String address)
		{
			// A full link always has a start position and an address. An empty address is still
			// accepted.
			SchemaException.ensure(startPos != null);
			SchemaException.ensure(address != null);
			return new EVFullLink(startPos, address);
		}
		
		public virtual EVCaret getStartPos()
		{
			return startPos;
		}
		
		public virtual System.String getAddress()
		{
			return address;
		}
		
		/// <summary>
		/// Returns a copy. startPos stays non-null for GetHashCode.
		/// </summary>
		public virtual EVFullLink setStartPos(EVCaret startPos)
		{
			SchemaException.ensure(startPos != null);
			return new EVFullLink(startPos, address);
		}
		
		public virtual EVFullLink setAddress(System.String address)
		{
			SchemaException.ensure(address != null);
			return new EVFullLink(startPos, address);
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is EVFullLink && eq((EVFullLink) obj);
		}
		
		public virtual bool eq(EVFullLink obj)
		{
			if ((System.Object) (obj) == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Links are equal when the start carets are equal and the addresses are equal strings.
			return eqStartPos(this, obj) && eqAddress(this, obj);
		}
		
		private static bool eqStartPos(EVFullLink o1, EVFullLink o2)
		{
			EVCaret v1 = o1.getStartPos();
			EVCaret v2 = o2.getStartPos();
			return v1 == null ? v2 == null : (v2 == null?false:v1.eq(v2));
		}
		
		private static bool eqAddress(EVFullLink o1, EVFullLink o2)
		{
			System.String v1 = o1.getAddress();
			System.String v2 = o2.getAddress();
			return v1 == null ? v2 == null : (v2 == null?false:v1.Equals((System.Object) v2));
		}
		
		public override System.String ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("startPos");
			buf.append("=");
			buf.append((System.Object) getStartPos());
			buf.append(", ");
			buf.append("address");
			buf.append("=");
			buf.append(getAddress());
			buf.append("}");
			return buf.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// startPos is never null because create and setStartPos both check it. Its hash
				// comes from EVCaret's cached value.
				h ^= startPos.GetHashCode() + -182601758;
				// The address is hashed with the J# string hash rather than the .NET one, matching
				// the other string-hashing types here.
				h ^= StringImpl.hashCode(address) + 743603364;
				// A computed zero is replaced by TYPE_HASH so the lazy cache stays non-zero.
				hash = h == 0 ? TYPE_HASH : h;
			}
			return hash;
		}
	}
	
	/** <summary>Stan importu</summary>
	<remarks>
	<p>Definicja: <code>
	<b>class EVImportState {
	  public EVCaret evCaret;
	  public EVLinkState linkState;
	}
	</b></code></p>
	</remarks> */
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EVImportState : ImmObject
	{
		private const int TYPE_HASH = -1722952069;
		private int hash;
		
		private readonly EVCaret evCaret;
		private readonly EVLinkState linkState;
		
		private EVImportState(EVCaret evCaret, EVLinkState linkState)
		{
			hash = 0;
			this.evCaret = evCaret;
			this.linkState = linkState;
		}
		
		/** <summary>Konstruktor gwny</summary>
		<remarks>
		<p>Konstruktor gwny
		Definicja:
		<code>
		<b>public EVImportState create(evCaret, linkState);</b>
		</code>
		</p>
		</remarks> */
		public static EVImportState create(EVCaret evCaret, EVLinkState linkState)
		{
			// Both the caret and the link state are required. GetHashCode calls into both.
			SchemaException.ensure(evCaret != null);
			SchemaException.ensure(linkState != null);
			return new EVImportState(evCaret, linkState);
		}
		
		/** <summary>Akcesor</summary>
		<remarks>
		<p>Akcesor
		Definicja:
		<code>
		<b>public EVCaret getEvCaret();</b>
		</code>
		</p>
		</remarks> */
		public virtual EVCaret getEvCaret()
		{
			return evCaret;
		}
		
		/** <summary>Akcesor</summary>
		<remarks>
		<p>Akcesor
		Definicja:
		<code>
		<b>public EVLinkState getLinkState();</b>
		</code>
		</p>
		</remarks> */
		public virtual EVLinkState getLinkState()
		{
			return linkState;
		}
		
		/** <summary>Mutator</summary>
		<remarks>
		<p>Mutator
		Definicja:
		<code>
		<b>public EVImportState setEvCaret(EVCaret evCaret) required; </b>
		</code>
		</p>
		</remarks> */
		public virtual EVImportState setEvCaret(EVCaret evCaret)
		{
			// Returns a new state with the new caret. The link state is carried over unchanged.
			SchemaException.ensure(evCaret != null);
			return new EVImportState(evCaret, linkState);
		}
		
		/** <summary>Mutator</summary>
		<remarks>
		<p>Mutator
		Definicja:
		<code>
		<b>public EVImportState setLinkState(EVLinkState linkState) required;</b>
		</code>
		</p>
		</remarks> */
		public virtual EVImportState setLinkState(EVLinkState linkState)
		{
			// Returns a new state with the new link state. The caret is carried over unchanged.
			SchemaException.ensure(linkState != null);
			return new EVImportState(evCaret, linkState);
		}
		
		/** <summary>Zwraca wartoc logiczn odnoszc si do równoci stanów</summary>
		<remarks>
		<p>Zwraca wartoc logiczn odnoszc si do równoci stanów
		Definicja:
		<code>
		<b>public boolean eq(EVImportState)</b>
		</code>
		</p>
		</remarks> */
		public  override bool Equals(System.Object obj)
		{
			return obj is EVImportState && eq((EVImportState) obj);
		}
		
		/** <summary>Zwraca wartoc logiczn sprawdzajc czy podany egzemplarz obiektu jest rwny
		istniejcemu</summary>
		<remarks>
		<p>Zwraca wartoc logiczn sprawdzajc czy podany egzemplarz obiektu jest rwny
		istniejcemu
		Definicja:
		<code>
		<b>public boolean eq(EVImportState)</b>
		</code>
		</p>
		</remarks> */
		public virtual bool eq(EVImportState obj)
		{
			if ((System.Object) (obj) == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Import states are equal when caret and link state are equal by value.
			return eqEvCaret(this, obj) && eqLinkState(this, obj);
		}
		
		private static bool eqEvCaret(EVImportState o1, EVImportState o2)
		{
			EVCaret v1 = o1.getEvCaret();
			EVCaret v2 = o2.getEvCaret();
			return v1 == null ? v2 == null : (v2 == null?false:v1.eq(v2));
		}
		
		private static bool eqLinkState(EVImportState o1, EVImportState o2)
		{
			EVLinkState v1 = o1.getLinkState();
			EVLinkState v2 = o2.getLinkState();
			return v1 == null ? v2 == null : (v2 == null?false:v1.eq(v2));
		}
		
		public override System.String ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("evCaret");
			buf.append("=");
			buf.append((System.Object) getEvCaret());
			buf.append(", ");
			buf.append("linkState");
			buf.append("=");
			buf.append((System.Object) getLinkState());
			buf.append("}");
			return buf.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Both fields are non-null, because create and the setters enforce it. Their own
				// cached hashes are reused.
				h ^= evCaret.GetHashCode() + 483004930;
				h ^= linkState.GetHashCode() + -871660185;
				// Zero guard for the lazy hash cache.
				hash = h == 0 ? TYPE_HASH : h;
			}
			return hash;
		}
	}

	
	/** <summary>Adres punktu startowego linku</summary>
	<remarks>
	<p>Definicja: <code>class EVLinkStart {
	  public String address;
	
	  public EVLinkStart create(String address) required {
	    address != null;
	  }
	}</code></p>
	</remarks> */
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EVLinkStart : ImmObject
	{
		private const int TYPE_HASH = 1212702423;
		private int hash;
		
		/** 
		<p>Definicja: <code>class EVLinkStart {
		  private final String address;
		}</code></p> */
		private readonly System.String address;
		
		private EVLinkStart(System.String address)
		{
			hash = 0;
			this.address = address;
		}
		
		/** <summary>Tworzy nowe EVLinkStart podajc wycznie jego skadowe o takich samych
		nazwach</summary>
		<remarks>
		<p>Definicja: <code>class EVLinkStart { public static EVLinkStart create(String address)
		required {}}</code></p>
		</remarks>
		@param address adres punktu pocztkowego linku*/
		public static EVLinkStart create(System.String address)
		{
			// The address must not be null. An empty string is accepted.
			SchemaException.ensure(address != null);
			return new EVLinkStart(address);
		}
		
		/** <summary>Akcesor dla skadowej address</summary>
		<remarks>
		<p>Definicja:
		<code>
		<b>class EVLinkStart
		{public String getAddress();}</b>
		</code>
		</p>
		</remarks> */
		public virtual System.String getAddress()
		{
			return address;
		}
		
		/** <summary>Mutator dla skadowej address</summary>
		<remarks>
		<p>Definicja:
		<code>
		<b>class EVLinkStart
		{public EVLinkStart setAddress(String address) required;}</b>
		</code>
		</p>
		</remarks>
		@param address adres punktu pocztkowego linku*/
		public virtual EVLinkStart setAddress(System.String address)
		{
			// Returns a new start, and this one is unchanged. Null is rejected as in create.
			SchemaException.ensure(address != null);
			return new EVLinkStart(address);
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is EVLinkStart && eq((EVLinkStart) obj);
		}
		
		public virtual bool eq(EVLinkStart obj)
		{
			if ((System.Object) (obj) == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Starts are equal exactly when their addresses are equal strings.
			return eqAddress(this, obj);
		}
		
		private static bool eqAddress(EVLinkStart o1, EVLinkStart o2)
		{
			System.String v1 = o1.getAddress();
			System.String v2 = o2.getAddress();
			return v1 == null ? v2 == null : (v2 == null?false:v1.Equals((System.Object) v2));
		}
		
		public override System.String ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("address");
			buf.append("=");
			buf.append(getAddress());
			buf.append("}");
			return buf.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Uses the same address offset as EVFullLink. The different TYPE_HASH keeps a
				// start and a full link with the same address apart.
				h ^= StringImpl.hashCode(address) + 743603364;
				// Zero guard for the lazy hash cache.
				hash = h == 0 ? TYPE_HASH : h;
			}
			return hash;
		}
	}
}
