extern alias ZXingNet;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

delegate bool PatternGetter(ref char[] Buffer, ref long Size, ref int Rows, ref int Cols);

/// <summary>
/// Keeps each printed page as a 300 dpi bitmap. Like a printer's, its Graphics is not in pixels: a
/// printer's is in 1/100 inch, this one in points (on a bitmap, Display would mean pixels).
/// </summary>
sealed class PageKeeper : PrintController
{
    public Bitmap Page;

    public override Graphics OnStartPage(PrintDocument document, PrintPageEventArgs e)
    {
        Page = new Bitmap(e.PageBounds.Width * 3, e.PageBounds.Height * 3);
        Page.SetResolution(300, 300);
        Graphics g = Graphics.FromImage(Page);
        g.Clear(Color.White);
        g.PageUnit = GraphicsUnit.Point;
        return g;
    }
}

static class Symbols
{
    public static T Member<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    public static Bitmap Load(string path)
    {
        return new Bitmap(new MemoryStream(File.ReadAllBytes(path)));
    }

    /// <summary>
    /// Crops to the dark pixels with a white margin first: ZXing's Aztec detector looks from the
    /// middle of the image, and a printed symbol lies near the page's corner.
    /// </summary>
    public static ZXingNet::ZXing.Result Read(Bitmap image)
    {
        int width = image.Width, height = image.Height;
        BitmapData bits = image.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
        int[] pixels = new int[width * height];
        Marshal.Copy(bits.Scan0, pixels, 0, pixels.Length);
        image.UnlockBits(bits);
        int left = width, top = height, right = -1, bottom = -1;
        for (int y = 0; y < height; y++)
            for (int x = 0; x < width; x++)
                if ((pixels[y * width + x] & 0xFF) < 128)
                {
                    left = Math.Min(left, x);
                    right = Math.Max(right, x);
                    top = Math.Min(top, y);
                    bottom = Math.Max(bottom, y);
                }
        var crop = new Bitmap(right - left + 81, bottom - top + 81);
        using (Graphics g = Graphics.FromImage(crop))
        {
            g.Clear(Color.White);
            g.DrawImage(image, new Rectangle(40, 40, right - left + 1, bottom - top + 1), new Rectangle(left, top, right - left + 1, bottom - top + 1), GraphicsUnit.Pixel);
        }
        var reader = new ZXingNet::ZXing.BarcodeReader();
        reader.Options.TryHarder = true;
        return reader.Decode(crop);
    }

    public static string Decode(Bitmap image)
    {
        var result = Read(image);
        return result == null ? null : result.Text;
    }

    /// <summary>
    /// Calls GetPatternData as the dialogs do: once for the size, then with a buffer of that size.
    /// </summary>
    public static string Pattern(PatternGetter getPatternData, out int rows, out int cols)
    {
        char[] buffer = null;
        long size = 1;
        rows = cols = 0;
        if (!getPatternData(ref buffer, ref size, ref rows, ref cols))
        {
            buffer = new char[size];
            getPatternData(ref buffer, ref size, ref rows, ref cols);
        }
        return new string(buffer, 0, (int)size);
    }

    /// <summary>
    /// Draws a pattern with 4-pixel modules, each row rowHeight modules tall, and reads it.
    /// </summary>
    public static ZXingNet::ZXing.Result Read(PatternGetter getPatternData, int rowHeight = 1)
    {
        int rows, cols;
        string pattern = Pattern(getPatternData, out rows, out cols);
        var image = new Bitmap(cols * 4, rows * 4 * rowHeight);
        using (Graphics g = Graphics.FromImage(image))
        {
            g.Clear(Color.White);
            for (int row = 0; row < rows; row++)
                for (int col = 0; col < cols; col++)
                    if (pattern[row * cols + col] == '1')
                        g.FillRectangle(Brushes.Black, col * 4, row * 4 * rowHeight, 4, 4 * rowHeight);
        }
        return Read(image);
    }
}
