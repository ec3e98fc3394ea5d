/*
 * Bundles five required parts into one immutable value: style, border style, background style,
 * enabled actions and context-menu state. create rejects a null in any part. Each set method
 * checks only its new part and copies the other four from the receiver into a new instance.
 * Equality compares the parts in declaration order through their own eq methods and stops at the
 * first mismatch. The hash code mixes each part with its own constant and is cached after the
 * first call.
 */
namespace genrap.logic.intf.appliers
{
	using com.ms.vjsharp.lang;
	using schema.runtime.datatypes;
	using schema.runtime.err;

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class LogicState : ImmObject
	{
		private const int TYPE_HASH = -80172045;

		/// <summary>
		/// Cached hash code, where 0 means not computed yet; GetHashCode substitutes the type
		/// constant for a zero result so the cache check stays correct.
		/// </summary>
		private int hash;

		private readonly genrap.logic.intf.types.ELStyle style;

		private readonly genrap.logic.intf.types.BdStyle bdStyle;

		private readonly genrap.logic.intf.types.LogicBackgroundStyle backgroundStyle;

		private readonly genrap.logic.intf.types.ActionsEnabled actionsEnabled;

		private readonly ContextMenuState contextMenuState;

		/// <summary>
		/// Does no null checks; only create and the set methods call it, and each of them checks
		/// what is new before calling.
		/// </summary>
		private LogicState(genrap.logic.intf.types.ELStyle style, genrap.logic.intf.types.BdStyle bdStyle, genrap.logic.intf.types.LogicBackgroundStyle backgroundStyle, genrap.logic.intf.types.ActionsEnabled actionsEnabled, ContextMenuState contextMenuState)
		{
			hash = 0;
			this.style = style;
			this.bdStyle = bdStyle;
			this.backgroundStyle = backgroundStyle;
			this.actionsEnabled = actionsEnabled;
			this.contextMenuState = contextMenuState;
		}

		/// <summary>
		/// All five parts are checked before construction, so no state built by this factory holds
		/// a null part.
		/// </summary>
		public static LogicState create(genrap.logic.intf.types.ELStyle style, genrap.logic.intf.types.BdStyle bdStyle, genrap.logic.intf.types.LogicBackgroundStyle backgroundStyle, genrap.logic.intf.types.ActionsEnabled actionsEnabled, ContextMenuState contextMenuState)
		{
			SchemaException.ensure(style != null);
			SchemaException.ensure(bdStyle != null);
			SchemaException.ensure(backgroundStyle != null);
			SchemaException.ensure(actionsEnabled != null);
			SchemaException.ensure(contextMenuState != null);
			return new LogicState(style, bdStyle, backgroundStyle, actionsEnabled, contextMenuState);
		}

		public virtual genrap.logic.intf.types.ELStyle getStyle()
		{
			return style;
		}

		public virtual genrap.logic.intf.types.BdStyle getBdStyle()
		{
			return bdStyle;
		}

		public virtual genrap.logic.intf.types.LogicBackgroundStyle getBackgroundStyle()
		{
			return backgroundStyle;
		}

		public virtual genrap.logic.intf.types.ActionsEnabled getActionsEnabled()
		{
			return actionsEnabled;
		}

		public virtual ContextMenuState getContextMenuState()
		{
			return contextMenuState;
		}

		/// <summary>
		/// Only the replaced part needs a check, since the other four come from an instance that
		/// already passed create or an earlier set call.
		/// </summary>
		public virtual LogicState setStyle(genrap.logic.intf.types.ELStyle style)
		{
			SchemaException.ensure(style != null);
			return new LogicState(style, bdStyle, backgroundStyle, actionsEnabled, contextMenuState);
		}

		public virtual LogicState setBdStyle(genrap.logic.intf.types.BdStyle bdStyle)
		{
			SchemaException.ensure(bdStyle != null);
			return new LogicState(style, bdStyle, backgroundStyle, actionsEnabled, contextMenuState);
		}

		public virtual LogicState setBackgroundStyle(genrap.logic.intf.types.LogicBackgroundStyle backgroundStyle)
		{
			SchemaException.ensure(backgroundStyle != null);
			return new LogicState(style, bdStyle, backgroundStyle, actionsEnabled, contextMenuState);
		}

		public virtual LogicState setActionsEnabled(genrap.logic.intf.types.ActionsEnabled actionsEnabled)
		{
			SchemaException.ensure(actionsEnabled != null);
			return new LogicState(style, bdStyle, backgroundStyle, actionsEnabled, contextMenuState);
		}

		/// <summary>
		/// Like the other setters, this leaves the receiver untouched and returns a copy whose
		/// cached hash starts again at 0.
		/// </summary>
		public virtual LogicState setContextMenuState(ContextMenuState contextMenuState)
		{
			SchemaException.ensure(contextMenuState != null);
			return new LogicState(style, bdStyle, backgroundStyle, actionsEnabled, contextMenuState);
		}

		public override bool Equals(object obj)
		{
			return ((obj is LogicState ? 1 : 0) != 0 && eq((LogicState)obj) ? 1 : 0) != 0;
		}

		public virtual bool eq(LogicState obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Compares in field order and stops at the first mismatch. For example, two states
			// that differ only in contextMenuState run all four earlier comparisons before
			// returning false.
			return ((eqStyle(this, obj) ? 1 : 0) != 0 && (eqBdStyle(this, obj) ? 1 : 0) != 0 && (eqBackgroundStyle(this, obj) ? 1 : 0) != 0 && (eqActionsEnabled(this, obj) ? 1 : 0) != 0 && (eqContextMenuState(this, obj) ? 1 : 0) != 0 ? 1 : 0) != 0;
		}

		private static bool eqStyle(LogicState o1, LogicState o2)
		{
			genrap.logic.intf.types.ELStyle style = o1.getStyle();
			genrap.logic.intf.types.ELStyle style2 = o2.getStyle();
			// Two nulls count as equal and a single null as unequal, so eq is never called on a
			// null part; the same pattern repeats in the helpers below.
			return ((style != null) ? ((style2 != null && style.eq(style2)) ? 1 : 0) : ((style2 == null) ? 1 : 0)) != 0;
		}

		private static bool eqBdStyle(LogicState o1, LogicState o2)
		{
			genrap.logic.intf.types.BdStyle bdStyle = o1.getBdStyle();
			genrap.logic.intf.types.BdStyle bdStyle2 = o2.getBdStyle();
			return ((bdStyle != null) ? ((bdStyle2 != null && bdStyle.eq(bdStyle2)) ? 1 : 0) : ((bdStyle2 == null) ? 1 : 0)) != 0;
		}

		private static bool eqBackgroundStyle(LogicState o1, LogicState o2)
		{
			genrap.logic.intf.types.LogicBackgroundStyle backgroundStyle = o1.getBackgroundStyle();
			genrap.logic.intf.types.LogicBackgroundStyle backgroundStyle2 = o2.getBackgroundStyle();
			return ((backgroundStyle != null) ? ((backgroundStyle2 != null && backgroundStyle.eq(backgroundStyle2)) ? 1 : 0) : ((backgroundStyle2 == null) ? 1 : 0)) != 0;
		}

		private static bool eqActionsEnabled(LogicState o1, LogicState o2)
		{
			genrap.logic.intf.types.ActionsEnabled actionsEnabled = o1.getActionsEnabled();
			genrap.logic.intf.types.ActionsEnabled actionsEnabled2 = o2.getActionsEnabled();
			return ((actionsEnabled != null) ? ((actionsEnabled2 != null && actionsEnabled.eq(actionsEnabled2)) ? 1 : 0) : ((actionsEnabled2 == null) ? 1 : 0)) != 0;
		}

		private static bool eqContextMenuState(LogicState o1, LogicState o2)
		{
			ContextMenuState contextMenuState = o1.getContextMenuState();
			ContextMenuState contextMenuState2 = o2.getContextMenuState();
			return ((contextMenuState != null) ? ((contextMenuState2 != null && contextMenuState.eq(contextMenuState2)) ? 1 : 0) : ((contextMenuState2 == null) ? 1 : 0)) != 0;
		}

		/// <summary>
		/// Produces text of the form {style=..., bdStyle=..., backgroundStyle=...,
		/// actionsEnabled=..., contextMenuState=...}, with each part rendered by
		/// StringBuffer.append.
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("style=");
			stringBuffer.append(getStyle());
			stringBuffer.append(", ");
			stringBuffer.append("bdStyle=");
			stringBuffer.append(getBdStyle());
			stringBuffer.append(", ");
			stringBuffer.append("backgroundStyle=");
			stringBuffer.append(getBackgroundStyle());
			stringBuffer.append(", ");
			stringBuffer.append("actionsEnabled=");
			stringBuffer.append(getActionsEnabled());
			stringBuffer.append(", ");
			stringBuffer.append("contextMenuState=");
			stringBuffer.append(getContextMenuState());
			stringBuffer.append("}");
			return stringBuffer.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// The type constant seeds the mix, and each part below is offset by its own
				// constant so equal hashes in different fields do not cancel.
				int num = -80172045;
				// Calls GetHashCode on each part without a null check, relying on the non-null
				// rule that create and the set methods enforce.
				num ^= style.GetHashCode() + -1595512223;
				num ^= bdStyle.GetHashCode() + 1615485759;
				num ^= backgroundStyle.GetHashCode() + 881006035;
				num ^= actionsEnabled.GetHashCode() + 1254632660;
				num ^= contextMenuState.GetHashCode() + -376437037;
				// A mix of exactly 0 is stored as the type constant, because a stored 0 would send
				// every later call back through the computation.
				hash = ((num != 0) ? num : -80172045);
			}
			return hash;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			// The J# clone hook runs before the shallow copy, which shares all five parts and the
			// cached hash with the original.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
