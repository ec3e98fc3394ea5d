/*
 * Immutable record pairing a ReportCmdGroupType with a language string, both required to be
 * non-null. It is built only through create and the two set methods, and each checks its argument.
 * The setters return a fresh instance with the other field copied. Equality compares the group
 * with ReportCmdGroupType.eq and the language with StringImpl.equals, stopping at the first
 * mismatch, and the hash combines both fields and is cached.
 */
using com.ms.vjsharp.lang;
using genrap.logic.intf.types;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.mgrs.types
{
	public class UndoRedoLabelPostfixState : ImmObject
	{
		private const int TYPE_HASH = -795739602;

		/// <summary>
		/// Cached hash, where zero marks it as not yet computed.
		/// </summary>
		private int hash;

		private readonly ReportCmdGroupType rptCmdGroup;

		private readonly string lang;

		private UndoRedoLabelPostfixState(ReportCmdGroupType rptCmdGroup, string lang)
			: base()
		{
			hash = 0;
			this.rptCmdGroup = rptCmdGroup;
			this.lang = lang;
		}

		public static UndoRedoLabelPostfixState create(ReportCmdGroupType rptCmdGroup, string lang)
		{
			SchemaException.ensure(rptCmdGroup != null);
			SchemaException.ensure(lang != null);
			return new UndoRedoLabelPostfixState(rptCmdGroup, lang);
		}

		public virtual ReportCmdGroupType getRptCmdGroup()
		{
			return rptCmdGroup;
		}

		public virtual string getLang()
		{
			return lang;
		}

		public virtual UndoRedoLabelPostfixState setRptCmdGroup(ReportCmdGroupType rptCmdGroup)
		{
			SchemaException.ensure(rptCmdGroup != null);
			return new UndoRedoLabelPostfixState(rptCmdGroup, lang);
		}

		/// <summary>
		/// Returns a new state; the receiver keeps its old language.
		/// </summary>
		public virtual UndoRedoLabelPostfixState setLang(string lang)
		{
			SchemaException.ensure(lang != null);
			return new UndoRedoLabelPostfixState(rptCmdGroup, lang);
		}

		public override bool Equals(object obj)
		{
			return obj is UndoRedoLabelPostfixState && eq((UndoRedoLabelPostfixState)obj);
		}

		public virtual bool eq(UndoRedoLabelPostfixState obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// The group is compared first, so the language is checked only when the groups match.
			return eqRptCmdGroup(this, obj) && eqLang(this, obj);
		}

		private static bool eqRptCmdGroup(UndoRedoLabelPostfixState o1, UndoRedoLabelPostfixState o2)
		{
			ReportCmdGroupType reportCmdGroupType = o1.getRptCmdGroup();
			ReportCmdGroupType reportCmdGroupType2 = o2.getRptCmdGroup();
			if (reportCmdGroupType == null)
			{
				if (reportCmdGroupType2 != null)
				{
					return false;
				}
			}
			else if (reportCmdGroupType2 == null || !reportCmdGroupType.eq(reportCmdGroupType2))
			{
				return false;
			}
			return true;
		}

		private static bool eqLang(UndoRedoLabelPostfixState o1, UndoRedoLabelPostfixState o2)
		{
			string text = o1.getLang();
			string text2 = o2.getLang();
			if (text == null)
			{
				if (text2 != null)
				{
					return false;
				}
			}
			else if (text2 == null || !StringImpl.equals(text, text2))
			{
				return false;
			}
			return true;
		}

		public override string ToString()
		{
			StringBuffer stringBuffer = new StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("rptCmdGroup=");
			stringBuffer.append(getRptCmdGroup());
			stringBuffer.append(", ");
			stringBuffer.append("lang=");
			stringBuffer.append(getLang());
			stringBuffer.append("}");
			return stringBuffer.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int num = -795739602;
				// Both fields are non-null here, since every construction path checks them. Each
				// field's hash is offset by its own constant before the XOR.
				num ^= rptCmdGroup.GetHashCode() + -1548809685;
				num ^= StringImpl.hashCode(lang) + -605884610;
				// Zero becomes the type constant so the cache test never recomputes it.
				hash = ((num != 0) ? num : -795739602);
			}
			return hash;
		}

		public new virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
