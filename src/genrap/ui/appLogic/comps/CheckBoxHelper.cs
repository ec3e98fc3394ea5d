/*
 * Builds a checkbox Action over a Boolean model that has no image or shortcut. The displayed
 * selection is the getter's value mapped to a true or false BoolOption, and a click writes the
 * negation of the getter's current value through the setter.
 */
using ocean.common;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.framework;
using genrap.ui.framework.types;
using ocean.models;

namespace genrap.ui.appLogic.comps
{
    public class CheckBoxHelper
    {
        public static Action getCheckBoxAction(Model getter, ArgProc setter, Model label, Model enabled)
        {
            Model selector = new FilterModel(getter, new BoolOptionFilter());
            Proc clicked = new ClickedProc(getter, setter);

            return new Action(clicked, ImageOption.createNone(), Shortcut.createNone(), label, enabled, selector);
        }

        private class BoolOptionFilter : Filter
        {
            /// <summary>
            /// Never yields the none option, so a checkbox built here always shows a definite true
            /// or false selection.
            /// </summary>
            public virtual object filter(object o)
            {
                java.lang.Boolean b = (java.lang.Boolean) o;

                if (b.booleanValue())
                    return BoolOption.createTrue();
                else
                    return BoolOption.createFalse();
            }
        }

        private class ClickedProc : Proc
        {
            private readonly Model getter;
            private readonly ArgProc setter;

            public ClickedProc(Model getter, ArgProc setter)
            {
                this.getter = getter;
                this.setter = setter;
            }

            /// <summary>
            /// Reads the getter at click time rather than the displayed selection: TRUE is written
            /// back as FALSE, and FALSE as TRUE.
            /// </summary>
            public virtual void run()
            {
                if (((java.lang.Boolean) getter.get()).booleanValue())
                    setter.run(java.lang.Boolean.FALSE);
                else
                    setter.run(java.lang.Boolean.TRUE);
            }
        }
    }
}
