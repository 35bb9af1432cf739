namespace RadiantWorksProcessing
{
    using RadiantWorksEquations;
    using RadiantWorksObjects;
    using System;
    using System.Collections;

    /// <summary>
    /// The editing commands of the zone list: adding zones, copying, pasting, deleting and moving
    /// zones and rooms, and undo; and the tables the heat-loss dialog offers. Each command that
    /// changes the project pushes a copy of it on UndoList first, except AddNewZone(zone, name),
    /// whose callers push one copy before adding a whole selection of templates.
    /// </summary>
    public static partial class Globals
    {
        /// <summary>
        /// Copies of the current project taken before each change, the latest last. The main
        /// window takes a non-empty list as a project with edits worth saving.
        /// </summary>
        public static ArrayList UndoList = new ArrayList();

        /// <summary>
        /// The window added last in the heat-loss dialog, offered again by row 0 of AvailableWindows.
        /// </summary>
        public static HeatLossEntity MostRecentWindow;

        /// <summary>
        /// Windows (and skylights): name, R-value, infiltration, frame infiltration, width and
        /// length. Row 0 repeats the last window added, row 1 is the default window of the
        /// program defaults; the heat-loss dialog reads neither row's values. The program names
        /// no other window.
        /// </summary>
        public static string[,] AvailableWindows = {
            { "Last Window Used", "", "", "", "", "" },
            { "Default Window", "", "", "", "", "" } };

        /// <summary>
        /// The names the heat-loss dialog offers for walls, doors and ceilings; their values are
        /// typed in the dialog.
        /// </summary>
        public static string[,] AvailableWalls = { { "Exterior Wall" } };

        public static string[,] AvailableDoors = { { "Exterior Door" } };

        public static string[,] AvailableCeilings = { { "Ceiling" } };

        // What CopySelected took: copies of rooms, or a copy of one zone.
        private static ArrayList copiedRooms = new ArrayList();
        private static Zone copiedZone;

        /// <summary>
        /// Adds the zone under the given name to the current project and returns it; the callers
        /// pass a copy of a template.
        /// </summary>
        public static Zone AddNewZone(Zone zone, string name)
        {
            zone.ZoneName = name;
            foreach (Room room in zone.RoomList)
                room.ParentZone = zone;
            CurrentProject.ZoneList.Add(zone);
            ZoneBindingSource.ResetBindings(false);
            return zone;
        }

        /// <summary>
        /// Adds a new zone of the given kinds holding count new rooms, in the project's units, and
        /// selects it.
        /// </summary>
        public static Zone AddNewZone(ASHRAE.ApplicationType applicationType, ASHRAE.ConstructionType constructionType, ASHRAE.ProductType productType, string name, int count)
        {
            AddCurrentStackToUndoList();
            Zone zone = new Zone();
            zone.ApplicationType = applicationType;
            zone.ConstructionType = constructionType;
            zone.ProductType = productType;
            for (int i = 1; i <= count; i++)
            {
                Room room = new Room();
                room.RoomName = "Room " + i;
                zone.RoomList.Add(room);
            }
            if (CurrentProject.ProjectUnits == ASHRAE.Units.Metric)
                zone.ConvertToMetric();
            CurrentSelectedRooms.Clear();
            SelectZone(CurrentProject.ZoneList.IndexOf(AddNewZone(zone, name)));
            return zone;
        }

        /// <summary>
        /// The first of "Zone 1", "Zone 2" ... the project does not hold.
        /// </summary>
        public static string GetNextValidZoneName(Project project)
        {
            int n = 1;
            while (DuplicateZoneName(project, "Zone " + n))
                n++;
            return "Zone " + n;
        }

        public static bool DuplicateZoneName(Project project, string name)
        {
            foreach (Zone zone in project.ZoneList)
                if (zone.ZoneName == name)
                    return true;
            return false;
        }

        public static bool DuplicateRoomName(Zone zone, string name)
        {
            foreach (Room room in zone.RoomList)
                if (room.RoomName == name)
                    return true;
            return false;
        }

        /// <summary>
        /// Removes the selected zone; the zone after it (or else before it) becomes the selection.
        /// The last zone may go too: a project starts with none.
        /// </summary>
        public static void DeleteCurrentZone()
        {
            int index = CurrentProject.ZoneList.IndexOf(CurrentSelectedZone);
            if (index < 0)
                throw new Exception("Cannot delete zone: no zone is selected.");
            AddCurrentStackToUndoList();
            CurrentProject.ZoneList.RemoveAt(index);
            CurrentSelectedRooms.Clear();
            SelectZone(Math.Min(index, CurrentProject.ZoneList.Count - 1));
        }

        /// <summary>
        /// Removes the selected rooms from their zones.
        /// </summary>
        public static void DeleteCurrentRoom()
        {
            if (CurrentSelectedRooms.Count == 0)
                throw new Exception("Cannot delete room: no room is selected.");
            AddCurrentStackToUndoList();
            foreach (Room room in CurrentSelectedRooms)
                foreach (Zone zone in CurrentProject.ZoneList)
                    zone.RoomList.Remove(room);
            CurrentSelectedRooms.Clear();
        }

        public static void MoveZoneUp()
        {
            MoveZone(-1);
        }

        public static void MoveZoneDown()
        {
            MoveZone(1);
        }

        /// <summary>
        /// Moves the selected zone one place in the list; at either end it stays.
        /// </summary>
        private static void MoveZone(int step)
        {
            int index = CurrentProject.ZoneList.IndexOf(CurrentSelectedZone);
            if (index < 0)
                throw new Exception("Cannot move zone: no zone is selected.");
            if (index + step < 0 || index + step >= CurrentProject.ZoneList.Count)
                return;
            AddCurrentStackToUndoList();
            CurrentProject.ZoneList.RemoveAt(index);
            CurrentProject.ZoneList.Insert(index + step, CurrentSelectedZone);
            SelectZone(index + step);
        }

        /// <summary>
        /// Copies the selected rooms or, with none selected, the selected zone for PasteSelected.
        /// With nothing selected what was copied before stays.
        /// </summary>
        public static void CopySelected()
        {
            if (CurrentSelectedRooms.Count > 0)
            {
                copiedZone = null;
                copiedRooms.Clear();
                foreach (Room room in CurrentSelectedRooms)
                    copiedRooms.Add(room.Clone());
            }
            else if (CurrentSelectedZone != null)
            {
                copiedRooms.Clear();
                copiedZone = (Zone)CurrentSelectedZone.Clone();
            }
        }

        /// <summary>
        /// Pastes copied rooms into the selected zone, or a copied zone into the project, and
        /// selects what was pasted. A name already taken gets " (1)", " (2)" ... appended.
        /// Without anything copied, or rooms copied and no zone selected, nothing happens.
        /// </summary>
        public static void PasteSelected()
        {
            if (copiedZone != null)
            {
                AddCurrentStackToUndoList();
                Zone zone = (Zone)copiedZone.Clone();
                string name = zone.ZoneName;
                for (int n = 1; DuplicateZoneName(CurrentProject, name); n++)
                    name = zone.ZoneName + " (" + n + ")";
                CurrentSelectedRooms.Clear();
                SelectZone(CurrentProject.ZoneList.IndexOf(AddNewZone(zone, name)));
            }
            else if (copiedRooms.Count > 0 && CurrentSelectedZone != null)
            {
                AddCurrentStackToUndoList();
                CurrentSelectedRooms.Clear();
                foreach (Room copiedRoom in copiedRooms)
                {
                    Room room = (Room)copiedRoom.Clone();
                    for (int n = 1; DuplicateRoomName(CurrentSelectedZone, room.RoomName); n++)
                        room.RoomName = copiedRoom.RoomName + " (" + n + ")";
                    room.ParentZone = CurrentSelectedZone;
                    CurrentSelectedZone.RoomList.Add(room);
                    CurrentSelectedRooms.Add(room);
                }
            }
        }

        public static void AddCurrentStackToUndoList()
        {
            UndoList.Add(CurrentProject.Clone());
        }

        /// <summary>
        /// Puts back the project as it was before the last change, under the current file name,
        /// with the zone of the same name selected (else the first). Without a change, nothing
        /// happens.
        /// </summary>
        public static void UndoLastCommand()
        {
            if (UndoList.Count == 0)
                return;
            Project project = (Project)UndoList[UndoList.Count - 1];
            UndoList.RemoveAt(UndoList.Count - 1);
            project.FileName = CurrentProject.FileName;
            string zoneName = CurrentSelectedZone == null ? null : CurrentSelectedZone.ZoneName;
            CurrentProject = project;
            ProjectBindingSource.DataSource = project;
            ZoneBindingSource.DataSource = project.ZoneList;
            CurrentSelectedRooms.Clear();
            SelectZone(Math.Max(0, project.ZoneList.FindIndex(z => z.ZoneName == zoneName)));
        }

        /// <summary>
        /// Makes the zone at the index of the current project's list the selection, in
        /// ZoneBindingSource too; past the list's end there is none.
        /// </summary>
        private static void SelectZone(int index)
        {
            ZoneBindingSource.ResetBindings(false);
            if (index < 0 || index >= CurrentProject.ZoneList.Count)
            {
                CurrentSelectedZone = null;
                return;
            }
            CurrentSelectedZone = CurrentProject.ZoneList[index];
            ZoneBindingSource.Position = index;
        }

        /// <summary>
        /// Returns a new list keyed 0, 1, 2 ... in the original key order, keeping the values; an
        /// empty list gives an empty list.
        /// </summary>
        public static SortedList NormalizeKeys(SortedList sortedList)
        {
            SortedList normalized = new SortedList();
            int i = 0;
            foreach (DictionaryEntry entry in sortedList)
            {
                normalized.Add(i, entry.Value);
                i++;
            }
            return normalized;
        }

        /// <summary>
        /// Whether the sample floor covering of that name is carpet; an unknown name is not.
        /// </summary>
        public static bool IsCarpetLayer(string name)
        {
            for (int i = 0; i <= SampleFloorCoverings.GetUpperBound(0); i++)
                if (SampleFloorCoverings[i, 0] == name)
                    return Convert.ToBoolean(SampleFloorCoverings[i, 3]);
            return false;
        }
    }
}
