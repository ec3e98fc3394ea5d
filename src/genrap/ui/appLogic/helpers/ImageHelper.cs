/*
 * Turns a parameter's data type into an icon by testing the type's kinds one after another, and
 * wraps an icon into an ImageOption. EMPTY holds a single option for the empty icon, which callers
 * share.
 */
namespace genrap.ui.appLogic.helpers {
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using genrap.odl.intf.types.datatypes;
    using genrap.ui.appLogic.resources;
    using genrap.ui.framework.types;
    using ocean.common;
    
    
    /// <summary>
    /// Maps parameter data types to toolbar icons.
    /// </summary>
    public class ImageHelper {
        
        /// <summary>
        /// Built once when the class is initialized, so every use of EMPTY refers to the same
        /// option object.
        /// </summary>
        public static readonly ImageOption EMPTY = ImageOption.createImage(IconsFunc.EMPTY);
        
        public ImageHelper() {
        }
        
        /// <summary>
        /// Decimal and integer share the numeric icon. Error types and any unknown type throw, so
        /// callers must pass a valid value type.
        /// </summary>
        public static Image getValueParamImg(DataType type) {
            // The checks run in a fixed order and the first match wins, so a type reporting
            // several kinds gets the icon of the earliest check.
            if (type.isBoolean()) {
                return IconsFunc.BOOL;
            }
            else {
                if (type.isDatetime()) {
                    return IconsFunc.DATE;
                }
                else {
                    if (type.isDecimal()) {
                        return IconsFunc.NUM;
                    }
                    else {
                        if (type.isInteger()) {
                            return IconsFunc.NUM;
                        }
                        else {
                            if (type.isString()) {
                                return IconsFunc.STRING;
                            }
                            else {
                                if (type.isError()) {
                                    throw Err.err("Invalid parameter type");
                                }
                                else {
                                    throw Err.err("Invalid parameter type");
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Wraps the given icon without checking it, so the result of getValueParamImg can be
        /// passed straight here to get an option.
        /// </summary>
        public static ImageOption getImage(Image img) {
            return ImageOption.createImage(img);
        }
    }
}
