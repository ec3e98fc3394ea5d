using java.lang;
#pragma warning disable 108
#pragma warning disable 162
namespace genrap.logic.intf.types {
	using System;
	/// <remarks>
	/// * <em>
	/// * GENERATED FILE. Do NOT change it manually, use ocean sources instead
	/// * Source: identObj.txt
	/// * Project name: $Name$
	/// * Project archive: $Archive$
	/// * Project revision: $Revision$
	/// * This file can be opened and readed by: OCEAN 2.x, OCEAN 3.x, OCEAN 4.x
	/// </em>
	/// *
	/// * <p>
	/// *  The public constructor.
	/// </p>
	/// *
	/// * <p>
	/// *  param java.lang.String userId
	/// </p>
	/// *
	/// * <p>
	/// *  param Dalnerix.Genrap.ReportSchema.SelAndPtrs.RSSel sel
	/// </p>
	/// *
	/// * <p>
	/// *  param int ix
	/// </p>
	/// *
	/// * <p>
	/// *  param int ixx
	/// </p>
	/// </remarks>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class GotoCondSelCmd
		: schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seeds the field hash and replaces a computed zero, which is kept to mean "not yet
		/// cached".
		/// </summary>
		private const int TYPE_HASH = 871627301;
		
		private int hash;
		
		private readonly System.String userId;
		
		private readonly genrap.reportschema.selAndPtrs.RSSel sel;
		
		private readonly int ix;
		
