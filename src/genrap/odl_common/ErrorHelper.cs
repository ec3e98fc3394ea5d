/*
 * Holds the error values that data handling reports, each a DataErrorInfo wrapping an XmlErrorInfo
 * made by createXml. Errors without details are static readonly fields, created once when the
 * class is first used and shared by all callers. Errors that carry an entity name or a bad value
 * are built fresh by a method on each call.
 */
using System;
using genrap.odl.intf.types.datatypes;

namespace genrap.odl_common {
    public class ErrorHelper {
        /// <summary>
        /// formatConst returns this shared instance for any constant whose type is the error type.
        /// </summary>
        public static readonly DataErrorInfo DATA_KIND_MISMATCH =
            DataErrorInfo.createXml(XmlErrorInfo.createDataKindMismatch());

        public static readonly DataErrorInfo INCORRECT_USER_RELATION =
            DataErrorInfo.createXml(XmlErrorInfo.createIncorrectUserRelation());

        public static readonly DataErrorInfo DIV_BY_ZERO =
            DataErrorInfo.createXml(XmlErrorInfo.createDivByZero());

        public static readonly DataErrorInfo NULL_ARGUMENT =
            DataErrorInfo.createXml(XmlErrorInfo.createNullArgument());

        public static readonly DataErrorInfo NO_DATA_FOR_ITER =
            DataErrorInfo.createXml(XmlErrorInfo.createNoDataForIter());

        /// <summary>
        /// Each call gives a new object, so errors for different entities stay distinct.
        /// </summary>
        public static DataErrorInfo mkNoDataForRelationshipToEntity(String entity) {
            return
                DataErrorInfo.createXml(XmlErrorInfo.createNoDataForRelationshipToEntity(entity));
        }

        public static DataErrorInfo mkNoDataForEntity(String entity) {
            return
                DataErrorInfo.createXml(XmlErrorInfo.createNoDataForEntity(entity));
        }

        public static DataErrorInfo mkIncorrectInteger(String value) {
            return
                DataErrorInfo.createXml(XmlErrorInfo.createIncorrectInteger(value));
        }

        public static DataErrorInfo mkIncorrectDecimal(String value) {
            // This uses the integer error, the same as mkIncorrectInteger.
            return
                DataErrorInfo.createXml(XmlErrorInfo.createIncorrectInteger(value));
        }

        public static DataErrorInfo mkUserFunction() {
            return DataErrorInfo.createXml(XmlErrorInfo.createUserFunctionNotAllowed());
        }
    }
}
