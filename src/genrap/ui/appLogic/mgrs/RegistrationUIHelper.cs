using System;

using java.lang;

using com.ms.vjsharp.@lang;

using genrap.ui.compLib.@base;

using genrap.ui.framework;

using genrap.ui.lang;

using genrap.registration.types;

using ocean.common;

using genrap.lang.helpers;

using genrap.ui.framework.types;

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
	/// Title: RegistrationUIHelper
	/// </p>
	/// <p>
	/// Description: Klasa pomocnicza do okienek z rejestracj¹
	/// </p>
	/// </summary>
	public class RegistrationUIHelper
	{
		/// <summary>
		/// Dodaje do DialogContent informacjê o zarejestrowanych kluczach 
		/// </summary>
		/// <param name="panel">Panel kontenera</param>
		/// <param name="cf">CompsFactory</param>
		/// <param name="regData">RegistratedData</param>
		/// <param name="dictionary">Dictionary</param>
		/// <returns>CompHandle gotwy do wpiniêcia w Panel</returns>
		public static CompHandle getRegistrationKeysInfo(Panel panel, CompsFactory cf, RegisteredData regData, Dictionary dictionary)
		{
			// Rows are added straight into the given panel; the returned handle is that same
			// panel, not a new component.
			panel.add(cf.createTextLabel(new ConstModel(" ")), ImmOption.createNone());
			panel.add(cf.createTextLabel(dictionary.get(MessageDictLabelKeys.getInstalledLicences())), ImmOption.createNone());
			// Each key adds five rows: type, owner, address, licence number and a blank spacer
			// line.
			for (int i=0; i<regData.size(); i++)
			{
				RegistrationKey r=regData.get(i);
				RegistrationUIHelper.createKeyPanel(panel, cf, dictionary, r);
			}
			CompHandle handle=panel.getHandle();
			return handle;
		}
		/// <summary>
		/// Dodaje do DialogContent informacjê o danym kluczu
		/// </summary>
		/// <param name="panel">Panel kontenera</param>
		/// <param name="cf">CompsFactory</param>
		/// <param name="regKey">RegistrationKey</param>
		/// <param name="dictionary">Dictionary</param>
		private static void createKeyPanel(Panel panel, CompsFactory cf, Dictionary dictionary, RegistrationKey regKey)
		{
			// typ klucza
			ConstModel typeM;
			RegistrationKeyType keyType=regKey.getKeyType();
			// Unknown key types throw instead of showing a blank type, matching the label logic in
			// RegistrationDialog.
			if (keyType.isSdk())
			{
				typeM=new ConstModel("SDK");
			}
			else
			{
				if (keyType.isGenrap())
				{
					typeM=new ConstModel("Genrap");
				}
				else
				{
					if (keyType.isSpecial())
					{
						object label=dictionary.get(MessageDictLabelKeys.getSpecialLicense()).get();
						String str=(String)label;
						typeM=new ConstModel(str);
					}
					else
					{
						throw  Err.errM(keyType);
					}
				}
			}
			panel.add(cf.createTextLabel(dictionary.get(LabelDictLabelKeys.getRegisteredLicenceType(), typeM)), ImmOption.createNone());
			// kto i dla czego
			panel.add(cf.createTextLabel(dictionary.get(LabelDictLabelKeys.getRegisteredFor(), new ConstModel(regKey.getName()))), ImmOption.createNone());
			// firma
			panel.add(cf.createTextLabel(dictionary.get(LabelDictLabelKeys.getRegisteredAddress(), new ConstModel(regKey.getAddress()))), ImmOption.createNone());

			String licenseLabelValue=new java.lang.Integer(regKey.getLicenceNumber()).ToString();

			// ToString on a boxed integer returns digits, so this branch only guards against a
			// null and the label falls back to an empty string.
			if (licenseLabelValue==null)
			{
				licenseLabelValue="";
			}

			// numer licencji
			panel.add(cf.createTextLabel(dictionary.get(LabelDictLabelKeys.getRegisteredLicenceNumber(), new ConstModel(licenseLabelValue))), ImmOption.createNone());
			panel.add(cf.createTextLabel(new ConstModel(" ")), ImmOption.createNone());
		}
	}
}
