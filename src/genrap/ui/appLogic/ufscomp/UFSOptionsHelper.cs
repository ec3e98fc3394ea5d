/*
 * Supplies the default option values for the UFN view: a full-edit working mode and a custom
 * working mode built from a fixed set of tree options, each paired with
 * PropertiesOptions.createNone(). The custom mode reuses userModeOptions, which is built once from
 * getDefaultTreeViewOptions when the class is initialized. getDefaultTreeViewOptions itself calls
 * CustomOptions.create again on every call.
 */
using com.ms.vjsharp.cor;
using genrap.melvoro.types;
namespace genrap.ui.appLogic.ufscomp{
    
    
    public class UFSOptionsHelper
    {
        /// <summary>
        /// The tree options of user mode, which getDefaultUFNUserOptions hands to createCustom.
        /// </summary>
        private static readonly genrap.melvoro.types.CustomOptions userModeOptions = getDefaultTreeViewOptions();
        
        public static genrap.melvoro.types.UFSLorveNorions getDefaultUFNOptions()
        {
            return genrap.melvoro.types.UFSLorveNorions.create(genrap.melvoro.types.UFSWorkingMode.createFullEdit(), genrap.melvoro.types.PropertiesOptions.createNone());
        }
        
        public static genrap.melvoro.types.UFSLorveNorions getDefaultUFNUserOptions()
        {
            // Passes the shared userModeOptions instance, so every call gets the same
            // CustomOptions rather than a newly built one.
            return genrap.melvoro.types.UFSLorveNorions.create(genrap.melvoro.types.UFSWorkingMode.createCustom(userModeOptions), genrap.melvoro.types.PropertiesOptions.createNone());
        }
        
        public static genrap.melvoro.types.CustomOptions getDefaultTreeViewOptions()
        {
            // The arguments are positional, so their order must match the parameters of
            // CustomOptions.create and of the nested create calls.
            return genrap.melvoro.types.CustomOptions.create(true, genrap.melvoro.types.AddUFNames.createAuto(), true, true, true, genrap.melvoro.types.ShowUFNames.create(true, genrap.melvoro.types.SeparateUFN.createBoth(), true, true, true, true), true, true, genrap.melvoro.types.ShowParams.createFolder(), genrap.melvoro.types.ShowUserDefRel.create(false, true), true, true, true, false);
        }
        
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        public override string ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}
