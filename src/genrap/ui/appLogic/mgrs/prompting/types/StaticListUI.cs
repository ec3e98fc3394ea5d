/*
 * Models the immutable state of a static-list prompt control. The state is made of add, remove and
 * input enable flags, the input text, a list enable flag, the selected ListItem and the
 * StaticValueList of entries. create checks through SchemaException.ensure that inputValue,
 * selected and entries are non-null. Each setter checks its own argument the same way before it
 * builds a new instance with one field changed, so these three fields stay non-null in every
 * instance. Equality compares all seven fields, and GetHashCode caches its result and relies on
 * those non-null fields.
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
	using genrap.ui.appLogic.mgrs.types;
	using genrap.reportschema.document;
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class StaticListUI : ImmObject
	{
		/// <summary>
		/// The boolean arguments have no precondition. A null inputValue, selected or entries is
		/// rejected by the matching ensure check before any object is built.
		/// </summary>
		public static StaticListUI create(bool addEnabled, bool removeEnabled, bool inputEnabled, String inputValue, bool listEnabled, ListItem selected, StaticValueList entries)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(inputValue != null ? true : false);
			SchemaException.ensure(true);
			SchemaException.ensure(selected != null ? true : false);
			SchemaException.ensure(entries != null ? true : false);
			return new StaticListUI(addEnabled, removeEnabled, inputEnabled, inputValue, listEnabled, selected, entries);
		}

		public virtual bool getAddEnabled()
		{
			return this.addEnabled;
		}

		public virtual bool getRemoveEnabled()
		{
			return this.removeEnabled;
		}

		public virtual bool getInputEnabled()
		{
			return this.inputEnabled;
		}

		public virtual String getInputValue()
		{
			return this.inputValue;
		}

		public virtual bool getListEnabled()
		{
			return this.listEnabled;
		}

		public virtual ListItem getSelected()
		{
			return this.selected;
		}

		public virtual StaticValueList getEntries()
		{
			return this.entries;
		}

		/// <summary>
		/// Each setter returns a new StaticListUI that carries the other six field values of this
		/// one. The readonly fields of the receiver are never modified.
		/// </summary>
		public virtual StaticListUI setAddEnabled(bool addEnabled)
		{
			SchemaException.ensure(true);
			return new StaticListUI(addEnabled, this.removeEnabled, this.inputEnabled, this.inputValue, this.listEnabled, this.selected, this.entries);
		}

		public virtual StaticListUI setRemoveEnabled(bool removeEnabled)
		{
			SchemaException.ensure(true);
			return new StaticListUI(this.addEnabled, removeEnabled, this.inputEnabled, this.inputValue, this.listEnabled, this.selected, this.entries);
		}

		public virtual StaticListUI setInputEnabled(bool inputEnabled)
		{
			SchemaException.ensure(true);
			return new StaticListUI(this.addEnabled, this.removeEnabled, inputEnabled, this.inputValue, this.listEnabled, this.selected, this.entries);
		}

		/// <summary>
		/// Rejects null, so GetHashCode can hash inputValue without a null check.
		/// </summary>
		public virtual StaticListUI setInputValue(String inputValue)
		{
			SchemaException.ensure(inputValue != null ? true : false);
			return new StaticListUI(this.addEnabled, this.removeEnabled, this.inputEnabled, inputValue, this.listEnabled, this.selected, this.entries);
		}

		public virtual StaticListUI setListEnabled(bool listEnabled)
		{
			SchemaException.ensure(true);
			return new StaticListUI(this.addEnabled, this.removeEnabled, this.inputEnabled, this.inputValue, listEnabled, this.selected, this.entries);
		}

		/// <summary>
		/// Keeps selected non-null, because GetHashCode calls selected.GetHashCode directly.
		/// </summary>
		public virtual StaticListUI setSelected(ListItem selected)
		{
			SchemaException.ensure(selected != null ? true : false);
			return new StaticListUI(this.addEnabled, this.removeEnabled, this.inputEnabled, this.inputValue, this.listEnabled, selected, this.entries);
		}

		public virtual StaticListUI setEntries(StaticValueList entries)
		{
			SchemaException.ensure(entries != null ? true : false);
			return new StaticListUI(this.addEnabled, this.removeEnabled, this.inputEnabled, this.inputValue, this.listEnabled, this.selected, entries);
		}
		public override bool Equals(Object obj)
		{
			return (obj is StaticListUI && eq((StaticListUI)obj));
		}

		/// <summary>
		/// Rejects null and accepts the same reference at once. It then checks the fields in
		/// declaration order and stops at the first mismatch. For example, two instances that
		/// differ only in entries pass six checks and then fail on eqEntries.
		/// </summary>
		public virtual bool eq(StaticListUI obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((Object)this == (Object)obj)
			{
				return true;
			}
			return eqAddEnabled(this, obj) && eqRemoveEnabled(this, obj) && eqInputEnabled(this, obj) && eqInputValue(this, obj) && eqListEnabled(this, obj) && eqSelected(this, obj) && eqEntries(this, obj);
		}

		/// <summary>
		/// The boolean comparisons need no null handling, while the reference fields below treat
		/// null as equal only to null.
		/// </summary>
		private static bool eqAddEnabled(StaticListUI o1, StaticListUI o2)
		{
			bool v1 = o1.getAddEnabled();
			bool v2 = o2.getAddEnabled();
			return v1 == v2;
		}
        
		private static bool eqRemoveEnabled(StaticListUI o1, StaticListUI o2)
		{
			bool v1 = o1.getRemoveEnabled();
			bool v2 = o2.getRemoveEnabled();
			return v1 == v2;
		}
        
		private static bool eqInputEnabled(StaticListUI o1, StaticListUI o2)
		{
			bool v1 = o1.getInputEnabled();
			bool v2 = o2.getInputEnabled();
			return v1 == v2;
		}
        
		/// <summary>
		/// Under the invariant kept by create and the setters, both strings are present, so the
		/// result comes from StringImpl.equals.
		/// </summary>
		private static bool eqInputValue(StaticListUI o1, StaticListUI o2)
		{
			String v1 = o1.getInputValue();
			String v2 = o2.getInputValue();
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
        
		private static bool eqListEnabled(StaticListUI o1, StaticListUI o2)
		{
			bool v1 = o1.getListEnabled();
			bool v2 = o2.getListEnabled();
			return v1 == v2;
		}
        
		/// <summary>
		/// Selected items are compared with ListItem.eq and not by reference.
		/// </summary>
		private static bool eqSelected(StaticListUI o1, StaticListUI o2)
		{
			ListItem v1 = o1.getSelected();
			ListItem v2 = o2.getSelected();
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
        
		private static bool eqEntries(StaticListUI o1, StaticListUI o2)
		{
			StaticValueList v1 = o1.getEntries();
			StaticValueList v2 = o2.getEntries();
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

		/// <summary>
		/// Builds a brace-enclosed listing of the seven fields in declaration order, each written
		/// as name=value and separated by commas, through the getters.
		/// </summary>
		public override String ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("addEnabled="); buf.append(this.getAddEnabled()); buf.append(", "); 
			buf.append("removeEnabled="); buf.append(this.getRemoveEnabled()); buf.append(", "); 
			buf.append("inputEnabled="); buf.append(this.getInputEnabled()); buf.append(", "); 
			buf.append("inputValue="); buf.append(this.getInputValue()); buf.append(", "); 
			buf.append("listEnabled="); buf.append(this.getListEnabled()); buf.append(", "); 
			buf.append("selected="); buf.append(this.getSelected()); buf.append(", "); 
			buf.append("entries="); buf.append(this.getEntries()); 
			buf.append("}");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			// Zero marks the hash as not yet computed. Because every field is readonly, the cached
			// value stays valid for the life of the object.
			if (hash == 0)
			{
				int value = TYPE_HASH;

				// Each flag XORs in one of two different constants, one for true and one for
				// false, so flipping any single flag changes the hash.
				value ^= this.addEnabled ? unchecked((int)0x94F604B0) : unchecked((int)0x6B09FB4F);
				value ^= this.removeEnabled ? unchecked((int)0x36ACEACD) : unchecked((int)0xC9531532);
				value ^= this.inputEnabled ? unchecked((int)0x38406167) : unchecked((int)0xC7BF9E98);
				// There is no null check here, because create and the setters keep inputValue,
				// selected and entries non-null.
				value ^= (StringImpl.hashCode(this.inputValue) + unchecked((int)0xD548B917));
				value ^= this.listEnabled ? unchecked((int)0x94A42D73) : unchecked((int)0x6B5BD28C);
				value ^= (this.selected.GetHashCode() + unchecked((int)0xEDA727EB));
				value ^= (this.entries.GetHashCode() + unchecked((int)0x11DD6540));

				// A computed zero is stored as TYPE_HASH so that the cache test above does not
				// treat it as missing.
				hash = value == 0 ? TYPE_HASH : value;
			}

			return hash;
		}
		
		private int hash = 0;
		
		private StaticListUI(bool addEnabled, bool removeEnabled, bool inputEnabled, String inputValue, bool listEnabled, ListItem selected, StaticValueList entries)
		{
			this.addEnabled = addEnabled;
			this.removeEnabled = removeEnabled;
			this.inputEnabled = inputEnabled;
			this.inputValue = inputValue;
			this.listEnabled = listEnabled;
			this.selected = selected;
			this.entries = entries;
		}
		
		private const int TYPE_HASH = unchecked((int)0x4D220FE0);

		private readonly bool addEnabled;
		private readonly bool removeEnabled;
		private readonly bool inputEnabled;
		private readonly String inputValue;
		private readonly bool listEnabled;
		private readonly ListItem selected;
		private readonly StaticValueList entries;

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
