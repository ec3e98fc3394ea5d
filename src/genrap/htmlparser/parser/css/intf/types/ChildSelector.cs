/*
 * Immutable pair of Selector values, parentSelector and actualSelector, both required to be
 * non-null. create checks both, and each setter checks the one it replaces and copies the other,
 * so instances reached through these methods never hold a null. On that basis GetHashCode calls
 * GetHashCode on both fields without null tests. Equality delegates to Selector.eq field by field,
 * and the hash is computed once and cached in the hash field.
 */
extern alias vjsharp;

namespace genrap.htmlparser.parser.css.intf.types
{
	using System;
	[vjsharp::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ChildSelector : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Private, so the null checks in create and the setters guard every instance. hash starts
		/// at 0, meaning not yet computed.
		/// </summary>
		private ChildSelector(genrap.htmlparser.parser.css.intf.types.Selector parentSelector, genrap.htmlparser.parser.css.intf.types.Selector actualSelector)
		{
			this.hash = 0;
			this.parentSelector = parentSelector;
			this.actualSelector = actualSelector;
		}

		/// <exception cref="schema.runtime.err.SchemaException" />
		public static genrap.htmlparser.parser.css.intf.types.ChildSelector create(genrap.htmlparser.parser.css.intf.types.Selector parentSelector, genrap.htmlparser.parser.css.intf.types.Selector actualSelector)
		{
			{
				// Both selectors are required, and each is checked separately before construction.
				schema.runtime.err.SchemaException.ensure(parentSelector != null);
			}
			{
				schema.runtime.err.SchemaException.ensure(actualSelector != null);
			}

			return new genrap.htmlparser.parser.css.intf.types.ChildSelector(parentSelector, actualSelector);
		}

		public virtual genrap.htmlparser.parser.css.intf.types.Selector getParentSelector()
		{
			return parentSelector;
		}

		public virtual genrap.htmlparser.parser.css.intf.types.Selector getActualSelector()
		{
			return actualSelector;
		}

		/// <exception cref="schema.runtime.err.SchemaException" />
		public virtual genrap.htmlparser.parser.css.intf.types.ChildSelector setParentSelector(genrap.htmlparser.parser.css.intf.types.Selector parentSelector)
		{
			schema.runtime.err.SchemaException.ensure(parentSelector != null);
			// actualSelector is copied from this instance, and the receiver stays unchanged.
			// setActualSelector mirrors this for the other field.
			return new genrap.htmlparser.parser.css.intf.types.ChildSelector(parentSelector, this.actualSelector);
		}

		/// <exception cref="schema.runtime.err.SchemaException" />
		public virtual genrap.htmlparser.parser.css.intf.types.ChildSelector setActualSelector(genrap.htmlparser.parser.css.intf.types.Selector actualSelector)
		{
			schema.runtime.err.SchemaException.ensure(actualSelector != null);
			return new genrap.htmlparser.parser.css.intf.types.ChildSelector(this.parentSelector, actualSelector);
		}

		public override System.Boolean Equals(System.Object obj)
		{
			return (obj is genrap.htmlparser.parser.css.intf.types.ChildSelector) && eq((genrap.htmlparser.parser.css.intf.types.ChildSelector)obj);
		}

		public virtual System.Boolean eq(genrap.htmlparser.parser.css.intf.types.ChildSelector obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// The parent selector is compared first, and the actual selector only if the parents
			// are equal.
			return 
				eqParentSelector(this, obj) && 
				eqActualSelector(this, obj);
		}

		private static System.Boolean eqParentSelector(genrap.htmlparser.parser.css.intf.types.ChildSelector o1, genrap.htmlparser.parser.css.intf.types.ChildSelector o2)
		{
			genrap.htmlparser.parser.css.intf.types.Selector val_0 = o1.getParentSelector();
			genrap.htmlparser.parser.css.intf.types.Selector val_00 = o2.getParentSelector();
			if (val_0 == null)
				return val_00 == null;
			// Two non-null selectors defer to Selector.eq. Null equals only null.
			return val_00 != null && val_0.eq(val_00);
		}

		private static System.Boolean eqActualSelector(genrap.htmlparser.parser.css.intf.types.ChildSelector o1, genrap.htmlparser.parser.css.intf.types.ChildSelector o2)
		{
			genrap.htmlparser.parser.css.intf.types.Selector val_0 = o1.getActualSelector();
			genrap.htmlparser.parser.css.intf.types.Selector val_00 = o2.getActualSelector();
			if (val_0 == null)
				return val_00 == null;
			return val_00 != null && val_0.eq(val_00);
		}

		public override System.String ToString()
		{
			vjsharp::java.lang.StringBuffer val_0 = new vjsharp::java.lang.StringBuffer();
			val_0.append("{");
			val_0.append("parentSelector=");
			// Selectors are appended as objects, so their own ToString output appears between the
			// braces.
			val_0.append((object)this.getParentSelector());
			val_0.append(", ");
			val_0.append("actualSelector=");
			val_0.append((object)this.getActualSelector());
			val_0.append("}");
			return val_0.ToString();
		}

		public override System.Int32 GetHashCode()
		{
			if(this.hash == 0)
			{
				int val_0 = TYPE_HASH;
				// Each selector's hash plus its own offset is XORed into TYPE_HASH. Because the
				// two offsets differ, swapping parent and actual is not guaranteed to give the
				// same hash.
				val_0 = val_0 ^ ((this.parentSelector.GetHashCode()) + 1770852345);
				val_0 = val_0 ^ ((this.actualSelector.GetHashCode()) + 1583647965);
				// A zero mix becomes TYPE_HASH, keeping 0 as the not-computed marker.
				this.hash = ((val_0 == 0) ? TYPE_HASH : (val_0));
			}
			
			return this.hash;
		}

		[vjsharp::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[vjsharp::com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			// The runtime clone call's result is discarded. The returned shallow copy shares both
			// selectors and the cached hash.
			vjsharp::com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		private const int TYPE_HASH = -488988421;

		/// <summary>
		/// Written lazily by GetHashCode, so it cannot be readonly.
		/// </summary>
		private int hash;

		private readonly genrap.htmlparser.parser.css.intf.types.Selector parentSelector;

		private readonly genrap.htmlparser.parser.css.intf.types.Selector actualSelector;
	}
}
