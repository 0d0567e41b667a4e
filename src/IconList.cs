/*
 * Stores and serializes 44x44 icons in a raw binary format: an Int32 count, then each image's rows
 * as three bytes per pixel. WriteList and ReadList walk pixels in the same order, so WriteList
 * output reads back through ReadList. IconList wraps a loaded array and hands out copies by index.
 */
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

namespace SpellCaster
{
    public class IconList
    {
        Bitmap[] m_List;

        public int Count { get { return m_List.Length; } }
        public IconList(Bitmap[] list) { m_List = list; }
        public Bitmap GetIcon(int index)
        {
            // Hands back a new Bitmap built from the stored one, so callers can dispose or alter
            // it without touching the list; an index at or past Count yields null.
            if (index < m_List.Length) return new Bitmap(m_List[index]);
            else return null;
        }

        public static Bitmap[] ReadList(string path)
        {
            using (Stream stream = File.OpenRead(path))
                if (stream != null) return ReadList(stream);
            return null;
        }
        public static unsafe Bitmap[] ReadList(Stream stream)
        {
            BinaryReader reader = new BinaryReader(stream);
            int count = reader.ReadInt32();
            Bitmap[] images = new Bitmap[count];
            for (int i = 0; i < count; i++)
            {
                Bitmap img = new Bitmap(44, 44, PixelFormat.Format24bppRgb);
                BitmapData data = img.LockBits(new Rectangle(0, 0, 44, 44),
                    ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
                for (int y = 0; y < data.Height; y++)
                {
                    // Rows are addressed through Stride; at 44 pixels times 3 bytes each row is
                    // 132 bytes.
                    byte* row = ((byte*)data.Scan0) + (y * data.Stride);
                    for (int x = 0; x < data.Width; x++)
                    {
                        // Bytes go in the bitmap's memory order, which for 24bpp GDI+ is blue,
                        // green, red.
                        row[x * 3] = reader.ReadByte();
                        row[x * 3 + 1] = reader.ReadByte();
                        row[x * 3 + 2] = reader.ReadByte();
                    }
                }
                img.UnlockBits(data);
                images[i] = img;
            }
            // Closing the reader also closes the caller's stream.
            reader.Close();
            return images;
        }
        public static unsafe void WriteList(Bitmap[] list, Stream stream)
        {
            BinaryWriter writer = new BinaryWriter(stream);
            if (writer == null) return;
            writer.Write(list.Length);
            for (int i = 0; i < list.Length; i++)
            {
                // Locking as 24bpp over 44x44 makes the bytes match the layout ReadList expects.
                BitmapData data = list[i].LockBits(new Rectangle(0, 0, 44, 44),
                    ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                for (int y = 0; y < data.Height; y++)
                {
                    byte* row = ((byte*)data.Scan0) + (y * data.Stride);
                    for (int x = 0; x < data.Width; x++)
                    {
                        writer.Write(row[x * 3]);
                        writer.Write(row[x * 3 + 1]);
                        writer.Write(row[x * 3 + 2]);
                    }
                }
                list[i].UnlockBits(data);
            }
            // Closing the writer also closes the caller's stream.
            writer.Close();
        }
    }
}
