/*
 * Wraps a menu command: an Action bundles a procedure with its image, shortcut, label model,
 * enabled model, optional selected model and an availability flag set when it is built. Each
 * constructor wraps the given procedure in a GuardedProc, and run() goes through that guard, so
 * the inner procedure runs only while the action is available and its enabled model reads true.
 * The three-argument constructor supplies a ConstModel holding true for enabled, no selected model
 * and no shortcut.
 */
using System;

using java.lang;
using zalvoza.ocean.datatypes;

using genrap.ui.framework.types;
using ocean.models;
using ocean.common;

namespace genrap.ui.compLib.@base
{
    public class Action
    {

        /// <summary>
        /// handler is the GuardedProc around the constructor's procedure, not the procedure itself.
        /// </summary>
        public readonly ocean.common.Proc handler;
        public readonly genrap.ui.framework.types.ImageOption image;
        public readonly genrap.ui.compLib.types.Shortcut shortcut;

        public readonly Model label;
        public readonly Model enabled;
        public readonly Model selectedOrNull;

        /// <summary>
        /// Only the constructors set this, and GuardedProc reads it on every run.
        /// </summary>
        private bool isAvailable;

        public Action(ocean.common.Proc proc, genrap.ui.framework.types.ImageOption image, genrap.ui.compLib.types.Shortcut shortcut,
                Model label, Model enabled, Model selectedOrNull, bool isActionAvailable
        ) {
    
            Err.errN(proc, image, shortcut);
            Err.errN(label, enabled);
            // getHandler runs before enabled is assigned; this works because GuardedProc keeps a
            // reference to this action and reads enabled only when it runs, not when it is built.
            this.handler = this.getHandler(proc);
            this.image = image;
            this.shortcut = shortcut;
            this.label = label;
            this.enabled = enabled;
            this.selectedOrNull = selectedOrNull;
            this.isAvailable = isActionAvailable;
        }

        public Action(ocean.common.Proc proc, genrap.ui.framework.types.ImageOption image, genrap.ui.compLib.types.Shortcut shortcut,
                Model label, Model enabled, Model selectedOrNull
        )
         {
            Err.errN(proc, image, shortcut);
            Err.errN(label, enabled);
            this.handler = this.getHandler(proc);
            this.image = image;
            this.shortcut = shortcut;
            this.label = label;
            this.enabled = enabled;
            this.selectedOrNull = selectedOrNull;
            this.isAvailable = true;
        }

        public Action(ocean.common.Proc proc, ocean.models.Model labelM, genrap.ui.framework.types.ImageOption image)
        {
            // The label model's current value is cast to string here, so a label model holding any
            // other type makes this constructor throw.
            Err.errN(proc, (string)labelM.get(), image);
            this.handler = this.getHandler(proc);
            this.image = image;
            this.label = labelM;
            this.enabled = new ocean.models.ConstModel(new java.lang.Boolean(true));
            this.selectedOrNull = null;
            this.shortcut = genrap.ui.compLib.types.Shortcut.createNone();
            this.isAvailable = true;
        }






        private ocean.common.Proc getHandler(ocean.common.Proc proc)
        {
            return new Action.GuardedProc(this, proc);
        }

        public virtual void run()
        {
            handler.run();
        }

        public virtual bool getIsAvailable()
        {
            return isAvailable;
        }



        public static string getShortcutStr(Action act)
        {
            return ShortcutHelper.getShortCutRepresentation(act.shortcut);
        }






        public class GuardedProc : ocean.common.Proc
        {
            private Action outer;
            public readonly ocean.common.Proc proc;
            public virtual void run()
            {
                // Example: isAvailable true with enabled reading Boolean false skips proc. The
                // enabled value must be a java.lang.Boolean, or the cast throws.
                if (outer.isAvailable && ((java.lang.Boolean)outer.enabled.get()).booleanValue())
                    proc.run();
            }
            public GuardedProc(Action action, ocean.common.Proc proc ) 
            {
                this.outer = action;
                this.proc = proc;
            }
        }
    }
}
