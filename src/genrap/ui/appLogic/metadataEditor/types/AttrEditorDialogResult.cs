/*
 * Represents a two-case tagged value. Variant 0, OK, carries a non-null AttrEditorDialogState, and
 * variant 1, cancel, has no payload and is one shared static instance. mkOK builds the state from
 * its parts and passes it to createOK. Callers test the case with isOK or isCancel and read the
 * payload with asOK. Equality and the cached hash combine the variant with the payload's Equals
 * and hash.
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
	public class AttrEditorDialogResult : ImmObject
	{
		private int hash;

		private const int TYPE_HASH = 1720671619;

		private readonly int variant;

		private readonly object value;

		/// <summary>
		/// Only cancel is shared, so every OK value is a fresh object and must be compared with
		/// Equals or eq.
		/// </summary>
		private static readonly AttrEditorDialogResult CONST_CANCEL = new AttrEditorDialogResult(1);

		private AttrEditorDialogResult(int variant)
		{
			hash = 0;
			this.variant = variant;
			value = null;
		}

		/// <summary>
		/// A null payload is rejected, so createOK(null) fails at construction.
		/// </summary>
		private AttrEditorDialogResult(int variant, object value)
		{
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static AttrEditorDialogResult createOK(AttrEditorDialogState value)
		{
			return new AttrEditorDialogResult(0, value);
		}

		public static AttrEditorDialogResult createCancel()
		{
			return AttrEditorDialogResult.CONST_CANCEL;
		}

		public static AttrEditorDialogResult mkOK(StringInput erName, StringInput mappingName, StringInput sqlType, StringInput ordPos, AttrSQLMapping mapping, FieldAttrType def, PKColumns pkCols)
		{
			return AttrEditorDialogResult.createOK(AttrEditorDialogState.create(erName, mappingName, sqlType, ordPos, mapping, def, pkCols));
		}

		public virtual bool isOK()
		{
			return variant == 0;
		}

		/// <summary>
		/// Throws when called on cancel, which protects the cast.
		/// </summary>
		public virtual AttrEditorDialogState asOK()
		{
			SchemaException.ensure(isOK());
			return (AttrEditorDialogState)value;
		}

		public virtual bool isCancel()
		{
			return variant == 1;
		}

		public virtual void match()
		{
			if (!isOK())
			{
				if (!isCancel())
				{
					throw Err.errM(this);
				}
			}
		}

		/// <summary>
		/// Tests OK first and unpacks it with asOK. Any variant other than OK and cancel throws.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isOK())
			{
				asOK();
				return;
			}
			if (!isCancel())
			{
				throw Err.errM(this);
			}
		}

		/// <summary>
		/// OK renders as OK(&lt;state&gt;) and cancel as cancel.
		/// </summary>
		public override string ToString()
		{
			if (isOK())
			{
				StringBuffer stringBuffer = new StringBuffer();
				stringBuffer.append("OK(");
				stringBuffer.append(asOK());
				stringBuffer.append(")");
				return stringBuffer.ToString();
			}
			if (isCancel())
			{
				return "cancel";
			}
			throw SchemaException.err();
		}

		public virtual bool eq(AttrEditorDialogResult obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Two OK results are equal when their payloads are equal by Equals. Two cancel results
			// are always equal.
			if (variant == obj.variant && ((value == null) ? (obj.value == null) : (obj.value != null && value.Equals(obj.value))))
			{
				return true;
			}
			return false;
		}

		public override bool Equals(object obj)
		{
			return obj is AttrEditorDialogResult && eq((AttrEditorDialogResult)obj);
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Gives 1601 for OK and 1523 for cancel before the payload hash or the type
				// constant is XORed in.
				int num = variant * (variant - 79) + 1601;
				if (value != null)
				{
					object o = value;
					num ^= ((!(o is string)) ? ObjectImpl.hashCode(o) : StringImpl.hashCode((string)o));
				}
				else
				{
					num ^= 1720671619;
				}
				// A zero result becomes the type constant, so 0 keeps meaning not yet computed.
				hash = ((num != 0) ? num : 1720671619);
			}
			return hash;
		}
	}
}
