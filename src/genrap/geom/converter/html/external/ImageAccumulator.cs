/*
 * Gives names to raster and vector images as the converters meet them, reusing the name of an
 * image already seen. It collects each distinct image for later retrieval. Names have the form
 * "gr<n>.png" and use one counter shared by both image kinds. Each call returns the link that
 * uriGen builds from the name.
 */
using genrap.renderschema;
using schema.runtime.datatypes;
using genrap.reportschema.@base;

namespace genrap.geom.converter.html.external;


public class ImageAccumulator
{
    /// <summary>
    /// Shared by both kinds, so a raster image and a vector image never get the same number.
    /// </summary>
    private int currentImg;
    private readonly ImageURIGenerator uriGen;
    private HTMLImages images;
    private HTMLVectorImages vImages;
    private const string IMAGE_PREFIX = "gr";
    private const string IMAGE_EXTENSION = "png";

    public static ImageAccumulator create(ImageURIGenerator uriGen)
    {
        return new ImageAccumulator(uriGen);
    }

    private ImageAccumulator(ImageURIGenerator uriGen)
    {
        this.uriGen = uriGen;
        this.images = HTMLImages.EMPTY;
        this.vImages = HTMLVectorImages.EMPTY;
        this.currentImg = 0;
    }

    public virtual string imageEncountered(RSImage image)
    {
        // Raster images are matched by hashEq on their data. A match reuses the earlier name and
        // adds nothing.
        string name = this.tryFind(image.getData());
        if (name == null)
        {
            HTMLImage htmlImg;
            // For example, a first raster image gets gr0.png and a following vector image gets
            // gr1.png. A repeat of the first image again yields the link for gr0.png.
            name = $"{IMAGE_PREFIX}{this.currentImg++}.{IMAGE_EXTENSION}";
            htmlImg = HTMLImage.create(image.getData(), name);
            // The result of add is stored back into the field.
            this.images = this.images.add(htmlImg);
        }
        return uriGen.createLink(name);
    }

    public virtual string vectorImageEncountered(ImageDesc vImage)
    {
        string name = this.tryFind(vImage);
        if (name == null)
        {
            HTMLVectorImage htmlVImage;
            name = $"{IMAGE_PREFIX}{this.currentImg++}.{IMAGE_EXTENSION}";
            htmlVImage = HTMLVectorImage.create(vImage, name);
            this.vImages = this.vImages.add(htmlVImage);
        }
        return uriGen.createLink(name);
    }

    /// <summary>
    /// Linear search in order of addition; returns null when no match is found.
    /// </summary>
    private string tryFind(SchemaBinary data)
    {

        for (int idx = 0; idx < this.images.size(); idx++)
        {
            HTMLImage newVar = this.images.@get(idx);
            if (newVar.getData().hashEq(data))
                return newVar.getName();
        }
        return null;
    }

    /// <summary>
    /// Vector images are matched by eq on the image description.
    /// </summary>
    private string tryFind(ImageDesc vImage)
    {
        for (int idx = 0; idx < this.vImages.size(); idx++)
        {
            HTMLVectorImage newVar = this.vImages.@get(idx);
            if (newVar.getImage().eq(vImage))
                return newVar.getName();
        }
        return null;
    }

    /// <summary>
    /// Returns the images collected so far, so it should be read after the conversion has run.
    /// </summary>
    public HTMLImages getImages()
    {
        return this.images;
    }

    public HTMLVectorImages getVectorImages()
    {
        return this.vImages;
    }
}
