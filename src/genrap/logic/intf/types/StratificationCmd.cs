/*
 * Holds five values as one immutable record: a string userId, a GroupCmdItem, a NewElemStyle, an
 * ERSchema and a Stratification from genrap.manip.intf.types. Instances come from create, which
 * checks every argument for null, and from the set methods, which check only the new value and
 * copy the other four into a fresh object, leaving the receiver unchanged. Equality compares the
 * five fields one by one through each field's own eq. The hash is computed on first request and
 * cached in a field that the constructor sets to zero.
 */
namespace genrap.logic.intf.types
{
	using System;

	using SchemaErr = schema.runtime.err.SchemaException;

	/// <summary>
	/// Klasa stanowi oddzielnĄ grupĘ poleceę bĄdĄcych wspólnymi krokami procedury
	/// dwóch metod stratyfikacji rozkładu cechy: medoda stratĂw o jednakowym przedziale
	/// licznoĊci lub jednakowej rozpiĊtoĊci.
	/// </summary>
	public class StratificationCmd : schema.runtime.datatypes.ImmObject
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
		/// Must be non-null like every other field; both create and setErschema check it before the
		/// private constructor runs.
		/// </summary>
		private readonly genrap.odl.intf.types.erschema.ERSchema erschema;
		
		/// <summary>
		/// Informacje o podstawowej i pomocniczej stratyfikacji.
		/// </summary>
		private readonly genrap.manip.intf.types.Stratification strat;
		
