/*
 * Bundles a userId string, a GroupCmdItem, a NewElemStyle, an ERSchema and a StratificationDate
 * into one immutable record. The StratificationDate here is the type from genrap.manip.intf.types,
 * not the StratificationDate declared in this namespace. The create method rejects a null in any
 * argument. Each set method checks its one new value and returns a new instance built from it and
 * the four unchanged fields. Equality walks the fields in order through their eq methods. The hash
 * is computed lazily and cached, with zero kept as the marker for "not yet computed".
 */
namespace genrap.logic.intf.types
{
	using System;

	using SchemaErr = schema.runtime.err.SchemaException;

	/// <summary>
	/// Klasa stanowi oddzielnĄ grupĘ poleceę bĄdĄcych wspólnymi krokami procedury
	/// stratyfikacji przydziaĆami dat
	/// </summary>
	public class StratificationDateCmd : schema.runtime.datatypes.ImmObject
	{
		
		/// <summary>
		/// Identyfikator user_id, ktĂłry zapisywany jest wraz z plikiem. 
		/// </summary>
		private readonly System.String userId;
		
		/// <summary>
		/// Dane o grupie, ktĂłra jest stratyfikowana.
		/// </summary>
		private readonly genrap.reportschema.GroupCmdItem item;
		
		/// <summary>
		/// Informacje o nazwie oraz stylu tworzonych przedziaĆĂłw. 
		/// </summary>
		private readonly genrap.manip.intf.types.NewElemStyle style;
		
		/// <summary>
		/// Required like the other four fields; only create and setErschema supply it, and both
		/// check it for null first.
		/// </summary>
		private readonly genrap.odl.intf.types.erschema.ERSchema erschema;
		
		/// <summary>
		/// Informacje o stratyfikacji przedziaĆami czasowymi. 
		/// </summary>
		private readonly genrap.manip.intf.types.StratificationDate strat;
		
		/// <summary>
		/// Private, so every instance comes from create or a set method; the constructor itself
		/// stores the arguments without checking them.
		/// </summary>
		private StratificationDateCmd(System.String userId, genrap.reportschema.GroupCmdItem item, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema erschema, genrap.manip.intf.types.StratificationDate strat)
		{
			// Zero tells GetHashCode that no hash has been computed yet for this instance.
			this.hash = 0;
			this.userId = userId;
			this.item = item;
			this.style = style;
			this.erschema = erschema;
			this.strat = strat;
		}
		
		/// <summary>
		/// Tworzy
		/// </summary>
		public static StratificationDateCmd create(System.String userId, genrap.reportschema.GroupCmdItem item, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema erschema, genrap.manip.intf.types.StratificationDate strat)
		{
			// Every argument must be non-null, enforced through SchemaErr.ensure before
			// construction; GetHashCode and ToString read all five fields without null tests.
			SchemaErr.ensure(userId != null);
			SchemaErr.ensure(item != null);
			SchemaErr.ensure(style != null);
			SchemaErr.ensure(erschema != null);
			SchemaErr.ensure(strat != null);
			return new StratificationDateCmd(userId, item, style, erschema, strat);
		}
		
		/// <summary>
		/// Zwraca wartości pola userId
		/// </summary>
		public virtual System.String getUserId()
		{
			return this.userId;
		}
		
		/// <summary>
		/// Zwraca wartości pola item
		/// </summary>
		public virtual genrap.reportschema.GroupCmdItem getItem()
		{
			return this.item;
		}
		
		/// <summary>
		/// Zwraca wartości pola style
		/// </summary>
		public virtual genrap.manip.intf.types.NewElemStyle getStyle()
		{
			return this.style;
		}
		
		/// <summary>
		/// Zwraca wartości pola erschema
		/// </summary>
		public virtual genrap.odl.intf.types.erschema.ERSchema getErschema()
		{
			return this.erschema;
		}
		
		/// <summary>
		/// Zwraca wartości pola strat
		/// </summary>
		public virtual genrap.manip.intf.types.StratificationDate getStrat()
		{
			return this.strat;
		}
		
		/// <summary>
		/// Ustawia userId na podaną wartość
		/// </summary>
		public virtual StratificationDateCmd setUserId(System.String userId)
		{
			SchemaErr.ensure(userId != null);
			// Returns a fresh command with the new userId and the other four fields shared with
			// this one; the receiver is not modified, and the copy recomputes its own hash.
			return new StratificationDateCmd(userId, this.item, this.style, this.erschema, this.strat);
		}
		
		/// <summary>
		/// Ustawia item na podaną wartość
		/// </summary>
		public virtual StratificationDateCmd setItem(genrap.reportschema.GroupCmdItem item)
		{
			SchemaErr.ensure(item != null);
			return new StratificationDateCmd(this.userId, item, this.style, this.erschema, this.strat);
		}
		
		/// <summary>
		/// Ustawia style na podaną wartość
		/// </summary>
		public virtual StratificationDateCmd setStyle(genrap.manip.intf.types.NewElemStyle style)
		{
			SchemaErr.ensure(style != null);
			return new StratificationDateCmd(this.userId, this.item, style, this.erschema, this.strat);
		}
		
		/// <summary>
		/// Ustawia erschema na podaną wartość
		/// </summary>
		public virtual StratificationDateCmd setErschema(genrap.odl.intf.types.erschema.ERSchema erschema)
		{
			SchemaErr.ensure(erschema != null);
			return new StratificationDateCmd(this.userId, this.item, this.style, erschema, this.strat);
		}
		
