/*
 * Exposes a Proc that shows an image size dialog and applies the chosen value as an image scale
 * through the logic interface. The constructor builds the proc once. Running it reads the logic
 * option from the model and does nothing when it is none. Otherwise it shows the dialog repeatedly
 * until OK or cancel. An unexpected option or dialog result raises an error.
 */
namespace genrap.ui.appLogic.mgrs {
  public class ImageMgr {
    public readonly ocean.common.Proc showImageSizeDialogActionProc;
    private readonly ocean.models.Model logicM;
    private readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
    private readonly genrap.ui.compLib.@base.CompsFactory cFactory;
    private readonly genrap.ui.framework.ParentComp parentComp;
    private readonly genrap.ui.lang.Dictionary dictionary;
    private readonly genrap.ui.appLogic.intf.ImageIntf imageFunc;

    public ImageMgr(
        genrap.ui.framework.ParentComp pc,
        genrap.ui.compLib.@base.CompsFactory cFactory,
        ocean.models.Model logicM,
        genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM,
        genrap.ui.appLogic.intf.ImageIntf imageFunc,
        genrap.ui.lang.Dictionary dictionary) {
      this.logicM = logicM;
      this.logicMM = logicMM;
      this.cFactory = cFactory;
      parentComp = pc;
      this.dictionary = dictionary;
      this.imageFunc = imageFunc;

      // The proc is created last, after every field is assigned, so it wraps a fully initialized
      // manager; callers invoke it through this public field.
      this.showImageSizeDialogActionProc = createShowImageSizeDialogProc();
    }

    private ocean.common.Proc createShowImageSizeDialogProc() {
      ocean.common.Proc obj = new ShowImageSizeDialogProc(this);
      return (obj);
    }

    private void doShowImageSizeDialogProc() {
      var self = this;

      var logicOption = self.getLogicOption();
      if (logicOption.isNone()) {
      }
      else if (logicOption.isLogic()) {
        // A null size means no size is available, and the dialog is then skipped entirely.
        var imageSize = self.imageFunc.tryGetImageSize();
        // The dialog limits width and height to between 0.1 cm and 500 cm.
        var minWidth = genrap.reportschema.@base.LengthHelper.createCm(0.1);
        var minHeight = genrap.reportschema.@base.LengthHelper.createCm(0.1);
        var maxWidth = genrap.reportschema.@base.LengthHelper.createCm(500);
        var maxHeight = genrap.reportschema.@base.LengthHelper.createCm(500);
        if (imageSize != null) {
          // An ERROR result reopens the dialog with the same starting size; only OK or CANCEL ends
          // the loop.
          for (var done = false; !done;) {
            var result = ImageSizeDialog.show(self.parentComp, self.cFactory, imageSize, self.dictionary,
                        minWidth, minHeight, maxWidth, maxHeight);

            if (result.isOK()) {
              // Only OK commits a change, passing the dialog's value to setImageScale.
              self.logicMM.setImageScale(result.asOK());
              done = true;
            }
            else if (result.isCANCEL())
              done = true;
            else if (result.isERROR())
              continue;
            else
              throw ocean.common.Err.errM(result);
          }
        }
      }
      else
        throw ocean.common.Err.errM (logicOption);
    }

    private genrap.logic.intf.appliers.LogicOption getLogicOption() {
      // The cast expects the model to hold an ExtLogic; any other object throws
      // InvalidCastException.
      var extLogic = (genrap.logic.intf.appliers.ExtLogic) this.logicM.get();
      var res = extLogic.getLogicOption();
      return (res);
    }

    /// <summary>
    /// Adapts the manager to Proc so that run calls the private dialog handler.
    /// </summary>
    public class ShowImageSizeDialogProc : ocean.common.Proc {
      private readonly ImageMgr owner;

      public ShowImageSizeDialogProc(ImageMgr owner) {
        this.owner = owner;
      }

      public virtual void run() {
        owner.doShowImageSizeDialogProc();
      }
    }
  }
}
