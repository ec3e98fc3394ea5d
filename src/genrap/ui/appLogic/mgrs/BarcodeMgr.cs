/*
 * Builds three barcode commands as Proc objects that the UI can run: create, edit, and change into
 * an expression. Each nested Proc keeps a reference to its BarcodeMgr and reads the manager's
 * shared dependencies only when run() is called. Create starts from a fixed EAN-8 description,
 * uses the expression from barcodeFunc if one exists, opens the create dialog and hands a
 * successful result to logicMM.insertBarcode. Edit and change both ask barcodeFunc for the current
 * barcode description and do nothing if it returns null. Edit sends a dialog result to
 * logicMM.editBarcode, and change passes the description's expression to
 * logicMM.changeBarcodeIntoExpr.
 */
using genrap.reportschema.document;
using genrap.ui.appLogic.ctrls.exprcreator;
using genrap.ui.appLogic.images;
using genrap.ui.appLogic.intf;
using genrap.ui.appLogic.mgrs.types;
using genrap.lang.helpers;
using ocean.common;
using ocean.models;

namespace genrap.ui.appLogic.mgrs
{
    
    public class BarcodeMgr
    {
        /// <summary>
        /// Runs the create flow, which is reached through createBarcodeActionProc.
        /// </summary>
        public class CreateBarcodeProc : ocean.common.Proc
        {
            private BarcodeMgr owner;
            public virtual void run()
            {
                // Default description with content "1234567", type EAN-8, size 26.73 mm by 21.31
                // mm, and colour "#000000", used when the dialog opens.
                BarcodeDesc desc = BarcodeDesc.create("1234567", RSBarcodeType.createEan8(), genrap.reportschema.@base.LengthHelper.createMm(26.73), genrap.reportschema.@base.LengthHelper.createMm(21.31), genrap.reportschema.@base.Color.createColor("#000000"));
                // A null return leaves the default description unchanged; a non-null string
                // replaces its expression through setExpr, which returns the description that is
                // then used.
                string exprStr = this.owner.barcodeFunc.tryGetExprStr();
                if (exprStr != null)
                {
                    desc = desc.setExpr(exprStr);
                }
                RSBarcodeResult result = BarcodeDialog.showCreate(this.owner.parentComp, this.owner.cFactory, this.owner.iFactory, this.owner.ecFactory, this.owner.dictionary, desc, this.owner.focusTransfer, this.owner.dictionary.@get(TitleDictLabelKeys.getBarcodeCreateDialogMsg()), this.owner.configMM, this.owner.ufsConfM, this.owner.userColorsM);
                // A result goes to insertBarcode. An error result is passed over with no action.
                // Any other kind of result throws through Err.errM.
                if (result.isResult())
                {
                    this.owner.logicMM.insertBarcode(result.asResult());
                }
                else if (result.isError())
                {
                }
                else
                {
                    throw Err.errM(result);
                }
            }
            
            public CreateBarcodeProc(BarcodeMgr owner)
            {
                this.owner = owner;
            }
        }
        
        /// <summary>
        /// Runs the edit flow, which is reached through editBarcodeActionProc.
        /// </summary>
        public class EditBarcodeProc : ocean.common.Proc
        {
            private BarcodeMgr owner;
            public virtual void run()
            {
                BarcodeDesc desc = this.owner.barcodeFunc.tryGetBarcodeDesc();
                // A null description means there is nothing to edit, so run() returns without
                // opening the dialog.
                if (desc == null)
                {
                }
                else
                {
                    RSBarcodeResult result = BarcodeDialog.showEdit(this.owner.parentComp, this.owner.cFactory, this.owner.iFactory, this.owner.ecFactory, this.owner.dictionary, desc, this.owner.focusTransfer, this.owner.dictionary.@get(TitleDictLabelKeys.getBarcodeEditDialogMsg()), this.owner.configMM, this.owner.ufsConfM, this.owner.userColorsM);
                    // Handles the result the same way as the create flow, except that a result
                    // goes to editBarcode instead of insertBarcode.
                    if (result.isResult())
                    {
                        this.owner.logicMM.editBarcode(result.asResult());
                    }
                    else if (result.isError())
                    {
                    }
                    else
                    {
                        throw Err.errM(result);
                    }
                }
            }
            
