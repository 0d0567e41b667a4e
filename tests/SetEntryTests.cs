/*
 * Checks that a SetEntry and the SpeechEntry objects in its list come back from a BinaryFormatter
 * save and load with every field intact. It also checks that saving fails when the list holds an
 * object that cannot be serialized.
 */
using System.Collections;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Xunit;

namespace SpellCaster.Tests
{
	public class SetEntryTests
	{
		/// <summary>
		/// It has no Serializable attribute, so BinaryFormatter refuses to write it.
		/// </summary>
		class NotSerializable
		{
		}

		[Fact]
		public void SavedSetLoadsBackWithEveryField()
		{
			ArrayList list = new ArrayList();
			// Each field gets a distinct, non-default value, so a field that is dropped or swapped
			// during serialization shows up.
			list.Add( new SpeechEntry( new Point( 3, 4 ), 7, 33, "speech", "speech2", "alias", "name" ) );
			MemoryStream stream = new MemoryStream();
			new BinaryFormatter().Serialize( stream, new SetEntry( list, "set", 2, 5 ) );
			// Serialize leaves the position at the end of the written data, so it must be rewound
			// before reading.
			stream.Position = 0;

			SetEntry set = (SetEntry)new BinaryFormatter().Deserialize( stream );
			Assert.Equal( "set", set.Name );
			Assert.Equal( 2, set.Icon );
			Assert.Equal( 5, set.Hue );
			SpeechEntry entry = (SpeechEntry)Assert.Single( set.List );
			Assert.Equal( new Point( 3, 4 ), entry.Location );
			Assert.Equal( 7, entry.Icon );
			Assert.Equal( 33, entry.Hue );
			Assert.Equal( "speech", entry.Speech );
			Assert.Equal( "speech2", entry.Speech2 );
			Assert.Equal( "alias", entry.Alias );
			Assert.Equal( "name", entry.Name );
		}

		[Fact]
		public void SavingSetWithUnserializableItemFails()
		{
			ArrayList list = new ArrayList();
			list.Add( new NotSerializable() );
			// The list is saved as part of the set, so a single unserializable item makes the
			// whole Serialize call throw.
			Assert.Throws<SerializationException>( () => new BinaryFormatter().Serialize( new MemoryStream(), new SetEntry( list, "set", 0, 0 ) ) );
		}
	}
}
