/*
 * Declares one method that maps an image name to a link string.
 */
using com.ms.vjsharp.cor;
using System;
namespace genrap.geom.converter.html.external
{
    [JavaInterface]
    public interface ImageURIGenerator
    {
        String createLink(String imageName);
    }
}
