/*
 * Checks a text value from an XML document against its declared XML type and returns either a
 * normalized value or an error message. checkTransform trims the text and picks a validation data
 * type. For dates, times, datetimes and booleans it first rewrites the text with a decode helper,
 * then lets a validator from ODLFactory decide. On success the text is formatted with the data
 * type from convert and passed through StringHelper.cache. On failure createError builds the
 * message. checkTransform, createError and convert each throw through Err.errM for an XML type
 * that none of their branches covers.
 */
using System;
using System.Collections.Generic;//uses import
using System.Text;//uses import
using genrap.odl;//uses import
using genrap.odl.intf.types.datatypes;//uses import
using genrap.odl.intf.types.erschema;//uses import
using ocean.common;//uses import
using genrap.odl_common;//uses import

namespace genrap.odl_xml.metadata{
    /// <summary>
    /// Holds only static helpers; checkTransform is the single public entry point.
    /// </summary>
    public class XMLTypeTransformation{
	/// <summary>
	/// Returns an error variant, not an exception, for a null or invalid value; an unknown XML type
	/// throws.
	/// </summary>
	public static TypeVariant checkTransform(string valueOrNull, XMLType type) {
            TypeVariant error;
            // A missing value becomes an error variant rather than being treated as an empty
            // string.
            if(valueOrNull == null){
                error = TypeVariant.createError("Value of element is null");
            }else{
                // The value is trimmed before it is checked, and the message quotes the trimmed
                // text.
                string result = StringHelper.trim(valueOrNull);
                
                // Date, time and datetime all validate as datetime; only the decode step before
                // validation tells them apart.
                DataType validationType;
                if(type.isString()){
                    validationType = DataType.createString();
                }else if(type.isDate()){
                    validationType = DataType.createDatetime();
                    // Dates, times and datetimes are rewritten into the format the validator
                    // expects; text that fails to parse is passed on unchanged so validation
                    // reports it.
                    result = decodeDate(result);								
                }else if(type.isTime()){
                    validationType = DataType.createDatetime();
                    result = decodeTime(result);								
                }else if(type.isDateTime()){
                    validationType = DataType.createDatetime();
                    result = decodeDateTime(result);								
                }else if(type.isDecimal()){
                    validationType = DataType.createDecimal();
                }else if(type.isBoolean()){
                    validationType = DataType.createBoolean();
                    result = decodeBoolean(result);								
                }else if(type.isInteger()){
                    validationType = DataType.createInteger();
                }else{
                    throw Err.errM(type);
                }
                
                // A new validator is created on every call. It checks the decoded text, but the
                // error message quotes the trimmed input, so a rewritten date is reported as it
                // was written.
                if(!ODLFactory.createValidator().isTypeCorrect(result, validationType)){
                    error = TypeVariant.createError(
                        createError(StringHelper.trim(valueOrNull), type));
                }else{
                    // The value is formatted with the data type that convert below maps its type to.
                    result = DataTypesHelper.formatConstDate(
                        convert(type), result );
                    
                    // The value variant holds the formatted text, so a boolean given as "1" ends
                    // up built from "true", not "1".
                    error = TypeVariant.createValue(
                        StringHelper.cache(result));		
                    }
            }
            return error;
        }
			/// <summary>
			/// Builds the failure message from the trimmed input; for example "abc" checked as
			/// integer gives "abc should have integer representation".
			/// </summary>
			private static string createError(string value, XMLType type) {
            string error;
            if(type.isString()){
                error = "" + value + " should have string representation";
            }else if(type.isDate()){
                error = "" + value + " should have dete representation";
            }else if(type.isTime()){
                error = "" + value + " should have time representation";
            }else if(type.isDateTime()){
                error = "" + value + " should have datetime representation";
            }else if(type.isDecimal()){
                error = "" + value + " should have decimal representation";
            }else if(type.isBoolean()){
                error = "" + value + " should have boolean representation";
            }else if(type.isInteger()){
                error = "" + value + " should have integer representation";
            }else{
                throw Err.errM(type);
            }
            return error;
        }
				/// <summary>
				/// Gives the same XML-to-data-type mapping as the validation switch in
				/// checkTransform, so a value is formatted as the type it was validated against.
				/// </summary>
				private static DataType convert(XMLType type) {
            DataType t;
            
            if(type.isString()){
                t = DataType.createString();
            }else if(type.isDate() || type.isTime() || type.isDateTime()){
                t = DataType.createDatetime();
            }else if(type.isDecimal()){
                t = DataType.createDecimal();
            }else if(type.isInteger()){
                t = DataType.createInteger();
            }else if(type.isBoolean()){
                t = DataType.createBoolean();
            }else{
                throw Err.errM(type);
            }
            
		return t;
        }
		/// <summary>
		/// Parses and then reprints the text, so an accepted date always comes out in the
		/// toDateString form, whatever form was parsed.
		/// </summary>
		private static string decodeDate(string result) {
		DateTimeType dateCalender = DataTypesHelper.tryAsDateCalender(result);
            if(dateCalender == null){
                return result;
            }
            return DataTypesHelper.toDateString(dateCalender);		
        }
			private static string decodeBoolean(string result) {
            // Besides the words BoolHelper recognises, "0" and "1" are accepted; anything else is
            // left for the validator to reject.
            if(result.Equals("0") || BoolHelper.isFalse(result)){
                result = "false";
            }else if(result.Equals("1") || BoolHelper.isTrue(result)){
                result = "true";
            }
            return result;
        }
		/// <summary>
		/// Follows the same parse-then-reprint pattern as decodeDate, using the time parse and
		/// print helpers.
		/// </summary>
		private static string decodeTime(string time) {
		DateTimeType dateCalender = DataTypesHelper.tryAsTimeCalender(time);
            if(dateCalender == null){
                return time;
            }
            return DataTypesHelper.toTimeString(dateCalender);
        }
		/// <summary>
		/// Follows the same parse-then-reprint pattern as decodeDate, using the datetime parse and
		/// print helpers; unparsable text is returned unchanged.
		/// </summary>
		private static string decodeDateTime(string val) {    
		DateTimeType dateCalender = DataTypesHelper.tryAsDateTimeCalender(val);
            if(dateCalender == null){
                return val;
            }
            return DataTypesHelper.toDateTimeString(dateCalender);
        }
    }
}
