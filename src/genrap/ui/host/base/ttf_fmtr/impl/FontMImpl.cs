/*
 * Supplies metrics for one font name, style and scale from the TTF metric that FontsFactory finds.
 * Ascent and descent are read once at creation. Character widths are asked of that metric on
 * demand and cached per character. A character without a width counts as not displayable and gets
 * a fallback width.
 */
using genrap.logic.intf;
using genrap.pdfgenerator.ttf;
using genrap.pdfgenerator.intf;
using genrap.ui.host.@base.ttf_fmtr.impl;
using java.lang;
using ocean.common;
using java.util;

namespace genrap.ui.host.@base.ttf_fmtr.impl
{
    public class FontMImpl : FontMS.FontM
    {

        private readonly string fontName;
        /// <summary>
        /// Caches widths keyed by character code as an Integer; the map is created with room for
        /// 256 entries.
        /// </summary>
        private readonly HashMap chars;
        private readonly int scale;
        private readonly int ascent;
        private readonly int descent;
        private readonly FontMetric ttf;
        private FontMImpl(int scale, string fontName, int ascent, int descent, FontMetric ttf)
        {
            this.scale = scale;
            this.ascent = ascent;
            this.descent = descent;
            this.fontName = fontName;
            this.chars = new HashMap(256);
            this.ttf = ttf;
        }

        /// <summary>
        /// Looks up the TTF metric by name, style and optional paths; no match throws, so a created
        /// instance always holds a metric.
        /// </summary>
        public static FontMS.FontM create(int scale, string fontName, bool bold, bool italic, string[] ttfPathsOrNull)
        {
            FontMetric fontMetricOrNull = FontsFactory.tryCreate(fontName, bold, italic, ttfPathsOrNull);

            if (fontMetricOrNull == null)
            {
                throw Err.err("Can not create default font font metrics");
            }
            return new FontMImpl(scale, fontName, fontMetricOrNull.getAscent(), fontMetricOrNull.getDescent(), fontMetricOrNull);
        }

        public virtual string getFontName()
        {
            return fontName;
        }
        public virtual int getScale()
        {
            int result = scale;
            return result;
        }
        public virtual int getAscent()
        {
            int result = ascent;
            return result;
        }
        public virtual int getDescent()
        {
            int result = descent;
            return result;
        }
        public virtual int getWidth(char ch)
        {
            int result = getWidth(tryGetAndPutValue(ch));
            return result;
        }
        public virtual bool canDisplay(char ch)
        {
            return canDisplay(tryGetAndPutValue(ch));
        }

        /// <summary>
        /// Returns the cached width, or asks the metric and stores its answer. A null answer is
        /// stored too, but get returns null for it again, so a character without a width is looked
        /// up on each call.
        /// </summary>
        private Integer tryGetAndPutValue(char ch)
        {
            HashMap localChars = chars;
            Integer key = new Integer(ch);
            Integer valueOrNull = (Integer)localChars.get(key);

            Integer result;
            if (valueOrNull == null)
            {
                valueOrNull = tryGetCharWidth(ch);
                localChars.put(key, valueOrNull);

                result = valueOrNull;
            }
            else
            {
                result = valueOrNull;
            }
            return result;
        }
        private Integer tryGetCharWidth(char ch)
        {
            return ttf.tryGetWidth(ch);
        }

        /// <summary>
        /// A null width means the metric has no width for the character. The fallback is twice the
        /// descent when the descent is positive, else the scale. With descent 200 and scale 1000
        /// the width is 400; with descent 0 it is 1000.
        /// </summary>
        public virtual int getWidth(Integer vOrNull)
        {
            int result;
            if (vOrNull == null)
            {
                if (descent > 0)
                {
                    result = 2 * descent;
                }
                else
                {
                    result = scale;
                }
            }
            else
            {
                result = vOrNull.intValue();
            }
            return result;
        }
        /// <summary>
        /// A character can be displayed exactly when the metric gave it a width.
        /// </summary>
        public virtual bool canDisplay(Integer vOrNull)
        {
            bool isNull = vOrNull == null;
            return isNull == false;
        }
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        public override string ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}
