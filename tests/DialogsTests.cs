using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using RadiantWorksEquations;
using RadiantWorksObjects;
using RadiantWorksProcessing;
using Xunit;

namespace AlveVan.Tests
{
	/// <summary>
	/// The program's dialogs, shown modally as their callers show them and answered from a timer
	/// on the dialog's own message loop.
	/// </summary>
	public class DialogsTests
	{
		const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

		/// <summary>
		/// Runs show(); each modal dialog it opens gets, in turn, the next step, which answers it.
		/// A step that fails closes its dialog and fails the test.
		/// </summary>
		static void Answer(Action show, params Action<Form>[] steps)
		{
			int next = 0;
			List<Form> seen = new List<Form>();
			Exception failure = null;
			using (Timer timer = new Timer { Interval = 100 })
			{
				timer.Tick += (s, e) =>
				{
					foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !seen.Contains(f)).ToList())
					{
						seen.Add(form);
						try
						{
							if (next >= steps.Length)
								throw new Exception("Unexpected dialog " + form.Text);
							steps[next++](form);
						}
						catch (Exception ex)
						{
							failure = failure ?? ex;
							form.Close();
						}
					}
				};
				timer.Start();
				show();
			}
			if (failure != null)
				throw failure;
			Assert.Equal(steps.Length, next);
		}

		static void Click(Form form, string text)
		{
			form.Controls.OfType<Button>().Single(b => b.Text == text).PerformClick();
		}

		/// <summary>
		/// Clicks the button where the dialog shows it: it must lie inside the client area, the
		/// control found at its middle.
		/// </summary>
		static void ClickOnScreen(Form form, string text)
		{
			Button button = form.Controls.OfType<Button>().Single(b => b.Text == text);
			Assert.True(form.ClientRectangle.Contains(button.Bounds), text + " at " + button.Bounds + " outside " + form.ClientRectangle);
			Assert.Same(button, form.GetChildAtPoint(new System.Drawing.Point(button.Left + button.Width / 2, button.Top + button.Height / 2)));
			button.PerformClick();
		}

		static T Field<T>(object target, string field)
		{
			return (T)target.GetType().GetField(field, Any).GetValue(target);
		}

		static MainProgramForm UninitializedForm()
		{
			MainProgramForm form = (MainProgramForm)FormatterServices.GetUninitializedObject(typeof(MainProgramForm));
			GC.SuppressFinalize(form);
			return form;
		}

		static void Call(object target, string method, params object[] args)
		{
			target.GetType().GetMethod(method, Any).Invoke(target, args);
		}

		[Fact]
		public void ADefaultChangedInTheFormIsSavedAndTakenByANewProject()
		{
			string oldPath = Globals.CommonAppPath;
			Globals.CommonAppPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(Globals.CommonAppPath);
			Globals.ProjectDefaults = new ProgramDefaults();
			Globals.ProgramPath = AppDomain.CurrentDomain.BaseDirectory;
			Globals.PopulateLocationDataSet();
			System.Data.DataRow city = Globals.LocationDataSet.Tables["Locations"].Rows[0];
			try
			{
				// Cancel keeps and saves nothing.
				Answer(() => new ProjectDefaults().ShowDialog(), f =>
				{
					Field<TextBox>(f, "txtNotes").Text = "Not kept";
					Click(f, "Cancel");
				});
				Assert.Equal("", Globals.ProjectDefaults.defaultNotes);
				Assert.False(File.Exists(Path.Combine(Globals.CommonAppPath, "defaults.txt")));

				DialogResult result = DialogResult.None;
				Answer(() => result = new ProjectDefaults().ShowDialog(), f =>
				{
					// A design city chosen from the shipped locations shows its values.
					ComboBox states = Field<ComboBox>(f, "cmbDesignState"), cities = Field<ComboBox>(f, "cmbDesignCity");
					states.SelectedIndex = states.Items.IndexOf(city["State"]);
					cities.SelectedIndex = cities.Items.IndexOf(city["City"]);
					Assert.Equal(city["DesignTemp"].ToString(), Field<TextBox>(f, "txtDesignTemp").Text);
					Field<TextBox>(f, "txtWindowRValue").Text = "=1+2";
					Field<TextBox>(f, "txtNotes").Text = "Heated slab";
					Field<ComboBox>(f, "cmbUnits").SelectedIndex = 1;
					// What is no number keeps the dialog open.
					Field<TextBox>(f, "txtAltitude").Text = "high";
					Click(f, "OK");
					Assert.True(f.Visible);
					Field<TextBox>(f, "txtAltitude").Text = "0";
					Click(f, "OK");
				});
				Assert.Equal(DialogResult.OK, result);

				// Saved: the defaults read back from the file hold the change, in the new units.
				Globals.ProjectDefaults = new ProgramDefaults();
				Assert.True(Globals.OpenDefaults());
				ProgramDefaults defaults = Globals.ProjectDefaults;
				Assert.Equal(1, defaults.units);
				Assert.Equal(city["City"], defaults.DefaultProjectInformation.DesignCity);
				Assert.Equal(Conversions.F_to_C(Convert.ToDouble(city["DesignTemp"])), defaults.DefaultProjectInformation.DesignTemp, 6);
				Assert.Equal(Conversions.RValue_English_to_SI(3), defaults.DefaultWindowsDoors.WindowRValue, 6);

				// Used: File > New Project takes them.
				MainProgramForm main = UninitializedForm();
				main.GetType().GetField("zlPanel", Any).SetValue(main, new ZoneListPanel(new List<Zone>(), new ImageList()));
				Project old = Globals.CurrentProject;
				Globals.UndoList.Clear();
				Call(main, "StartNewProject");
				Project project = Globals.CurrentProject;
				Assert.NotSame(old, project);
				Assert.Equal(ASHRAE.Units.Metric, project.ProjectUnits);
				Assert.Equal("Heated slab", project.ProjectInfo.Notes);
				Assert.Equal(city["State"], project.ProjectInfo.DesignState);
				Assert.Equal(city["City"], project.DesignerInfo.City);
				Assert.Equal(Conversions.F_to_C(Convert.ToDouble(city["DesignTemp"])), project.ProjectInfo.DesignTemp, 6);
			}
			finally
			{
				Directory.Delete(Globals.CommonAppPath, true);
				Globals.CommonAppPath = oldPath;
				Globals.ProjectDefaults = new ProgramDefaults();
			}
		}

		[Fact]
		public void DisclaimerAndShortRegistrationDeclinedOrAcceptedLeaveTheProgramUnregistered()
		{
			// Declined and accepted, as the start's gate shows them: OK only on accept / complete.
			DialogResult result = DialogResult.None;
			Answer(() => result = new Disclaimer().ShowDialog(), f => Click(f, "Decline"));
			Assert.Equal(DialogResult.Cancel, result);
			Answer(() => result = new Disclaimer().ShowDialog(), f => Click(f, "I Accept"));
			Assert.Equal(DialogResult.OK, result);
			Answer(() => result = new ShortRegistration().ShowDialog(), f => Click(f, "Cancel"));
			Assert.Equal(DialogResult.Cancel, result);
			Answer(() => result = new ShortRegistration().ShowDialog(), f =>
			{
				TextBox[] boxes = Field<TextBox[]>(f, "detailBoxes");
				boxes[0].Text = "Ann";
				boxes[1].Text = "Ann's Heating";
				// Not complete yet: OK is not given.
				Click(f, "OK");
				Assert.True(f.Visible);
				boxes[2].Text = "ann@example.com";
				Click(f, "OK");
			});
			Assert.Equal(DialogResult.OK, result);

			// Help > Register: a declined disclaimer shows no registration; an accepted one does.
			MainProgramForm main = UninitializedForm();
			Answer(() => main.RegisterRadWorks(), f => { Assert.IsType<Disclaimer>(f); Click(f, "Decline"); });
			Answer(() => main.RegisterRadWorks(), f => Click(f, "I Accept"), f => { Assert.IsType<ShortRegistration>(f); Click(f, "Cancel"); });

			Assert.False(Globals.ProjectDefaults.IsProgramRegistered());
			Assert.NotEqual(1, Globals.ProjectDefaults.serialNumber);
		}

		[Fact]
		public void ZoneOptionsChangedAreKeptInTheZone()
		{
			Globals.CreateNewProject();
			Zone zone = new Zone();
			Globals.CurrentProject.ZoneList.Add(zone);
			Globals.CurrentSelectedZone = zone;
			MainProgramForm main = UninitializedForm();

			// Cancel keeps the zone as it was.
			Answer(() => Call(main, "menuItemViewZoneOptions_Click", main, EventArgs.Empty), f =>
			{
				Field<CheckBox>(f, "chkIncludeInReport").Checked = false;
				Assert.True(f.ClientRectangle.Contains(f.Controls.OfType<ListView>().Single().Bounds));
				ClickOnScreen(f, "Cancel");
			});
			Assert.True(zone.IncludeInReport);

			Answer(() => Call(main, "menuItemViewZoneOptions_Click", main, EventArgs.Empty), f =>
			{
				Field<CheckBox>(f, "chkIncludeInReport").Checked = false;
				Field<ComboBox>(f, "cmbGlycolType").SelectedIndex = (int)ASHRAE.GlycolType.Ethylene;
				Field<TextBox>(f, "txtPercentGlycol").Text = "thirty";
				ClickOnScreen(f, "OK");
				Assert.True(f.Visible);
				Field<TextBox>(f, "txtPercentGlycol").Text = "30";
				ClickOnScreen(f, "OK");
			});
			Assert.False(zone.IncludeInReport);
			Assert.Equal(ASHRAE.GlycolType.Ethylene, zone.GlycolType);
			Assert.Equal(30, zone.PercentGlycol);
		}
	}
}
