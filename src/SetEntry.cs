/*
 * A serializable record pairing a caller-supplied ArrayList with a name, icon number and hue; the
 * constructor fills all four, and the properties only read and write their backing fields.
 */
using System;
using System.Collections;
using System.Drawing;

namespace SpellCaster
{

	[Serializable]
	public class SetEntry
	{
		public ArrayList List;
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
		private string m_Name;
		private int m_Icon;
		private int m_Hue;

		public SetEntry( ArrayList list, string name, int icon, int hue )
		{
			// Only the reference is stored, so later changes to the caller's list show up here.
			this.List = list;
			m_Name = name;
			m_Icon = icon;
			m_Hue = hue;

		}

	}
}
