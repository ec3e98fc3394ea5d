/*
 * Wraps a component handle that sits next to a radio button, along with a setter that switches its
 * enabled state and an Align that picks its placement. A null setter is replaced by one that
 * ignores its argument, so runSetter can be called without a null check. The two alignment queries
 * each return true for only one Align value; both return false for BOTTOM, and any other value
 * throws.
 */
namespace genrap.ui.appLogic.comps
{
	using System;
	
	using com.ms.vjsharp;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.HtmlControls;
	using System.Web.UI.WebControls;
	using lang;
	using ocean.common;
	using genrap.ui.framework.types;
	using T = genrap.ui.appLogic.comps.types;
	using genrap.ui.framework;
	using genrap.ui.appLogic.comps.types;
	using genrap.ui.appLogic.layouts;
	using genrap.ui.compLib.@base;
	using genrap.ui.appLogic.helpers;
	
	public class SubComponent
	{
		private readonly CompHandle handle;
		private readonly ArgProc enabledSetter;
		private readonly Align align;
		
		
		public SubComponent(CompHandle comp, ArgProc enabledSetterOrNull, Align align)
		{
			this.handle = comp;
			if (enabledSetterOrNull != null)
			{
				this.enabledSetter = enabledSetterOrNull;
			}
			else
			{
				this.enabledSetter = new NoOpSetter(this);
			}
			
			this.align = align;
		}

		private sealed class NoOpSetter : ArgProc
		{
			public void run(object dummy)
			{
			}
			public NoOpSetter(SubComponent enclosing_0)
			{
				this.owner = enclosing_0;
			}
            private SubComponent owner;
		}
		
		
		/// <summary>
		/// Passes the Boolean straight to the setter. NewRadioButtonGroup sends TRUE while the
		/// paired radio button is selected and FALSE otherwise.
		/// </summary>
		public virtual void  runSetter(java.lang.Boolean val)
		{
			enabledSetter.run(val);
		}
		
		public virtual bool isAlignedLeft()
		{
			Align align = this.align;
			bool result;
			if (align.isLEFT())
			{
				result = true;
			}
			else if (align.isBOTTOM())
			{
				result = false;
			}
			else if (align.isTOGETHER())
			{
				result = false;
			}
			else
			{
				throw Err.err();
			}
			
			return result;
		}
		
		/// <summary>
		/// NewRadioButtonGroup places a TOGETHER child the same way as a LEFT one, beside its
		/// button rather than below it.
		/// </summary>
		public virtual bool isTogether()
		{
			Align align = this.align;
			bool result;
			if (align.isLEFT())
			{
				result = false;
			}
			else if (align.isBOTTOM())
			{
				result = false;
			}
			else if (align.isTOGETHER())
			{
				result = true;
			}
			else
			{
				throw Err.err();
			}
			
			return result;
		}
		
		
		public virtual CompHandle getHandle()
		{
			return this.handle;
		}

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[JavaFlags(4227073)]
        public override String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
