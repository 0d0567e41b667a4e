/*
 * Round-trips image files through an icon file and a saved set. Each image path after the first
 * argument becomes a bitmap, and the bitmaps are written to the icon file named by the first
 * argument. That file is then read back, and the size and middle pixel of each icon are printed.
 * Each icon index gets a speech entry, and the entries are saved in a SetEntry to a companion
 * ".set" file with BinaryFormatter, then loaded and listed again.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace SpellCaster
{
	class Example
	{
		static int Main( string[] args )
		{
			if ( args.Length < 2 )
			{
				Console.WriteLine( "usage: mono Example.exe ICONFILE IMAGE..." );
				return 1;
			}
			// The first argument names the icon file, so there is one bitmap for each remaining
			// argument.
			Bitmap[] images = new Bitmap[args.Length - 1];
			for ( int i = 0; i < images.Length; i++ )
				images[i] = new Bitmap( args[i + 1] );
			IconList.WriteList( images, File.Create( args[0] ) );

			IconList icons = new IconList( IconList.ReadList( args[0] ) );
			ArrayList entries = new ArrayList();
			for ( int i = 0; i < icons.Count; i++ )
			{
				Bitmap icon = icons.GetIcon( i );
				// (22, 22) is the middle of a 44 by 44 icon, the size that reading the icon file
				// produces.
				Console.WriteLine( "icon {0}: {1}x{2}, centre {3}", i, icon.Width, icon.Height, icon.GetPixel( 22, 22 ) );
				// Icon index i is paired with image argument i + 1, so the entry is named after
				// the image it came from.
				entries.Add( new SpeechEntry( Point.Empty, i, 0, null, null, null, Path.GetFileName( args[i + 1] ) ) );
			}

			BinaryFormatter formatter = new BinaryFormatter();
			using ( Stream stream = File.Create( args[0] + ".set" ) )
				formatter.Serialize( stream, new SetEntry( entries, Path.GetFileName( args[0] ), 0, 0 ) );
			SetEntry set;
			using ( Stream stream = File.OpenRead( args[0] + ".set" ) )
				set = (SetEntry)formatter.Deserialize( stream );
			foreach ( SpeechEntry entry in set.List )
				Console.WriteLine( "entry in set {0}: icon {1}, name {2}", set.Name, entry.Icon, entry.Name );
			return 0;
		}
	}
}
