// Stand-in for glitch.exe, the command-line audio glitch tool that glitchUI starts; the real tool
// is a renderer of its own and is not part of this project. It applies no effect: it prints the
// arguments and glitch.cfg it was given, makes one pass over the input's audio for each iteration,
// and saves that audio unchanged to a new WAV file beside the input.
using System;
using System.IO;
using System.Text;

namespace glitch
{
	static class Program
	{
		static int Main(string[] args)
		{
			int iterations=1;
			foreach(string arg in args)
			{
				Console.WriteLine("argument: "+arg);
				if(arg.StartsWith("-i"))
					iterations=int.Parse(arg.Substring(2));
			}
			if(File.Exists("glitch.cfg"))
			{
				foreach(string line in File.ReadAllLines("glitch.cfg"))
				{
					if(line.Contains("="))
						Console.WriteLine("config: "+line);
				}
			}

			string input=args.Length>0 ? args[0] : string.Empty;
			byte[] format;
			byte[] audio;
			try
			{
				ReadWave(input,out format,out audio);
			}
			catch(Exception e)
			{
				Console.Error.WriteLine("error: cannot read the input \""+input+"\": "+e.Message);
				return 1;
			}

			for(int i=1;i<=iterations;i++)
			{
				long checksum=0;
				foreach(byte b in audio)
					checksum+=b;
				Console.WriteLine("iteration "+i+" of "+iterations+": "+audio.Length+" bytes of audio, checksum "+checksum);
			}

			string output=Path.Combine(Path.GetDirectoryName(Path.GetFullPath(input)),Path.GetFileNameWithoutExtension(input)+"_glitch.wav");
			WriteWave(output,format,audio);
			Console.WriteLine("Saved: "+output);
			return 0;
		}

		/// <summary>
		/// Reads the "fmt " and "data" chunks of a RIFF WAVE file.
		/// </summary>
		static void ReadWave(string path,out byte[] format,out byte[] audio)
		{
			format=null;
			audio=null;
			using(BinaryReader reader=new BinaryReader(File.OpenRead(path)))
			{
				if(Id(reader)!="RIFF")
					throw new InvalidDataException("not a RIFF file");
				reader.ReadInt32();
				if(Id(reader)!="WAVE")
					throw new InvalidDataException("not a WAVE file");
				while(reader.BaseStream.Position+8<=reader.BaseStream.Length)
				{
					string id=Id(reader);
					int size=reader.ReadInt32();
					byte[] body=reader.ReadBytes(size);
					if(body.Length<size)
						throw new InvalidDataException("chunk \""+id+"\" is cut short");
					if(size%2==1 && reader.BaseStream.Position<reader.BaseStream.Length)
						reader.ReadByte();
					if(id=="fmt ")
						format=body;
					else if(id=="data")
						audio=body;
				}
			}
			if(format==null || audio==null)
				throw new InvalidDataException("no fmt or data chunk");
		}

		static void WriteWave(string path,byte[] format,byte[] audio)
		{
			using(BinaryWriter writer=new BinaryWriter(File.Create(path)))
			{
				writer.Write(Encoding.ASCII.GetBytes("RIFF"));
				writer.Write(4+8+format.Length+8+audio.Length+audio.Length%2);
				writer.Write(Encoding.ASCII.GetBytes("WAVE"));
				writer.Write(Encoding.ASCII.GetBytes("fmt "));
				writer.Write(format.Length);
				writer.Write(format);
				writer.Write(Encoding.ASCII.GetBytes("data"));
				writer.Write(audio.Length);
				writer.Write(audio);
				if(audio.Length%2==1)
					writer.Write((byte)0);
			}
		}

		static string Id(BinaryReader reader)
		{
			return Encoding.ASCII.GetString(reader.ReadBytes(4));
		}
	}
}
