/*
 * Each test gets a fresh log path passed through WINMM_LOG, an input with 1000 bytes of audio, and
 * an open form. The tests compare the logged calls with the expected sequence.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static glitchUI.Tests.FormHelpers;

namespace glitchUI.Tests
{
	/// <summary>
	/// Play and Stop, through the form and SoundPlayer calling the winmm stand-in, which writes
	/// each call to the file named by WINMM_LOG.
	/// </summary>
	public class PlayTests : IDisposable
	{
		readonly string _log=Path.Combine(AppDir,"winmm.log");
		readonly string _input=Path.Combine(AppDir,"play input.wav");
		readonly string _saved=Path.Combine(AppDir,"play input_glitch.wav");
		readonly frmGlitchUI _form;

		public PlayTests()
		{
			File.Delete(_log);
			// This is set for the whole process before the form opens, so every later playback
			// writes to this test's log.
			Environment.SetEnvironmentVariable("WINMM_LOG",_log);
			WriteWave(_input,1000);
			_form=Open();
		}

		public void Dispose()
		{
			_form.Dispose();
			File.Delete(_input);
			File.Delete(_saved);
			File.Delete(_log);
		}

		string[] Reported()
		{
			// A missing log file means no call was made at all.
			return File.Exists(_log) ? File.ReadAllLines(_log) : new string[0];
		}

		void RunGlitch(bool playWhenFinished)
		{
			Get<TextBox>(_form,"tbFile").Text=_input;
			Get<CheckBox>(_form,"cbAutoPlay").Checked=playWhenFinished;
			Click(_form,"btnRun");
			WaitForRunEnd(_form);
		}

		[Fact]
		public void PlayAndStopBesideBrowse_PlayAndStopTheInputFile()
		{
			Get<TextBox>(_form,"tbFile").Text=_input;
			Click(_form,"btnPlayOrg");
			Click(_form,"btnStopOrg");
			// A play is logged as a "stop" followed by "play <path>", and Stop adds one more
			// "stop".
			Assert.Equal(new[] { "stop","play "+_input,"stop" },Reported());
		}

		[Fact]
		public void PlayAndStopBesideRun_PlayAndStopTheRenderedFile()
		{
			RunGlitch(false);
			// With play-when-finished off, a run plays nothing.
			Assert.Empty(Reported());
			Click(_form,"btnPlay");
			Click(_form,"btnStop");
			Assert.Equal(new[] { "stop","play "+_saved,"stop" },Reported());
		}

		[Fact]
		public void PlayWhenFinished_PlaysTheRenderedFileAfterARun()
		{
			RunGlitch(true);
			// A run with play-when-finished on starts the saved file and does not stop it.
			Assert.Equal(new[] { "stop","play "+_saved },Reported());
		}

		[Fact]
		public void Play_WithNoFileOrAMissingFileReportsNothing()
		{
			Click(_form,"btnPlayOrg");
			Click(_form,"btnPlay");
			// A path that does not exist must log nothing either.
			Get<TextBox>(_form,"tbFile").Text=_input+".missing";
			Click(_form,"btnPlayOrg");
			Assert.Empty(Reported());
		}
	}
}