		/// <summary>
		/// Ustawia strat na podaną wartość
		/// </summary>
		public virtual StratificationDateCmd setStrat(genrap.manip.intf.types.StratificationDate strat)
		{
			SchemaErr.ensure(strat != null);
			return new StratificationDateCmd(this.userId, this.item, this.style, this.erschema, strat);
		}
		
		public override bool Equals(System.Object obj)
		{
			// A null or an object of another type fails the is test, so Equals returns false
			// without calling eq.
			return (obj is StratificationDateCmd && eq((StratificationDateCmd) obj));
		}
		
		public virtual bool eq(StratificationDateCmd obj)
		{
			if (obj == null)
				return false;
			// Identical references are equal without any field comparison.
			if ((object) this == (object) obj)
				return true;
			// Fields are checked in declaration order, and && stops at the first difference;
			// userId is compared by ordinal string Equals, and the other fields by their own eq.
			return eqUserId(this, obj) && eqItem(this, obj) && eqStyle(this, obj) && eqErschema(this, obj) && eqStrat(this, obj);
		}
		
		private static bool eqUserId(StratificationDateCmd o1, StratificationDateCmd o2)
		{
			System.String o1Val = o1.getUserId();
			System.String o2Val = o2.getUserId();
			// Treats two nulls as equal and a single null as different, then falls back to string
			// Equals.
			return (o1Val == null) ? (o2Val == null) : (o2Val != null && o1Val.Equals(o2Val));
		}
		
		private static bool eqItem(StratificationDateCmd o1, StratificationDateCmd o2)
		{
			genrap.reportschema.GroupCmdItem o1Val = o1.getItem();
			genrap.reportschema.GroupCmdItem o2Val = o2.getItem();
			return (o1Val == null) ? (o2Val == null) : (o2Val != null && o1Val.eq(o2Val));
		}
		
		private static bool eqStyle(StratificationDateCmd o1, StratificationDateCmd o2)
		{
			genrap.manip.intf.types.NewElemStyle o1Val = o1.getStyle();
			genrap.manip.intf.types.NewElemStyle o2Val = o2.getStyle();
			return (o1Val == null) ? (o2Val == null) : (o2Val != null && o1Val.eq(o2Val));
		}
		
		private static bool eqErschema(StratificationDateCmd o1, StratificationDateCmd o2)
		{
			genrap.odl.intf.types.erschema.ERSchema o1Val = o1.getErschema();
			genrap.odl.intf.types.erschema.ERSchema o2Val = o2.getErschema();
			return (o1Val == null) ? (o2Val == null) : (o2Val != null && o1Val.eq(o2Val));
		}
		
		private static bool eqStrat(StratificationDateCmd o1, StratificationDateCmd o2)
		{
			genrap.manip.intf.types.StratificationDate o1Val = o1.getStrat();
			genrap.manip.intf.types.StratificationDate o2Val = o2.getStrat();
			// Equality of strat depends entirely on the eq method of the manip StratificationDate
			// type.
			return (o1Val == null) ? (o2Val == null) : (o2Val != null && o1Val.eq(o2Val));
		}
		
		public override System.String ToString()
		{
			// Renders {userId=..., item=..., style=..., erschema=..., strat=...}, where each value
			// is appended through its own ToString.
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("userId=");
			sb.Append(getUserId());
			sb.Append(", ");
			sb.Append("item=");
			sb.Append(getItem());
			sb.Append(", ");
			sb.Append("style=");
			sb.Append(getStyle());
			sb.Append(", ");
			sb.Append("erschema=");
			sb.Append(getErschema());
			sb.Append(", ");
			sb.Append("strat=");
			sb.Append(getStrat());
			sb.Append("}");
			return sb.ToString();
		}
		
		/// <summary>
		/// Written lazily by GetHashCode, so it cannot be readonly.
		/// </summary>
		private int hash;
		
		public override int GetHashCode()
		{
			// The hash is built only when the cached value is still zero, then reused on later
			// calls.
			if (this.hash == 0)
			{
				int h = StratificationDateCmd.TYPE_HASH;
				// Uses the same per-field offsets as StratificationCmd but a different seed,
				// TYPE_HASH. The additions wrap on overflow in the default unchecked context.
				h = h ^ ((this.userId.GetHashCode() + 2134472598));
				h = h ^ ((this.item.GetHashCode() + - 605955997));
				h = h ^ ((this.style.GetHashCode() + - 1595512223));
				h = h ^ ((this.erschema.GetHashCode() + - 86015522));
				h = h ^ ((this.strat.GetHashCode() + - 1595519276));
				// A zero result is stored as TYPE_HASH instead, so the cache never holds the
				// not-computed marker.
				this.hash = (h != 0) ? h : StratificationDateCmd.TYPE_HASH;
			}
			return this.hash;
		}
		
		/// <summary>
		/// Makes the protected Object.MemberwiseClone public; the clone is shallow and keeps the
		/// cached hash.
		/// </summary>
		public new virtual System.Object MemberwiseClone()
		{
			return base.MemberwiseClone();
		}
		/// <summary>
		/// Seed for the hash, and the fallback value when the XOR yields zero.
		/// </summary>
		private const int TYPE_HASH = 363591794;
	}
}
