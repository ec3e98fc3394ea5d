/*
 * Shows a modal OK/Cancel dialog for entering a registration code and returns the typed text, or
 * null on Cancel. The constructor builds the content once. First comes a section describing the
 * current registration state read from regM. Then comes a multi-line input field whose value lands
 * in the inputs model. tryShow builds the dialog and calls tryDoShow, which reads that model back
 * through createResult only when OK is pressed.
 */
using System;

using java.lang;

using com.ms.vjsharp.@lang;

using genrap.ui.appLogic.comps;

using genrap.ui.appLogic.comps.types;

using genrap.ui.appLogic.dialog;

using genrap.ui.appLogic.dialog.types;

using genrap.ui.appLogic.helpers;

using genrap.ui.appLogic.layouts;

using genrap.ui.compLib.@base;

using genrap.ui.framework;

using genrap.ui.lang;

using genrap.ui.framework.types;

using genrap.lang.helpers;

using genrap.registration.types;

using ocean.common;

using ocean.models;



using Integer = System.Int32;
using JThrowable = System.Exception;
using JProperties = System.Collections.Hashtable;
using JVector = System.Collections.ArrayList;
using JStack = System.Collections.Stack;
using JEnumeration = System.Collections.IEnumerator;
using JRandom = System.Random;

namespace genrap.ui.appLogic.mgrs
{
	/// <summary>
	/// <p>
	/// Title: RegistrationDialog
	/// </p>
	/// <p>
	/// Description: Okienko do wprowadzania kodu rejestracji
	/// </p>
	/// </summary>
	public class RegistrationDialog
	{
		private DialogContent content;
		private readonly ParentComp pc;
		private readonly CompsFactory cf;
		private readonly Dictionary dictionary;
		/// <summary>
		/// Holds the current StringInput of the code field and starts as a valid empty string; the
		/// field writes through setter, and createResult reads it back.
		/// </summary>
		private readonly SimpleModel inputs;

		private readonly Model getter;
		private readonly ArgProc setter;

		private readonly Model regM;

		/// <summary>
		/// Starts as an empty procedure and is replaced by the edit box's focus transfer in
		/// createCodeEditBox.
		/// </summary>
		private Proc initialFocusTransfer = CompsHelper.EMPTY_PROC;