		/// <summary>
		/// Private, so every instance passes through create or a set method; the constructor stores
		/// the arguments as given and does no checks of its own.
		/// </summary>
		private StratificationCmd(System.String userId, genrap.reportschema.GroupCmdItem item, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema erschema, genrap.manip.intf.types.Stratification strat)
		{
			// Zero is the marker for a hash not yet computed; GetHashCode fills in the real value
			// on first use.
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
		public static StratificationCmd create(System.String userId, genrap.reportschema.GroupCmdItem item, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema erschema, genrap.manip.intf.types.Stratification strat)
		{
			// All five arguments must be non-null, checked through SchemaErr.ensure before the
			// object is built; GetHashCode later calls a method on every field with no null test
			// and relies on these checks.
			SchemaErr.ensure(userId != null);
			SchemaErr.ensure(item != null);
			SchemaErr.ensure(style != null);
			SchemaErr.ensure(erschema != null);
			SchemaErr.ensure(strat != null);
			return new StratificationCmd(userId, item, style, erschema, strat);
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
		public virtual genrap.manip.intf.types.Stratification getStrat()
		{
			return this.strat;
		}
		
		/// <summary>
		/// Ustawia userId na podaną wartość
		/// </summary>
		public virtual StratificationCmd setUserId(System.String userId)
		{
			SchemaErr.ensure(userId != null);
			// Builds a new command that differs only in userId; the current instance and its
			// cached hash stay as they were, and the new object starts again with hash zero.
			return new StratificationCmd(userId, this.item, this.style, this.erschema, this.strat);
		}
		
		/// <summary>
		/// Ustawia item na podaną wartość
		/// </summary>
		public virtual StratificationCmd setItem(genrap.reportschema.GroupCmdItem item)
		{
			SchemaErr.ensure(item != null);
			return new StratificationCmd(this.userId, item, this.style, this.erschema, this.strat);
		}
		
		/// <summary>
		/// Ustawia style na podaną wartość
		/// </summary>
		public virtual StratificationCmd setStyle(genrap.manip.intf.types.NewElemStyle style)
		{
			SchemaErr.ensure(style != null);
			return new StratificationCmd(this.userId, this.item, style, this.erschema, this.strat);
		}
		
		/// <summary>
		/// Ustawia erschema na podaną wartość
		/// </summary>
		public virtual StratificationCmd setErschema(genrap.odl.intf.types.erschema.ERSchema erschema)
		{
			SchemaErr.ensure(erschema != null);
			return new StratificationCmd(this.userId, this.item, this.style, erschema, this.strat);
		}
		
		/// <summary>
		/// Ustawia strat na podaną wartość
		/// </summary>
		public virtual StratificationCmd setStrat(genrap.manip.intf.types.Stratification strat)
		{
			SchemaErr.ensure(strat != null);
			return new StratificationCmd(this.userId, this.item, this.style, this.erschema, strat);
		}
		
		public override bool Equals(System.Object obj)
		{
			// A null or any object that is not a StratificationCmd fails the is test, so only
			// another command of this type can compare equal.
			return (obj is StratificationCmd && eq((StratificationCmd) obj));
		}
		
		public virtual bool eq(StratificationCmd obj)
		{
			if (obj == null)
				return false;
			// Same reference returns true at once, without comparing any field.
			if ((object) this == (object) obj)
				return true;
			// Fields are compared in declaration order and && stops at the first mismatch; userId
			// uses string Equals, which is ordinal and case-sensitive, while the other four use
			// their own eq methods.
			return eqUserId(this, obj) && eqItem(this, obj) && eqStyle(this, obj) && eqErschema(this, obj) && eqStrat(this, obj);
		}
		
		private static bool eqUserId(StratificationCmd o1, StratificationCmd o2)
		{
			System.String o1Val = o1.getUserId();
			System.String o2Val = o2.getUserId();
			// Two nulls count as equal and exactly one null as unequal; only when both are present
			// are the strings compared.
			return (o1Val == null) ? (o2Val == null) : (o2Val != null && o1Val.Equals(o2Val));
		}
		
		private static bool eqItem(StratificationCmd o1, StratificationCmd o2)
		{
			genrap.reportschema.GroupCmdItem o1Val = o1.getItem();
			genrap.reportschema.GroupCmdItem o2Val = o2.getItem();
			return (o1Val == null) ? (o2Val == null) : (o2Val != null && o1Val.eq(o2Val));
		}
		
		private static bool eqStyle(StratificationCmd o1, StratificationCmd o2)
		{
			genrap.manip.intf.types.NewElemStyle o1Val = o1.getStyle();
			genrap.manip.intf.types.NewElemStyle o2Val = o2.getStyle();
			return (o1Val == null) ? (o2Val == null) : (o2Val != null && o1Val.eq(o2Val));
		}
		
		private static bool eqErschema(StratificationCmd o1, StratificationCmd o2)
		{
			genrap.odl.intf.types.erschema.ERSchema o1Val = o1.getErschema();
			genrap.odl.intf.types.erschema.ERSchema o2Val = o2.getErschema();
			return (o1Val == null) ? (o2Val == null) : (o2Val != null && o1Val.eq(o2Val));
		}
		
		private static bool eqStrat(StratificationCmd o1, StratificationCmd o2)
		{
			genrap.manip.intf.types.Stratification o1Val = o1.getStrat();
			genrap.manip.intf.types.Stratification o2Val = o2.getStrat();
			return (o1Val == null) ? (o2Val == null) : (o2Val != null && o1Val.eq(o2Val));
		}
		
		public override System.String ToString()
		{
			// Produces text of the form {userId=..., item=..., style=..., erschema=...,
			// strat=...}, with each value appended through its own ToString.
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
		/// Not readonly, because GetHashCode writes it after construction.
		/// </summary>
		private int hash;
		
		public override int GetHashCode()
		{
			// A stored zero means the hash has not been computed, so it is built once and reused
			// on every later call.
			if (this.hash == 0)
			{
				int h = StratificationCmd.TYPE_HASH;
				// Each field hash is shifted by its own constant before the XOR; without distinct
				// constants, two fields with equal hashes would cancel to zero. The additions wrap
				// on overflow in the default unchecked context.
				h = h ^ ((this.userId.GetHashCode() + 2134472598));
				h = h ^ ((this.item.GetHashCode() + - 605955997));
				h = h ^ ((this.style.GetHashCode() + - 1595512223));
				h = h ^ ((this.erschema.GetHashCode() + - 86015522));
				h = h ^ ((this.strat.GetHashCode() + - 1595519276));
				// A result of zero is replaced by TYPE_HASH, because zero is the not-computed
				// marker and would force a recomputation on every call.
				this.hash = (h != 0) ? h : StratificationCmd.TYPE_HASH;
			}
			return this.hash;
		}
		
		/// <summary>
		/// Exposes the protected Object.MemberwiseClone; the copy is shallow, shares every field
		/// object, and carries over the cached hash.
		/// </summary>
		public new virtual System.Object MemberwiseClone()
		{
			return base.MemberwiseClone();
		}
		/// <summary>
		/// Seed for GetHashCode, and the stored value when the XOR comes out as zero.
		/// </summary>
		private const int TYPE_HASH = 452753920;
	}
}
