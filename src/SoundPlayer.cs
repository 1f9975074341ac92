using System.Runtime.InteropServices;

namespace glitchUI
{
	public delegate void DataReceivedHandler(object sender, DataReceivedEventArgs e);
	
	public class SoundPlayer
	{
		const int SND_SYNC=0;   // play synchronously (default)
		const int SND_ASYNC=1;  // play asynchronously
		const int SND_FILENAME=0x00020000; /* name is a file name */
		[DllImport("winmm")]
		public extern static bool PlaySound( 
			string pszSound,      // name of sound or resource
			int hFile,            // handle to contains sound
			uint fdwSound         // play options
			);
        [DllImport("winmm")]
        public extern static bool PlaySound(
            string pszSound,      // name of sound or resource
            string hFile,            // handle to contains sound
            uint fdwSound         // play options
            );
		
		public SoundPlayer()
		{
		}

		public static void PlaySoundAPI(string waveFile)
		{
			// A null sound name stops whatever is playing, so the new file replaces it.
			PlaySound(null,null,SND_ASYNC);
			// SND_FILENAME treats waveFile as a path, and SND_ASYNC returns at once without
			// waiting for playback to end.
			PlaySound(waveFile,null,SND_FILENAME|SND_ASYNC);
		}

		public static void StopSoundAPI()
		{
			PlaySound(null,null,SND_ASYNC);
		}
	}
}
