/*
 * Gives the converters one object for naming images, backed by an ImageAccumulator that it creates
 * itself. One factory takes an ImageURIGenerator directly. The other adapts a LinkGeneratorIntf
 * through LinkImageURIGenerator. Image calls and collection getters are forwarded to the
 * accumulator.
 */
using genrap.renderschema;
using genrap.reportschema.@base;
using genrap.geom.intf;

namespace genrap.geom.converter.html.external;


public class URIGenerator
{
    private readonly ImageAccumulator imgAcc;

    private URIGenerator(ImageURIGenerator imgURIGen)
    {
        this.imgAcc = ImageAccumulator.create(imgURIGen);
    }

    public static URIGenerator create(ImageURIGenerator imgURIGen)
    {
        return new URIGenerator(imgURIGen);
    }

    public static URIGenerator create(LinkGeneratorIntf linkGen)
    {
        ImageURIGenerator uriGen = new LinkImageURIGenerator(linkGen);
        return new URIGenerator(uriGen);
    }

    public virtual string imageEncountered(RSImage image)
    {
        return this.imgAcc.imageEncountered(image);
    }

    public virtual string vectorImageEncountered(ImageDesc vImage)
    {
        return this.imgAcc.vectorImageEncountered(vImage);
    }

    /// <summary>
    /// Returns the accumulator's collection, which holds only the images seen so far.
    /// </summary>
    public HTMLImages getImages()
    {
        return this.imgAcc.getImages();
    }

    public HTMLVectorImages getVectorImages()
    {
        return this.imgAcc.getVectorImages();
    }

    /// <summary>
    /// Builds each image link by passing the image name to the link generator's createImageLink.
    /// </summary>
    public class LinkImageURIGenerator : ImageURIGenerator
    {
        public readonly LinkGeneratorIntf linkGen;

        public LinkImageURIGenerator(LinkGeneratorIntf param_linkGen)
        {
            this.linkGen = param_linkGen;
        }

        public virtual string createLink(string imageName)
        {
            return linkGen.createImageLink(imageName);
        }
    }
}
