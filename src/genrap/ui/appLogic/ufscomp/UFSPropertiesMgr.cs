/*
 * Shows the properties dialog for the current UF schema and writes the edited properties back
 * through logicMM. The constructor stores the parent component, factory, dictionary and models,
 * then builds showPropertiesDialogActionProc. When that Proc runs, it reads the logic, document
 * and ER schema models at that moment and turns the schema's UFProperty items into dialog Property
 * items. It then opens UFSPropertiesDialog with the mapping, privilege group, entity index and
 * configuration model. On OK the result is converted back, properties without owners are removed,
 * and the rest go to changeUfnProperties; cancel does nothing.
 */
using com.ms.vjsharp.cor;
using genrap.odl.intf.types.erschema;
using genrap.ui.appLogic.ufscomp.ufsproperties;
using genrap.ui.appLogic.ufscomp.types;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.lang;
using genrap.ufn;
using genrap.ufn.helpers;
using genrap.ufn.intf.types;
using genrap.ufscomp.types;
namespace genrap.ui.appLogic.ufscomp{
    
    
    public class UFSPropertiesMgr
    {
        /// <summary>
        /// Proc behind showPropertiesDialogActionProc; it keeps its UFSPropertiesMgr and reads that
        /// manager's models each time run is called, so the dialog shows their current values.
        /// </summary>
        [JavaInterfaces("1;ocean/common/Proc;")]
        [JavaFlags(32)]
        [InnerAttribute()]
        public class ShowPropertiesDialogProc : ocean.common.Proc
        {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private UFSPropertiesMgr owner;
            
            public virtual void  run()
            {
                // The property list for the dialog is derived from the enhanced UF names of the
                // current schema, then mapped to dialog Property items by toPropertyArray.
                UFNames ufNames = UFNHelpers.getEnhancedUFNames(owner.getUFSchema());
                PrivilegeGroup group = UFNFactory.create().tryGetGroup(owner.tryGetSchemaPrivileges());
                UFPropertyArray pArray = UFNFactory.create().getProperties(ufNames);
                // The ER schema model value is cast to ERSchema; any other value type throws an
                // InvalidCastException before the dialog opens.
                genrap.ui.appLogic.ufscomp.types.PropertiesDialogResult result = genrap.ui.appLogic.ufscomp.ufsproperties.UFSPropertiesDialog.show(owner.parentComp, owner.cFactory, owner.toPropertyArray(pArray), (genrap.odl.intf.types.erschema.ERSchema) owner.erSchemaM.get(), owner.getMapping(), group, owner.getUFSchema(), owner.getEntitiesIndex(), owner.dictionary, owner.ufsConfM);
                if (result.isOk())
                {
                    // Converts the result back and drops ownerless entries: if the dialog returns
                    // A with owners {x} and B with no owners, only A reaches changeUfnProperties.
                    UFPropertyArray newPs = owner.deleteEmpty(owner.convertToUFProperties(result.asOk()));
                    owner.logicMM.changeUfnProperties(newPs);
                }
                else if (!result.isCancel())
                {
                    // Cancel leaves the properties unchanged; any result that is neither OK nor
                    // cancel is turned into an error by Err.errM and thrown.
                    throw ocean.common.Err.errM(result);
                }
            }
            
