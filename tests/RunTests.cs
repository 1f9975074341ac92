/*
 * Each test opens the form with play-when-finished off and clicks btnRun. During a run the button
 * reads "Cancel"; WaitForRunEnd waits for it to read "Run glitch" again. The saved output path is
 * removed before and after each test.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static glitchUI.Tests.FormHelpers;

namespace glitchUI.Tests
{
	/// <summary>
	/// Run glitch and Cancel, through the form and ProcessCaller starting the glitch.exe stand-in.
	/// </summary>
	public class RunTests : IDisposable
	{
		readonly string _input=Path.Combine(AppDir,"run input.wav");
		readonly string _saved=Path.Combine(AppDir,"run input_glitch.wav");
		readonly frmGlitchUI _form;

		public RunTests()
		{
			File.Delete(_saved);
			_form=Open();
			Get<CheckBox>(_form,"cbAutoPlay").Checked=false;
		}

		public void Dispose()
		{
			_form.Dispose();
			File.Delete(_input);
			File.Delete(_saved);
		}

		string Output
		{
			get { return Get<TextBox>(_form,"tbOutput").Text; }
		}

		Button Run
		{
			get { return Get<Button>(_form,"btnRun"); }
		}

		[Fact]
		public void Run_ShowsTheToolsLinesWritesTheConfigAndKeepsTheSavedFile()
		{
			byte[] audio=WriteWave(_input,1000);
			Get<TextBox>(_form,"tbFile").Text=_input;
			Get<TrackBar>(_form,"tbrfx_echo").Value=42;
			Get<CheckBox>(_form,"cbSeparateSlices").Checked=true;
			Get<NumericUpDown>(_form,"nudIterations").Value=2;

			Run.PerformClick();
			Assert.Equal("Cancel",Run.Text);
			WaitForRunEnd(_form);

			string[] lines=Output.Split(new[] { Environment.NewLine },StringSplitOptions.None);
			// The first output line is the command line: the tool's path, two spaces, the quoted
			// input, then the flags, with -i2 carrying the two iterations set above. Backslashes
			// are turned into slashes so the comparison holds whichever separator the path uses.
			Assert.Equal(Path.Combine(AppDir,"glitch.exe")+"  \""+_input+"\" -y -n16 -v100 -i2 -z1",lines[0].Replace('\\','/'));
			// The tool echoes each line of glitch.cfg that contains '=', so this shows the config
			// was written before the process started.
			Assert.Contains("config: fx_echo=42",lines);
			// The expected checksum is the plain sum of the audio bytes, computed the same way the
			// tool does.
			Assert.Contains("iteration 2 of 2: 1000 bytes of audio, checksum "+audio.Sum(b => b),lines);
			// The output ends with a newline, so the last split element is empty and "Saved:" is
			// the one before it.
			Assert.Equal("Saved: "+_saved,lines[lines.Length-2]);
			Assert.Contains("fx_echo=42\n",File.ReadAllText(Path.Combine(AppDir,"glitch.cfg")));
			Assert.Equal(_saved,Field(_form,"_lastRenderedFile"));
			// The tool copies the audio and format chunks unchanged, and 1000 bytes need no pad
			// byte, so the two files match byte for byte.
			Assert.Equal(File.ReadAllBytes(_input),File.ReadAllBytes(_saved));
		}

		[Fact]
		public void Cancel_StopsALongRunAndResetsTheButton()
		{
			// 48 MiB summed 100 times keeps the tool busy long enough to cancel it mid-run.
			WriteWave(_input,48*1024*1024);
			Get<TextBox>(_form,"tbFile").Text=_input;
			Get<NumericUpDown>(_form,"nudIterations").Value=100;

			Run.PerformClick();
			WaitFor(() => Output.Contains("iteration 1 of 100"),"the first iteration");
			// A second click cancels; by the time it returns, the button must be reset and the
			// process must have exited.
			Run.PerformClick();
			Assert.Equal("Run glitch",Run.Text);
			Assert.True(((Process)Field(Field(_form,"_processCaller"),"_process")).HasExited);

			// The pause and the pass let any queued output lines arrive before checking that the
			// run did not finish.
			System.Threading.Thread.Sleep(500);
			Application.DoEvents();
			Assert.DoesNotContain("iteration 100 of 100",Output);
			Assert.DoesNotContain("Saved: ",Output);
			Assert.False(File.Exists(_saved));
			Assert.Equal("",Field(_form,"_lastRenderedFile"));
		}

		[Fact]
		public void Run_OnAMissingInputShowsTheErrorAndTakesNoSavedPath()
		{
			// No file is written here, so the tool fails to read the input and exits without
			// saving.
			Get<TextBox>(_form,"tbFile").Text=_input;
			Run.PerformClick();
			WaitForRunEnd(_form);

			Assert.Contains("error: cannot read the input \""+_input+"\"",Output);
			Assert.DoesNotContain("Saved: ",Output);
			Assert.Equal("",Field(_form,"_lastRenderedFile"));
		}
	}
}
