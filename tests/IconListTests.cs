/*
 * Pins the icon file layout and the IconList accessors. A file holds a 32-bit count followed, for
 * each icon, by 44 by 44 pixels of three bytes in blue, green, red order, taken from the top-left
 * of the source image. Reading is checked from both a stream and a path, and GetIcon is checked to
 * return independent copies and null past the end.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Xunit;

namespace SpellCaster.Tests
{
	public class IconListTests
	{
		[Fact]
		public void WriteListWritesCountThenTopLeftPixelsAsBlueGreenRed()
		{
			// 50 by 46 is larger than an icon, so only the top-left 44 by 44 block is written, and
			// (43, 43) is its last pixel.
			Bitmap big = new Bitmap( 50, 46 );
			big.SetPixel( 0, 0, Color.FromArgb( 10, 20, 30 ) );
			big.SetPixel( 43, 43, Color.FromArgb( 40, 50, 60 ) );
			MemoryStream stream = new MemoryStream();
			IconList.WriteList( new Bitmap[] { big, new Bitmap( 44, 44 ) }, stream );

			byte[] file = stream.ToArray();
			// 5808 is 44 * 44 pixels * 3 bytes, so every icon takes the same space whatever its
			// source size.
			Assert.Equal( 4 + 2 * 5808, file.Length );
			Assert.Equal( 2, BitConverter.ToInt32( file, 0 ) );
			Assert.Equal( new byte[] { 30, 20, 10 }, new ArraySegment<byte>( file, 4, 3 ) );
			// The first icon's last pixel ends just where the second icon starts, at offset 4 +
			// 5808.
			Assert.Equal( new byte[] { 60, 50, 40 }, new ArraySegment<byte>( file, 4 + 5808 - 3, 3 ) );
		}

		[Fact]
		public void ReadListGivesBackIconsFromStreamAndPath()
		{
			byte[] file = new byte[4 + 5808];
			// Setting only the first byte gives a count of 1 as BitConverter read it in the test
			// above, and the first pixel is stored blue first.
			file[0] = 1;
			file[4] = 30; file[5] = 20; file[6] = 10;
			Bitmap[] read = IconList.ReadList( new MemoryStream( file ) );
			Assert.Single( read );
			Assert.Equal( new Size( 44, 44 ), read[0].Size );
			Assert.Equal( PixelFormat.Format24bppRgb, read[0].PixelFormat );
			Assert.Equal( Color.FromArgb( 10, 20, 30 ), read[0].GetPixel( 0, 0 ) );

			string path = Path.GetTempFileName();
			IconList.WriteList( read, File.Create( path ) );
			Bitmap[] again = IconList.ReadList( path );
			// The count still says one icon but only one pixel byte follows, so reading must run
			// out of data.
			File.WriteAllBytes( path, new byte[] { 1, 0, 0, 0, 30 } );
			Assert.Throws<EndOfStreamException>( () => IconList.ReadList( path ) );
			// Opening with FileShare.None succeeds only if no handle from the earlier write and
			// reads is still open, including the read that threw.
			File.Open( path, FileMode.Open, FileAccess.ReadWrite, FileShare.None ).Close();
			File.Delete( path );
			for ( int y = 0; y < 44; y++ )
				for ( int x = 0; x < 44; x++ )
					Assert.Equal( read[0].GetPixel( x, y ), again[0].GetPixel( x, y ) );
		}

		[Fact]
		public void GetIconReturnsCopyAndNullPastTheEnd()
		{
			Bitmap stored = new Bitmap( 44, 44 );
			stored.SetPixel( 5, 5, Color.Red );
			IconList icons = new IconList( new Bitmap[] { stored } );

			Bitmap copy = icons.GetIcon( 0 );
			Assert.Equal( Color.Red.ToArgb(), copy.GetPixel( 5, 5 ).ToArgb() );
			copy.SetPixel( 5, 5, Color.Blue );
			// The stored pixel must still be red after the copy was changed, which shows GetIcon
			// returns a new bitmap on each call.
			Assert.Equal( Color.Red.ToArgb(), icons.GetIcon( 0 ).GetPixel( 5, 5 ).ToArgb() );
			Assert.Equal( 1, icons.Count );
			Assert.Null( icons.GetIcon( 1 ) );
		}
	}
}