            public EditBarcodeProc(BarcodeMgr owner)
            {
                this.owner = owner;
            }
        }
        
        /// <summary>
        /// Replaces the current barcode using its expression. No dialog is shown.
        /// </summary>
        public class ChangeBarcodeIntoExprProc : ocean.common.Proc
        {
            private BarcodeMgr owner;
            public virtual void run()
            {
                BarcodeDesc desc = this.owner.barcodeFunc.tryGetBarcodeDesc();
                // A null description makes run() do nothing.
                if (desc == null)
                {
                }
                else
                {
                    // Only the expression of the current description is passed on. Its type, size
                    // and colour are not passed.
                    this.owner.logicMM.changeBarcodeIntoExpr(desc.getExpr());
                }
            }
            
            public ChangeBarcodeIntoExprProc(BarcodeMgr owner)
            {
                this.owner = owner;
            }
        }
        
        private readonly genrap.ui.framework.ParentComp parentComp;
        
        private readonly genrap.ui.compLib.@base.CompsFactory cFactory;
        
        private readonly ImageReader iFactory;
        
        private readonly ExpressionCreatorFactory ecFactory;
        
        private readonly genrap.ui.lang.Dictionary dictionary;
        
        private readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
        
        private readonly ocean.common.Proc focusTransfer;
        
        /// <summary>
        /// Source of the current barcode selection. The edit and change commands read their
        /// description from it, and the create command reads a starting expression from it.
        /// </summary>
        private readonly genrap.ui.appLogic.intf.BarcodeIntf barcodeFunc;
        
        private genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM;
        
        private ocean.models.Model userColorsM;
        
        private readonly ocean.models.Model ufsConfM;
        /// <summary>
        /// These three Procs are created once in the constructor and read by callers. Each one
        /// reads the manager's other fields when it runs, not when it is created.
        /// </summary>
        public readonly ocean.common.Proc createBarcodeActionProc;
        public readonly ocean.common.Proc editBarcodeActionProc;
        public readonly ocean.common.Proc changeBarcodeIntoExprActionProc;
        
        public BarcodeMgr(genrap.ui.framework.ParentComp pc, genrap.ui.compLib.@base.CompsFactory cFactory, ImageReader iFactory, ExpressionCreatorFactory ecFactory, genrap.ui.lang.Dictionary dictionary, genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM, ocean.common.Proc focusTransfer, BarcodeIntf barcodeFunc, genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM, ocean.models.Model ufsConfM, ocean.models.Model userColorsM)
        {
            this.parentComp = pc;
            this.cFactory = cFactory;
            this.iFactory = iFactory;
            this.ecFactory = ecFactory;
            this.dictionary = dictionary;
            this.logicMM = logicMM;
            this.focusTransfer = focusTransfer;
            this.barcodeFunc = barcodeFunc;
            this.configMM = configMM;
            this.userColorsM = userColorsM;
            this.ufsConfM = ufsConfM;
            // Each Proc is built with this manager as its owner, so all three share the
            // dependencies passed to the constructor.
            this.createBarcodeActionProc = this.doCreateBarcodeProc();
            this.editBarcodeActionProc = this.doEditBarcodeProc();
            this.changeBarcodeIntoExprActionProc = this.doChangeBarcodeIntoExpr();
        }
        
        private  ocean.common.Proc doCreateBarcodeProc()
        {
            return new BarcodeMgr.CreateBarcodeProc(this);
        }
        
        private  ocean.common.Proc doEditBarcodeProc()
        {
            return new BarcodeMgr.EditBarcodeProc(this);
        }
        
        private  ocean.common.Proc doChangeBarcodeIntoExpr()
        {
            return new BarcodeMgr.ChangeBarcodeIntoExprProc(this);
        }
    }
    
}
