/*
 * Turns a server error value into a text model for display. It chooses between literal text
 * wrapped in ConstModel and a dictionary label, and some labels take the error's payload as an
 * argument model. Connection errors are resolved by a private overload. Unrecognised variants of
 * either error type throw from Err.errM.
 */
using System;

using ocean.common;
using ocean.models;

using genrap.lang.helpers;
using genrap.ui.lang;

using genrap.odl.intf.types.server;


namespace genrap.ui.appLogic.helpers
{
	public class ErrorMsgHelper
	{
        public static ocean.models.Model getMsg(genrap.ui.lang.Dictionary dictionary, genrap.odl.intf.types.server.SetServerError error)
        {
            ocean.models.Model r;
            // InvalidServer and InvalidResultSet both produce an empty message.
            if (error.isInvalidServer())
            {
                r = new ConstModel("");
            }
            else if (error.isConnErr())
            {
                r = getMsg(dictionary, error.asConnErr());
            }
            else if (error.isOther())
            {
                string s = error.asOther();
                // Empty or whitespace-only text is replaced by the no-info label. For example, "
                // " gives that label, while "timeout" is shown as written.
                if (s.Trim().Length == 0)
                {
                    r = dictionary.get(ErrorDictLabelKeys.getNoInfoAbout());
                }
                else
                {
                    r = new ConstModel(s);
                }
            }
            else if (error.isInvalidResultSet())
            {
                r = new ConstModel("");             
            }
            else if (error.isInvalidXml())
            {
                r = dictionary.get(ErrorDictLabelKeys.getInvalidXmlOrXsd());
            }
            else if (error.isUnsupportedDataSource())
            {
                r = dictionary.get(ErrorDictLabelKeys.getNotSupportedDatasource(), new ConstModel(error.asUnsupportedDataSource()));
            }
            else if (error.isInvalidDSName())
            {
                r = dictionary.get(ErrorDictLabelKeys.getErrorInvalidDsName(), new ConstModel(error.asInvalidDSName()));
            }
            else if (error.isInvalidLotus())
            {
                r = dictionary.get(ErrorDictLabelKeys.getInvalidLotus());
            }
            else if (error.isInvalidLotusLibrary())
            {
                r = dictionary.get(ErrorDictLabelKeys.getInvalidLotusLibrary());
            }
            else
            {
                throw Err.errM(error);
            }
            return r;
        }

        /// <summary>
        /// A plain connection error is shown as its own text. A driver retrieval error uses the
        /// RetrieveDriver label with its payload as the argument.
        /// </summary>
        private static ocean.models.Model getMsg(genrap.ui.lang.Dictionary dictionary, genrap.odl.intf.types.server.ConnectionError error)
        {
            ocean.models.Model r;
            if (error.isError())
            {
                r = new ConstModel(error.asError());
            }
            else if (error.isRetrieveDriverErr())
            {
                r = dictionary.get(ErrorDictLabelKeys.getRetrieveDriver(), new ConstModel(error.asRetrieveDriverErr()));
            }
            else
            {
                throw Err.errM(error);
            }
            return r;
        }
	}
}
