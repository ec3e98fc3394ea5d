/*
 * Holds the parent a component is placed in: a Form, a plain Control, or nothing yet. The query
 * methods report which case applies, and getParent returns the stored parent as a Control.
 */
#region Imports

using System.Windows.Forms;
using ocean.common;
using genrap.ui.framework.types;

#endregion

namespace genrap.ui.framework
{
	public class ParentComp
	{
		#region Fields
		/// <summary>
		/// As constructed, at most one of these two fields is non-null; both null means the parent
		/// is unknown.
		/// </summary>
		private readonly Form frameOrNull;
		private readonly Control controlOrNull;
		#endregion

		#region Constructors
		/// <summary>
		/// Passing a null frame leaves the object unknown, since only non-null fields count.
		/// </summary>
		public ParentComp(Form frame)
		{
			this.frameOrNull = frame;
			this.controlOrNull = null;			
		}
		public ParentComp(Control control)
		{
			this.frameOrNull = null;
			this.controlOrNull = control;
		}
		public ParentComp()
		{
			this.frameOrNull = null;
			this.controlOrNull = null;
		}
		#endregion

		#region Methods
		#region Public
		public virtual bool isFrame()
		{
			return this.frameOrNull != null;
		}

		public virtual bool isControl()
		{
			return this.controlOrNull != null;
		}

		public virtual bool isUnknown()
		{
			return this.frameOrNull == null && this.controlOrNull == null;
		}

		
        public virtual Control getParent()
        {
            Form frame;
            Control control;
            // The frame is checked first; a Form is itself a Control, so it can be returned as
            // one.
            if (null != (frame = this.frameOrNull))
            {
                return frame;
            }
            else
            {
                if (null != (control = this.controlOrNull))
                {
                    return control;
                }
                else
                {
                    // Neither parent is set, so callers should check isUnknown before calling
                    // this.
                    throw Err.err();
                }
            }
        }
		#endregion
		#endregion
	}
}
