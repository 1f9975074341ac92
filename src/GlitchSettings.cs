/*
 * Holds one named, serializable set of glitch parameters: an integer per effect, slice count,
 * wet/dry, two pattern masks and iteration values. A static helper wraps a name in angle brackets,
 * and Clone builds an independent copy field by field. Each effect field has an enum member with
 * the same name, so the enum and the fields must be kept in step.
 */
using System;
using System.Text;
 
namespace glitchUI
{
	[Serializable]
	public class GlitchSettings
	{
				
		/// <summary>
		/// Members are numbered 0 to 16 in declaration order, so inserting or reordering them
		/// changes the number behind each name.
		/// </summary>
		public enum GlitchConfigTags
		{ 
		    fx_reverse, 
            fx_bit_crush, 
		    fx_flanger, 
			fx_time_stretch, 
			fx_sub_reverse, 
			fx_retrigger, 
			fx_retrigger_slide, 
			fx_echo, 
			fx_pitch_down, 
			fx_triplet, 
			fx_bit_crush_slide, 
			fx_subdivide_retrigger, 
			fx_subdivide, 
			fx_fucked_pitch,
            fx_overdrive ,
			fx_amplitude_modulation, 
			fx_fucked_modulation 
		};

		/// <summary>
		/// A fresh instance has Name "Empty" and every effect at 100; Clone starts from such an
		/// instance and then overwrites each field.
		/// </summary>
		public string Name = "Empty"; 
		public Int32 fx_reverse = 100; 
        public Int32 fx_bit_crush = 100; 
		public Int32 fx_flanger = 100;
		public Int32 fx_time_stretch = 100; 
		public Int32 fx_sub_reverse = 100; 
		public Int32 fx_retrigger = 100; 
		public Int32 fx_retrigger_slide = 100; 
		public Int32 fx_echo = 100; 
		public Int32 fx_pitch_down = 100; 
		public Int32 fx_triplet = 100; 
		public Int32 fx_bit_crush_slide = 100; 
		public Int32 fx_subdivide_retrigger = 100; 
		public Int32 fx_subdivide = 100; 
		public Int32 fx_fucked_pitch = 100;
		public Int32 fx_overdrive = 100;
		public Int32 fx_amplitude_modulation = 100; 
		public Int32 fx_fucked_modulation = 100;
        public Int32 SlicesBeats = 16;
        public Int32 WetDry = 100;
        /// <summary>
        /// Both masks start empty rather than null.
        /// </summary>
        public string ShufflePatternMask = string.Empty;
        public string EffectPatternMask = string.Empty;
        public Int32 NumberOfIterations = 1;        
        public Int32 SuperCrazyProgressiveMultiplier = 1;

        /// <summary>
        /// Wraps the given text in angle brackets, e.g. "fx_echo" becomes "&lt;fx_echo&gt;"; a null
        /// source yields "&lt;&gt;".
        /// </summary>
        public static string GetGlitchConfigTag(string source)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("<");
			sb.Append(source);
			sb.Append(">");
			return sb.ToString(); 
		}

		/// <summary>
		/// The strings are shared between the two objects, which is harmless because strings are
		/// immutable. Any field added to the class must also be copied here, or the copy keeps the
		/// default value.
		/// </summary>
		public GlitchSettings Clone()
		{
			GlitchSettings glitchsettings = new GlitchSettings();
			glitchsettings.Name = this.Name;
			glitchsettings.fx_amplitude_modulation = this.fx_amplitude_modulation;
            glitchsettings.fx_bit_crush = this.fx_bit_crush;
			glitchsettings.fx_bit_crush_slide = this.fx_bit_crush_slide;
			glitchsettings.fx_echo = this.fx_echo;
			glitchsettings.fx_flanger = this.fx_flanger;
			glitchsettings.fx_fucked_modulation = this.fx_fucked_modulation;
			glitchsettings.fx_fucked_pitch = this.fx_fucked_pitch;
            glitchsettings.fx_overdrive = this.fx_overdrive;
			glitchsettings.fx_pitch_down = this.fx_pitch_down;
			glitchsettings.fx_retrigger = this.fx_retrigger;
			glitchsettings.fx_retrigger_slide = this.fx_retrigger_slide;
			glitchsettings.fx_reverse = this.fx_reverse;
			glitchsettings.fx_sub_reverse = this.fx_sub_reverse;
			glitchsettings.fx_subdivide = this.fx_subdivide;
			glitchsettings.fx_subdivide_retrigger = this.fx_subdivide_retrigger;
			glitchsettings.fx_time_stretch = this.fx_time_stretch;
			glitchsettings.fx_triplet = this.fx_triplet;
            glitchsettings.SlicesBeats = this.SlicesBeats;
            glitchsettings.WetDry = this.WetDry;
            glitchsettings.ShufflePatternMask = this.ShufflePatternMask;
            glitchsettings.EffectPatternMask = this.EffectPatternMask;
            glitchsettings.NumberOfIterations = this.NumberOfIterations;
            glitchsettings.SuperCrazyProgressiveMultiplier = this.SuperCrazyProgressiveMultiplier;

			return glitchsettings;
		}
     
       
	}
}