		private RegistrationDialog(ParentComp pc, CompsFactory cf, Dictionary dictionary, Model regM)
		{
			this.pc=pc;
			this.cf=cf;
			this.regM=regM;
			this.dictionary=dictionary;
			this.inputs=new SimpleModel(StringInput.createValid(""));
			this.getter=inputs.getModel();
			this.setter=inputs.getSetter();
			Panel panel=FrameworkCreator.createPanel(new UniLayout(0, 0, 0, 5));
			// content must exist before fillMainPanel, because createCodeEditBox passes it to the
			// input field.
			this.content=new DialogContent(dictionary.get(OtherlabelDictLabelKeys.getRegisterDialogInput()), panel.getHandle());
			this.fillMainPanel(panel);
			// Must run after fillMainPanel, since only then has initialFocusTransfer been replaced
			// by the edit box's; called earlier it would pass the empty procedure.
			this.content.setInitialFocusTransfer(initialFocusTransfer);
		}
		private void fillMainPanel(Panel panel)
		{
			this.createLicenceList(panel);
			this.createCodeEditBox(panel);
		}
		private void createLicenceList(Panel panel)
		{
			// Unregistered, no-need-to-register and error states all show the same no-licences
			// label; only a registered state lists its keys, and any other state throws.
			RegistrationDataOrError regOrErr=(RegistrationDataOrError) this.regM.get();
			if (regOrErr.isData())
			{
				RegistrationData regData=regOrErr.asData();
				if (regData.isUnregistered())
				{
					CompHandle handle=this.cf.createTextLabel(this.dictionary.get(MessageDictLabelKeys.getNoLicences()));
					CompsHelper.addToPanel(panel, handle);
				}
				else
				{
					if (regData.isRegistered())
					{
						RegisteredData regK=regData.asRegistered();
						RegistrationUIHelper.getRegistrationKeysInfo(panel, this.cf, regK, this.dictionary);
					}
					else
					{
						if (regData.isNoNeedToRegister())
						{
							CompHandle handle=this.cf.createTextLabel(this.dictionary.get(MessageDictLabelKeys.getNoLicences()));
							CompsHelper.addToPanel(panel, handle);
						}
						else
						{
							throw Err.errM(regData);
						}
					}
				}
			}
			else
			{
				if (regOrErr.isError())
				{
					CompHandle handle=this.cf.createTextLabel(this.dictionary.get(MessageDictLabelKeys.getNoLicences()));
					CompsHelper.addToPanel(panel, handle);
				}
				else
				{
					throw Err.errM(regOrErr);
				}
			}
		}
		/// <summary>
		/// Builds a label such as "SDK: 3" for key type SDK and licence number 3; a special key
		/// uses its dictionary text as the prefix, and an unknown type throws.
		/// </summary>
		private Model getLicenceString(RegistrationKeyType keyType, int licenceNumber)
		{
			String keyTypeString;
			if (keyType.isSdk())
			{
				keyTypeString="SDK: ";
			}
			else
			{
				if (keyType.isGenrap())
				{
					keyTypeString="Genrap: ";
				}
				else
				{
					if (keyType.isSpecial())
					{
                        keyTypeString=((String)this.dictionary.get(MessageDictLabelKeys.getSpecialLicense()).get()).ToString();
					}
					else
					{
						throw Err.errM(keyType);
					}
				}
			}
			Model model=new ConstModel(keyTypeString+licenceNumber);
			return model;
		}
		private SimpleModel createCodeEditBox(Panel panel)
		{
			CompHandle emptyLine=this.cf.createTextLabel(new ConstModel(""));
			CompsHelper.addToPanel(panel, emptyLine);
			CompHandle fieldLabel=this.cf.createTextLabel(this.dictionary.get(LabelDictLabelKeys.getAddRegistrationKey()));
			CompsHelper.addToPanel(panel, fieldLabel);

			// Starts as TRUE; its getter goes to the field and its setter to the SubComponent
			// wrapping the edit box, so both share this flag, which is also returned.
			SimpleModel disabledM=new SimpleModel(java.lang.Boolean.TRUE);
			StringValidator validator=this.getInputValidator();
			// Multi-line area of 5 rows by 50 characters, checked by the registration-code
			// validator and writing into inputs through setter.
			InputField field=InputField.createArea(this.getter, this.setter, this.dictionary.get(LabelDictLabelKeys.getRegistrationCode()), validator, RowGraphicUnit.create(5), CharGraphicUnit.create(50), disabledM.getModel(), ToStringFilterHelper.getFromAny(), this.content);

			CompHandle editBox=EditBox.create(this.cf, field);
			this.initialFocusTransfer=editBox.getFocusTransfer();

			SubComponent subEditBox=new SubComponent(editBox, disabledM.getSetter(), Align.createLEFT());
			CompsHelper.addToPanel(panel, subEditBox.getHandle());
			SimpleModel ret=disabledM;

			return ret;
		}
		private StringValidator getInputValidator()
		{
			StringValidator strV=ValidatorHelper.getStringValidator(this.dictionary.get(OtherlabelDictLabelKeys.getRegistrationCodeObject()), this.dictionary);
			return strV;
		}
		private String tryDoShow()
		{
			// Only OK reads the input; Cancel yields null and any other result throws.
			DialogResult dr=OkCancelDialog.show(this.pc, this.cf, this.dictionary.get(TitleDictLabelKeys.getRegisterDialog()), this.content, this.dictionary);
			String ret;
			if (dr.isOK())
			{
				ret=this.createResult();
			}
			else
			{
				if (dr.isCANCEL())
				{
					ret=null;
				}
				else
				{
					throw Err.errM(dr);
				}
			}
			return ret;
		}
		private String createResult()
		{
			// A valid input returns its text; a semantically or syntactically invalid one raises
			// an error instead of returning, and any other state throws.
			StringInput strIn=(StringInput)this.inputs.getModel().get();
			String ret;
			if (strIn.isValid())
			{
				ret=strIn.asValid();
			}
			else
			{
				if (strIn.isSemInvalid()||strIn.isSynInvalid())
				{
					throw Err.err("invalid result");
				}
				throw Err.errM(strIn);
			}
			return ret;
		}
		/// <summary>
		/// Pokazuje okno z rejestracj¹ i czeka na wciœniêcie OK
		/// </summary>
		/// <param name="pc">ParentComp</param>
		/// <param name="cf">CompsFactory</param>
		/// <param name="dictionary">Dictionary</param>
		/// <returns>Wykonana rejestracja lub null gdy wciœniêto Anuluj</returns>
		public static String tryShow(ParentComp pc, CompsFactory cf, Dictionary dictionary, Model regM)
		{
			RegistrationDialog rd=new RegistrationDialog(pc, cf, dictionary, regM);
			String ret=rd.tryDoShow();
			return ret;
		}
	}
}
