/*
 * Reads which kinds of registration key a registration holds. The RegisteredData overloads scan
 * entries in order and stop at the first entry of the wanted kind, skipping the other two known
 * kinds; an entry of an unrecognized kind throws if it is reached before a match. The
 * RegistrationDataOrError overloads answer false for an error or an unregistered state, true when
 * no registration is needed, and otherwise delegate to the list scan.
 */
using System;
using genrap.registration.types;

namespace genrap.registration.helpers
{
	using Err = ocean.common.Err;
	public class RegistrationHelper
	{
		/// <summary>
		/// Example: entries [Genrap, SDK] return true at the second entry, while [Genrap,
		/// unrecognized, SDK] throws before reaching the SDK entry; an empty list returns false.
		/// </summary>
		public static bool hasSDKKey(RegisteredData regData)
		{
			for (int index = 0; index < regData.size(); index++)
			{
				RegistrationKeyType keyType = regData.get(index).getKeyType();
				if (keyType.isSdk() == true)
				{
					return true;
				}
				else if (keyType.isSpecial() == true)
				{
					continue;
				}
				else if (keyType.isGenrap() == true)
				{
					continue;
				}
				else
				{
					throw Err.errM(keyType);
				}
			}
			return false;
		}
		/// <summary>
		/// Returns the name of the first special-key entry, or an empty string when no entry is
		/// special, which includes an empty list.
		/// </summary>
		public static System.String getSpecialKeyOwner(RegisteredData regData)
		{
			for (int index = 0; index < regData.size(); index++)
			{
				RegistrationKeyType keyType = regData.get(index).getKeyType();
				System.String name = regData.get(index).getName();
				if (keyType.isSdk() == true)
				{
					continue;
				}
				else if (keyType.isSpecial() == true)
				{
					return name;
				}
				else if (keyType.isGenrap() == true)
				{
					continue;
				}
				else
				{
					throw Err.errM(keyType);
				}
			}
			return "";
		}
		
		public static bool hasGenrapKey(RegisteredData regData)
		{
			for (int index = 0; index < regData.size(); index++)
			{
				RegistrationKeyType keyType = regData.get(index).getKeyType();
				if (keyType.isSdk() == true)
				{
					continue;
				}
				else if (keyType.isSpecial() == true)
				{
					continue;
				}
				else if (keyType.isGenrap() == true)
				{
					return true;
				}
				else
				{
					throw Err.errM(keyType);
				}
			}
			return false;
		}
		
		public static bool hasSpecialKey(RegisteredData regData)
		{
			for (int index = 0; index < regData.size(); index++)
			{
				RegistrationKeyType keyType = regData.get(index).getKeyType();
				if (keyType.isSdk() == true)
				{
					continue;
				}
				else if (keyType.isGenrap() == true)
				{
					continue;
				}
				else if (keyType.isSpecial() == true)
				{
					return true;
				}
				else
				{
					throw Err.errM(keyType);
				}
			}
			return false;
		}
		
		public static bool hasGenrapKey(RegistrationDataOrError regData)
		{
			bool result;
			if (regData.isData())
			{
				RegistrationData regDta = regData.asData();
				if (regDta.isUnregistered())
				{
					result = false;
				}
				else if (regDta.isRegistered())
				{
					result = genrap.registration.helpers.RegistrationHelper.hasGenrapKey(regDta.asRegistered());
				}
				else if (regDta.isNoNeedToRegister())
				{
					// Needing no registration counts as having every key kind, so all three
					// RegistrationDataOrError checks return true for it.
					result = true;
				}
				else
				{
					throw Err.errM(regDta);
				}
			}
			else if (regData.isError())
			{
				// A registration error is treated like being unregistered: no key of any kind.
				result = false;
			}
			else
			{
				throw Err.errM(regData);
			}
			return result;
		}
		
		public static bool hasSDKKey(RegistrationDataOrError regData)
		{
			bool result;
			if (regData.isData())
			{
				RegistrationData regDta = regData.asData();
				if (regDta.isUnregistered())
				{
					result = false;
				}
				else if (regDta.isRegistered())
				{
					result = genrap.registration.helpers.RegistrationHelper.hasSDKKey(regDta.asRegistered());
				}
				else if (regDta.isNoNeedToRegister())
				{
					result = true;
				}
				else
				{
					throw Err.errM(regDta);
				}
			}
			else if (regData.isError())
			{
				result = false;
			}
			else
			{
				throw Err.errM(regData);
			}
			return result;
		}
		
		public static bool hasSpecialKey(RegistrationDataOrError regData)
		{
			bool result;
			if (regData.isData())
			{
				RegistrationData regDta = regData.asData();
				if (regDta.isUnregistered())
				{
					result = false;
				}
				else if (regDta.isRegistered())
				{
					result = genrap.registration.helpers.RegistrationHelper.hasSpecialKey(regDta.asRegistered());
				}
				else if (regDta.isNoNeedToRegister())
				{
					result = true;
				}
				else
				{
					throw Err.errM(regDta);
				}
			}
			else if (regData.isError())
			{
				result = false;
			}
			else
			{
				throw Err.errM(regData);
			}
			return result;
		}
	}
}
