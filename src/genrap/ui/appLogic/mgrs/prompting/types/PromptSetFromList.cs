/*
 * Holds an immutable record of an enabled flag, a kind, and static and dynamic list values. It
 * gives value-based equality, a readable text form and a lazily cached hash. Instances come only
 * from create or from the set* methods, and each set* method returns a new object instead of
 * changing this one. Equality compares the four fields in order, using each field's own eq, and
 * GetHashCode combines the same four fields so that equal records hash alike.
 */
namespace genrap.ui.appLogic.mgrs.prompting.types
{
	public class PromptSetFromList : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 792100294;
		/// <summary>
		/// Cached hash, where 0 means not yet computed; GetHashCode fills it on first use, and no
		/// other field changes after construction.
		/// </summary>
		private int hash;
		private readonly bool enabled;
		private readonly PromptSetFromListKind kind;
		private readonly PromptSetFromStaticList staticValue;
		private readonly PromptSetFromDynamicList dynamicValue;
		private PromptSetFromList(bool enabled, PromptSetFromListKind kind, PromptSetFromStaticList staticValue, PromptSetFromDynamicList dynamicValue)
		{
			this.hash = 0;
			this.enabled = enabled;
			this.kind = kind;
			this.staticValue = staticValue;
			this.dynamicValue = dynamicValue;
		}

		/// <summary>
		/// This is the only public way to build an instance. Through SchemaException.ensure, kind,
		/// staticValue and dynamicValue must be non-null before the private constructor runs, while
		/// enabled is a plain bool with no constraint.
		/// </summary>
		public static PromptSetFromList create(bool enabled, PromptSetFromListKind kind, PromptSetFromStaticList staticValue, PromptSetFromDynamicList dynamicValue)
		{
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(kind != null);
			schema.runtime.err.SchemaException.ensure(staticValue != null);
			schema.runtime.err.SchemaException.ensure(dynamicValue != null);
			return new PromptSetFromList(enabled, kind, staticValue, dynamicValue);
		}

		public virtual bool getEnabled()
		{
			return this.enabled;
		}

		public virtual PromptSetFromListKind getKind()
		{
			return this.kind;
		}

		public virtual PromptSetFromStaticList getStaticValue()
		{
			return this.staticValue;
		}

		public virtual PromptSetFromDynamicList getDynamicValue()
		{
			return this.dynamicValue;
		}

