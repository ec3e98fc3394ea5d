/*
 * Reads up to three licence key files (SDK, GENRAP and SPECIAL) from the user data directory and
 * turns them into registration data. Each file holds base64 text. That text is DES-decrypted with
 * the fixed key and IV, loses BEGIN_SEQ.Length characters from each end, and is parsed as
 * RegistrationKey XML. getKey turns each file into a RegistrationKeyOption, and addKey folds the
 * three options into registered data, an unregistered state or an error. tryParseRegisteredData
 * runs the same decrypt-and-parse steps on caller-supplied text, and getPathForKey names the file
 * where a key of each type belongs.
 */
using System;
using System.IO;
using System.Text;
using System.Security;
using System.Security.Cryptography;
using Microsoft.Win32;
using ocean.common;
using genrap.ui.appLogic.intf;
using genrap.ui.appLogic.systempaths;
using genrap.registration.types;
using schema.schemaxml;
namespace genrap.ui.host.dotnet.registration {
    public class RegistrationHandlerImpl : RegistrationHandler {
        /// <summary>
        /// These names are joined to getUserDataDir() by plain string concatenation, so the file
        /// lands inside that directory only if the returned path ends with a separator.
        /// </summary>
        private static readonly String SDK_FILE = "licence.SDK.key";
        private static readonly String GENRAP_FILE = "licence.GENRAP.key";
        private static readonly String SPECIAL_FILE = "licence.SPECIAL.key";
        /// <summary>
        /// Only the length of this string is used: tryGetDataFromXML cuts that many characters from
        /// each end of the decrypted text without comparing them to it.
        /// </summary>
        private static readonly String BEGIN_SEQ = "#########";
        /// <summary>
        /// Static, so every instance shares one settings retriever.
        /// </summary>
        private static readonly SystemSettingsRetrieverIntf sysPathsRetr = SystemSettingsFactory.create();
        /// <summary>
        /// Key and IV are shared by tryEncrypt and tryDecrypt, so a file decrypts only if it was
        /// written with this same pair.
        /// </summary>
        private byte[] key = new byte[] {0x11, 0x22, 0x33, 0x44, 0x55,
            0x66, 0x77, 0x88};
        private byte[] IV = new byte[] {0x01, 0x02, 0x03, 0x04, 0x05,
            0x06, 0x07, 0x08};
        private String getBaseDir() {
            return sysPathsRetr.getUserDataDir();
        }
        private String getSDKPath() {
            return getBaseDir() + RegistrationHandlerImpl.SDK_FILE;
        }
        private String getGenrapPath() {
            return getBaseDir() + RegistrationHandlerImpl.GENRAP_FILE;
        }
        private String getSpecialPath() {
            return getBaseDir() + RegistrationHandlerImpl.SPECIAL_FILE;
        }
        /// <summary>
        /// All three files are read again on every call, with nothing cached; SDK is passed as
        /// curKey, GENRAP as newKey and SPECIAL as specialKey.
        /// </summary>
        public RegistrationDataOrError getRegistrationData() {
            RegistrationKeyOption sdkKey = getKey(getSDKPath());
            RegistrationKeyOption genrapKey = getKey(getGenrapPath());
            RegistrationKeyOption specialKey = getKey(getSpecialPath());
            return addKey(sdkKey, genrapKey, specialKey);
        }
        private RegistrationKeyOption getKey(String path) {
            FileStream fs = null;
            try {
                fs = File.OpenRead(path);
                // checked makes a file too large for an int throw OverflowException, which the
                // catch below reports as an error option.
                int fileSize = checked((int)fs.Length);
                //byte containing content of the file
                byte[] fileData = new byte[fileSize];
                //read until the end of buffer
                fs.Read(fileData, 0, fileSize);
                //convert a file to a string
                String data = Encoding.UTF8.GetString(fileData, 0,
                                                        fileData.Length);
                // tryDecrypt returns null for bad base64 or failed decryption, and that becomes an
                // error option rather than a wrong-key one.
                data = this.tryDecrypt(data);
                if (data == null) {
                    return RegistrationKeyOption.createError();
                }
                // tryGetDataFromXML returns null on any parse failure.
                RegistrationKey key = this.tryGetDataFromXML(data);
                if (key != null) {
                    return RegistrationKeyOption.createKey(key);
                }
                fs.Close();
                return RegistrationKeyOption.createKey(key);
            } catch (Exception e) {
                return RegistrationKeyOption.createError();
            } finally {
                if (fs != null) {
                    fs.Close();
                }
            }
        }
        /// <summary>
        /// The branches are tested in order, so newKey outcomes are checked before specialKey ones.
        /// With a valid SDK key, the result is SDK plus GENRAP, otherwise SDK plus SPECIAL,
        /// otherwise SDK alone. GENRAP and SPECIAL are never combined. Example: SDK Error, GENRAP
        /// WrongKey, SPECIAL Error gives unregistered, because newKey.isWrongKey is tested before
        /// specialKey.isError.
        /// </summary>
        private RegistrationDataOrError addKey(RegistrationKeyOption
                curKey,
                RegistrationKeyOption newKey,
                RegistrationKeyOption specialKey) {
            if (curKey.isKey()) {
                if (newKey.isKey()) {
                    return RegistrationDataOrError.createData(RegistrationData.createRegistered(genrap.registration.types.RegisteredData.EMPTY.add(curKey.
                                    asKey()).add(newKey.asKey())));
                } else if (specialKey.isKey()) {
                    return RegistrationDataOrError.createData(RegistrationData.createRegistered(genrap.registration.types.RegisteredData.EMPTY.add(curKey.
                                    asKey()).add(specialKey.asKey())));
                } else if (newKey.isError()) {
                    return RegistrationDataOrError.createData(RegistrationData.createRegistered(genrap.registration.types.RegisteredData.EMPTY.
                                    add(curKey.asKey())));
                } else if (newKey.isWrongKey()) {
                    return RegistrationDataOrError.createData(RegistrationData.createRegistered(genrap.registration.types.RegisteredData.EMPTY.
                                    add(curKey.asKey())));
                } else if (specialKey.isError()) {
                    return RegistrationDataOrError.createData(RegistrationData.createRegistered(genrap.registration.types.RegisteredData.EMPTY.
                                    add(curKey.asKey())));
                } else if (specialKey.isWrongKey()) {
                    return RegistrationDataOrError.createData(RegistrationData.createRegistered(genrap.registration.types.RegisteredData.EMPTY.
                                    add(curKey.asKey())));
                } else {
                    // Reached only when neither newKey nor specialKey reports key, error or wrong
                    // key.
                    throw Err.errM(newKey);
                }
            } else if (curKey.isError()) {
                if (newKey.isKey()) {
                    return RegistrationDataOrError.createData(RegistrationData.createRegistered(genrap.registration.types.RegisteredData.EMPTY.add(newKey.
                                    asKey())));
                } else if (specialKey.isKey()) {
                    return RegistrationDataOrError.createData(RegistrationData.createRegistered(genrap.registration.types.RegisteredData.EMPTY.add(specialKey.
                                    asKey())));
                } else if (newKey.isError()) {
                    return RegistrationDataOrError.createError();
                } else if (newKey.isWrongKey()) {
                    return RegistrationDataOrError.createData(RegistrationData.createUnregistered());
                } else if (specialKey.isError()) {
                    return RegistrationDataOrError.createError();
                } else if (specialKey.isWrongKey()) {
                    return RegistrationDataOrError.createData(RegistrationData.createUnregistered());
                } else {
                    throw Err.errM(newKey);
                }
            } else if (curKey.isWrongKey()) {
                if (newKey.isKey()) {
                    return RegistrationDataOrError.createData(RegistrationData.createRegistered(genrap.registration.types.RegisteredData.EMPTY.add(newKey.
                                    asKey())));
                } else if (specialKey.isKey()) {
                    return RegistrationDataOrError.createData(RegistrationData.createRegistered(genrap.registration.types.RegisteredData.EMPTY.add(specialKey.
                                    asKey())));
                } else if (newKey.isError()) {
                    return RegistrationDataOrError.createData(RegistrationData.createUnregistered());
                } else if (newKey.isWrongKey()) {
                    return RegistrationDataOrError.createData(RegistrationData.createUnregistered());
                } else if (specialKey.isError()) {
                    return RegistrationDataOrError.createData(RegistrationData.createUnregistered());
                } else if (specialKey.isWrongKey()) {
                    return RegistrationDataOrError.createData(RegistrationData.createUnregistered());
                } else {
                    throw Err.errM(newKey);
                }
            } else {
                throw Err.errM(curKey);
            }
        }

