namespace RadiantWorksProcessing
{
    using RadiantWorksEquations;
    using RadiantWorksObjects;
    using System;
    using System.Collections;

    /// <summary>
    /// SKELETON (issue 8): adding, copying, pasting, deleting and moving zones and rooms, undo,
    /// and the heat-loss tables.
    /// </summary>
    public static partial class Globals
    {
        public static ArrayList UndoList = new ArrayList();
        public static HeatLossEntity MostRecentWindow;
        public static string[,] AvailableWindows = new string[0, 6];
        public static string[,] AvailableWalls = new string[0, 6];
        public static string[,] AvailableDoors = new string[0, 6];
        public static string[,] AvailableCeilings = new string[0, 6];

        public static Zone AddNewZone(Zone zone, string name) { throw new NotImplementedException(); }
        public static Zone AddNewZone(ASHRAE.ApplicationType applicationType, ASHRAE.ConstructionType constructionType, ASHRAE.ProductType productType, string name, int count) { throw new NotImplementedException(); }
        public static string GetNextValidZoneName(Project project) { throw new NotImplementedException(); }
        public static bool DuplicateZoneName(Project project, string name) { throw new NotImplementedException(); }
        public static bool DuplicateRoomName(Zone zone, string name) { throw new NotImplementedException(); }
        public static void DeleteCurrentZone() { throw new NotImplementedException(); }
        public static void DeleteCurrentRoom() { throw new NotImplementedException(); }
        public static void MoveZoneUp() { throw new NotImplementedException(); }
        public static void MoveZoneDown() { throw new NotImplementedException(); }
        public static void CopySelected() { throw new NotImplementedException(); }
        public static void PasteSelected() { throw new NotImplementedException(); }
        public static void AddCurrentStackToUndoList() { throw new NotImplementedException(); }
        public static void UndoLastCommand() { throw new NotImplementedException(); }
        public static SortedList NormalizeKeys(SortedList sortedList) { throw new NotImplementedException(); }
        public static bool IsCarpetLayer(string name) { throw new NotImplementedException(); }
    }
}
