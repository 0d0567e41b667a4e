/*
 * A serializable record holding a location, an icon number, a hue, two speech strings, an alias
 * and a name; the constructor sets all seven, and each property reads or writes its field
 * unchecked.
 */
using System;
using System.Drawing;

namespace SpellCaster
{

	[Serializable]
	public class SpeechEntry
	{
		public int Icon 
		{
			get
			{
				return m_Icon;
			}
			set
			{
				m_Icon = value;
			}
		}

		public int Hue 
		{
			get
			{
				return m_Hue;
			}
			set
			{
				m_Hue = value;
			}
		}

		public Point Location 
		{
			get
			{
				return m_Location;
			}
			set
			{
				m_Location = value;
			}
		}

		public string Speech
		{
			get
			{
				return m_Speech;
			}
			set
			{
				m_Speech = value;
			}
		}

		public string Speech2
		{
			get
			{
				return m_Speech2;
			}
			set
			{
				m_Speech2 = value;
			}
		}

		public string Alias
		{
			get
			{
				return m_Alias;
			}
			set
			{
				m_Alias = value;
			}
		}

		public string Name
		{
			get
			{
				return m_Name;
			}
			set
			{
				m_Name = value;
			}
		}
		private int m_Icon;
		private int m_Hue;
		/// <summary>
		/// Point is a struct, so Location returns a copy; set a whole new Point rather than
		/// Location.X.
		/// </summary>
		private Point m_Location;
		private string m_Speech;
		private string m_Speech2;
		private string m_Alias;
		private string m_Name;
		/// <summary>
		/// Four string parameters sit side by side, so swapping speech, speech2, alias or name
		/// still compiles.
		/// </summary>
		public SpeechEntry( Point location, int icon, int hue, string speech, string speech2, string alias, string name )
		{
			m_Location = location;
			m_Icon = icon;
			m_Hue = hue;
			m_Speech = speech;
			m_Speech2 = speech2;
			m_Alias = alias;
			m_Name = name;
		}
	}
}
