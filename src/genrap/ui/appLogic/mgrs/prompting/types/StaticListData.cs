/*
 * Holds an immutable pair of optional prompt defaults: a string, defaultNew, and a
 * StaticValueList, defaultSelected. Either value may be null. Instances come from create or from
 * one of the two setters, and each of these builds a new object while the receiver stays
 * unchanged. Equality compares both fields, and null equals only null. The hash code is computed
 * once and then cached in the instance.
 */
namespace genrap.ui.appLogic.mgrs.prompting.types
{
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using com.ms.vjsharp.util;
	using java.lang;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using genrap.reportschema.document;
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class StaticListData : ImmObject
	{
		public static StaticListData create(String defaultNewOrNull, StaticValueList defaultSelectedOrNull)
		{
			return new StaticListData(defaultNewOrNull, defaultSelectedOrNull);
		}

		public virtual String tryGetDefaultNew()
		{
			return this.defaultNew;
		}

		public virtual StaticValueList tryGetDefaultSelected()
		{
			return this.defaultSelected;
		}

		/// <summary>
		/// Returns a new object with only defaultNew replaced, and the new object holds the same
		/// defaultSelected reference as this one.
		/// </summary>
		public virtual StaticListData setDefaultNew(String defaultNewOrNull)
		{
			return new StaticListData(defaultNewOrNull, this.defaultSelected);
		}

		public virtual StaticListData setDefaultSelected(StaticValueList defaultSelectedOrNull)
		{
			return new StaticListData(this.defaultNew, defaultSelectedOrNull);
		}
		public override bool Equals(Object obj)
		{
			return (obj is StaticListData && eq((StaticListData)obj));
		}

		/// <summary>
		/// Null gives false, and the same reference gives true, before any field is read. Otherwise
		/// both field comparisons must hold, and the second one is skipped once the first fails.
		/// </summary>
		public virtual bool eq(StaticListData obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((Object)this == (Object)obj)
			{
				return true;
			}
			return eqDefaultNew(this, obj) && eqDefaultSelected(this, obj);
		}

		/// <summary>
		/// Two nulls are equal, and a null against a non-null value is unequal. Two present strings
		/// are compared with StringImpl.equals.
		/// </summary>
		private static bool eqDefaultNew(StaticListData o1, StaticListData o2)
		{
			String v1 = o1.tryGetDefaultNew();
			String v2 = o2.tryGetDefaultNew();
			if (v1 == null)
			{
				return v2 == null ? true : false;
			}
			else if (v2 == null || !StringImpl.equals(v1, v2))
			{
				return false;
			}
			return true;
		}
        
		/// <summary>
		/// Uses the same null rules as eqDefaultNew, and two present lists are compared with
		/// StaticValueList.eq.
		/// </summary>
		private static bool eqDefaultSelected(StaticListData o1, StaticListData o2)
		{
			StaticValueList v1 = o1.tryGetDefaultSelected();
			StaticValueList v2 = o2.tryGetDefaultSelected();
			if (v1 == null)
			{
				return v2 == null ? true : false;
			}
			else if (v2 == null || !v1.eq(v2))
			{
				return false;
			}
			return true;
		}

		public override String ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("defaultNew="); buf.append(this.tryGetDefaultNew()); buf.append(", "); 
			buf.append("defaultSelected="); buf.append(this.tryGetDefaultSelected()); 
			buf.append("}");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			// A stored hash of zero means it has not been computed yet. For that reason a computed
			// zero is replaced with TYPE_HASH below, and the cache test keeps working.
			if (hash == 0)
			{
				int value = TYPE_HASH;

				// Each field XORs in its own fixed constant, plus the field's hash when the field
				// is present, so a null field still changes the result.
				value ^= (this.defaultNew != null ? StringImpl.hashCode(this.defaultNew) + unchecked((int)0xAB9C48EF) : unchecked((int)0xAB9C48EF));
				value ^= (this.defaultSelected != null ? this.defaultSelected.GetHashCode() + unchecked((int)0xA5058CAC) : unchecked((int)0xA5058CAC));

				hash = value == 0 ? TYPE_HASH : value;
			}

			return hash;
		}
		
		private int hash = 0;
		
		private StaticListData(String defaultNew, StaticValueList defaultSelected)
		{
			this.defaultNew = defaultNew;
			this.defaultSelected = defaultSelected;
		}
		
		private const int TYPE_HASH = unchecked((int)0x8CD64616);

		private readonly String defaultNew;
		private readonly StaticValueList defaultSelected;

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
