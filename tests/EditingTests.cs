/*
 * Tests the zone list's editing commands against the static state in Globals: the current project,
 * the selected zone and rooms, the copied items, the undo list and the binding sources. Tests that
 * edit build their project with StartProject, then call the commands in the order the windows do.
 * They check zone and room names, which zone or room ends up selected, and how many undo steps
 * each command leaves. Because all of this state is static and shared, a test that swaps a shared
 * table puts it back before it ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using RadiantWorksEquations;
using RadiantWorksObjects;
using RadiantWorksProcessing;
using Xunit;

namespace AlveVan.Tests
{
	/// <summary>
	/// The zone list's editing commands, called the way the main window and the zone list call
	/// them, on the selection they set.
	/// </summary>
	public class EditingTests
	{
		/// <summary>
		/// A new current project holding the named zones, each with a Kitchen and a Bath; the
		/// first zone is selected.
		/// </summary>
		static void StartProject(params string[] zoneNames)
		{
			// The zones are added straight to the new project's zone list rather than through
			// AddNewZone.
			Globals.CreateNewProject();
			foreach (string name in zoneNames)
				Globals.CurrentProject.ZoneList.Add(NewZone(name));
			// With no names there is no first zone to index, so the selection is set to null
			// instead.
			Globals.CurrentSelectedZone = zoneNames.Length > 0 ? Globals.CurrentProject.ZoneList[0] : null;
		}

		static Zone NewZone(string name)
		{
			Zone zone = new Zone();
			zone.ZoneName = name;
			foreach (string roomName in new[] { "Kitchen", "Bath" })
			{
				Room room = new Room();
				room.RoomName = roomName;
				// The back link matters: the tests check that clones and pastes point their rooms
				// at the new zone, not the source.
				room.ParentZone = zone;
				zone.RoomList.Add(room);
			}
			return zone;
		}

		static string[] ZoneNames()
		{
			return Globals.CurrentProject.ZoneList.Select(z => z.ZoneName).ToArray();
		}

		static string[] RoomNames(int zone)
		{
			return Globals.CurrentProject.ZoneList[zone].RoomList.Select(r => r.RoomName).ToArray();
		}

		static void SelectRoom(int zone, string roomName)
		{
			// This mirrors a click in the zone list: the zone is selected first, then exactly one
			// room, and any earlier room selection is replaced.
			Globals.CurrentSelectedZone = Globals.CurrentProject.ZoneList[zone];
			Globals.CurrentSelectedRooms.Clear();
			Globals.CurrentSelectedRooms.Add(Globals.CurrentSelectedZone.RoomList.First(r => r.RoomName == roomName));
		}

		/// <summary>
		/// The double-click handler of a template list (MainProgramForm.onixZLV_DoubleClick).
		/// </summary>
		static void AddTemplates(params Zone[] templates)
		{
			// One undo snapshot covers every template in the call, so a single UndoLastCommand
			// removes all the zones it added.
			Globals.AddCurrentStackToUndoList();
			foreach (Zone template in templates)
			{
				// The clone keeps the template untouched; the test checks that its name stays the
				// same and that its rooms are not shared.
				Zone newZone = (Zone)template.Clone();
				newZone.ZoneName = "Zone 1";
				int ctr = 1;
				// For the second template, "Zone 1" is taken, so ctr++ yields "Zone 1" again and
				// then "Zone 2", which is free.
				while (Globals.DuplicateZoneName(Globals.CurrentProject, newZone.ZoneName))
					newZone.ZoneName = "Zone " + ctr++;
				// The zone returned by AddNewZone becomes the selection, so the last template
				// added is the one left selected.
				Globals.CurrentSelectedZone = Globals.AddNewZone(newZone, Globals.GetNextValidZoneName(Globals.CurrentProject));
			}
		}

		[Fact]
		public void AddZonesFromTemplatesAndTheNewZoneDialogWithUniqueNames()
		{
			StartProject();
			Zone template = NewZone("Basement Slab");
			AddTemplates(template, template);
			Assert.Equal(new[] { "Zone 1", "Zone 2" }, ZoneNames());
			Assert.Same(Globals.CurrentProject.ZoneList[1], Globals.CurrentSelectedZone);
			Assert.NotSame(template.RoomList[0], Globals.CurrentSelectedZone.RoomList[0]);
			Assert.All(Globals.CurrentSelectedZone.RoomList, r => Assert.Same(Globals.CurrentSelectedZone, r.ParentZone));
			Assert.Equal("Basement Slab", template.ZoneName);

			// CreateNewZone_Dialog: the name offered, the duplicate check, then Create.
			string name = Globals.GetNextValidZoneName(Globals.CurrentProject);
			Assert.Equal("Zone 3", name);
			Assert.True(Globals.DuplicateZoneName(Globals.CurrentProject, "Zone 2"));
			// This overload selects the zone it creates and records its own undo step, as the two
			// undos below show.
			Globals.AddNewZone(ASHRAE.ApplicationType.Heating, ASHRAE.ConstructionType.Thin_Slab, ASHRAE.ProductType.Onix_5_8, name, 1);
			Zone created = Globals.CurrentSelectedZone;
			Assert.Equal("Zone 3", created.ZoneName);
			Assert.Equal(ASHRAE.ProductType.Onix_5_8, created.ProductType);
			Assert.Single(created.RoomList);

			Globals.UndoLastCommand();
			Assert.Equal(new[] { "Zone 1", "Zone 2" }, ZoneNames());
			Globals.UndoLastCommand();
			Assert.Empty(Globals.CurrentProject.ZoneList);
			Assert.Null(Globals.CurrentSelectedZone);
		}

		[Fact]
		public void CopyPasteAndCutRoomsThenUndo()
		{
			StartProject("Main", "Upstairs");
			SelectRoom(0, "Kitchen");
			Globals.CopySelected();
			// A left click on the other zone's list selects it with no rooms.
			Globals.CurrentSelectedZone = Globals.CurrentProject.ZoneList[1];
			Globals.CurrentSelectedRooms.Clear();
			// With no room selected, the copied room goes into the selected zone, and each paste
			// numbers it past the names already there: "Kitchen (1)", then "Kitchen (2)".
			Globals.PasteSelected();
			Globals.PasteSelected();
			Assert.Equal(new[] { "Kitchen", "Bath", "Kitchen (1)", "Kitchen (2)" }, RoomNames(1));
			Assert.Same(Globals.CurrentProject.ZoneList[1], ((Room)Globals.CurrentSelectedRooms[0]).ParentZone);
			Assert.NotSame(Globals.CurrentProject.ZoneList[0].RoomList[0], Globals.CurrentProject.ZoneList[1].RoomList[2]);

			// Cut (menuItem48_Click): copy, then delete the selected rooms.
			SelectRoom(0, "Bath");
			Globals.CopySelected();
			// Deleting leaves no room selected; the copy taken just before is what the later paste
			// puts back.
			Globals.DeleteCurrentRoom();
			Assert.Equal(new[] { "Kitchen" }, RoomNames(0));
			Assert.Empty(Globals.CurrentSelectedRooms);
			Globals.CurrentSelectedZone = Globals.CurrentProject.ZoneList[1];
			Globals.PasteSelected();
			Assert.Equal("Bath (1)", RoomNames(1).Last());

			// Four steps were recorded: the two pastes, the delete and the last paste. They are
			// undone newest first, and the copies themselves record nothing, so the list ends
			// empty.
			Globals.UndoLastCommand();
			Assert.Equal(4, RoomNames(1).Length);
			Globals.UndoLastCommand();
			Assert.Equal(new[] { "Kitchen", "Bath" }, RoomNames(0));
			Assert.Equal(4, RoomNames(1).Length);
			Globals.UndoLastCommand();
			Globals.UndoLastCommand();
			Assert.Equal(new[] { "Kitchen", "Bath" }, RoomNames(1));
			Assert.Empty(Globals.UndoList);
		}

		[Fact]
		public void CopyPasteAndCutAZoneThenUndo()
		{
			StartProject("Main", "Upstairs");
			// With a zone selected and no room, the whole zone is copied; the paste is appended
			// last as "Main (1)", selected, bound at position 2 and given its own rooms.
			Globals.CopySelected();
			Globals.PasteSelected();
			Assert.Equal(new[] { "Main", "Upstairs", "Main (1)" }, ZoneNames());
			Zone pasted = Globals.CurrentProject.ZoneList[2];
			Assert.Same(pasted, Globals.CurrentSelectedZone);
			Assert.Equal(2, Globals.ZoneBindingSource.Position);
			Assert.Same(pasted, pasted.RoomList[0].ParentZone);

			// Cut with no room selected: copy, then delete the zone.
			Globals.CurrentSelectedZone = Globals.CurrentProject.ZoneList[1];
			Globals.CopySelected();
			Globals.DeleteCurrentZone();
			Assert.Equal(new[] { "Main", "Main (1)" }, ZoneNames());
			// After the cut no zone called "Upstairs" remains, so the paste keeps the plain name.
			Globals.PasteSelected();
			Assert.Equal(new[] { "Main", "Main (1)", "Upstairs" }, ZoneNames());

			Globals.UndoLastCommand();
			Globals.UndoLastCommand();
			Assert.Equal(new[] { "Main", "Upstairs", "Main (1)" }, ZoneNames());
		}

		[Fact]
		public void DeleteZonesDownToNoneAndUndoKeepsTheFileName()
		{
			StartProject("A", "B", "C");
			Globals.CurrentSelectedZone = Globals.CurrentProject.ZoneList[1];
			// Deleting selects the zone that now takes its place ("C"); deleting the last zone
			// falls back to the one before it ("A").
			Globals.DeleteCurrentZone();
			Assert.Equal(new[] { "A", "C" }, ZoneNames());
			Assert.Equal("C", Globals.CurrentSelectedZone.ZoneName);
			Globals.DeleteCurrentZone();
			Assert.Equal("A", Globals.CurrentSelectedZone.ZoneName);
			Globals.DeleteCurrentZone();
			Assert.Empty(Globals.CurrentProject.ZoneList);
			Assert.Null(Globals.CurrentSelectedZone);

			// The file name is set after the deletes, and undo keeps it while rebinding both
			// binding sources to the restored project.
			Globals.CurrentProject.FileName = "saved.avp";
			Globals.UndoLastCommand();
			Assert.Equal(new[] { "A" }, ZoneNames());
			Assert.Equal("saved.avp", Globals.CurrentProject.FileName);
			Assert.Same(Globals.CurrentProject, Globals.ProjectBindingSource.DataSource);
			Assert.Same(Globals.CurrentProject.ZoneList, Globals.ZoneBindingSource.DataSource);
			Assert.Same(Globals.CurrentProject.ZoneList[0], Globals.CurrentSelectedZone);
			// Three deletes made three steps; one was undone, so two remain.
			Assert.Equal(2, Globals.UndoList.Count);
		}

		[Fact]
		public void MoveZoneUpAndDownThenUndo()
		{
			StartProject("A", "B", "C");
			// Moving the first zone up changes nothing and records no undo step.
			Globals.MoveZoneUp();
			Assert.Equal(new[] { "A", "B", "C" }, ZoneNames());
			Assert.Empty(Globals.UndoList);
			// The selection follows the moved zone, so "A" goes from index 0 to 2 and the binding
			// position follows it.
			Globals.MoveZoneDown();
			Globals.MoveZoneDown();
			Assert.Equal(new[] { "B", "C", "A" }, ZoneNames());
			Assert.Equal(2, Globals.ZoneBindingSource.Position);
			// Down from the last place leaves the order as it is; the undo below returns to "B",
			// "C", "A" with "A" selected.
			Globals.MoveZoneDown();
			Globals.MoveZoneUp();
			Assert.Equal(new[] { "B", "A", "C" }, ZoneNames());

			Globals.UndoLastCommand();
			Assert.Equal(new[] { "B", "C", "A" }, ZoneNames());
			Assert.Equal("A", Globals.CurrentSelectedZone.ZoneName);
		}

		[Fact]
		public void CommandsWithNothingSelectedTellWhyOrDoNothing()
		{
			StartProject("A");
			Globals.CurrentSelectedZone = null;
			// Each command refuses with a message naming what is missing, and none of them records
			// an undo step.
			Assert.Contains("no zone is selected", Assert.Throws<Exception>(() => Globals.DeleteCurrentZone()).Message);
			Assert.Contains("no room is selected", Assert.Throws<Exception>(() => Globals.DeleteCurrentRoom()).Message);
			Assert.Contains("no zone is selected", Assert.Throws<Exception>(() => Globals.MoveZoneUp()).Message);
			Assert.Contains("no zone is selected", Assert.Throws<Exception>(() => Globals.MoveZoneDown()).Message);
			Assert.Empty(Globals.UndoList);

			// Rooms copied, but no zone to paste them into; undo with nothing to undo.
			SelectRoom(0, "Bath");
			Globals.CopySelected();
			Globals.CurrentSelectedZone = null;
			// A paste with no zone selected leaves the rooms unchanged, and undoing with an empty
			// list does nothing.
			Globals.PasteSelected();
			Globals.UndoLastCommand();
			Assert.Equal(new[] { "Kitchen", "Bath" }, RoomNames(0));
			Assert.Empty(Globals.UndoList);
		}

		[Fact]
		public void KeysNormalizedAndCarpetLayersFound()
		{
			SortedList list = new SortedList { { 3, "c" }, { 0, "a" }, { 7, "d" } };
			// Keys are renumbered from 0 in the order of the old keys: 0, 3, 7 become 0, 1, 2, and
			// the values keep that order ("a", "c", "d").
			SortedList keyed = Globals.NormalizeKeys(list);
			Assert.Equal(new object[] { 0, 1, 2 }, keyed.Keys.Cast<object>().ToArray());
			Assert.Equal(new object[] { "a", "c", "d" }, keyed.Values.Cast<object>().ToArray());

			string[,] saved = Globals.SampleFloorCoverings;
			// The fourth column marks a carpet layer; a name not in the table counts as no carpet.
			// The shared table is restored in finally.
			Globals.SampleFloorCoverings = new[,] { { "Plush Carpet", "2.1", "0.9", "true" }, { "Ceramic Tile", "0.1", "0.9", "false" } };
			try
			{
				Assert.True(Globals.IsCarpetLayer("Plush Carpet"));
				Assert.False(Globals.IsCarpetLayer("Ceramic Tile"));
				Assert.False(Globals.IsCarpetLayer("Unknown"));
			}
			finally
			{
				Globals.SampleFloorCoverings = saved;
			}
		}
	}
}
