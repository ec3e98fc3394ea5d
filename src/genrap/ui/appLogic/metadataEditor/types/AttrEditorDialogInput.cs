/*
 * Represents a two-case tagged value. Variant 0, new, has no payload and is one shared static
 * instance. Variant 1, edit, carries a non-null AttrEditorDialogState in an untyped field. mkEdit
 * builds that state from its parts and passes it to createEdit. Callers test the case with isNew
 * or isEdit and read the payload with asEdit. Equality and the cached hash combine the variant
 * with the payload's own Equals and hash.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl.intf.types.erschema;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.metadataEditor.types;
using java.lang;
using ocean.common;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using System;

namespace genrap.ui.appLogic.metadataEditor.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class AttrEditorDialogInput : ImmObject
	{
		private int hash;

		private const int TYPE_HASH = 740195748;

		private readonly int variant;

		/// <summary>
		/// null for new and an AttrEditorDialogState for edit. It is stored as object and cast back
		/// in asEdit.
		/// </summary>
		private readonly object value;

		private static readonly AttrEditorDialogInput CONST_NEW = new AttrEditorDialogInput(0);

		private AttrEditorDialogInput(int variant)
		{
			hash = 0;
			this.variant = variant;
			value = null;
		}

		/// <summary>
		/// Rejects a null payload, so createEdit(null) fails here rather than later.
		/// </summary>
		private AttrEditorDialogInput(int variant, object value)
		{
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static AttrEditorDialogInput createNew()
		{
			return AttrEditorDialogInput.CONST_NEW;
		}

		public static AttrEditorDialogInput createEdit(AttrEditorDialogState value)
		{
			return new AttrEditorDialogInput(1, value);
		}

		public static AttrEditorDialogInput mkEdit(StringInput erName, StringInput mappingName, StringInput sqlType, StringInput ordPos, AttrSQLMapping mapping, FieldAttrType def, PKColumns pkCols)
		{
			return AttrEditorDialogInput.createEdit(AttrEditorDialogState.create(erName, mappingName, sqlType, ordPos, mapping, def, pkCols));
		}

		public virtual bool isNew()
		{
			return variant == 0;
		}

		public virtual bool isEdit()
		{
			return variant == 1;
		}

		/// <summary>
		/// Fails on the new case, which guards the cast below.
		/// </summary>
		public virtual AttrEditorDialogState asEdit()
		{
			SchemaException.ensure(isEdit());
			return (AttrEditorDialogState)value;
		}

		public virtual void match()
		{
			if (!isNew())
			{
				if (!isEdit())
				{
					throw Err.errM(this);
				}
			}
		}

		/// <summary>
		/// Like match, but for edit it also calls asEdit, which rechecks the variant and performs
		/// the cast.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (!isNew())
			{
				if (!isEdit())
				{
					throw Err.errM(this);
				}
				asEdit();
			}
		}

		public override string ToString()
		{
			if (isNew())
			{
				return "new";
			}
			if (isEdit())
			{
				StringBuffer stringBuffer = new StringBuffer();
				stringBuffer.append("edit(");
				stringBuffer.append(asEdit());
				stringBuffer.append(")");
				return stringBuffer.ToString();
			}
			throw SchemaException.err();
		}

		public virtual bool eq(AttrEditorDialogInput obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Both the variant and the payload must match. Payloads are compared with their own
			// Equals, so two edit values are equal only if their AttrEditorDialogState values are.
			if (variant == obj.variant && ((value == null) ? (obj.value == null) : (obj.value != null && value.Equals(obj.value))))
			{
				return true;
			}
			return false;
		}

		public override bool Equals(object obj)
		{
			return obj is AttrEditorDialogInput && eq((AttrEditorDialogInput)obj);
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// The seed comes from the variant: 1601 for new and 1*(1-79)+1601 = 1523 for edit.
				int num = variant * (variant - 79) + 1601;
				if (value != null)
				{
					object o = value;
					// Strings hash through StringImpl and any other object through ObjectImpl. An
					// AttrEditorDialogState payload takes the ObjectImpl path.
					num ^= ((!(o is string)) ? ObjectImpl.hashCode(o) : StringImpl.hashCode((string)o));
				}
				else
				{
					// new has no payload, so the type constant is mixed in instead.
					num ^= 740195748;
				}
				hash = ((num != 0) ? num : 740195748);
			}
			return hash;
		}
	}
}
