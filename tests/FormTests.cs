/*
 * Each test opens the real form, sets its controls directly and checks three things: the labels,
 * the working GlitchSettings read through reflection, and the presets file. Every test starts and
 * ends with no Presets.bin, so the only presets a form lists are the ones that test wrote. Modal
 * dialogs are answered by a timer that must be armed before the click that opens them. Persistence
 * is checked by closing the form and opening a fresh one.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Xunit;
using static glitchUI.Tests.FormHelpers;

namespace glitchUI.Tests
{
	/// <summary>
	/// What the window does without another program: start, Browse, the settings, All On,
	/// All Off and Rnd, presets, About.
	/// </summary>
	public class FormTests : IDisposable
	{
		/// <summary>
		/// Each name doubles as a control suffix ("tbr"+name, "lbl"+name) and as the name of a
		/// GlitchSettings field, which is how the loops below reach all three.
		/// </summary>
		static readonly string[] Effects=Enum.GetNames(typeof(GlitchSettings.GlitchConfigTags));
		static readonly string BrowsedFile=Path.Combine(AppDir,"browse.wav");

		public FormTests()
		{
			// File.Delete does not throw on a missing file, so this is harmless on the first run.
			File.Delete(PresetsFile);
		}

		public void Dispose()
		{
			File.Delete(PresetsFile);
			File.Delete(BrowsedFile);
		}

		/// <summary>
		/// Answers the next modal dialog from its own message loop, then closes it.
		/// </summary>
		static void AnswerDialog(Form owner,Action<Form> answer)
		{
			// This is a Windows Forms timer, so it ticks on this thread; it still fires while the
			// click below is blocked inside the dialog's own message loop.
			Timer timer=new Timer();
			timer.Interval=200;
			timer.Tick+=delegate
			{
				// The dialog is taken to be any visible open form other than the owner; while none
				// has appeared yet, the timer keeps ticking every 200 ms.
				Form dialog=Application.OpenForms.Cast<Form>().FirstOrDefault(f => f!=owner && f.Visible);
				if(dialog==null)
					return;
				// Stopping before answering makes the answer run exactly once.
				timer.Stop();
				answer(dialog);
			};
			timer.Start();
		}

		static Control Child(Control parent,Func<Control,bool> match)
		{
			// First throws when nothing matches, so a missing control fails the test.
			return parent.Controls.Cast<Control>().First(match);
		}

		[Fact]
		public void Start_ShowsTheSliderValuesAndListsTheSavedPresets()
		{
			GlitchSettingsCollection saved=new GlitchSettingsCollection();
			saved.Add(new GlitchSettings { Name="Soft" });
			saved.Add(new GlitchSettings { Name="Hard" });
			using(Stream stream=File.Create(PresetsFile))
				new BinaryFormatter().Serialize(stream,saved);

			using(frmGlitchUI form=Open())
			{
				// These are the values a fresh form starts with: 16 slices, wet/dry 100 and every
				// effect at 100.
				Assert.Equal("16",Get<Label>(form,"lblSlices").Text);
				Assert.Equal("100",Get<Label>(form,"lblWetDry").Text);
				foreach(string effect in Effects)
					Assert.Equal("100",Get<Label>(form,"lbl"+effect).Text);
				Assert.Equal(new object[] { "Soft","Hard" },Get<ComboBox>(form,"cmbPresets").Items.Cast<object>());
				Assert.Contains("<fx_echo>",(string)Field(form,"_configTemplate"));
			}
		}

		[Fact]
		public void Browse_PutsTheChosenFileIntoInputFile()
		{
			WriteWave(BrowsedFile,100);
			using(frmGlitchUI form=Open())
			{
				AnswerDialog(form,dialog =>
				{
					// The exact-type check passes over controls derived from ComboBox, and the
					// empty text picks the file-name box of the dialog.
					Child(dialog,c => c.GetType()==typeof(ComboBox) && c.Text.Length==0).Text=BrowsedFile;
					((Button)Child(dialog,c => c is Button && c.Text=="Open")).PerformClick();
				});
				Click(form,"btnBrowse");
				Assert.Equal(BrowsedFile,Get<TextBox>(form,"tbFile").Text);
			}
		}

		[Fact]
		public void Controls_ShowTheirValueAndStoreItInTheWorkingSettings()
		{
			using(frmGlitchUI form=Open())
			{
				// Each slider gets a distinct value (1, 2, 3, …), so a slider that wrote into
				// another effect's label or field would be caught.
				for(int i=0;i<Effects.Length;i++)
					Get<TrackBar>(form,"tbr"+Effects[i]).Value=i+1;
				Get<TrackBar>(form,"tbrSlices").Value=32;
				Get<TrackBar>(form,"tbrWetDry").Value=40;
				Get<TextBox>(form,"tbPatternMask").Text="0110";
				Get<TextBox>(form,"tbEffectPatternMask").Text="1234";
				Get<NumericUpDown>(form,"nudIterations").Value=5;
				Get<NumericUpDown>(form,"nudProgMul").Value=3;

				GlitchSettings settings=Settings(form);
				for(int i=0;i<Effects.Length;i++)
				{
					Assert.Equal((i+1).ToString(),Get<Label>(form,"lbl"+Effects[i]).Text);
					Assert.Equal(i+1,(int)Field(settings,Effects[i]));
				}
				Assert.Equal("32",Get<Label>(form,"lblSlices").Text);
				Assert.Equal("40",Get<Label>(form,"lblWetDry").Text);
				Assert.Equal(32,settings.SlicesBeats);
				Assert.Equal(40,settings.WetDry);
				Assert.Equal("0110",settings.ShufflePatternMask);
				Assert.Equal("1234",settings.EffectPatternMask);
				Assert.Equal(5,settings.NumberOfIterations);
				Assert.Equal(3,settings.SuperCrazyProgressiveMultiplier);
			}
		}

		static void AssertEffects(frmGlitchUI form,Func<int,bool> expected)
		{
			foreach(string effect in Effects)
			{
				int value=Get<TrackBar>(form,"tbr"+effect).Value;
				Assert.True(expected(value),effect+" is "+value);
				Assert.Equal(value.ToString(),Get<Label>(form,"lbl"+effect).Text);
				// The settings are fetched again for every effect rather than cached.
				Assert.Equal(value,(int)Field(Settings(form),effect));
			}
		}

		[Fact]
		public void AllOnAllOffAndRnd_SetEverySliderAndItsLabel()
		{
			using(frmGlitchUI form=Open())
			{
				Click(form,"btnAllOff");
				AssertEffects(form,v => v==0);
				Click(form,"btnAllOn");
				AssertEffects(form,v => v==100);
				Click(form,"btnRandom");
				// Rnd is only checked to stay within 1 to 99 for every effect.
				AssertEffects(form,v => v>=1 && v<=99);
			}
		}

		static void SavePreset(frmGlitchUI form,string name,int echo)
		{
			// Naming an existing preset selects it, so the value is set after the name.
			Get<ComboBox>(form,"cmbPresets").Text=name;
			Get<TrackBar>(form,"tbrfx_echo").Value=echo;
			Click(form,"btnSavePreset");
		}

		/// <summary>
		/// Opens the window again and checks the presets it lists and the first one's echo value.
		/// </summary>
		static void AssertPresetsAtNextStart(object[] names,int firstEcho)
		{
			using(frmGlitchUI form=Open())
			{
				ComboBox presets=Get<ComboBox>(form,"cmbPresets");
				Assert.Equal(names,presets.Items.Cast<object>());
				// Selecting a preset loads its values into the sliders.
				presets.SelectedIndex=0;
				Assert.Equal(firstEcho,Get<TrackBar>(form,"tbrfx_echo").Value);
				form.Close();
			}
		}

		[Fact]
		public void Presets_AreSavedOverwrittenSelectedDeletedAndKeptAcrossStarts()
		{
			using(frmGlitchUI form=Open())
			{
				ComboBox presets=Get<ComboBox>(form,"cmbPresets");
				SavePreset(form,"Soft",10);
				SavePreset(form,"Hard",90);
				// Saving under "Soft" again replaces it in place: the list keeps three names in
				// order of first save, and Soft now holds 20.
				SavePreset(form,"Soft",20);
				SavePreset(form,"Gone",50);
				Assert.Equal(new object[] { "Soft","Hard","Gone" },presets.Items.Cast<object>());

				presets.SelectedIndex=1;
				Assert.Equal(90,Get<TrackBar>(form,"tbrfx_echo").Value);
				Assert.Equal("90",Get<Label>(form,"lblfx_echo").Text);
				presets.SelectedIndex=0;
				Assert.Equal(20,Get<TrackBar>(form,"tbrfx_echo").Value);

				// This deletes "Gone", the third preset.
				presets.SelectedIndex=2;
				Click(form,"btnDeletePreset");
				Assert.Equal(new object[] { "Soft","Hard" },presets.Items.Cast<object>());
				form.Close();
			}

			// A fresh form must show the delete and the overwrite, so both last beyond the form
			// that made them.
			AssertPresetsAtNextStart(new object[] { "Soft","Hard" },20);
		}

		[Fact]
		public void Save_UnderATypedExistingNameKeepsThatNameAcrossStarts()
		{
			using(frmGlitchUI form=Open())
			{
				SavePreset(form,"Soft",10);
				form.Close();
			}
			using(frmGlitchUI form=Open())
			{
				// Typed into the box's text field, which selects no preset, unlike setting Text.
				((Control)Field(Get<ComboBox>(form,"cmbPresets"),"textbox_ctrl")).Text="Soft";
				// The new echo value, which must replace the 10 saved under the same name.
				Get<TrackBar>(form,"tbrfx_echo").Value=30;
				Click(form,"btnSavePreset");
				form.Close();
			}
			// A single "Soft" holding 30 shows the save replaced the existing preset rather than
			// adding a second one.
			AssertPresetsAtNextStart(new object[] { "Soft" },30);
		}

		[Fact]
		public void About_OpensItsDialog()
		{
			using(frmGlitchUI form=Open())
			{
				// This is set inside the timer's handler while the dialog is open, and read only
				// after Click returns, once OK has closed the dialog.
				string shown=null;
				AnswerDialog(form,dialog =>
				{
					shown=dialog.GetType().Name+": "+Child(dialog,c => c is Label).Text;
					((Button)Child(dialog,c => c is Button && c.Text=="OK")).PerformClick();
				});
				Click(form,"btnAbout");
				Assert.Equal("About: glitchUI",shown);
			}
		}
	}
}
