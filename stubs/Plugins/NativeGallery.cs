// Stand-in for the NativeGallery plug-in: loads an image file into a texture of its size, scaled
// down to maxSize on its longer side as the plug-in does (with Mono's System.Drawing; the scaled
// texture keeps a JPEG of itself). Video frames cannot be decoded here, so a video has no thumbnail.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using UnityEngine;

public static class NativeGallery
{
    public static Texture2D LoadImageAtPath(string imagePath, int maxSize = -1, bool markTextureNonReadable = true, bool generateMipmaps = true, bool linearColorSpace = false)
    {
        if (string.IsNullOrEmpty(imagePath) || !File.Exists(imagePath))
        {
            return null;
        }
        byte[] data = File.ReadAllBytes(imagePath);
        var texture = new Texture2D(2, 2);
        if (!texture.LoadImage(data))
        {
            return null;
        }
        int longer = Math.Max(texture.width, texture.height);
        if (maxSize <= 0 || longer <= maxSize)
        {
            return texture;
        }
        int width = Math.Max(1, (int)Math.Round((double)texture.width * maxSize / longer));
        int height = Math.Max(1, (int)Math.Round((double)texture.height * maxSize / longer));
        try
        {
            using (var source = new Bitmap(new MemoryStream(data)))
            using (var scaled = new Bitmap(source, width, height))
            using (var jpeg = new MemoryStream())
            {
                scaled.Save(jpeg, ImageFormat.Jpeg);
                return texture.LoadImage(jpeg.ToArray()) ? texture : null;
            }
        }
        catch (Exception)
        {
            return null;
        }
    }

    public static Texture2D GetVideoThumbnail(string videoPath, int maxSize = -1, double captureTimeInSeconds = -1.0, bool markTextureNonReadable = true, bool generateMipmaps = true, bool linearColorSpace = false)
    {
        return null;
    }
}
