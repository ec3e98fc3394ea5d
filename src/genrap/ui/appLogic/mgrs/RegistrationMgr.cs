using System;

using java.lang;

using com.ms.vjsharp.@lang;

using genrap.logic.intf.appliers;

using genrap.ui.appLogic.intf;

using genrap.ui.appLogic.dialogs;

using genrap.ui.framework;

using genrap.ui.compLib.@base;

using genrap.ui.lang;

using genrap.ui.appLogic.mgrs.operations;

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
	/// <p>Title: RegistrationMgr</p>
	/// <p>Description: Menad¿er rejestracji</p>
	/// </summary>
	public class RegistrationMgr
	{
		/// <summary>
		/// Proc procedury otwierania okna rejestracji
		/// </summary>
		public readonly Proc registerActionProc;

		private readonly Dictionary dictionary;

		/// <summary>
		/// modelu obiektu RegistratioData z informacj¹ o sytuacji rejestracji
		/// </summary>
		private readonly Model regM;

		/// <summary>
		/// Model/Setter do wybranej komendy aplikacji, bierze/ustawia komendy 
		/// aplikacji i wykonuje ich przypisanie
		/// </summary>
		private readonly AppCmd.MMIntf appMM;

		/// <summary>
		/// Obiekt do obs³ugi rejestracji
		/// </summary>
		private readonly RegistrationHandler regHandler;

		/// <summary>
		/// ParentComp
		/// </summary>
		private readonly ParentComp pc;

		/// <summary>
		/// CompsFactory
		/// </summary>
		private readonly CompsFactory cf;

		/// <summary>
		/// FileOperations, udostepnia opercje na plikach
		/// </summary>
		private readonly FileOperations fileOperations;

		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="pc">ParentComp</param>
		/// <param name="cf">CompsFactory</param>
		/// <param name="regM">Model RegistratioData</param>
		/// <param name="appMM">Model/Setter do wybranej komendy aplikacji</param>
		/// <param name="regHandler">RegistrationHandler</param>
		/// <param name="fileOperations">FileOperations</param>
		/// <param name="dictionary">Dictionary</param>
		public RegistrationMgr(ParentComp pc, CompsFactory cf, Model regM, AppCmd.MMIntf appMM, RegistrationHandler regHandler, FileOperations fileOperations, Dictionary dictionary)
		{
			this.regM=regM;
			this.dictionary=dictionary;
			this.appMM=appMM;
			// The register proc only captures this instance; regHandler, fileOperations, pc and cf
			// are read when the proc runs, so assigning them after this line is fine as long as
			// nothing runs the proc inside the constructor.
			this.registerActionProc=createRegisterProc();
			this.regHandler=regHandler;
			this.fileOperations=fileOperations;
			this.pc=pc;
			this.cf=cf;
		}
		/// <summary>
		/// Tworzy RegistrationDialog i go wykonuje
		/// </summary>
		/// <returns>Proc</returns>
		private Proc createRegisterProc()
		{
			return new _Proc(this);
		}
		/// <summary>
		/// Order matters: the key is parsed first, saved to the file path derived from that key,
		/// and only added to the application once the save succeeded, so a failed save leaves the
		/// running licences unchanged. A null code means the user cancelled and nothing happens.
		/// </summary>
		private void doRegister()
		{
			String encryptedKey=RegistrationDialog.tryShow(this.pc, this.cf, this.dictionary, this.regM);
			if (encryptedKey==null)
			{
				return;
			}
			// A null result means the text did not parse as a key; the user sees an error box and
			// nothing is saved.
			RegistrationKey key=this.regHandler.tryParseRegisteredData(encryptedKey);
			if (key!=null)
			{
				String filePath=this.regHandler.getPathForKey(key);
				bool saveOk=this.fileOperations.saveRegistrationKey(encryptedKey, filePath);
				if (saveOk)
				{
					this.appMM.addRegistrationKey(key);
				}
			}
			else
			{
				MsgBox.show(this.pc, this.cf, MsgBoxIcon.createERROR(), this.dictionary.get(OtherlabelDictLabelKeys.getMessageError()), this.dictionary.get(MessageDictLabelKeys.getRegistrationCodeInvalid()), ButtonsConsts.OK, MsgBoxButton.createOK(), this.dictionary);
			}
		}
		/// <summary>
		/// Adapter that lets the manager hand out doRegister as a Proc, holding the manager it
		/// calls back into.
		/// </summary>
		private class _Proc:Proc
		{
			public virtual void  run()
			{
				this.__enclosing.doRegister();
			}
			internal _Proc(RegistrationMgr enclosing_Renamed)
			{
				this.__enclosing=enclosing_Renamed;
			}
			private RegistrationMgr __enclosing;
		}
	}
}
