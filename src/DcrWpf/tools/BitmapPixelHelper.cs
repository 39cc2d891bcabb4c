/*
 * Reads a WPF bitmap into a row-major grid of colours, then packs those colours as 16-bit RGB565
 * values into a byte buffer. The constructor does all the reading, so Width, Height and Pixels are
 * filled before convertto565 can be called.
 */
using System;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows;

namespace DcrWpf.tools
{
    class BitmapPixelHelper
    {
        public int Width { get; protected set; }
        public int Height { get; protected set; }
        public Color[][] Pixels { get; protected set; }

        public BitmapPixelHelper(BitmapSource bitmap)
        {
            // Converting to Bgra32 first makes every pixel exactly four bytes, in blue, green,
            // red, alpha order, whatever the source format. That is why the stride below is
            // Width*4.
            var bmp = new FormatConvertedBitmap(bitmap, PixelFormats.Bgra32, BitmapPalettes.WebPaletteTransparent, 0d);
            Height = bmp.PixelHeight;
            Width = bmp.PixelWidth;
            Byte[] temp = new Byte[Height * Width * 4];
            bmp.CopyPixels(temp, Width * 4, 0);
            Pixels = new Color[Height][];
            for (int h = 0; h < Height; h++)
            {
                Pixels[h] = new Color[Width];
                for (int w = 0; w < Width; w++)
                {
                    // Reads alpha, red, green and blue from offsets 3, 2, 1 and 0 of the pixel's
                    // four bytes. In a 10-pixel-wide image, row 1 column 2 starts at (1*10+2)*4 =
                    // 48.
                    Pixels[h][w] = Color.FromArgb(temp[(h * Width + w) * 4 + 3], temp[(h * Width + w) * 4 + 2], temp[(h * Width + w) * 4 + 1], temp[(h * Width + w) * 4]);
                }
            }
        }

        public byte[] convertto565()
        {
            byte[] buf = new byte[33808];
            UInt16 te;

            for (int wi = 0; wi < Width; wi++)
            {
                for (int high = 0; high < Height; high++)
                {
                    // Keeps the top 5 bits of red in bits 15-11, the top 6 bits of green in bits
                    // 10-5 and the top 5 bits of blue in bits 4-0, and drops alpha. Pure red
                    // (255,0,0) gives 31<<11 = 0xF800.
                    UInt16 b16 = (UInt16)(((Pixels[high][wi].R >> 3) << 11) | ((Pixels[high][wi].G >> 2) << 5) | ((Pixels[high][wi].B >> 3) << 0));
                    // Swapping the bytes and then writing te's low byte first puts b16's high byte
                    // first in the buffer. For example, 0xF800 becomes te 0x00F8 and is stored as
                    // 0xF8 then 0x00.
                    te = (UInt16)(((b16 & 0x00ff) << 8) | ((b16 & 0xff00) >> 8));
                    buf[(wi * Height + high) * 2 + 1] = (byte)(te / 256);
                    buf[(wi * Height + high) * 2 + 0] = (byte)(te % 256);
                }
            }
            return (buf);
        }
    }
}
