/*
 * Drives the materials screens through their private fields and handlers, reached by reflection:
 * the catalogue browser and its text search, the project materials list with the Hydronex chooser,
 * the custom dealer parts pricing form and the price update of the main menu. The catalogue
 * control is built once, on first use, kept in a static field and shown in a form, so the tests
 * share it and set its page themselves. Most tests start from NewProject, which reloads the
 * materials data from the program folder and empties the custom dealer parts before making a
 * project.
 */
using System;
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
	/// The catalogue, project materials, custom parts and pricing screens. The catalogue is built
	/// once (its 1681 tiles) and shown in a form for all the tests.
	/// </summary>
	public class MaterialsScreensTests
	{
		/// <summary>
		/// Instance members of either visibility, so the helpers below reach private fields and
		/// handlers by name.
		/// </summary>
		const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
		/// <summary>
		/// Shared by the tests and never disposed; null until the first Catalog call builds it.
		/// </summary>
		static MaterialsControl catalog;

		static T Field<T>(object target, string field)
		{
			return (T)target.GetType().GetField(field, Any).GetValue(target);
		}

		static void Call(object target, string method, params object[] args)
		{
			target.GetType().GetMethod(method, Any).Invoke(target, args);
		}

		/// <summary>
		/// The custom dealer parts table is emptied after the project is made, so rows added by an
		/// earlier test don't show in this one's lists.
		/// </summary>
		static Project NewProject()
		{
			Globals.ProgramPath = AppDomain.CurrentDomain.BaseDirectory;
			Globals.PopulateMaterialsDataSet();
			Globals.CreateNewProject();
			Globals.MaterialsDataSet.RadProCustomDealerParts.Clear();
			return Globals.CurrentProject;
		}

		/// <summary>
		/// A project is made before the control, which is then shown in an 800 by 500 form so its
		/// tiles are laid out.
		/// </summary>
		static MaterialsControl Catalog()
		{
			if (catalog == null)
			{
				NewProject();
				Form form = new Form();
				catalog = new MaterialsControl();
				catalog.Size = new System.Drawing.Size(800, 500);
				form.Controls.Add(catalog);
				form.Show();
			}
			return catalog;
		}

		/// <summary>
		/// The cast assumes the pnlCatalog panel holds catalogue tiles only.
		/// </summary>
		static CatalogItemControl[] Tiles()
		{
			return Field<Panel>(Catalog(), "pnlCatalog").Controls.Cast<CatalogItemControl>().ToArray();
		}

		static string[] Names()
		{
			return Tiles().Select(t => t.GetItemName()).ToArray();
		}

		/// <summary>
		/// Raises mouse up on the tile's picture, as a click on it would; the point 5,5 lies inside
		/// the picture.
		/// </summary>
		static void Open(CatalogItemControl tile)
		{
			Call(Field<PictureBox>(tile, "ItemPictureBox"), "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
		}

		/// <summary>
		/// Each row as the texts of its subitems, read by the tests as quantity, number,
		/// description and price, e.g. {"3", "D-100", "Dealer valve", "12.50"}.
		/// </summary>
		static string[][] Lines(MechanicalRoomSolutionsForm form)
		{
			return Field<ListView>(form, "materialsList").Items.Cast<ListViewItem>()
				.Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray();
		}

		[Fact]
		public void CatalogueBrowsedIntoACategoryAndBack()
		{
			MaterialsControl control = Catalog();
			// The page is set first because the shared catalogue keeps whatever page an earlier
			// test left it on.
			control.SetPageType(MaterialsControl.PageType.Main);
			Assert.Equal(13, Tiles().Length);
			Assert.Equal(new[] { "Onix", "PEX", "PEXAL" }, Names().Take(3));

			// Tiles()[1] is PEX on the main page; its second subpage, PEXRings, is opened next.
			Open(Tiles()[1]);
			Assert.Equal(new[] { "PEXTubing", "PEXRings", "PEXFittings" }, Names());
			Open(Tiles()[1]);
			CatalogItemControl ring = Tiles()[0];
			Assert.Equal(18, Tiles().Length);
			Assert.All(Names(), name => Assert.Equal("PEXRings", name));
			Assert.StartsWith("Order #: ", Field<Label>(ring, "lblOrderNumber").Text);
			Assert.NotNull(Field<PictureBox>(ring, "ItemPictureBox").Image);

			// Back goes one page at a time: rings to PEX, then PEX to the main page.
			Button back = Field<Button>(control, "btnBack");
			back.PerformClick();
			Assert.Equal(new[] { "PEXTubing", "PEXRings", "PEXFittings" }, Names());
			back.PerformClick();
			Assert.Equal(13, Tiles().Length);
			// The electric line's key is spelled otherwise than its page, and opens that page.
			Open(Tiles()[11]);
			Assert.Equal(5, Tiles().Length);
		}

		[Fact]
		public void CatalogueSearchedByText()
		{
			MaterialsControl control = Catalog();
			TextBox text = Field<TextBox>(control, "txtSearch");
			Button find = Field<Button>(control, "btnOrderSearch");
			Label results = Field<Label>(control, "lblResults");

			// Lower case "pexrings" still finds the 18 PEXRings tiles, so the search ignores case.
			text.Text = "pexrings";
			find.PerformClick();
			Assert.Equal("18 items found.", results.Text);
			Assert.All(Names(), name => Assert.Equal("PEXRings", name));
			CatalogItemControl[] found = Tiles();
			text.Text = "PEX";
			// More than 100 hits shows no tiles at all, only the message.
			find.PerformClick();
			Assert.Equal("More than 100 items found.  Please narrow search.", results.Text);
			Assert.Empty(Tiles());
			// The next search releases the results shown before.
			Assert.All(found, tile => Assert.True(tile.IsDisposed));
			text.Text = "no such part";
			find.PerformClick();
			Assert.Equal("0 items found.", results.Text);
			Assert.Empty(Tiles());
		}

		[Fact]
		public void QuantityOfAPartIsInTheProjectMaterials()
		{
			MaterialsControl control = Catalog();
			Project project = NewProject();
			control.SetPageType(MaterialsControl.PageType.PEXRings);
			CatalogItemControl ring = Tiles()[0];
			// Substring(9) drops the nine characters of "Order #: ", leaving the order number.
			string number = Field<Label>(ring, "lblOrderNumber").Text.Substring(9);
			// Typing a quantity in the tile is enough to put the part in the project materials.
			Field<TextBox>(ring, "txtQuantity").Text = "3";

			Material material = (Material)Assert.Single(project.Materials.Values);
			Assert.Equal(number, material.QADNumber);
			Assert.Equal(3, material.Quantity);
			using (MechanicalRoomSolutionsForm form = new MechanicalRoomSolutionsForm())
				Assert.Equal(new[] { "3", number, "PEXRings", "0.00" }, Lines(form).Single());

			// Another project's catalogue shows none of this one's quantities.
			NewProject();
			// The same tile object is reused after the page reloads; its quantity box now reads
			// empty for the new project.
			control.SetPageType(MaterialsControl.PageType.PEXRings);
			Assert.Equal("", Field<TextBox>(ring, "txtQuantity").Text);
		}

		[Fact]
		public void ProjectMaterialsOfZonesAndTheHydronexChoice()
		{
			// One room with a heated area of 400 and a tube spacing of 9 is enough for the list to
			// derive tubing, a manifold, fasteners and a fitting.
			Project project = NewProject();
			Zone zone = new Zone();
			zone.ProductType = ASHRAE.ProductType.RadiantPEX_1_2;
			Room room = new Room();
			room.HeatedArea = 400;
			room.TubeSpacing = 9;
			room.ParentZone = zone;
			zone.RoomList.Add(room);
			project.ZoneList.Add(zone);
			using (MechanicalRoomSolutionsForm form = new MechanicalRoomSolutionsForm())
			{
				form.Show();
				string[] described = Lines(form).Select(l => l[2]).ToArray();
				Assert.Contains(described, d => d.StartsWith("1/2\" RadiantPEX, ") && d.EndsWith(" ft coil"));
				Assert.Contains(described, d => d.StartsWith("Stainless Steel Manifold, "));
				Assert.Contains(described, d => d.StartsWith("Tube fasteners for 1/2\" RadiantPEX"));
				Assert.Contains("1/2\" RadiantPEX manifold fitting", described);
				Assert.Empty(project.VolatileMaterials);

				HydronexChooserControl chooser = Field<HydronexChooserControl>(form, "chooser");
				Assert.Equal("Manual", Field<Label>(chooser, "lblSuggestedPrimary").Text);
				Assert.Equal("Injection", Field<Label>(chooser, "lblSuggestedSecondary").Text);
				CheckBox quote = Field<CheckBox>(chooser, "chkQuoteHydronex");
				CheckBox primary = Field<CheckBox>(chooser, "chkIncludePrimary");
				// Both boxes are checked before the primary panel line is looked for.
				quote.Checked = true;
				primary.Checked = true;
				Assert.True(project.HydronexQuoter.includeHydronex);
				Assert.Contains(Lines(form), l => l[2] == "Hydronex primary panel Manual, Standard Boiler, Standard Circulator");
				// The two boxes keep their own flags.
				primary.Checked = false;
				Assert.True(quote.Checked);
				Assert.True(project.HydronexQuoter.includeHydronex);
				Assert.False(project.HydronexQuoter.includePrimaryPanel);
				Assert.DoesNotContain(Lines(form), l => l[2].StartsWith("Hydronex primary panel"));

				// Choosing mixing valves clears secondaryInjection and changes the suggested
				// secondary to match.
				Field<RadioButton>(chooser, "rdoMixValves").Checked = true;
				Assert.False(project.HydronexQuoter.secondaryInjection);
				Assert.Equal("Mixing Valve", Field<Label>(chooser, "lblSuggestedSecondary").Text);

				// High temp zones typed as no number are not taken when another setting changes.
				Field<CheckBox>(chooser, "chkHighTempZones").Checked = true;
				ComboBox zones = Field<ComboBox>(chooser, "cmbNumZones"), flow = Field<ComboBox>(chooser, "cmbTotalFlow");
				zones.Text = "two";
				flow.Text = "lots";
				// Changing the reset box takes the other settings again, and both combo boxes come
				// back as 1, the value numHighTempZones holds.
				Field<CheckBox>(chooser, "chkReset").Checked = true;
				Assert.True(project.HydronexQuoter.outdoorReset);
				Assert.Equal(1, project.HydronexQuoter.numHighTempZones);
				Assert.Equal("1", zones.Text);
				Assert.Equal("1", flow.Text);
			}
		}

		[Fact]
		public void CustomPartWithItsPriceInTheProjectMaterials()
		{
			NewProject();
			// A fresh folder under the temp path, so the CustomDealerParts.txt written on closing
			// belongs to this test alone.
			Globals.CommonAppPath = Path.Combine(Path.GetTempPath(), "alvevan-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Globals.CommonAppPath);
			Globals.AddProjectMaterials("0650375", 2);
			using (CustomPricingForm pricing = new CustomPricingForm())
			{
				pricing.Show();
				// The row's 0 does not appear in the saved line, which holds number, price and
				// description separated by tabs.
				Globals.MaterialsDataSet.RadProCustomDealerParts.Rows.Add("D-100", 0, 12.5, "Dealer valve");
				DataGridView grid = Field<DataGridView>(pricing, "partsGrid");
				// Close follows the quantity edit; the dealer parts file is read only after it.
				grid.Rows[0].Cells["Quantity"].Value = 3;
				pricing.Close();
			}
			Assert.Contains("D-100\t12.5\tDealer valve", File.ReadAllLines(Path.Combine(Globals.CommonAppPath, "CustomDealerParts.txt")));
			using (MechanicalRoomSolutionsForm form = new MechanicalRoomSolutionsForm())
			{
				Assert.Equal(new[] { "3", "D-100", "Dealer valve", "12.50" }, Lines(form).Last());
				// 3 times 12.50 is 37.50, the whole total.
				Assert.Equal("Total: 37.50", Field<Label>(form, "lblTotal").Text);
			}
			Globals.MaterialsDataSet.RadProCustomDealerParts.Clear();
		}

		[Fact]
		public void UpdatePricingFromThePriceFile()
		{
			// A program folder of its own holds a catalogue of two parts, so the update is checked
			// against known rows.
			string program = Path.Combine(Path.GetTempPath(), "alvevan-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(program, "Data"));
			File.WriteAllText(Path.Combine(program, "Data", "Catalog.txt"), "QADNumber\tPage\n0650375\tWaterPEXTubing\n0650377\tWaterPEXTubing\n");
			Globals.ProgramPath = program;
			Globals.PopulateMaterialsDataSet();
			Globals.CreateNewProject();
			Globals.AddProjectMaterials("0650375", 2);
			// The price file lists only the first part; the second keeps a price of 0 after the
			// update.
			File.WriteAllText(Path.Combine(program, "Data", "Prices.txt"), "QADNumber\tPage\tPrice\n0650375\tWaterPEXTubing\t41.5\n");

			// The menu handler runs on an uninitialized form, and its finalizer is suppressed so
			// it never runs on the unset fields.
			MainProgramForm main = (MainProgramForm)FormatterServices.GetUninitializedObject(typeof(MainProgramForm));
			GC.SuppressFinalize(main);
			Call(main, "menuItem23_Click_1", main, EventArgs.Empty);

			// The new price reaches both the project's materials and the catalogue table.
			Assert.Equal(41.5, ((Material)Globals.CurrentProject.Materials[0]).UnitPrice);
			Assert.Equal(41.5, Globals.MaterialsDataSet.Catalog.Rows[0]["Price"]);
			Assert.Equal(0.0, Globals.MaterialsDataSet.Catalog.Rows[1]["Price"]);
		}
	}
}
