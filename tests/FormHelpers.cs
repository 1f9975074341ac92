using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The tests drive real windows and files in the program's folder, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace glitchUI.Tests
{
	/// <summary>
	/// Opens the real form in the folder the tests run from (the program's folder) and reaches
	/// its controls by name.
	/// </summary>
	static class FormHelpers
	{
		public static readonly string AppDir=Path.GetDirectoryName(Application.ExecutablePath);
		public static readonly string PresetsFile=Path.Combine(AppDir,"Presets.bin");

		public static frmGlitchUI Open()
		{
			frmGlitchUI form=new frmGlitchUI();
			form.Show();
			Application.DoEvents();
			return form;
		}

		public static T Get<T>(Form form,string name) where T : Control
		{
			return (T)form.Controls[name];
		}

		public static void Click(Form form,string name)
		{
			Get<Button>(form,name).PerformClick();
			Application.DoEvents();
		}

		public static object Field(object owner,string name)
		{
			return owner.GetType().GetField(name,BindingFlags.Public|BindingFlags.NonPublic|BindingFlags.Instance).GetValue(owner);
		}

		public static GlitchSettings Settings(frmGlitchUI form)
		{
			return (GlitchSettings)Field(form,"_glitchSettings");
		}

		/// <summary>
		/// Lets the form handle what is posted to it until the condition holds.
		/// </summary>
		public static void WaitFor(Func<bool> condition,string what)
		{
			Stopwatch watch=Stopwatch.StartNew();
			while(!condition())
			{
				Assert.True(watch.Elapsed<TimeSpan.FromSeconds(30),"timed out waiting for "+what);
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		public static void WaitForRunEnd(Form form)
		{
			WaitFor(() => Get<Button>(form,"btnRun").Text=="Run glitch","the run to end");
		}

		/// <summary>
		/// Writes a 16-bit mono PCM WAV file whose audio is the given number of bytes of a ramp.
		/// </summary>
		public static byte[] WriteWave(string path,int audioBytes)
		{
			byte[] audio=new byte[audioBytes];
			for(int i=0;i<audio.Length;i++)
				audio[i]=(byte)(i*7);
			using(BinaryWriter writer=new BinaryWriter(File.Create(path)))
			{
				writer.Write(Encoding.ASCII.GetBytes("RIFF"));
				writer.Write(36+audio.Length);
				writer.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
				writer.Write(16);
				writer.Write((short)1);
				writer.Write((short)1);
				writer.Write(44100);
				writer.Write(88200);
				writer.Write((short)2);
				writer.Write((short)16);
				writer.Write(Encoding.ASCII.GetBytes("data"));
				writer.Write(audio.Length);
				writer.Write(audio);
			}
			return audio;
		}
	}
}
