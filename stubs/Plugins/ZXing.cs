// Stand-in for ZXing's Unity binding (zxing.unity.dll): Color32Renderer, the renderer that turns
// the code ZXing.Net encoded into the Color32 pixels of a Texture2D. The encoding is ZXing.Net's
// own (the ZXing.Net package); this only paints its modules, black on white, bottom row first as
// Texture2D.SetPixels32 takes them, so the texture shows the code upright.
using UnityEngine;
using ZXing.Common;
using ZXing.Rendering;

namespace ZXing
{
    public class Color32Renderer : IBarcodeRenderer<Color32[]>
    {
        public Color32[] Render(BitMatrix matrix, BarcodeFormat format, string content)
        {
            return Render(matrix, format, content, null);
        }

        public Color32[] Render(BitMatrix matrix, BarcodeFormat format, string content, EncodingOptions options)
        {
            var black = new Color32(0, 0, 0, 255);
            var white = new Color32(255, 255, 255, 255);
            int width = matrix.Width, height = matrix.Height;
            var pixels = new Color32[width * height];
            for (int y = 0; y < height; y++)
            {
                int row = (height - 1 - y) * width;
                for (int x = 0; x < width; x++)
                {
                    pixels[row + x] = matrix[x, y] ? black : white;
                }
            }
            return pixels;
        }
    }
}