        /// <summary>
        /// Maps a key's type to the file that getRegistrationData reads it from.
        /// </summary>
        public String getPathForKey(genrap.registration.types.RegistrationKey key) {
            genrap.registration.types.RegistrationKeyType type = key.getKeyType();
            if (type.isSdk()) {
                return getSDKPath();
            } else if (type.isGenrap()) {
                return getGenrapPath();
            } else if (type.isSpecial()) {
                return getSpecialPath();
            } else {
                throw Err.errM(type);
            }
        }
        /// <summary>
        /// Returns null when the text cannot be decrypted or parsed.
        /// </summary>
        public genrap.registration.types.RegistrationKey tryParseRegisteredData(String data) {
            String xml = this.tryDecrypt(data);
            if (xml == null) {
                return null;
            }
            return this.tryGetDataFromXML(xml);
        }
        private genrap.registration.types.RegistrationKey tryGetDataFromXML(String data) {
            try {
                // Example: 30 decrypted characters leave 21 after this cut, so i is 12 and
                // characters 0 to 11 are kept. Text shorter than 9 characters makes Substring
                // throw, which the catch turns into null. Text of 18 characters or fewer gives i
                // <= 0 and also returns null.
                data = data.Substring(RegistrationHandlerImpl.BEGIN_SEQ.Length);
                int i = checked(data.Length - RegistrationHandlerImpl.BEGIN_SEQ.Length);
                if (i <= 0) {
                    return null;
                }
                data = data.Substring(0, i);
                genrap.registration.types.RegistrationKey.Constr res = genrap.registration.types.RegistrationKey.constructor();
                // SchemaXML fills the constructor through its untyped view, and the value of
                // res.dispose() is returned as the key.
                SchemaXML.readXMLString(data, genrap.registration.types.RegistrationKey.SCHEMA, "RegistrationKey", res.asUntyped());
                return res.dispose();
            } catch (Exception e) {
                return null;
            }
        }
        private String getXMLFromData(genrap.registration.types.RegisteredData data) {
            return SchemaXML.writeXML(data.traverser(), genrap.registration.types.RegisteredData.SCHEMA, "RegisteredData");
        }
        /// <summary>
        /// Returns base64 text, or null if any step throws.
        /// </summary>
        private String tryEncrypt(String data) {
            try {
                DES des = new DESCryptoServiceProvider();
                ICryptoTransform encryptor = des.CreateEncryptor(key, IV);
                byte[] raw = Encoding.UTF8.GetBytes(data);
                byte[] encrypted = encryptor.TransformFinalBlock(raw, 0,
                                   getBlockSize(raw.Length));
                return Convert.ToBase64String(encrypted, 0, encrypted.Length);
            } catch (Exception e) {
                return null;
            }
        }
        private String tryDecrypt(String data) {
            try {
                // All whitespace is stripped before base64 decoding, so key text split across
                // lines or padded with spaces still decodes.
                data = removeWhiteSpace(data);
                DES des = new DESCryptoServiceProvider();
                ICryptoTransform decryptor = des.CreateDecryptor(key, IV);
                byte[] raw = Convert.FromBase64String(data);
                // A wrong key or damaged data throws here, and the catch turns that into null.
                byte[] decrypted = decryptor.TransformFinalBlock(raw, 0, raw.Length);
                return Encoding.UTF8.GetString(decrypted, 0, decrypted.Length);
            } catch (Exception e) {
                return null;
            }
        }

        /// <summary>
        /// Rounds up to a multiple of the 8-byte DES block, e.g. 13 gives 13 + (8 - 5) = 16, while
        /// 16 stays 16.
        /// </summary>
        private int getBlockSize(int n) {
            if (n % 8 == 0) {
                return n;
            }
            int ret = checked(n + (8 - (n % 8)));
            return ret;
        }

        /// <summary>
        /// Char.IsWhiteSpace matches spaces, tabs and line breaks, so all of these are dropped.
        /// </summary>
        private String removeWhiteSpace(String data) {
            StringBuilder buf = new StringBuilder();
            char[] arr = data.ToCharArray();
            for (int i = 0; i < arr.Length; i++) {
                char ch = arr[i];
                if (!Char.IsWhiteSpace(ch)) {
                    buf.Append(ch);
                }
            }
            return buf.ToString();
        }
    }
}