		/// <summary>
		/// Each setter copies the other three fields into a new instance whose hash starts at zero,
		/// leaving this instance unchanged. The setters for reference fields repeat create's
		/// non-null rule for the field they replace.
		/// </summary>
		public virtual PromptSetFromList setEnabled(bool enabled)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new PromptSetFromList(enabled, this.kind, this.staticValue, this.dynamicValue);
		}

		public virtual PromptSetFromList setKind(PromptSetFromListKind kind)
		{
			schema.runtime.err.SchemaException.ensure(kind != null);
			return new PromptSetFromList(this.enabled, kind, this.staticValue, this.dynamicValue);
		}

		public virtual PromptSetFromList setStaticValue(PromptSetFromStaticList staticValue)
		{
			schema.runtime.err.SchemaException.ensure(staticValue != null);
			return new PromptSetFromList(this.enabled, this.kind, staticValue, this.dynamicValue);
		}

		public virtual PromptSetFromList setDynamicValue(PromptSetFromDynamicList dynamicValue)
		{
			schema.runtime.err.SchemaException.ensure(dynamicValue != null);
			return new PromptSetFromList(this.enabled, this.kind, this.staticValue, dynamicValue);
		}

		public override bool Equals(object obj)
		{
			return (obj is PromptSetFromList ? this.eq((PromptSetFromList)obj) : false);
		}

		/// <summary>
		/// Returns false for null and true at once for the same reference. Otherwise it returns
		/// true only when all four field comparisons succeed, and the || chain stops at the first
		/// mismatch.
		/// </summary>
		public virtual bool eq(PromptSetFromList obj)
		{
			bool flag;
			if (obj != null)
			{
				if ((object)this == (object)obj)
				{
					flag = true;
				}
				else if (!PromptSetFromList.eqEnabled(this, obj) || !PromptSetFromList.eqKind(this, obj) || !PromptSetFromList.eqStaticValue(this, obj) || !PromptSetFromList.eqDynamicValue(this, obj))
				{
					flag = false;
				}
				else
				{
					flag = true;
				}
			}
			else
			{
				flag = false;
			}
			return flag;
		}

		private static bool eqEnabled(PromptSetFromList o1, PromptSetFromList o2)
		{
			bool flag = o1.getEnabled();
			bool flag1 = o2.getEnabled();
			return (flag == flag1 ? true : false);
		}

		/// <summary>
		/// Two null kinds count as equal and a single null counts as unequal; otherwise the kind's
		/// own eq decides. The static and dynamic helpers below follow the same pattern for their
		/// fields.
		/// </summary>
		private static bool eqKind(PromptSetFromList o1, PromptSetFromList o2)
		{
			PromptSetFromListKind promptSetFromListKind = o1.getKind();
			PromptSetFromListKind promptSetFromListKind1 = o2.getKind();
			bool flag;
			if (promptSetFromListKind == null)
			{
				flag = (promptSetFromListKind1 != null ? false : true);
			}
			else if ((promptSetFromListKind1 == null ? true : !promptSetFromListKind.eq(promptSetFromListKind1)))
			{
				flag = false;
			}
			else
			{
				flag = true;
			}
			return flag;
		}

		private static bool eqStaticValue(PromptSetFromList o1, PromptSetFromList o2)
		{
			PromptSetFromStaticList promptSetFromStaticList = o1.getStaticValue();
			PromptSetFromStaticList promptSetFromStaticList1 = o2.getStaticValue();
			bool flag;
			if (promptSetFromStaticList == null)
			{
				flag = (promptSetFromStaticList1 != null ? false : true);
			}
			else if ((promptSetFromStaticList1 == null ? true : !promptSetFromStaticList.eq(promptSetFromStaticList1)))
			{
				flag = false;
			}
			else
			{
				flag = true;
			}
			return flag;
		}

		private static bool eqDynamicValue(PromptSetFromList o1, PromptSetFromList o2)
		{
			PromptSetFromDynamicList promptSetFromDynamicList = o1.getDynamicValue();
			PromptSetFromDynamicList promptSetFromDynamicList1 = o2.getDynamicValue();
			bool flag;
			if (promptSetFromDynamicList == null)
			{
				flag = (promptSetFromDynamicList1 != null ? false : true);
			}
			else if ((promptSetFromDynamicList1 == null ? true : !promptSetFromDynamicList.eq(promptSetFromDynamicList1)))
			{
				flag = false;
			}
			else
			{
				flag = true;
			}
			return flag;
		}

		/// <summary>
		/// Produces text such as {enabled=true, kind=..., staticValue=..., dynamicValue=...}, with
		/// each object field rendered through its own string form.
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("enabled=");
			stringBuffer.append(this.getEnabled());
			stringBuffer.append(", ");
			stringBuffer.append("kind=");
			stringBuffer.append((object)this.getKind());
			stringBuffer.append(", ");
			stringBuffer.append("staticValue=");
			stringBuffer.append((object)this.getStaticValue());
			stringBuffer.append(", ");
			stringBuffer.append("dynamicValue=");
			stringBuffer.append((object)this.getDynamicValue());
			stringBuffer.append("}");
			return stringBuffer.ToString();
		}

		/// <summary>
		/// Starts from TYPE_HASH and XORs in one term per field, each offset by its own constant,
		/// so the same hash in different fields contributes differently. It dereferences all three
		/// object fields and relies on create's non-null rule.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int tYPEHASH = TYPE_HASH;
				tYPEHASH = tYPEHASH ^ (!this.enabled ? -281701362 : 281701361);
				tYPEHASH = tYPEHASH ^ (this.kind.GetHashCode() + -605906716);
				tYPEHASH = tYPEHASH ^ (this.staticValue.GetHashCode() + 373076051);
				tYPEHASH = tYPEHASH ^ (this.dynamicValue.GetHashCode() + 2139594178);
				// A result of 0 is stored as TYPE_HASH, because 0 marks the cache as empty and
				// would otherwise force recomputation on every call.
				this.hash = (tYPEHASH != 0 ? tYPEHASH : TYPE_HASH);
			}
			return this.hash;
		}
	}
}