		private readonly int ixx;
		/// <summary>
		/// Private and unchecked; create and the set methods make the null checks before calling
		/// it.
		/// </summary>
		GotoCondSelCmd(System.String userId, genrap.reportschema.selAndPtrs.RSSel sel, int ix, int ixx)
		{
			hash = 0;
			this.userId = userId;
			this.sel = sel;
			this.ix = ix;
			this.ixx = ixx;
		}
		/// <summary>
		/// * <p>
		/// *  Creates a new immutable instance of {@link GotoCondSelCmd}.
		/// </p>
		/// *
		/// * <p>
		/// *  param java.lang.String userId
		/// </p>
		/// *
		/// * <p>
		/// *  param Dalnerix.Genrap.ReportSchema.SelAndPtrs.RSSel sel
		/// </p>
		/// *
		/// * <p>
		/// *  param int ix
		/// </p>
		/// *
		/// * <p>
		/// *  param int ixx
		/// </p>
		/// *
		/// * <p>
		/// *  return genrap.logic.intf.types.GotoCondSelCmd - a new immutable instance of {@link GotoCondSelCmd}
		/// </p>
		/// </summary>
		public static GotoCondSelCmd create(System.String userId, genrap.reportschema.selAndPtrs.RSSel sel, int ix, int ixx)
		{
			// userId and sel must be non-null, while ix and ixx accept any int, so their checks
			// are always true.
			schema.runtime.err.SchemaException.ensure(userId != null);
			schema.runtime.err.SchemaException.ensure(sel != null);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			return new GotoCondSelCmd(userId, sel, ix, ixx);
		}
		/// <summary>
		/// * <p>
		/// *  Returns userId of 'this' value.
		/// </p>
		/// *
		/// * <p>
		/// *  return java.lang.String
		/// </p>
		/// </summary>
		public virtual System.String getUserId()
		{
			return userId;
		}
		/// <summary>
		/// * <p>
		/// *  Returns sel of 'this' value.
		/// </p>
		/// *
		/// * <p>
		/// *  return Dalnerix.Genrap.ReportSchema.SelAndPtrs.RSSel
		/// </p>
		/// </summary>
		public virtual genrap.reportschema.selAndPtrs.RSSel getSel()
		{
			return sel;
		}
		/// <summary>
		/// * <p>
		/// *  Returns ix of 'this' value.
		/// </p>
		/// *
		/// * <p>
		/// *  return int
		/// </p>
		/// </summary>
		public virtual int getIx()
		{
			return ix;
		}
		/// <summary>
		/// * <p>
		/// *  Returns ixx of 'this' value.
		/// </p>
		/// *
		/// * <p>
		/// *  return int
		/// </p>
		/// </summary>
		public virtual int getIxx()
		{
			return ixx;
		}
		/// <summary>
		/// * <p>
		/// *  Creates a copy of the current object with a new value of userId.
		/// </p>
		/// *
		/// * <p>
		/// *  param java.lang.String userId
		/// </p>
		/// *
		/// * <p>
		/// *  return genrap.logic.intf.types.GotoCondSelCmd - a copy of the current object with a new value of userId
		/// </p>
		/// </summary>
		public virtual GotoCondSelCmd setUserId(System.String userId)
		{
			// Every set method returns a new instance and leaves this one unchanged, so the cached
			// hash never goes stale.
			schema.runtime.err.SchemaException.ensure(userId != null);
			return new GotoCondSelCmd(userId, sel, ix, ixx);
		}
		/// <summary>
		/// * <p>
		/// *  Creates a copy of the current object with a new value of sel.
		/// </p>
		/// *
		/// * <p>
		/// *  param Dalnerix.Genrap.ReportSchema.SelAndPtrs.RSSel sel
		/// </p>
		/// *
		/// * <p>
		/// *  return genrap.logic.intf.types.GotoCondSelCmd - a copy of the current object with a new value of sel
		/// </p>
		/// </summary>
		public virtual GotoCondSelCmd setSel(genrap.reportschema.selAndPtrs.RSSel sel)
		{
			schema.runtime.err.SchemaException.ensure(sel != null);
			return new GotoCondSelCmd(userId, sel, ix, ixx);
		}
		/// <summary>
		/// * <p>
		/// *  Creates a copy of the current object with a new value of ix.
		/// </p>
		/// *
		/// * <p>
		/// *  param int ix
		/// </p>
		/// *
		/// * <p>
		/// *  return genrap.logic.intf.types.GotoCondSelCmd - a copy of the current object with a new value of ix
		/// </p>
		/// </summary>
		public virtual GotoCondSelCmd setIx(int ix)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new GotoCondSelCmd(userId, sel, ix, ixx);
		}
		/// <summary>
		/// * <p>
		/// *  Create a copy of the current object with a new value of ixx.
		/// </p>
		/// *
		/// * <p>
		/// *  param int ixx
		/// </p>
		/// *
		/// * <p>
		/// *  return genrap.logic.intf.types.GotoCondSelCmd - a copy of the current object with a new value of ixx
		/// </p>
		/// </summary>
		public virtual GotoCondSelCmd setIxx(int ixx)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new GotoCondSelCmd(userId, sel, ix, ixx);
		}
		/// <summary>
		/// * <p>
		/// *  Is the given object equal to the current object?
		/// </p>
		/// *
		/// * <p>
		/// *  param java.lang.Object - the given object
		/// </p>
		/// *
		/// * <p>
		/// *  return boolean - 'true' if yes, 'false' otherwise
		/// </p>
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			return (((obj is GotoCondSelCmd)) && eq((GotoCondSelCmd)obj)) ? true : false;
		}
		/// <summary>
		/// * <p>
		/// *  The equality testing.
		/// </p>
		/// </summary>
		public virtual bool eq(GotoCondSelCmd obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// The short circuit stops at the first field that differs, with the cheaper string
			// check done before the sel check.
			return eqUserId(this, obj) && eqSel(this, obj) && eqIx(this, obj) && eqIxx(this, obj);
		}
		/// <summary>
		/// * <p>
		/// *  Internal testing for the field userId.
		/// </p>
		/// </summary>
		private static bool eqUserId(GotoCondSelCmd o1, GotoCondSelCmd o2)
		{
			System.String v1 = o1.getUserId();
			System.String v2 = o2.getUserId();
			return v1 == null ? v2 == null : (v2 != null && v1.Equals(v2));
		}
		/// <summary>
		/// * <p>
		/// *  Internal testing for the field sel.
		/// </p>
		/// </summary>
		private static bool eqSel(GotoCondSelCmd o1, GotoCondSelCmd o2)
		{
			genrap.reportschema.selAndPtrs.RSSel v1 = o1.getSel();
			genrap.reportschema.selAndPtrs.RSSel v2 = o2.getSel();
			// sel is compared with eq, so equality depends on the value and not on the reference.
			return v1 == null ? v2 == null : (((schema.runtime.datatypes.ImmObject) v2) != null && v1.eq(v2));
		}
		/// <summary>
		/// * <p>
		/// *  Internal testing for the field ix.
		/// </p>
		/// </summary>
		private static bool eqIx(GotoCondSelCmd o1, GotoCondSelCmd o2)
		{
			int v1 = o1.getIx();
			int v2 = o2.getIx();
			return v1 == v2;
		}
		/// <summary>
		/// * <p>
		/// *  Internal testing for the field ixx.
		/// </p>
		/// </summary>
		private static bool eqIxx(GotoCondSelCmd o1, GotoCondSelCmd o2)
		{
			int v1 = o1.getIxx();
			int v2 = o2.getIxx();
			return v1 == v2;
		}
		/// <summary>
		/// * <p>
		/// *  Returns a readable representation of the object.
		/// </p>
		/// *
		/// * <p>
		/// *  return java.lang.String
		/// </p>
		/// </summary>
		public override System.String ToString()
		{
			// Produces text such as {userId=u1, sel=..., ix=2, ixx=0}.
			StringBuffer sbStr = new StringBuffer();
			sbStr.append("{");
			sbStr.append("userId=");
			sbStr.append(getUserId());
			sbStr.append(", ");
			sbStr.append("sel=");
			sbStr.append((object)getSel());
			sbStr.append(", ");
			sbStr.append("ix=");
			sbStr.append(getIx());
			sbStr.append(", ");
			sbStr.append("ixx=");
			sbStr.append(getIxx());
			sbStr.append("}");
			return sbStr.ToString();
		}
		/// <summary>
		/// * <p>
		/// *  Returns a hash code value for the object.
		/// </p>
		/// *
		/// * <p>
		/// *  return int - a hash code value for this object
		/// </p>
		/// </summary>
		public override int GetHashCode()
		{

			if ((hash == 0))
			{
				int hash_FIELD = TYPE_HASH;
				
				// Each field is shifted by its own constant before the XOR, so swapping equal
				// values between fields still changes the hash.
				hash_FIELD ^= (com.ms.vjsharp.lang.StringImpl.hashCode(userId) + 2134472598);
				
				// sel is non-null in every instance that was built through create or setSel, so no
				// null check is done here.
				hash_FIELD ^= ((schema.runtime.datatypes.ImmObject) sel).GetHashCode() + 1227388170;
				
				hash_FIELD ^= ix + -1345880449;
				
				hash_FIELD ^= ixx + 1227379161;
				
				// A zero result is mapped to TYPE_HASH so that the cache flag keeps its meaning.
				if (hash_FIELD != 0)
					hash = hash_FIELD;
				else
					hash = TYPE_HASH;
			}
			
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaFlags((1 | 4 | 32768 | 4194304))]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
