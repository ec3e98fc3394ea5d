/*
 * Supplies shared no-op callbacks and a constant true model, plus shortcuts that create buttons,
 * labels and text panels through a CompsFactory. getTextPanel splits the current text into lines
 * and uses getTextComp for each one. getTextComp chooses between a plain label and a rich text
 * label that is given the width.
 */
using global::System;
using ocean.common;

namespace genrap.ui.appLogic.helpers
{
    
    
    public class CompsHelper
    {
        
        /// <summary>
        /// MODEL_TRUE is a ConstModel over Boolean.TRUE. The no-op instances below keep no state,
        /// so a single shared instance of each can serve every caller.
        /// </summary>
        public static readonly ocean.models.Model MODEL_TRUE = new ocean.models.ConstModel(java.lang.Boolean.TRUE);
        
        public static readonly ocean.common.Proc EMPTY_PROC = new EmptyProc();
        
        public static readonly ocean.common.ArgProc EMPTY_ARG_PROC = new EmptyArgProc();
        
        public static readonly ocean.common.Disposable EMPTY_DISPOSER = new EmptyDisposer();
        
        /// <summary>
        /// These three control shortcuts pass EMPTY_PROC as the factory's second argument, so the
        /// procedure given there runs nothing.
        /// </summary>
        public static genrap.ui.framework.CompHandle createButton(genrap.ui.compLib.@base.CompsFactory cFactory, genrap.ui.compLib.@base.Action action)
        {
            return cFactory.createButton(action, CompsHelper.EMPTY_PROC);
        }
        
        public static genrap.ui.framework.CompHandle createCheckBox(genrap.ui.compLib.@base.CompsFactory cFactory, genrap.ui.compLib.@base.Action action)
        {
            return cFactory.createCheckBox(action, CompsHelper.EMPTY_PROC);
        }
        
        public static genrap.ui.framework.CompHandle createRadioButton(genrap.ui.compLib.@base.CompsFactory cFactory, genrap.ui.compLib.@base.Action action)
        {
            return cFactory.createRadioButton(action, CompsHelper.EMPTY_PROC);
        }
        
        public static genrap.ui.framework.CompHandle createTextLabel(genrap.ui.compLib.@base.CompsFactory cFactory, ocean.models.Model textM)
        {
            return cFactory.createTextLabel(textM);
        }
        
        public static void addToPanel(genrap.ui.framework.Panel panel, genrap.ui.framework.CompHandle handle)
        {
            genrap.ui.framework.types.ImmOption nullOption = genrap.ui.framework.types.ImmOption.createNone();
            panel.add(handle, nullOption);
        }
        
        /// <summary>
        /// The text is read once from textM. A single line yields one component that is still bound
        /// to textM. Multiple lines yield a panel whose per-line components hold ConstModel copies
        /// of each line, so later changes to textM are not reflected there. A split result with
        /// zero lines also takes the panel branch and yields an empty panel.
        /// </summary>
        public static genrap.ui.framework.CompHandle getTextPanel(genrap.ui.framework.types.CharGraphicUnit widthOrNull, genrap.ui.compLib.@base.CompsFactory cFactory, ocean.models.Model textM)
        {
            java.util.ArrayList lines = StringHelper.splitToLines(((string)(textM.get())));
            genrap.ui.framework.CompHandle returnValue;
            if ((lines.size() == 1))
            {
                returnValue = CompsHelper.getTextComp(textM, widthOrNull, cFactory);
            }
            else
            {
                genrap.ui.framework.Panel panel = genrap.ui.framework.FrameworkCreator.createPanel(((genrap.ui.framework.Layout)(new genrap.ui.appLogic.layouts.UniLayout(1, 0))));
                for (int i = 0; (i < lines.size()); i = (i + 1))
                {
                    string l = ((string)(lines.get(i)));
                    Err.errN(l);
                    // Empty lines are replaced with a single space before the model is built. For
                    // example, lines 'a', '' and 'b' give labels 'a', ' ' and 'b'.
                    l = ((l.Length == 0) 
                                ? " " 
                                : l);
                    ocean.models.Model tM = new ocean.models.ConstModel(l);
                    panel.add(CompsHelper.getTextComp(tM, widthOrNull, cFactory), genrap.ui.framework.types.ImmOption.createNone());
                }
                returnValue = panel.getHandle();
            }
            return returnValue;
        }
        
        private static genrap.ui.framework.CompHandle getTextComp(ocean.models.Model textM, genrap.ui.framework.types.CharGraphicUnit widthOrNull, genrap.ui.compLib.@base.CompsFactory cFactory)
        {
            genrap.ui.framework.CompHandle returnValue;
            // Without a width, a plain text label is created. With a width, a rich text label
            // receives constant black and transparent color models, the text model and the width,
            // and the other arguments are fixed values.
            if ((widthOrNull == null))
            {
                returnValue = cFactory.createTextLabel(textM);
            }
            else
            {
                ocean.models.Model transM = new ocean.models.ConstModel(genrap.ui.compLib.types.Color.createTransparent());
                ocean.models.Model blackCM = new ocean.models.ConstModel(genrap.ui.compLib.types.Color.createColor(genrap.ui.compLib.types.RGB.create(0, 0, 0)));
                returnValue = cFactory.createRichTextLabel(-1, blackCM, transM, false, textM, widthOrNull, true);
            }
            return returnValue;
        }
        
        /// <summary>
        /// No-op implementations for places that require a callback or disposer but have nothing to
        /// do.
        /// </summary>
        public class EmptyProc : ocean.common.Proc
        {
            
            public virtual void run()
            {
            }
        }
        
        public class EmptyArgProc : ocean.common.ArgProc
        {
            
            public virtual void run(object param)
            {
            }
        }
        
        public class EmptyDisposer : ocean.common.Disposable
        {
            
            public virtual void dispose()
            {
            }
        }
    }
}
