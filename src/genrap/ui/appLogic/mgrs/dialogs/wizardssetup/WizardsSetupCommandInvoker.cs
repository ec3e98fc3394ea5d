/*
 * Handles the commands of a settings dialog that edits four sizes as text: a width and height for
 * an expression editor and a width and height for a prompting dialog. Each command takes the
 * current dialog state and returns the state produced by the matching setter. Only closeCmd talks
 * to the outside, posting a result option and a close request through the deliverer it is given.
 * Validation builds an error list in two passes: first whether each field is empty or fails to
 * parse, then whether each parsed value is non-negative. getUI sends the four fields and the
 * current validation status to the view.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using genrap.config;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.appLogic.dialog.types;
using ocean.common;
namespace genrap.ui.appLogic.mgrs.dialogs.wizardssetup{
	[JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/WizardsSetupCmd+NianioMMFunc;")]
	public class WizardsSetupCommandInvoker:genrap.ui.appLogic.mgrs.types.WizardsSetupCmd.NianioMMFunc{
		/// <summary>
		/// Set once in the constructor and copied unchanged into every expression editor config
		/// built on OK; no command here changes them.
		/// </summary>
		private readonly int ecVSplit;
		private readonly int ecHSplit;
		public WizardsSetupCommandInvoker(int ecVSplit,int ecHSplit){
			this.ecVSplit=ecVSplit;
			this.ecHSplit=ecHSplit;
		}
		/// <summary>
		/// Returns the given state and posts nothing.
		/// </summary>
		public virtual WizardsSetupDialogState initCmd(WizardsSetupDialogState state,WizardsSetupExtCmds.AccIntfFunc deliverer){
			WizardsSetupDialogState res=state;
			return res;
		}
		public virtual WizardsSetupDialogState setEcWidthCmd(WizardsSetupDialogState state,string value,WizardsSetupExtCmds.AccIntfFunc deliverer){
			// Stores the raw text without checking it. Errors appear only when validate runs, from
			// closeCmd or getUI.
			state=state.setEcWidth(value);
			WizardsSetupDialogState res=state;
			return res;
		}
		public virtual WizardsSetupDialogState setEcHeightCmd(WizardsSetupDialogState state,string value,WizardsSetupExtCmds.AccIntfFunc deliverer){
			state=state.setEcHeight(value);
			WizardsSetupDialogState res=state;
			return res;
		}
		public virtual WizardsSetupDialogState setPdWidthCmd(WizardsSetupDialogState state,string value,WizardsSetupExtCmds.AccIntfFunc deliverer){
			state=state.setPdWidth(value);
			WizardsSetupDialogState res=state;
			return res;
		}
		public virtual WizardsSetupDialogState setPdHeightCmd(WizardsSetupDialogState state,string value,WizardsSetupExtCmds.AccIntfFunc deliverer){
			state=state.setPdHeight(value);
			WizardsSetupDialogState res=state;
			return res;
		}
		public virtual WizardsSetupDialogState closeCmd(WizardsSetupDialogState state,DialogResult value,WizardsSetupExtCmds.AccIntfFunc deliverer){
			WizardsSetupCommandInvoker pthis=this;
			// The result option is posted before the dialog closes. On OK it is posted only when
			// validation passes, since getWizardsSetupOption parses all four fields.
			if(!value.isOK()||validate(state).isOk()){
				deliverer.post(WizardsSetupExtCmd.createSetResultOption(pthis.getWizardsSetupOption(state,value)));
			}
			// On OK with errors, nothing is posted and the dialog stays open, so getUI can show
			// the errors. Any other status is passed to Err.errM and thrown.
			if(value.isOK()){
				WizardsSetupErrStat stat=validate(state);
				if(stat.isOk()){
					deliverer.post(WizardsSetupExtCmd.createCloseDialogExtCmd());
				}
				else if(stat.isErrors()){
					;
				}
				else {
					throw ocean.common.Err.errM(stat);
				}
			}
			else if(value.isCANCEL()){
				deliverer.post(WizardsSetupExtCmd.createCloseDialogExtCmd());
			}
			else {
				// A dialog result that is neither OK nor Cancel is passed to Err.errM and thrown,
				// in the same way as in getWizardsSetupOption.
				throw ocean.common.Err.errM(value);
			}
			WizardsSetupDialogState res=state;
			return res;
		}
		private WizardsSetupOption getWizardsSetupOption(WizardsSetupDialogState state,DialogResult value){
			if(value.isOK()){
				// Each field is parsed again here, and every parsed value goes through Err.errN
				// before intValue is called on it.
				java.lang.Integer ecWidth=IntegerHelper.tryParse(state.getEcWidth());
				ocean.common.Err.errN(ecWidth);
				java.lang.Integer ecHeight=IntegerHelper.tryParse(state.getEcHeight());
				ocean.common.Err.errN(ecHeight);
				java.lang.Integer pdWidth=IntegerHelper.tryParse(state.getPdWidth());
				ocean.common.Err.errN(pdWidth);
				java.lang.Integer pdHeight=IntegerHelper.tryParse(state.getPdHeight());
				ocean.common.Err.errN(pdHeight);
				// For example, fields "400", "300", "200" and "100" give an editor config of (400,
				// 300, ecVSplit, ecHSplit) and a prompting config of (200, 100).
				WizardsSetupOption res=WizardsSetupOption.createOk(WizardsConfig.create(ExpressionWizardConfig.create(ecWidth.intValue(),ecHeight.intValue(),ecVSplit,ecHSplit),PromptingDialogConfig.create(pdWidth.intValue(),pdHeight.intValue())));
				return res;
			}
			else if(value.isCANCEL()){
				WizardsSetupOption res=WizardsSetupOption.createCancel();
				return res;
			}
			else {
				throw ocean.common.Err.errM(value);
			}
		}
		/// <summary>
		/// Starts from EMPTY on every call, so the result reflects only the current text. It is ok
		/// only when neither pass collected an error. For example, an empty ecWidth plus a pdHeight
		/// of "-5" yields two errors: ecWidth not given and pdHeight out of range.
		/// </summary>
		private static WizardsSetupErrStat validate(WizardsSetupDialogState state){
			WizardsSetupErrors errors=WizardsSetupErrors.EMPTY;
			errors=validateCorrectness(state,errors);
			errors=validateConstraints(state,errors);
			WizardsSetupErrStat res=errors.size()!=0?WizardsSetupErrStat.createErrors(errors):WizardsSetupErrStat.createOk();
			return res;
		}
		private static WizardsSetupErrors validateConstraints(WizardsSetupDialogState state,WizardsSetupErrors errors){
			errors=validateValueRange(errors,state.getEcWidth(),WizardsSetupError.createEcWidthOutOfRange());
			errors=validateValueRange(errors,state.getEcHeight(),WizardsSetupError.createEcHeightOutOfRange());
			errors=validateValueRange(errors,state.getPdWidth(),WizardsSetupError.createPdWidthOutOfRange());
			errors=validateValueRange(errors,state.getPdHeight(),WizardsSetupError.createPdHeightOutOfRange());
			WizardsSetupErrors res=errors;
			return res;
		}
		private static WizardsSetupErrors validateValueRange(WizardsSetupErrors errors,string value,WizardsSetupError error){
			// Text that does not parse is skipped, so an unparseable field gets only the invalid
			// error from validateCorrectness and never an out-of-range error. A value of 0 passes.
			// A value of -1 adds the out-of-range error if find reports it absent with -1, and a
			// valid value removes that error if present.
			java.lang.Integer parsed=IntegerHelper.tryParse(value);
			if((object)parsed!=null){
				System.Int32 errIndex=errors.find(error);
				System.Int32 parsedValue=parsed.intValue();
				bool isValid=parsedValue>=0;
				if(isValid&&errIndex!=(-1)){
					errors=errors.remove(errIndex);
				}
				else if(!isValid&&errIndex==(-1)){
					errors=errors.add(error);
				}
			}
			return errors;
		}
		private static WizardsSetupErrors validateCorrectness(WizardsSetupDialogState state,WizardsSetupErrors errors){
			errors=validateField(state,errors,state.getEcWidth(),WizardsSetupError.createEcWidthNotGiven(),WizardsSetupError.createEcWidthInvalid());
			errors=validateField(state,errors,state.getEcHeight(),WizardsSetupError.createEcHeightNotGiven(),WizardsSetupError.createEcHeightInvalid());
			errors=validateField(state,errors,state.getPdWidth(),WizardsSetupError.createPdWidthNotGiven(),WizardsSetupError.createPdWidthInvalid());
			errors=validateField(state,errors,state.getPdHeight(),WizardsSetupError.createPdHeightNotGiven(),WizardsSetupError.createPdHeightInvalid());
			WizardsSetupErrors res=errors;
			return res;
		}
		private static WizardsSetupErrors validateField(WizardsSetupDialogState state,WizardsSetupErrors errors,string value,WizardsSetupError emptyError,WizardsSetupError invalidError){
			System.Int32 emptyErrIndexObject=errors.find(emptyError);
			int emptyErrIndex=emptyErrIndexObject;
			System.Int32 invalidErrIndexObject=errors.find(invalidError);
			int invalidErrIndex=invalidErrIndexObject;
			// Empty text gets the not-given error and loses the invalid error. Non-empty text
			// loses the not-given error and gets the invalid error only if it fails to parse. Each
			// error is added only when find does not already report it, so the list holds no
			// duplicates.
			if(StringImpl.equals(value,"")){
				if(emptyErrIndex==(-1)){
					errors=errors.add(emptyError);
				}
				if(invalidErrIndex!=(-1)){
					errors=errors.remove(invalidErrIndex);
				}
			}
			else {
				if(emptyErrIndex!=(-1)){
					errors=errors.remove(emptyErrIndex);
				}
				java.lang.Integer parsedIntegerObject=IntegerHelper.tryParse(value);
				if((object)parsedIntegerObject==null){
					if(invalidErrIndex==(-1)){
						errors=errors.add(invalidError);
					}
				}
				else if(invalidErrIndex!=(-1)){
					errors=errors.remove(invalidErrIndex);
				}
			}
			WizardsSetupErrors res=errors;
			return res;
		}
		/// <summary>
		/// Runs full validation on each call, so the status shown always matches the four strings
		/// in the state.
		/// </summary>
		public static WizardsSetupUI getUI(WizardsSetupDialogState state){
			WizardsSetupUI res=WizardsSetupUI.create(state.getEcWidth(),state.getEcHeight(),state.getPdWidth(),state.getPdHeight(),validate(state));
			return res;
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone(){
			ObjectImpl.clone(this);
			System.Object local=base.MemberwiseClone();
			System.Object res=local;
			return res;
		}
		[JavaFlags(4227073)]
		public override System.String ToString(){
			System.String local=ObjectImpl.jloToString(this);
			System.String res=local;
			return res;
		}
	}
}
