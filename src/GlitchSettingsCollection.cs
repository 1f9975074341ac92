/*
 * A serializable, typed list of GlitchSettings built on CollectionBase, with lookup by name.
 */
using System;
using System.Collections;
 
namespace glitchUI
{
	[Serializable] 
	public class GlitchSettingsCollection : CollectionBase
	{
		public GlitchSettingsCollection()
		{
		}
		 
		public void Add(GlitchSettings glitchSettings)
		{
			List.Add(glitchSettings); 
		}
		 
		public void Insert(int index, GlitchSettings glitchSettings)
		{
			List.Insert(index,glitchSettings);
		}
	 
		/// <summary>
		/// Scans in order and returns the index of the first entry whose Name matches exactly, or
		/// -1 if none does.
		/// </summary>
		public int FindByName(string name)
		{
			for(int x = 0; x < List.Count; x++)
			{
				if (((GlitchSettings)List[x]).Name == name)
				{
					return x;
				}
			}
			return -1; 
		}
		 
		public GlitchSettings this[int index]
		{
			get
			{
				return (GlitchSettings)List[index];
			}
			set
			{
				List[index] = value;
			}
		}
	}
}
