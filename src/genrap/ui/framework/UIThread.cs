/*
 * Marshals delegates to the thread that owns a hidden WinForms control. The postDlg overloads pack
 * up to eight arguments into an array and forward to INSTANCE.post. syncPostDlg wraps the call in
 * an Invoker, so a null return can travel as a sentinel and be turned back into null. DlgProc
 * adapts a delegate to Proc and keeps a WaitableResult for methods that are not void.
 */
#region Imports

using System;
using System.ComponentModel;
using System.Windows.Forms;
using genrap.ui.framework.types;
using zalvoza.ocean.util;
using ocean.common;

#endregion

namespace genrap.ui.framework
{
	public partial class UIThread
	{
		public UIThread()
		{
			syncC = new Control();
			syncC.CreateControl();
			// Reading Handle forces the window handle to be created now, on the constructing
			// thread, so the control is bound to that thread before the queue is built on it.
			IntPtr dummy = syncC.Handle;
			queue = new WinFormsQueue(syncC);
		}

		/// <summary>
		/// Every other postDlg overload ends here, so the argument array length must match the
		/// delegate's parameter count.
		/// </summary>
		public static object postDlg(System.Delegate dlg, object[] objs)
		{	
			return INSTANCE.post(dlg, objs);	
		}
	
		public static object postDlg(System.Delegate dlg)
		{
			return postDlg(dlg, new Object[] {});
		}	
	
		public static object postDlg(System.Delegate dlg, object o1)
		{
			return postDlg(dlg, new Object[] {o1});
		}	
	
		public static object postDlg(System.Delegate dlg, object o1, object o2)
		{
			return postDlg(dlg, new Object[] {o1, o2});
		}	

		public static object postDlg(System.Delegate dlg, object o1, object o2, object o3)
		{
			return postDlg(dlg, new Object[] {o1, o2, o3});
		}
	
		public static object postDlg(System.Delegate dlg, object o1, object o2, object o3, object o4)
		{
			return postDlg(dlg, new Object[] {o1, o2, o3, o4});
		}
	
		public static object postDlg(System.Delegate dlg, object o1, object o2, object o3, object o4, object o5)
		{
			return postDlg(dlg, new Object[] {o1, o2, o3, o4, o5});
		}	

		public static object postDlg(System.Delegate dlg, object o1, object o2, object o3, object o4, object o5, object o6)
		{
			return postDlg(dlg, new Object[] {o1, o2, o3, o4, o5, o6});
		}

		public static object postDlg(System.Delegate dlg, object o1, object o2, object o3, object o4, object o5, object o6, object o7)
		{
			return postDlg(dlg, new Object[] {o1, o2, o3, o4, o5, o6, o7});
		}	

		public static object postDlg(System.Delegate dlg, object o1, object o2, object o3, object o4, object o5, object o6, object o7, object o8)
		{
			return postDlg(dlg, new Object[] {o1, o2, o3, o4, o5, o6, o7, o8});
		}

		public static Object syncPostDlg(System.Delegate dlg, Object[] args)
		{
			object result;        
			// The delegate and its arguments are captured in an Invoker, and its parameterless
			// invoke is what actually gets posted.
			WrapperDlg wdlg = new WrapperDlg( new UIThread.Invoker(dlg, args).invoke );
			result = UIThread.INSTANCE.post(wdlg, new Object[] { });		
			// Invoker replaces a null result with Invoker.NULL, so a result equal to that sentinel
			// is given back to the caller as null.
			return !result.Equals(UIThread.Invoker.NULL) ? result : null;
		}

		public static Object syncPostDlg(System.Delegate dlg, object arg)
		{
			return UIThread.syncPostDlg(dlg, new object[] { arg });
		}

		public static Object syncPostDlg(System.Delegate dlg, object arg1, object arg2)
		{
			return UIThread.syncPostDlg(dlg, new object[] { arg1, arg2 });
		}

		private delegate object WrapperDlg();

		public readonly static UIThread INSTANCE;

		private readonly Control syncC;
		private readonly ProcDispatcher queue;

		/// <summary>
		/// Captures a delegate and its arguments so they can be run later through a parameterless
		/// WrapperDlg.
		/// </summary>
		private class Invoker
		{	    
			public Invoker(System.Delegate dlg, object[] objs)
			{
				this.dlg = dlg;
				this.objs = objs;
			}

			public virtual object invoke()
			{            
				object r = dlg.DynamicInvoke(objs);
				return r != null ? r : NULL;
			}

			private readonly System.Delegate dlg;
			private readonly object[] objs;

			public static object NULL; 
		}	

		private class DlgProc : Proc
		{	
			private readonly System.Delegate dlg;
			private readonly Object[] objs;
			private WaitableResult result;
			[EditorBrowsable(EditorBrowsableState.Never)]
			private UIThread o;

			public DlgProc(UIThread o, System.Delegate dlg, Object[] objs)
			{
				this.o = o;
				this.dlg = dlg;
				this.objs = objs;
				// Return types are compared by their type names; only non-void methods get a
				// WaitableResult, so result stays null for void ones.
				if (!dlg.Method.ReturnType.ToString().Equals( Type.GetType("System.Void").ToString() ) ) 
				{			    
					this.result = new WaitableResult( getClass(dlg.Method.ReturnType) );
				}
			}

			public virtual void run()
			{			
				if (dlg.Method.ReturnType.ToString().Equals( Type.GetType("System.Void").ToString() ) ) 
				{
					dlg.DynamicInvoke(objs);
				} else {
					// The value from DynamicInvoke is stored so that getResult can hand it to a
					// waiting caller.
					this.result.setResult(dlg.DynamicInvoke(objs));
				}
			}				

			private java.lang.Class getClass(Type type)
			{
				return java.lang.Class.FromType(type);
			}
	
			/// <summary>
			/// Void delegates never get a WaitableResult, so for them this always returns null.
			/// </summary>
			public virtual object getResult()
			{
				return this.result != null ? this.result.getResult() : null;
			}					
		}    
	}
}
