/*
 * Turns the control words and hex text of an RTF picture destination into an image element.
 * processControlWord records the scale, the goal size and whether the picture format is one to
 * decode, and each setter returns a new complex rather than changing the old one.
 * createDefaultComplex supplies the starting state. dumpText passes the destination's text to
 * getImage only once a decodable format word has been seen. getImage then decodes the hex, reads
 * the image and sizes it from the recorded state.
 */
using System;
using genrap.rtfimporter.intf;
using genrap.rtfimporter.types;
using genrap.rtfimporter.utils;
using genrap.reportschema.@base;
using schema.runtime.datatypes;

namespace genrap.rtfimporter.impl
{
    public class PictureDestinationProcessor
    {
        /// <summary>
        /// Unrecognised control words leave the complex unchanged, and a zero scale parameter is
        /// ignored so the previous scale, 100 percent by default, stays in effect.
        /// </summary>
        public static PictureComplex processControlWord(PictureComplex complex, String controlWord, System.Int32 param)
        {
            if (controlWord == "picscalex")
            {
                if (param != 0)
                {
                    complex = complex.setState(complex.getState().setPicScaleX(param));
                }
            }
            else
            {
                if (controlWord == "picscaley")
                {
                    if (param != 0)
                    {
                        complex = complex.setState(complex.getState().setPicScaleY(param));
                    }
                }
                else
                {
                    // Only these three format words turn decoding on, so dumpText skips the text
                    // of any other picture format.
                    if (controlWord == "pngblip")
                    {
                        complex = complex.setState(complex.getState().setProcessPic(true));
                    }
                    else
                    {
                        if (controlWord == "jpegblip")
                        {
                            complex = complex.setState(complex.getState().setProcessPic(true));
                        }
                        else
                        {
                            if (controlWord == "wmetafile")
                            {
                                complex = complex.setState(complex.getState().setProcessPic(true));
                            }
                            else
                            {
                                if (controlWord == "pichgoal")
                                {
                                    // Goal sizes are kept in twips, and getImage uses them only
                                    // when both height and width have been set.
                                    complex = complex.setState(complex.getState().setPicHeight(new java.lang.Integer(param)));
                                }
                                else
                                {
                                    if (controlWord == "picwgoal")
                                    {
                                        complex = complex.setState(complex.getState().setPicWidth(new java.lang.Integer(param)));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return complex;
        }

        public static PictureComplex createDefaultComplex()
        {
            // The state starts at 100 percent on both axes, with no goal sizes and decoding off.
            return PictureComplex.create(PictureState.create(100, 100, null, null, false), PictureDestinationProcessor.getDefaultPicContent());
        }

        private static PictureContent getDefaultPicContent()
        {
            return PictureContent.create(RSImage.create(10, 10, LengthHelper.createPx(10L), LengthHelper.createPx(10L), SchemaBinary.ZERO));
        }

        public static PictureComplex dumpText(PictureComplex complex, String data, ImageReader image)
        {
            if (complex.getState().getProcessPic())
            {
                return PictureDestinationProcessor.getImage(complex, data, image);
            }
            else
            {
                return complex;
            }
        }

        private static PictureComplex getImage(PictureComplex complex, String data, ImageReader image)
        {
            // Each pair of hex digits becomes one byte, and a trailing odd digit is dropped
            // because the loop needs both characters, so "0aF" gives the single byte 10. Pairs
            // above 7F wrap to negative sbytes, so "FF" becomes -1, and Convert.ToInt32 throws
            // FormatException on a pair that is not hex.
            sbyte[] @in = new sbyte[data.Length / 2];
            for (Int32 i = 0; i + 1 < data.Length; i += 2)
            {
                @in[i / 2] = unchecked((sbyte)Convert.ToInt32(data.Substring(i, 2), 16));
            }
            RSImage img = image.tryReadImage(SchemaBinary.create(@in));

            // An image that cannot be read, or that has no data, sets the picture to null instead
            // of keeping the default content.
            if (img == null || img.getData().getLength() == 0)
            {
                img = null;
            }
            else
            {
                java.lang.Integer heightTwips = complex.getState().tryGetPicHeight();
                java.lang.Integer widthTwips = complex.getState().tryGetPicWidth();
                Length height;
                Length width;
                // Goal sizes replace the image's own size only as a pair, so a lone height or
                // width falls back to the image size on both axes.
                if (heightTwips != null && widthTwips != null)
                {
                    height = TwipsHelper.twipsToLength(heightTwips.intValue());
                    width = TwipsHelper.twipsToLength(widthTwips.intValue());
                }
                else
                {
                    height = img.getVerticalSize();
                    width = img.getHorizontalSize();
                }

                // Scale is a percentage applied by multiplying first and then dividing by 100, so
                // with picscaley 50 a height of 400 becomes 400 * 50 / 100 = 200.
                Length vsize = LengthHelper.div(LengthHelper.mul(height, complex.getState().getPicScaleY()), 100);
                Length hsize = LengthHelper.div(LengthHelper.mul(width, complex.getState().getPicScaleX()), 100);
                img = img.setVerticalSize(vsize);
                img = img.setHorizontalSize(hsize);
            }

            return complex.setContent(complex.getContent().setPic(img));
        }

    }
}