            public ShowPropertiesDialogProc(UFSPropertiesMgr enclosing_instance)
            {
                this.owner = enclosing_instance;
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
        private readonly genrap.ui.framework.ParentComp parentComp;
        private readonly genrap.ui.compLib.@base.CompsFactory cFactory;
        private readonly Dictionary dictionary;
        private readonly ocean.models.Model logicModel;
        private readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
        private readonly ocean.models.Model erSchemaM;
        private readonly ocean.models.Model docM;
        private readonly ocean.models.Model ufsConfM;
        /// <summary>
        /// Proc that callers run to show the dialog; it is built once in the constructor and shared
        /// across calls.
        /// </summary>
        public readonly ocean.common.Proc showPropertiesDialogActionProc;
        
        public UFSPropertiesMgr(genrap.ui.framework.ParentComp pc, genrap.ui.compLib.@base.CompsFactory cFactory, ocean.models.Model erSchemaM, ocean.models.Model docM, ocean.models.Model logicModel, genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM, Dictionary dictionary, ocean.models.Model ufsConfM)
        {
            UFSPropertiesMgr self = this;
            parentComp = pc;
            this.cFactory = cFactory;
            this.erSchemaM = erSchemaM;
            this.docM = docM;
            this.logicModel = logicModel;
            this.logicMM = logicMM;
            this.dictionary = dictionary;
            this.ufsConfM = ufsConfM;
            // Created after every field is assigned; the Proc only keeps this instance and reads
            // its fields when run is called.
            showPropertiesDialogActionProc = self.getShowPropertiesDialogProc();
        }
        
        private genrap.ufn.intf.types.UFSchema getUFSchema()
        {
            genrap.ufn.intf.types.UFSchema scopeVar_0;
            {
                genrap.ufn.intf.types.UFSchema out_Renamed;
                // Reads the logic model on each call and casts its value to ExtLogic, so the
                // schema is the model's current one.
                genrap.logic.intf.appliers.ExtLogic extLogic = (genrap.logic.intf.appliers.ExtLogic) logicModel.get();
                out_Renamed = extLogic.getUfs();
                scopeVar_0 = out_Renamed;
                return scopeVar_0;
            }
        }
        
        private genrap.odl.intf.types.erschema.Mapping getMapping()
        {
            genrap.odl.intf.types.erschema.Mapping scopeVar_0;
            {
                genrap.odl.intf.types.erschema.Mapping out_Renamed;
                genrap.logic.intf.appliers.DocumentOption doc = (genrap.logic.intf.appliers.DocumentOption) docM.get();
                // The mapping comes from the schema inside the ODDL value of the current document
                // model.
                out_Renamed = genrap.ui.appLogic.helpers.ODDLHelper.getODDLValue(doc).getSchema().getSchema().getMapping();
                scopeVar_0 = out_Renamed;
                return scopeVar_0;
            }
        }
        
        private genrap.odl.intf.types.erschema.SchemaPrivileges tryGetSchemaPrivileges()
        {
            genrap.odl.intf.types.erschema.SchemaPrivileges scopeVar_0;
            {
                genrap.odl.intf.types.erschema.SchemaPrivileges out_Renamed;
                genrap.logic.intf.appliers.ExtLogic extLogic = (genrap.logic.intf.appliers.ExtLogic) logicModel.get();
                out_Renamed = extLogic.getUfs().tryGetPrivileges();
                scopeVar_0 = out_Renamed;
                return scopeVar_0;
            }
        }
        
        private ocean.common.Proc getShowPropertiesDialogProc()
        {
            return new UFSPropertiesMgr.ShowPropertiesDialogProc(this);
        }
        
        private UFPropertyArray convertToUFProperties(PropertyArray array)
        {
            UFSPropertiesMgr self = this;
            // Starts from the empty array and, for each element in index order, reassigns the
            // value that add returns.
            UFPropertyArray out_Renamed = UFPropertyArray.EMPTY;
            for (int i = 0; i < array.size(); i++)
                out_Renamed = out_Renamed.add(self.toUFProperty(array.get(i)));
            return out_Renamed;
        }
        
        private UFProperty toUFProperty(Property property)
        {
            // Property carries only name, owners and excluded, so the schema elements are set to
            // UFSchemaElemArray.EMPTY; elements on the UFProperty given to toProperty are not
            // carried back.
            return UFProperty.create(property.getName(), UFSchemaElemArray.EMPTY, property.getOwners(), property.getExcluded());
        }
        
        private PropertyArray toPropertyArray(UFPropertyArray properties)
        {
            UFSPropertiesMgr self = this;
            PropertyArray out_Renamed = PropertyArray.EMPTY;
            for (int i = 0; i < properties.size(); i++)
                out_Renamed = out_Renamed.add(self.toProperty(properties.get(i)));
            return out_Renamed;
        }
        
        private Property toProperty(UFProperty property)
        {
            return Property.create(property.getName(), property.getOwners(), property.getExcluded());
        }
        
        private EntitiesIndex getEntitiesIndex()
        {
            EntitiesIndex scopeVar_0;
            {
                EntitiesIndex out_Renamed;
                genrap.logic.intf.appliers.DocumentOption doc = (genrap.logic.intf.appliers.DocumentOption) docM.get();
                // Entity index of the ODDL value of the current document, passed to the dialog
                // alongside the mapping.
                out_Renamed = genrap.ui.appLogic.helpers.ODDLHelper.getODDLValue(doc).getIndex().getEntities();
                scopeVar_0 = out_Renamed;
                return scopeVar_0;
            }
        }
        
        private UFPropertyArray deleteEmpty(UFPropertyArray properties)
        {
            UFPropertyArray out_Renamed = UFPropertyArray.EMPTY;
            for (int i = 0; i < properties.size(); i++)
            {
                // Keeps only properties with at least one owner; an empty input gives
                // UFPropertyArray.EMPTY.
                if (properties.get(i).getOwners().size() != 0)
                {
                    out_Renamed = out_Renamed.add(properties.get(i));
                }
            }
            return out_Renamed;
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
