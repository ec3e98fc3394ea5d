/*
 * Emits the operands and data procedure for a PostScript colorimage call that paints an RGB image
 * of width by height pixels at 8 bits per component, with the pixel bytes carried as ASCII85
 * strings, deflated first if requested.
 */
namespace genrap.psgenerator.images
{
using ocean.common;
using schema.runtime.datatypes;
using genrap.pdfgenerator.utils;
using genrap.psgenerator.utils;
using TextUtils = genrap.psgenerator.utils.TextUtils;

public partial class Image
{
    private readonly int height = 0;
    private readonly int width = 0;
    private readonly SchemaBinary image = null;

    public Image(int height, int width, 
        SchemaBinary image)
    {
        this.height = height;
        this.width = width;
        this.image = image;
    }

    /// <summary>
    /// The pixels colorimage reads: 8-bit RGB rows, top to bottom.
    /// </summary>
    private ByteArrayContainer prepareData()
    {
        return genrap.pdfgenerator.images.ImagePixels.toRgb(this.image, this.width, this.height);
    }

    private ByteArrayContainer getASCII85Streams()
    {
        var container = TextUtils.splitedASCII85String(ASCII85Encoder.encode(
            this.prepareData()), 180);
        return container;
    }

    public ByteArrayContainer generate(bool useDeflate)
    {
        ByteBufferBuilder bufferBuilder = new ByteBufferBuilder();
        bufferBuilder.append((TextUtils.intRoundNumber(width))).append(' ');
        bufferBuilder.append((TextUtils.intRoundNumber(height)));
        // The matrix [w 0 0 -h 0 h] flips the y axis so the first data row lands at the top of the
        // unit square: 100 by 50 pixels give [100 0 0 -50 0 50].
        bufferBuilder.append(" 8 [ ").append((TextUtils.intRoundNumber(width))).
            append(" 0 0 -").append((TextUtils.intRoundNumber(height))).
            append(" 0 ").append((TextUtils.intRoundNumber(height))).append("]\n");
        // Each call of the data procedure takes element i of its array and advances /i, so the
        // pieces arrive in order; i must start at 0.
        bufferBuilder.append("/i 0 def\n");
        bufferBuilder.append("{[\n");
        if (useDeflate)
        {
            // Compressed data is split into 10000-character pieces with lines of 180; the
            // procedure then feeds a FlateDecode filter, which becomes colorimage's single data
            // source.
            bufferBuilder.append(TextUtils.addLB(TextUtils.splitedASCII85String(
                ASCII85Encoder.getDeflatedASCII85Stream(this.prepareData()), 10000), 180));
            bufferBuilder.append("\n] i get /i i 1 add def exec} /FlateDecode filter " +
                "false 3 colorimage\n");
        }
        else 
        {
            var streams = this.getASCII85Streams();
            bufferBuilder.append(streams);
            bufferBuilder.append("\n] i get /i i 1 add def exec} false 3 colorimage\n");
        }
        return bufferBuilder.dispose();
    }
}
}
