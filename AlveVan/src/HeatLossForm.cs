/*
 * Edits, in a dialog, the heat-loss parts of the first selected room: its walls with their windows
 * and doors, a single ceiling with a single skylight, and the fixed leakage sources, ACH and CFM,
 * shielding, stories and ceiling height it shows. The constructor fills the combos from the
 * Globals catalogs and loads the room's values into the boxes. It then wires the box events and
 * selects the first wall, whose selection handler sets currentWall and fills the window and door
 * lists. The wall, window, door, ceiling and skylight boxes share one cycle: Enter saves the text
 * in oldValue, and Validating checks it and puts oldValue back on failure. Validated then writes
 * the value into the matching entity, numeric edits also call UpdateACH, and Return triggers
 * validation. Entities are found again by the name a list or box shows plus their description, so
 * CheckName keeps typed names unique within a kind.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using System.Collections;
using Microsoft.Win32;
using RadiantWorksObjects;
using RadiantWorksProcessing;
using StringParser;

namespace AlveVan
{
    public partial class HeatLossForm : Form
    {
        // The first selected room: its walls (with their windows and doors), ceiling and skylight
        // are shown and edited here.
        private Room targetRoom;
        // The wall selected in lstWalls, whose windows and doors are listed.
        private HeatLossEntity currentWall;
        // True while ACH and CFM are typed rather than worked out (Room.ACHCFMLocked).
        private bool achCfmLocked;
        // The text a box held on Enter, put back when its new text is refused.
        private string oldValue;

        /// <summary>
        /// The heat-loss and infiltration dialog of Globals.CurrentSelectedRooms, which must hold
        /// at least one room.
        /// </summary>
        public HeatLossForm()
        {
            // Item 0 must be a Room or the cast throws. All later edits go to this one object,
            // even when several rooms are selected, so the other rooms are not changed by the
            // wall, window, door, ceiling or skylight boxes.
            targetRoom = (Room)Globals.CurrentSelectedRooms[0];
            // currentWall stays null until a wall row is selected. The add buttons, SelectedWindow
            // and SelectedDoor test it before touching a wall's children.
            currentWall = null;
            oldValue = "";
            // InitializeComponent has to run before anything else here, because every later step
            // reads, fills or wires the designer's controls.
            InitializeComponent();
            // targetRoom must already be set when this runs, because the leakage totals,
            // shielding, stories and ceiling height are read from it while the controls are
            // filled.
            SetupListsAndValues();
            // Wires the edit cycle of each box. Nothing typed is written back to the room until
            // the user leaves a box or presses Return in it.
            SetupTextBoxes();
            // Attached only now: showing room 0's shielding above must not copy it to the other
            // selected rooms.
            cmbShielding.SelectedIndexChanged += new EventHandler(cmbShielding_SelectedIndexChanged);
            // Lists the room's walls by name. With no walls the list stays empty, no selection
            // happens below, and currentWall stays null, so window and door buttons do nothing.
            RefreshWallList();
            if (lstWalls.Items.Count > 0)
            {
                // Setting the index raises lstWalls_SelectedIndexChanged, which was attached in
                // SetupListsAndValues. It makes this wall current and fills its boxes and its
                // window and door lists.
                lstWalls.SelectedIndex = 0;
            }
            // Only shows the ceiling and skylight and never creates them: GetCeiling(false) and
            // GetSkylight(false) return null when missing, and ShowEntity then shows a fresh
            // entity's values.
            SetCeilingValues();
        }

        /// <summary>
        /// Relies on Globals.CurrentSelectedRooms holding at least one Room, because index 0 is
        /// read without a check. Every Available* table must have at least one row, or setting
        /// SelectedIndex = 0 throws.
        /// </summary>
        private void SetupListsAndValues()
        {
            // GetUpperBound(0) is the last row index, so the inclusive loop adds one name per row;
            // a 5-row table gives i from 0 to 4 and five items.
            cmbWindows.Items.Clear();
            // Column 0 of each catalog row is the name shown in the list. The combo index
            // therefore lines up with the table row, and AddWindow depends on that when it reads
            // the other columns.
            for (int i = 0; i <= Globals.AvailableWindows.GetUpperBound(0); i++)
            {
                cmbWindows.Items.Add(Globals.AvailableWindows[i, 0]);
            }
            // Row 0 becomes combo index 0. AddWindow treats indexes 0 and 1 specially and reads no
            // numeric columns for them, so only rows 2 and up supply sizes and rates.
            cmbWindows.SelectedIndex = 0;

            // The handler is added every time this method runs, so calling it more than once makes
            // the selection handler fire more than once.
            lstWindows.SelectedIndexChanged += new EventHandler(lstWindows_SelectedIndexChanged);


            cmbWalls.Items.Clear();
            for (int i = 0; i <= Globals.AvailableWalls.GetUpperBound(0); i++)
            {
                cmbWalls.Items.Add(Globals.AvailableWalls[i, 0]);
            }
            cmbWalls.SelectedIndex = 0;

            // This handler must be attached before the constructor selects the first wall, or
            // currentWall would stay null and the window and door lists would stay empty.
            lstWalls.SelectedIndexChanged += new EventHandler(lstWalls_SelectedIndexChanged);

            cmbDoors.Items.Clear();
            for (int i = 0; i <= Globals.AvailableDoors.GetUpperBound(0); i++)
            {
                cmbDoors.Items.Add(Globals.AvailableDoors[i, 0]);
            }
            cmbDoors.SelectedIndex = 0;

            cmbCeiling.Items.Clear();
            for (int i = 0; i <= Globals.AvailableCeilings.GetUpperBound(0); i++)
            {
                cmbCeiling.Items.Add(Globals.AvailableCeilings[i, 0]);
            }
            // cmbCeiling's text is used as the name when GetCeiling(true) has to create a ceiling,
            // so the row selected here decides that name.
            cmbCeiling.SelectedIndex = 0;

            cmbSkylights.Items.Clear();
            // Skylights are filled from the window catalog on purpose, so the same index-to-row
            // mapping applies to both combos.
            for (int i = 0; i <= Globals.AvailableWindows.GetUpperBound(0); i++)
            {
                cmbSkylights.Items.Add(Globals.AvailableWindows[i, 0]);
            }
            cmbSkylights.SelectedIndex = 0;

            imgCalculator.Click += new EventHandler(imgCalculator_Click);

            // Both numbers come from room 0 as plain ToString output, so their text follows the
            // current culture's number format.
            txtACH.Text = ((Room)Globals.CurrentSelectedRooms[0]).ACH.ToString();
            txtCFM.Text = ((Room)Globals.CurrentSelectedRooms[0]).CFM.ToString();
            // The lock flag is set before UpdateACHCFMValues runs, so that method already sees the
            // room's saved locking state.
            achCfmLocked = ((Room)Globals.CurrentSelectedRooms[0]).ACHCFMLocked;
            UpdateACHCFMValues();

            cmbWindowQuantity.Items.Clear();
            cmbDoorQuantity.Items.Clear();
            // The quantity lists run from 1 to 100; setting Text to "1" picks the first entry
            // without depending on SelectedIndex.
            for (int i = 1; i <= 100; i++)
            {
                // Item k (0-based) holds the text k + 1, so quantity 7 sits at row 6. Quantities
                // outside 1 to 100 have no matching row.
                cmbWindowQuantity.Items.Add(i.ToString());
                cmbDoorQuantity.Items.Add(i.ToString());
            }
            // Both combos get "1" through one chained assignment. A window or door selected later
            // overwrites it with that entity's own Quantity.
            cmbWindowQuantity.Text = cmbDoorQuantity.Text = "1";

            // Each leakage type gets the same treatment: quantities of every matching entity are
            // summed, while the infiltration shown comes from the last match found. If nothing
            // matches, the count is 0 and the literal default rate is shown. For example, two
            // "Exhaust Fan" entries with quantities 1 and 2 and rates 3.4 and 4.0 display 3 and
            // 4.0.
            int quantity = 0;
            // Each block below walks all room-level entities once, so there are seven passes in
            // total. Windows and doors are children of walls and are not searched, so only
            // entities stored directly on the room are counted.
            double infiltration = 3.4;

            // Matching is done on the exact description text, with case counted. These strings
            // must stay identical to the ones used wherever these entities are created.
            foreach (HeatLossEntity heatLossEntity in targetRoom.HeatLossEntities.Values)
            {
                if (heatLossEntity.Description.Equals("Exhaust Fan"))
                {
                    quantity += heatLossEntity.Quantity;
                    infiltration = heatLossEntity.Infiltration;
                }
            }
            txtExhaustFans.Text = quantity.ToString();
            txtExhaustFanInfiltration.Text = infiltration.ToString();

            // The same summing is used for pipe and duct penetrations. 3.4 is shown when the room
            // has none.
            quantity = 0;
            infiltration = 3.4;

            foreach (HeatLossEntity heatLossEntity in targetRoom.HeatLossEntities.Values)
            {
                if (heatLossEntity.Description.Equals("Pipe / Duct Penetration"))
                {
                    quantity += heatLossEntity.Quantity;
                    infiltration = heatLossEntity.Infiltration;
                }
            }
            txtPipe.Text = quantity.ToString();
            txtPipeInfiltration.Text = infiltration.ToString();

            // The fallback for recessed light fixtures is 3.1 when the room has none.
            quantity = 0;
            infiltration = 3.1;

            foreach (HeatLossEntity heatLossEntity in targetRoom.HeatLossEntities.Values)
            {
                if (heatLossEntity.Description.Equals("Recessed Light Fixture"))
                {
                    quantity += heatLossEntity.Quantity;
                    infiltration = heatLossEntity.Infiltration;
                }
            }
            txtRecessedLights.Text = quantity.ToString();
            txtRecessedLightInfiltration.Text = infiltration.ToString();

            // The fallback for boilers, heaters and air conditioners is 3.9.
            quantity = 0;
            infiltration = 3.9;

            foreach (HeatLossEntity heatLossEntity in targetRoom.HeatLossEntities.Values)
            {
                if (heatLossEntity.Description.Equals("Boiler / Heater / Air Con."))
                {
                    quantity += heatLossEntity.Quantity;
                    infiltration = heatLossEntity.Infiltration;
                }
            }
            txtBoilers.Text = quantity.ToString();
            txtBoilerInfiltration.Text = infiltration.ToString();

            // The fallback for access doors is 2.8.
            quantity = 0;
            infiltration = 2.8;

            foreach (HeatLossEntity heatLossEntity in targetRoom.HeatLossEntities.Values)
            {
                if (heatLossEntity.Description.Equals("Access Door"))
                {
                    quantity += heatLossEntity.Quantity;
                    infiltration = heatLossEntity.Infiltration;
                }
            }
            txtAccessDoors.Text = quantity.ToString();
            txtAccessDoorInfiltration.Text = infiltration.ToString();

            // The fallback for fireplaces is 14.0, the largest of the literal defaults in this
            // method.
            quantity = 0;
            infiltration = 14.0;

            foreach (HeatLossEntity heatLossEntity in targetRoom.HeatLossEntities.Values)
            {
                if (heatLossEntity.Description.Equals("Fireplace"))
                {
                    quantity += heatLossEntity.Quantity;
                    infiltration = heatLossEntity.Infiltration;
                }
            }
            txtFireplaces.Text = quantity.ToString();
            txtFireplaceInfiltration.Text = infiltration.ToString();

            // The fallback for clothes dryers is 3.4, the same literal as exhaust fans and pipe
            // penetrations.
            quantity = 0;
            infiltration = 3.4;

            foreach (HeatLossEntity heatLossEntity in targetRoom.HeatLossEntities.Values)
            {
                if (heatLossEntity.Description.Equals("Clothes Dryer"))
                {
                    quantity += heatLossEntity.Quantity;
                    infiltration = heatLossEntity.Infiltration;
                }
            }
            txtClothesDryers.Text = quantity.ToString();
            txtClothesDryerInfiltration.Text = infiltration.ToString();

            // Items are added without clearing first, so calling this again would list every
            // shielding option twice.
            foreach (string shieldingItem in Globals.AvailableShielding)
            {
                cmbShielding.Items.Add(shieldingItem);
            }

            cmbShielding.Text = Globals.GetShieldingDescription(targetRoom.ShieldingType);

            txtStories.Text = targetRoom.NumStories.ToString();
            txtCeilingHeight.Text = targetRoom.AverageCeilingHeight.ToString();
        }


        /// <summary>
        /// Every numeric and name field gets the same four handlers: Enter, Validating, Validated
        /// and KeyUp. A new field added to the dialog needs all four wired up here to behave the
        /// same way.
        /// </summary>
        private void SetupTextBoxes()
        {
            // The wall boxes edit currentWall. Height is stored in Width and sill crack
            // infiltration in Infiltration, and txtCeilingJointInf writes the wall's
            // AdditionalInfiltration.
            txtWallName.Enter += new System.EventHandler(txtWallName_Enter);
            txtWallName.Validating += new System.ComponentModel.CancelEventHandler(txtWallName_Validating);
            txtWallName.Validated += new System.EventHandler(txtWallName_Validated);
            txtWallName.KeyUp += new System.Windows.Forms.KeyEventHandler(txtWallName_KeyUp);
            txtWallLength.Enter += new System.EventHandler(txtWallLength_Enter);
            txtWallLength.Validating += new System.ComponentModel.CancelEventHandler(txtWallLength_Validating);
            txtWallLength.Validated += new System.EventHandler(txtWallLength_Validated);
            txtWallLength.KeyUp += new System.Windows.Forms.KeyEventHandler(txtWallLength_KeyUp);
            txtWallHeight.Enter += new System.EventHandler(txtWallHeight_Enter);
            txtWallHeight.Validating += new System.ComponentModel.CancelEventHandler(txtWallHeight_Validating);
            txtWallHeight.Validated += new System.EventHandler(txtWallHeight_Validated);
            txtWallHeight.KeyUp += new System.Windows.Forms.KeyEventHandler(txtWallHeight_KeyUp);
            txtWallRValue.Enter += new System.EventHandler(txtWallRValue_Enter);
            txtWallRValue.Validating += new System.ComponentModel.CancelEventHandler(txtWallRValue_Validating);
            txtWallRValue.Validated += new System.EventHandler(txtWallRValue_Validated);
            txtWallRValue.KeyUp += new System.Windows.Forms.KeyEventHandler(txtWallRValue_KeyUp);
            txtWallSillCrackInf.Enter += new System.EventHandler(txtWallSillCrackInf_Enter);
            txtWallSillCrackInf.Validating += new System.ComponentModel.CancelEventHandler(txtWallSillCrackInf_Validating);
            txtWallSillCrackInf.Validated += new System.EventHandler(txtWallSillCrackInf_Validated);
            txtWallSillCrackInf.KeyUp += new System.Windows.Forms.KeyEventHandler(txtWallSillCrackInf_KeyUp);
            txtCeilingJointInf.Enter += new System.EventHandler(txtCeilingJointInf_Enter);
            txtCeilingJointInf.Validating += new System.ComponentModel.CancelEventHandler(txtCeilingJointInf_Validating);
            txtCeilingJointInf.Validated += new System.EventHandler(txtCeilingJointInf_Validated);
            txtCeilingJointInf.KeyUp += new System.Windows.Forms.KeyEventHandler(txtCeilingJointInf_KeyUp);
            // The window and door boxes edit the entity selected in lstWindows or lstDoors. For
            // those two kinds height is stored in Length, the reverse of a wall.
            txtWindowWidth.Enter += new System.EventHandler(txtWindowWidth_Enter);
            txtWindowWidth.Validating += new System.ComponentModel.CancelEventHandler(txtWindowWidth_Validating);
            txtWindowWidth.Validated += new System.EventHandler(txtWindowWidth_Validated);
            txtWindowWidth.KeyUp += new System.Windows.Forms.KeyEventHandler(txtWindowWidth_KeyUp);
            txtWindowHeight.Enter += new System.EventHandler(txtWindowHeight_Enter);
            txtWindowHeight.Validating += new System.ComponentModel.CancelEventHandler(txtWindowHeight_Validating);
            txtWindowHeight.Validated += new System.EventHandler(txtWindowHeight_Validated);
            txtWindowHeight.KeyUp += new System.Windows.Forms.KeyEventHandler(txtWindowHeight_KeyUp);
            txtWindowName.Enter += new System.EventHandler(txtWindowName_Enter);
            txtWindowName.Validating += new System.ComponentModel.CancelEventHandler(txtWindowName_Validating);
            txtWindowName.Validated += new System.EventHandler(txtWindowName_Validated);
            txtWindowName.KeyUp += new System.Windows.Forms.KeyEventHandler(txtWindowName_KeyUp);
            txtWindowRValue.Enter += new System.EventHandler(txtWindowRValue_Enter);
            txtWindowRValue.Validating += new System.ComponentModel.CancelEventHandler(txtWindowRValue_Validating);
            txtWindowRValue.Validated += new System.EventHandler(txtWindowRValue_Validated);
            txtWindowRValue.KeyUp += new System.Windows.Forms.KeyEventHandler(txtWindowRValue_KeyUp);
            txtWindowInfiltration.Enter += new System.EventHandler(txtWindowInfiltration_Enter);
            txtWindowInfiltration.Validating += new System.ComponentModel.CancelEventHandler(txtWindowInfiltration_Validating);
            txtWindowInfiltration.Validated += new System.EventHandler(txtWindowInfiltration_Validated);
            txtWindowInfiltration.KeyUp += new System.Windows.Forms.KeyEventHandler(txtWindowInfiltration_KeyUp);
            txtWindowFrameInfiltration.Enter += new System.EventHandler(txtWindowFrameInfiltration_Enter);
            txtWindowFrameInfiltration.Validating += new System.ComponentModel.CancelEventHandler(txtWindowFrameInfiltration_Validating);
            txtWindowFrameInfiltration.Validated += new System.EventHandler(txtWindowFrameInfiltration_Validated);
            txtWindowFrameInfiltration.KeyUp += new System.Windows.Forms.KeyEventHandler(txtWindowFrameInfiltration_KeyUp);
            txtDoorName.Enter += new System.EventHandler(txtDoorName_Enter);
            txtDoorName.Validating += new System.ComponentModel.CancelEventHandler(txtDoorName_Validating);
            txtDoorName.Validated += new System.EventHandler(txtDoorName_Validated);
            txtDoorName.KeyUp += new System.Windows.Forms.KeyEventHandler(txtDoorName_KeyUp);
            txtDoorWidth.Enter += new System.EventHandler(txtDoorWidth_Enter);
            txtDoorWidth.Validating += new System.ComponentModel.CancelEventHandler(txtDoorWidth_Validating);
            txtDoorWidth.Validated += new System.EventHandler(txtDoorWidth_Validated);
            txtDoorWidth.KeyUp += new System.Windows.Forms.KeyEventHandler(txtDoorWidth_KeyUp);
            txtDoorHeight.Enter += new System.EventHandler(txtDoorHeight_Enter);
            txtDoorHeight.Validating += new System.ComponentModel.CancelEventHandler(txtDoorHeight_Validating);
            txtDoorHeight.Validated += new System.EventHandler(txtDoorHeight_Validated);
            txtDoorHeight.KeyUp += new System.Windows.Forms.KeyEventHandler(txtDoorHeight_KeyUp);
            txtDoorRValue.Enter += new System.EventHandler(txtDoorRValue_Enter);
            txtDoorRValue.Validating += new System.ComponentModel.CancelEventHandler(txtDoorRValue_Validating);
            txtDoorRValue.Validated += new System.EventHandler(txtDoorRValue_Validated);
            txtDoorRValue.KeyUp += new System.Windows.Forms.KeyEventHandler(txtDoorRValue_KeyUp);
            txtDoorInfiltration.Enter += new System.EventHandler(txtDoorInfiltration_Enter);
            txtDoorInfiltration.Validating += new System.ComponentModel.CancelEventHandler(txtDoorInfiltration_Validating);
            txtDoorInfiltration.Validated += new System.EventHandler(txtDoorInfiltration_Validated);
            txtDoorInfiltration.KeyUp += new System.Windows.Forms.KeyEventHandler(txtDoorInfiltration_KeyUp);
            txtDoorFrameInfiltration.Enter += new System.EventHandler(txtDoorFrameInfiltration_Enter);
            txtDoorFrameInfiltration.Validating += new System.ComponentModel.CancelEventHandler(txtDoorFrameInfiltration_Validating);
            txtDoorFrameInfiltration.Validated += new System.EventHandler(txtDoorFrameInfiltration_Validated);
            txtDoorFrameInfiltration.KeyUp += new System.Windows.Forms.KeyEventHandler(txtDoorFrameInfiltration_KeyUp);
            // The ceiling and skylight boxes look up their entity again on each edit. A positive
            // number, or a non-empty name, creates it when it is missing.
            txtCeilingName.Enter += new System.EventHandler(txtCeilingName_Enter);
            txtCeilingName.Validating += new System.ComponentModel.CancelEventHandler(txtCeilingName_Validating);
            txtCeilingName.Validated += new System.EventHandler(txtCeilingName_Validated);
            txtCeilingName.KeyUp += new System.Windows.Forms.KeyEventHandler(txtCeilingName_KeyUp);
            txtCeilingLength.Enter += new System.EventHandler(txtCeilingLength_Enter);
            txtCeilingLength.Validating += new System.ComponentModel.CancelEventHandler(txtCeilingLength_Validating);
            txtCeilingLength.Validated += new System.EventHandler(txtCeilingLength_Validated);
            txtCeilingLength.KeyUp += new System.Windows.Forms.KeyEventHandler(txtCeilingLength_KeyUp);
            txtCeilingWidth.Enter += new System.EventHandler(txtCeilingWidth_Enter);
            txtCeilingWidth.Validating += new System.ComponentModel.CancelEventHandler(txtCeilingWidth_Validating);
            txtCeilingWidth.Validated += new System.EventHandler(txtCeilingWidth_Validated);
            txtCeilingWidth.KeyUp += new System.Windows.Forms.KeyEventHandler(txtCeilingWidth_KeyUp);
            txtCeilingRValue.Enter += new System.EventHandler(txtCeilingRValue_Enter);
            txtCeilingRValue.Validating += new System.ComponentModel.CancelEventHandler(txtCeilingRValue_Validating);
            txtCeilingRValue.Validated += new System.EventHandler(txtCeilingRValue_Validated);
            txtCeilingRValue.KeyUp += new System.Windows.Forms.KeyEventHandler(txtCeilingRValue_KeyUp);
            txtSkylightName.Enter += new System.EventHandler(txtSkylightName_Enter);
            txtSkylightName.Validating += new System.ComponentModel.CancelEventHandler(txtSkylightName_Validating);
            txtSkylightName.Validated += new System.EventHandler(txtSkylightName_Validated);
            txtSkylightName.KeyUp += new System.Windows.Forms.KeyEventHandler(txtSkylightName_KeyUp);
            txtSkylightLength.Enter += new System.EventHandler(txtSkylightLength_Enter);
            txtSkylightLength.Validating += new System.ComponentModel.CancelEventHandler(txtSkylightLength_Validating);
            txtSkylightLength.Validated += new System.EventHandler(txtSkylightLength_Validated);
            txtSkylightLength.KeyUp += new System.Windows.Forms.KeyEventHandler(txtSkylightLength_KeyUp);
            txtSkylightWidth.Enter += new System.EventHandler(txtSkylightWidth_Enter);
            txtSkylightWidth.Validating += new System.ComponentModel.CancelEventHandler(txtSkylightWidth_Validating);
            txtSkylightWidth.Validated += new System.EventHandler(txtSkylightWidth_Validated);
            txtSkylightWidth.KeyUp += new System.Windows.Forms.KeyEventHandler(txtSkylightWidth_KeyUp);
            txtSkylightRValue.Enter += new System.EventHandler(txtSkylightRValue_Enter);
            txtSkylightRValue.Validating += new System.ComponentModel.CancelEventHandler(txtSkylightRValue_Validating);
            txtSkylightRValue.Validated += new System.EventHandler(txtSkylightRValue_Validated);
            txtSkylightRValue.KeyUp += new System.Windows.Forms.KeyEventHandler(txtSkylightRValue_KeyUp);
            txtSkylightInfiltration.Enter += new System.EventHandler(txtSkylightInfiltration_Enter);
            txtSkylightInfiltration.Validating += new System.ComponentModel.CancelEventHandler(txtSkylightInfiltration_Validating);
            txtSkylightInfiltration.Validated += new System.EventHandler(txtSkylightInfiltration_Validated);
            txtSkylightInfiltration.KeyUp += new System.Windows.Forms.KeyEventHandler(txtSkylightInfiltration_KeyUp);
            txtSkylightFrameInfiltration.Enter += new System.EventHandler(txtSkylightFrameInfiltration_Enter);
            txtSkylightFrameInfiltration.Validating += new System.ComponentModel.CancelEventHandler(txtSkylightFrameInfiltration_Validating);
            txtSkylightFrameInfiltration.Validated += new System.EventHandler(txtSkylightFrameInfiltration_Validated);
            txtSkylightFrameInfiltration.KeyUp += new System.Windows.Forms.KeyEventHandler(txtSkylightFrameInfiltration_KeyUp);
            txtACH.Enter += new System.EventHandler(txtACH_Enter);
            txtACH.Validating += new System.ComponentModel.CancelEventHandler(txtACH_Validating);
            txtACH.Validated += new System.EventHandler(txtACH_Validated);
            txtACH.KeyUp += new System.Windows.Forms.KeyEventHandler(txtACH_KeyUp);
            txtCFM.Enter += new System.EventHandler(txtCFM_Enter);
            txtCFM.Validating += new System.ComponentModel.CancelEventHandler(txtCFM_Validating);
            txtCFM.Validated += new System.EventHandler(txtCFM_Validated);
            txtCFM.KeyUp += new System.Windows.Forms.KeyEventHandler(txtCFM_KeyUp);
            // The leakage boxes come in pairs, a count and a rate, one pair for each description
            // matched in SetupListsAndValues.
            txtBoilers.Enter += new System.EventHandler(txtBoilers_Enter);
            txtBoilers.Validating += new System.ComponentModel.CancelEventHandler(txtBoilers_Validating);
            txtBoilers.Validated += new System.EventHandler(txtBoilers_Validated);
            txtBoilers.KeyUp += new System.Windows.Forms.KeyEventHandler(txtBoilers_KeyUp);
            txtBoilerInfiltration.Enter += new System.EventHandler(txtBoilerInfiltration_Enter);
            txtBoilerInfiltration.Validating += new System.ComponentModel.CancelEventHandler(txtBoilerInfiltration_Validating);
            txtBoilerInfiltration.Validated += new System.EventHandler(txtBoilerInfiltration_Validated);
            txtBoilerInfiltration.KeyUp += new System.Windows.Forms.KeyEventHandler(txtBoilerInfiltration_KeyUp);
            txtAccessDoors.Enter += new System.EventHandler(txtAccessDoors_Enter);
            txtAccessDoors.Validating += new System.ComponentModel.CancelEventHandler(txtAccessDoors_Validating);
            txtAccessDoors.Validated += new System.EventHandler(txtAccessDoors_Validated);
            txtAccessDoors.KeyUp += new System.Windows.Forms.KeyEventHandler(txtAccessDoors_KeyUp);
            txtAccessDoorInfiltration.Enter += new System.EventHandler(txtAccessDoorInfiltration_Enter);
            txtAccessDoorInfiltration.Validating += new System.ComponentModel.CancelEventHandler(txtAccessDoorInfiltration_Validating);
            txtAccessDoorInfiltration.Validated += new System.EventHandler(txtAccessDoorInfiltration_Validated);
            txtAccessDoorInfiltration.KeyUp += new System.Windows.Forms.KeyEventHandler(txtAccessDoorInfiltration_KeyUp);
            txtFireplaces.Enter += new System.EventHandler(txtFireplaces_Enter);
            txtFireplaces.Validating += new System.ComponentModel.CancelEventHandler(txtFireplaces_Validating);
            txtFireplaces.Validated += new System.EventHandler(txtFireplaces_Validated);
            txtFireplaces.KeyUp += new System.Windows.Forms.KeyEventHandler(txtFireplaces_KeyUp);
            txtFireplaceInfiltration.Enter += new System.EventHandler(txtFireplaceInfiltration_Enter);
            txtFireplaceInfiltration.Validating += new System.ComponentModel.CancelEventHandler(txtFireplaceInfiltration_Validating);
            txtFireplaceInfiltration.Validated += new System.EventHandler(txtFireplaceInfiltration_Validated);
            txtFireplaceInfiltration.KeyUp += new System.Windows.Forms.KeyEventHandler(txtFireplaceInfiltration_KeyUp);
            txtClothesDryers.Enter += new System.EventHandler(txtClothesDryers_Enter);
            txtClothesDryers.Validating += new System.ComponentModel.CancelEventHandler(txtClothesDryers_Validating);
            txtClothesDryers.Validated += new System.EventHandler(txtClothesDryers_Validated);
            txtClothesDryers.KeyUp += new System.Windows.Forms.KeyEventHandler(txtClothesDryers_KeyUp);
            txtClothesDryerInfiltration.Enter += new System.EventHandler(txtClothesDryerInfiltration_Enter);
            txtClothesDryerInfiltration.Validating += new System.ComponentModel.CancelEventHandler(txtClothesDryerInfiltration_Validating);
            txtClothesDryerInfiltration.Validated += new System.EventHandler(txtClothesDryerInfiltration_Validated);
            txtClothesDryerInfiltration.KeyUp += new System.Windows.Forms.KeyEventHandler(txtClothesDryerInfiltration_KeyUp);
            txtExhaustFans.Enter += new System.EventHandler(txtExhaustFans_Enter);
            txtExhaustFans.Validating += new System.ComponentModel.CancelEventHandler(txtExhaustFans_Validating);
            txtExhaustFans.Validated += new System.EventHandler(txtExhaustFans_Validated);
            txtExhaustFans.KeyUp += new System.Windows.Forms.KeyEventHandler(txtExhaustFans_KeyUp);
            txtExhaustFanInfiltration.Enter += new System.EventHandler(txtExhaustFanInfiltration_Enter);
            txtExhaustFanInfiltration.Validating += new System.ComponentModel.CancelEventHandler(txtExhaustFanInfiltration_Validating);
            txtExhaustFanInfiltration.Validated += new System.EventHandler(txtExhaustFanInfiltration_Validated);
            txtExhaustFanInfiltration.KeyUp += new System.Windows.Forms.KeyEventHandler(txtExhaustFanInfiltration_KeyUp);
            txtPipe.Enter += new System.EventHandler(txtPipe_Enter);
            txtPipe.Validating += new System.ComponentModel.CancelEventHandler(txtPipe_Validating);
            txtPipe.Validated += new System.EventHandler(txtPipe_Validated);
            txtPipe.KeyUp += new System.Windows.Forms.KeyEventHandler(txtPipe_KeyUp);
            txtPipeInfiltration.Enter += new System.EventHandler(txtPipeInfiltration_Enter);
            txtPipeInfiltration.Validating += new System.ComponentModel.CancelEventHandler(txtPipeInfiltration_Validating);
            txtPipeInfiltration.Validated += new System.EventHandler(txtPipeInfiltration_Validated);
            txtPipeInfiltration.KeyUp += new System.Windows.Forms.KeyEventHandler(txtPipeInfiltration_KeyUp);
            txtRecessedLights.Enter += new System.EventHandler(txtRecessedLights_Enter);
            txtRecessedLights.Validating += new System.ComponentModel.CancelEventHandler(txtRecessedLights_Validating);
            txtRecessedLights.Validated += new System.EventHandler(txtRecessedLights_Validated);
            txtRecessedLights.KeyUp += new System.Windows.Forms.KeyEventHandler(txtRecessedLights_KeyUp);
            txtRecessedLightInfiltration.Enter += new System.EventHandler(txtRecessedLightInfiltration_Enter);
            txtRecessedLightInfiltration.Validating += new System.ComponentModel.CancelEventHandler(txtRecessedLightInfiltration_Validating);
            txtRecessedLightInfiltration.Validated += new System.EventHandler(txtRecessedLightInfiltration_Validated);
            txtRecessedLightInfiltration.KeyUp += new System.Windows.Forms.KeyEventHandler(txtRecessedLightInfiltration_KeyUp);
            txtStories.Enter += new System.EventHandler(txtStories_Enter);
            txtStories.Validating += new System.ComponentModel.CancelEventHandler(txtStories_Validating);
            txtStories.Validated += new System.EventHandler(txtStories_Validated);
            txtStories.KeyUp += new System.Windows.Forms.KeyEventHandler(txtStories_KeyUp);
            txtCeilingHeight.Enter += new System.EventHandler(txtCeilingHeight_Enter);
            txtCeilingHeight.Validating += new System.ComponentModel.CancelEventHandler(txtCeilingHeight_Validating);
            txtCeilingHeight.Validated += new System.EventHandler(txtCeilingHeight_Validated);
            txtCeilingHeight.KeyUp += new System.Windows.Forms.KeyEventHandler(txtCeilingHeight_KeyUp);
        }


        /// <summary>
        /// Finds the first room-level entity whose name and description both match exactly, or
        /// returns null.
        /// </summary>
        HeatLossEntity GetHeatLossEntity(string name, string description)
        {
            // The search is linear and the first match wins. string.Equals is ordinal and
            // case-sensitive, so "wall 1" does not find "Wall 1" and no trimming is applied.
            foreach (HeatLossEntity heatLossEntity in targetRoom.HeatLossEntities.Values)
            {
                if (heatLossEntity.Name.Equals(name) && heatLossEntity.Description.Equals(description))
                {
                    return heatLossEntity;
                }
            }
            return null;
        }

        /// <summary>
        /// Same lookup as above, but it searches only the direct children of targetEntity and does
        /// not descend further. targetEntity must not be null.
        /// </summary>
        HeatLossEntity GetHeatLossEntity(string name, string description, HeatLossEntity targetEntity)
        {
            // Only direct children are scanned, so a window name is resolved on its own wall.
            // Another wall holding a window with the same name is never reached.
            foreach (HeatLossEntity heatLossEntity in targetEntity.ChildEntities)
            {
                if (heatLossEntity.Name.Equals(name) && heatLossEntity.Description.Equals(description))
                {
                    return heatLossEntity;
                }
            }
            return null;
        }

        #region AddWindow

        /// <summary>
        /// Gives back the lowest "Window N" name not already used on the current wall, starting at
        /// 1. For example, with "Window 1" and "Window 3" present it returns "Window 2". Only
        /// children described as "Window" count toward the taken names.
        /// </summary>
        private string SelectWindowName()
        {
            // "Window 1" is the first candidate. x holds the number to try next once a candidate
            // turns out to be taken.
            string name = "Window 1";

            int x = 2;
            bool keepChecking = true;
            // The names are gathered once up front, so the collision loop below compares strings
            // only and never touches the entities again.
            ArrayList windowNames = new ArrayList();
            foreach (HeatLossEntity child in currentWall.ChildEntities)
            {
                if (child.Description.Equals("Window"))
                {
                    windowNames.Add(child.Name);
                }
            }

            // The scan restarts after every collision because the names are not in order. x only
            // ever goes up, so the loop always ends once it passes the number of existing windows.
            while (keepChecking)
            {
                keepChecking = false;
                foreach (string windowName in windowNames)
                {
                    if (windowName.Equals(name))
                    {
                        // x++ yields the current number and then advances, so the candidates run
                        // Window 2, Window 3 and so on, and never repeat a number already tried.
                        name = "Window " + x++.ToString();
                        keepChecking = true;
                        break;
                    }
                }
            }
            return name;
        }

        private void btnAddWindow_Click(object sender, EventArgs e)
        {
            // A window goes on the selected wall; with none selected there is nowhere to add it.
            if (currentWall == null)
            {
                return;
            }
            AddWindow();
        }

        /// <summary>
        /// Builds a window from the combo choice, attaches it to currentWall, remembers a copy as
        /// MostRecentWindow and selects it. Callers must make sure a wall is current, as
        /// btnAddWindow_Click does, because SelectWindowName and the final Add both read
        /// currentWall.
        /// </summary>
        private void AddWindow()
        {
            HeatLossEntity heatLossEntity = new HeatLossEntity();
            heatLossEntity.Description = "Window";
            heatLossEntity.Name = SelectWindowName();
            try
            {
                // Combo index 0 means "repeat the last window added" and index 1 means the
                // built-in 3 by 5 default. Any higher index reads that row of the catalog.
                if (cmbWindows.SelectedIndex == 0)
                {
                    // While MostRecentWindow is still null, index 0 falls back to exactly the same
                    // 3 by 5 defaults as index 1.
                    if (Globals.MostRecentWindow == null)
                    {
                        heatLossEntity.Width = 3;
                        heatLossEntity.Length = 5;
                        heatLossEntity.Area = heatLossEntity.Width * heatLossEntity.Length;
                        heatLossEntity.Quantity = 1;
                        // The R-value and both infiltration rates come from the project's window
                        // defaults rather than from a catalog row.
                        heatLossEntity.RValue = Globals.ProjectDefaults.DefaultWindowsDoors.WindowRValue;
                        heatLossEntity.Infiltration = Globals.ProjectDefaults.DefaultWindowsDoors.WindowInfiltration;
                        heatLossEntity.AdditionalInfiltration = Globals.ProjectDefaults.DefaultWindowsDoors.WindowFrameInfiltration;
                    }
                    else
                    {
                        // Cloning the last window copies its size and values. Description and name
                        // are set again so the copy fits in on this wall and its name does not
                        // clash with another window.
                        heatLossEntity = (HeatLossEntity)Globals.MostRecentWindow.Clone();
                        heatLossEntity.Description = "Window";
                        heatLossEntity.Name = SelectWindowName();
                    }
                }
                else if (cmbWindows.SelectedIndex == 1)
                {
                    heatLossEntity.Width = 3;
                    heatLossEntity.Length = 5;
                    heatLossEntity.Area = heatLossEntity.Width * heatLossEntity.Length;
                    heatLossEntity.Quantity = 1;
                    heatLossEntity.RValue = Globals.ProjectDefaults.DefaultWindowsDoors.WindowRValue;
                    heatLossEntity.Infiltration = Globals.ProjectDefaults.DefaultWindowsDoors.WindowInfiltration;
                    heatLossEntity.AdditionalInfiltration = Globals.ProjectDefaults.DefaultWindowsDoors.WindowFrameInfiltration;
                }
                else
                {
                    // Catalog columns: 1 is the R-value, 2 the infiltration, 3 the frame
                    // infiltration, 4 the width, 5 the length. Area is width times length, so an
                    // entry of 3 by 5 gives 15.
                    heatLossEntity.Width = Convert.ToDouble(Globals.AvailableWindows[cmbWindows.SelectedIndex, 4]);
                    heatLossEntity.Length = Convert.ToDouble(Globals.AvailableWindows[cmbWindows.SelectedIndex, 5]);
                    heatLossEntity.Area = heatLossEntity.Width * heatLossEntity.Length;
                    heatLossEntity.Quantity = 1;
                    heatLossEntity.RValue = Convert.ToDouble(Globals.AvailableWindows[cmbWindows.SelectedIndex, 1]);
                    heatLossEntity.Infiltration = Convert.ToDouble(Globals.AvailableWindows[cmbWindows.SelectedIndex, 2]);
                    heatLossEntity.AdditionalInfiltration = Convert.ToDouble(Globals.AvailableWindows[cmbWindows.SelectedIndex, 3]);
                }
            }
            catch
            {
                heatLossEntity.Width = 0;
                heatLossEntity.Length = 0;
                heatLossEntity.Area = 0;
                heatLossEntity.Quantity = 1;
                heatLossEntity.RValue = 0;
                heatLossEntity.Infiltration = 0;
                heatLossEntity.AdditionalInfiltration = 0;
            }

            // currentWall must not be null here. The clone is saved only after the window is
            // added, so editing the window later does not change the remembered template.
            currentWall.ChildEntities.Add(heatLossEntity);
            Globals.MostRecentWindow = (HeatLossEntity)heatLossEntity.Clone();
            RefreshWindowList();
            // The list shows only windows in the same order as ChildEntities, so the last row is
            // the window just added.
            lstWindows.SelectedIndex = lstWindows.Items.Count - 1;
            UpdateACH();
        }

        private void RemoveWindow()
        {
            // Windows are found by the text currently shown in the list. If no window is selected,
            // or the name is not found, nothing happens.
            HeatLossEntity heatLossEntity = GetHeatLossEntity(lstWindows.Text, "Window", currentWall);
            if (heatLossEntity == null)
            {
                return;
            }
            currentWall.ChildEntities.Remove(heatLossEntity);
            RefreshWindowList();
            // After a removal the first window is selected. When the list becomes empty,
            // RefreshWindowList has already disabled the details group.
            if (lstWindows.Items.Count > 0)
            {
                // Setting index 0 raises lstWindows_SelectedIndexChanged, which shows that
                // window's values and enables the details group again.
                lstWindows.SelectedIndex = 0;
            }
            UpdateACH();
        }

        /// <summary>
        /// Clears the list before the null check, so with no current wall the list ends up empty.
        /// The details group is disabled here; selecting a window turns it back on.
        /// </summary>
        private void RefreshWindowList()
        {
            lstWindows.Items.Clear();
            if (currentWall == null)
            {
                return;
            }
            foreach (HeatLossEntity heatLossEntity in currentWall.ChildEntities)
            {
                // Only children described as "Window" are listed. Doors on the same wall go to
                // lstDoors, so the two lists never mix.
                if (heatLossEntity.Description.Equals("Window"))
                {
                    lstWindows.Items.Add(heatLossEntity.Name);
                }
            }
            if (lstWindows.Items.Count == 0)
            {
                grpWindowInformation.Enabled = false;
            }
        }

        private void btnRemoveWindow_Click(object sender, EventArgs e)
        {
            RemoveWindow();
        }
        #endregion

        #region Walls, windows and doors

        private void btnAddWall_Click(object sender, EventArgs e)
        {
            AddWall();
        }

        /// <summary>
        /// Adds an empty wall to the room as "Wall N" (the lowest free N) and selects it; its size
        /// and values are typed in the wall boxes.
        /// </summary>
        private void AddWall()
        {
            HeatLossEntity heatLossEntity = new HeatLossEntity();
            heatLossEntity.Description = "Wall";
            // SelectName scans every room entity but counts only those described as "Wall", so a
            // ceiling or a leakage source never blocks a wall name.
            heatLossEntity.Name = SelectName("Wall", targetRoom.HeatLossEntities.Values);
            // Keys are renumbered first so that Count is a free key, as for the leakage sources.
            targetRoom.HeatLossEntities = Globals.NormalizeKeys(targetRoom.HeatLossEntities);
            targetRoom.HeatLossEntities.Add(targetRoom.HeatLossEntities.Count, heatLossEntity);
            RefreshWallList();
            // Selecting the last row raises lstWalls_SelectedIndexChanged, which makes that wall
            // current, blanks the door boxes and rebuilds the window and door lists.
            lstWalls.SelectedIndex = lstWalls.Items.Count - 1;
        }

        private void btnRemoveWall_Click(object sender, EventArgs e)
        {
            // The wall goes with its windows and doors.
            HeatLossEntity heatLossEntity = GetHeatLossEntity(lstWalls.Text, "Wall");
            if (heatLossEntity == null)
            {
                return;
            }
            // RemoveAt works by position, so the entity's position is found first with
            // IndexOfValue. The wall's windows and doors go with it because they are its children.
            targetRoom.HeatLossEntities.RemoveAt(targetRoom.HeatLossEntities.IndexOfValue(heatLossEntity));
            RefreshWallList();
            if (lstWalls.Items.Count > 0)
            {
                lstWalls.SelectedIndex = 0;
            }
            else
            {
                // With no walls left, the list selection cannot change to raise the handler, so it
                // is called directly. The empty Text matches no wall, currentWall becomes null,
                // and the boxes and lists are blanked.
                lstWalls_SelectedIndexChanged(this, EventArgs.Empty);
            }
            UpdateACH();
        }

        private void RefreshWallList()
        {
            lstWalls.Items.Clear();
            foreach (HeatLossEntity heatLossEntity in targetRoom.HeatLossEntities.Values)
            {
                if (heatLossEntity.Description.Equals("Wall"))
                {
                    lstWalls.Items.Add(heatLossEntity.Name);
                }
            }
        }

        /// <summary>
        /// The selected wall becomes the current wall: its values are shown and its windows and
        /// doors listed, the first of each selected.
        /// </summary>
        private void lstWalls_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The wall is found again by the name shown in the list. When no name matches,
            // currentWall becomes null and the boxes below show a fresh entity's values.
            currentWall = GetHeatLossEntity(lstWalls.Text, "Wall");
            // Wall height goes in the width slot, so txtWallHeight shows Width, the same field
            // txtWallHeight_Validated writes.
            ShowEntity(currentWall, txtWallName, txtWallLength, txtWallHeight, txtWallRValue, txtWallSillCrackInf, txtCeilingJointInf);
            // The window group is disabled first and is enabled again only when a window row gets
            // selected below, so a wall with no windows leaves it disabled.
            grpWindowInformation.Enabled = false;
            RefreshWindowList();
            if (lstWindows.Items.Count > 0)
            {
                lstWindows.SelectedIndex = 0;
            }
            // The door boxes are blanked before the door list is rebuilt, so a wall with no doors
            // does not keep showing the previous wall's door.
            ShowEntity(null, txtDoorName, txtDoorHeight, txtDoorWidth, txtDoorRValue, txtDoorInfiltration, txtDoorFrameInfiltration);
            RefreshDoorList();
            if (lstDoors.Items.Count > 0)
            {
                lstDoors.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The window selected on the current wall, or null.
        /// </summary>
        private HeatLossEntity SelectedWindow()
        {
            return currentWall == null ? null : GetHeatLossEntity(lstWindows.Text, "Window", currentWall);
        }

        private void lstWindows_SelectedIndexChanged(object sender, EventArgs e)
        {
            HeatLossEntity heatLossEntity = SelectedWindow();
            // Null when there is no current wall or no window carries the selected row's name. The
            // boxes then keep their current text.
            if (heatLossEntity == null)
            {
                return;
            }
            // A window's height is its Length, as in AddWindow.
            ShowEntity(heatLossEntity, txtWindowName, txtWindowHeight, txtWindowWidth, txtWindowRValue, txtWindowInfiltration, txtWindowFrameInfiltration);
            // The quantity is set as text; any value from 1 to 100 matches one row of the list.
            cmbWindowQuantity.Text = heatLossEntity.Quantity.ToString();
            grpWindowInformation.Enabled = true;
        }

        private void btnAddDoor_Click(object sender, EventArgs e)
        {
            // Doors belong to a wall, like windows, so nothing is added while no wall is current.
            if (currentWall == null)
            {
                return;
            }
            HeatLossEntity heatLossEntity = new HeatLossEntity();
            heatLossEntity.Description = "Door";
            // Names are picked among the wall's own door children, so the first door on each wall
            // is "Door 1" whatever other walls hold.
            heatLossEntity.Name = SelectName("Door", currentWall.ChildEntities);
            currentWall.ChildEntities.Add(heatLossEntity);
            RefreshDoorList();
            // The door list follows ChildEntities order and the new door was just added, so its
            // row is the last and selecting it shows its values.
            lstDoors.SelectedIndex = lstDoors.Items.Count - 1;
        }

        private void btnRemoveDoor_Click(object sender, EventArgs e)
        {
            HeatLossEntity heatLossEntity = SelectedDoor();
            if (heatLossEntity == null)
            {
                return;
            }
            currentWall.ChildEntities.Remove(heatLossEntity);
            RefreshDoorList();
            // The boxes are blanked before reselecting, so when no door is left they show a fresh
            // entity rather than the removed door.
            ShowEntity(null, txtDoorName, txtDoorHeight, txtDoorWidth, txtDoorRValue, txtDoorInfiltration, txtDoorFrameInfiltration);
            if (lstDoors.Items.Count > 0)
            {
                lstDoors.SelectedIndex = 0;
            }
            // Removing a door, like removing a window or a wall, is followed by UpdateACH.
            UpdateACH();
        }

        private void RefreshDoorList()
        {
            lstDoors.Items.Clear();
            if (currentWall == null)
            {
                return;
            }
            foreach (HeatLossEntity heatLossEntity in currentWall.ChildEntities)
            {
                if (heatLossEntity.Description.Equals("Door"))
                {
                    lstDoors.Items.Add(heatLossEntity.Name);
                }
            }
        }

        private HeatLossEntity SelectedDoor()
        {
            return currentWall == null ? null : GetHeatLossEntity(lstDoors.Text, "Door", currentWall);
        }

        private void lstDoors_SelectedIndexChanged(object sender, EventArgs e)
        {
            HeatLossEntity heatLossEntity = SelectedDoor();
            if (heatLossEntity == null)
            {
                return;
            }
            // Door height goes in the length slot and width in the width slot, matching where the
            // door Validated handlers store them.
            ShowEntity(heatLossEntity, txtDoorName, txtDoorHeight, txtDoorWidth, txtDoorRValue, txtDoorInfiltration, txtDoorFrameInfiltration);
            cmbDoorQuantity.Text = heatLossEntity.Quantity.ToString();
        }

        /// <summary>
        /// Gives back the lowest "description N" name not used by an entity of that description
        /// among entities, as SelectWindowName does for windows.
        /// </summary>
        private string SelectName(string description, ICollection entities)
        {
            // The loop has no end test but always returns: n entities can take at most n names, so
            // one of 1 to n + 1 is free. With "Door 1" and "Door 3" present it returns "Door 2";
            // with only "Door 2" it returns "Door 1".
            for (int x = 1; ; x++)
            {
                string name = description + " " + x.ToString();
                bool taken = false;
                foreach (HeatLossEntity heatLossEntity in entities)
                {
                    // Both description and name must match, so a window that happens to be named
                    // "Door 1" does not take that door name.
                    if (heatLossEntity.Description.Equals(description) && heatLossEntity.Name.Equals(name))
                    {
                        // The scan goes on after a hit. The result is the same, because only
                        // whether the name is taken matters, not how often.
                        taken = true;
                    }
                }
                if (!taken)
                {
                    return name;
                }
            }
        }

        #endregion

        #region Ceiling and skylight

        /// <summary>
        /// The room's ceiling, the first entity described as "Ceiling". With create, one named as
        /// in cmbCeiling is added when there is none.
        /// </summary>
        private HeatLossEntity GetCeiling(bool create)
        {
            // The first "Ceiling" entity wins, so this form treats a room as having one ceiling.
            // Any later ceiling entities are never shown or edited here.
            foreach (HeatLossEntity heatLossEntity in targetRoom.HeatLossEntities.Values)
            {
                if (heatLossEntity.Description.Equals("Ceiling"))
                {
                    return heatLossEntity;
                }
            }
            if (!create)
            {
                return null;
            }
            HeatLossEntity ceiling = new HeatLossEntity();
            ceiling.Description = "Ceiling";
            // A new ceiling takes the current text of cmbCeiling as its name. Its other values are
            // whatever a new HeatLossEntity holds until the boxes set them.
            ceiling.Name = cmbCeiling.Text;
            targetRoom.HeatLossEntities = Globals.NormalizeKeys(targetRoom.HeatLossEntities);
            // Keys are renumbered as in AddWall before Count is used as the new key.
            targetRoom.HeatLossEntities.Add(targetRoom.HeatLossEntities.Count, ceiling);
            // The name box is set to the new ceiling's name, so the dialog shows the name that was
            // stored.
            txtCeilingName.Text = ceiling.Name;
            return ceiling;
        }

        /// <summary>
        /// The skylight in the room's ceiling, whose area the ceiling loses as a wall loses its
        /// windows'. With create, the skylight (and the ceiling) is added when there is none.
        /// </summary>
        private HeatLossEntity GetSkylight(bool create)
        {
            // create is passed through, so asking for a skylight with create also creates a
            // missing ceiling first. Without create, a room without a ceiling has no skylight
            // either.
            HeatLossEntity ceiling = GetCeiling(create);
            if (ceiling == null)
            {
                return null;
            }
            foreach (HeatLossEntity heatLossEntity in ceiling.ChildEntities)
            {
                if (heatLossEntity.Description.Equals("Skylight"))
                {
                    return heatLossEntity;
                }
            }
            if (!create)
            {
                return null;
            }
            HeatLossEntity skylight = new HeatLossEntity();
            skylight.Description = "Skylight";
            // A skylight created here is always named "Skylight"; the skylight name box can rename
            // it later.
            skylight.Name = "Skylight";
            ceiling.ChildEntities.Add(skylight);
            return skylight;
        }

        private void SetCeilingValues()
        {
            // A ceiling has no infiltration boxes, so null is passed for both and ShowEntity
            // leaves those boxes out.
            ShowEntity(GetCeiling(false), txtCeilingName, txtCeilingLength, txtCeilingWidth, txtCeilingRValue, null, null);
            ShowEntity(GetSkylight(false), txtSkylightName, txtSkylightLength, txtSkylightWidth, txtSkylightRValue, txtSkylightInfiltration, txtSkylightFrameInfiltration);
        }

        #endregion

        #region Text box helpers

        /// <summary>
        /// Shows an entity's values in its boxes, or a blank entity's when it is null. The
        /// infiltration boxes may be null where a kind has none.
        /// </summary>
        private void ShowEntity(HeatLossEntity heatLossEntity, TextBox name, TextBox length, TextBox width, TextBox rValue, TextBox infiltration, TextBox additionalInfiltration)
        {
            if (heatLossEntity == null)
            {
                // A null entity is replaced by a fresh HeatLossEntity, so the boxes show that
                // object's default values instead of keeping stale text.
                heatLossEntity = new HeatLossEntity();
            }
            name.Text = heatLossEntity.Name;
            length.Text = heatLossEntity.Length.ToString();
            width.Text = heatLossEntity.Width.ToString();
            rValue.Text = heatLossEntity.RValue.ToString();
            // Only the first infiltration box is tested. Callers must pass both boxes or neither,
            // since the second is written without a check.
            if (infiltration != null)
            {
                infiltration.Text = heatLossEntity.Infiltration.ToString();
                additionalInfiltration.Text = heatLossEntity.AdditionalInfiltration.ToString();
            }
        }

        /// <summary>
        /// Puts back the text the box held on Enter and keeps the focus there.
        /// </summary>
        private void RefuseInput(TextBox textBox, CancelEventArgs e)
        {
            // oldValue is the text saved on Enter. GetBoxValue and the name Validated handlers set
            // it back to "" once a value has been accepted.
            textBox.Text = oldValue;
            Globals.ErrorMessage.ShowErrorMessage("Invalid Input!");
            // Cancel keeps the focus in the box, and Validated does not run, so the entity keeps
            // its previous value.
            e.Cancel = true;
        }

        private void CheckInput(TextBox textBox, CancelEventArgs e)
        {
            // Only the text is checked here. The number itself is read, rounded and limited later
            // in GetBoxValue, after the box passes.
            if (!ValidateString.CheckTextInput(textBox.Text))
            {
                RefuseInput(textBox, e);
            }
        }

        /// <summary>
        /// A name is refused when it is empty or another entity of the same kind among entities
        /// has it, since entities are found by the name their list shows. Nothing is checked
        /// while there is no entity to name.
        /// </summary>
        private void CheckName(TextBox textBox, HeatLossEntity heatLossEntity, ICollection entities, CancelEventArgs e)
        {
            if (heatLossEntity == null)
            {
                return;
            }
            // Trim is used only for the emptiness test. Duplicates are compared on the untrimmed
            // text, so "Wall 1 " does not clash with "Wall 1".
            bool valid = textBox.Text.Trim().Length > 0;
            foreach (HeatLossEntity other in entities)
            {
                // Reference inequality skips the entity being renamed, so typing a window's own
                // current name again is accepted. Only same-described entities can clash.
                if (other != heatLossEntity && other.Description.Equals(heatLossEntity.Description) && other.Name.Equals(textBox.Text))
                {
                    valid = false;
                }
            }
            if (!valid)
            {
                RefuseInput(textBox, e);
            }
        }

        /// <summary>
        /// The accepted value of a box, rounded to 3 decimals and clamped at 0 as the leakage
        /// rates are, and written back to the box.
        /// </summary>
        private double GetBoxValue(TextBox textBox)
        {
            // For example, 12.34567 becomes 12.346 and -4 becomes 0. Math.Round's default rounds
            // exact halfway cases to the even digit.
            double value = Math.Max(0, Math.Round(ValidateString.GetTextInput(textBox.Text), 3));
            // Writing the value back shows the user the rounded, clamped number that is actually
            // stored.
            textBox.Text = value.ToString();
            // Cleared because the box now holds an accepted value, so nothing stale can be put
            // back later.
            oldValue = "";
            return value;
        }

        private void ValidateOnReturn(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Form.Validate raises Validating and Validated for the box being edited, so
                // Return commits a value the same way leaving the box does, while the focus stays
                // where it is.
                this.Validate();
            }
        }

        #endregion

        #region Wall, window, door, ceiling and skylight boxes

        private void txtWallName_Enter(object sender, EventArgs e)
        {
            // Saves the wall name, so a rename that CheckName refuses can be put back.
            oldValue = txtWallName.Text;
        }

        private void txtWallName_Validating(object sender, CancelEventArgs e)
        {
            // Room-level entities are passed, but CheckName compares only those described like the
            // current wall, so walls are checked against walls.
            CheckName(txtWallName, currentWall, targetRoom.HeatLossEntities.Values, e);
        }

        private void txtWallName_Validated(object sender, EventArgs e)
        {
            HeatLossEntity heatLossEntity = currentWall;
            if (heatLossEntity == null)
            {
                return;
            }
            // The entity is renamed before the list is rebuilt, so the reselection below finds the
            // wall under its new name.
            heatLossEntity.Name = txtWallName.Text;
            oldValue = "";
            // The list shows names, so it is filled again and the same row selected.
            int index = lstWalls.SelectedIndex;
            RefreshWallList();
            // Setting the index raises lstWalls_SelectedIndexChanged, which reloads the wall's
            // boxes and its window and door lists.
            lstWalls.SelectedIndex = index;
        }

        private void txtWallName_KeyUp(object sender, KeyEventArgs e)
        {
            ValidateOnReturn(e);
        }

        private void txtWallLength_Enter(object sender, EventArgs e)
        {
            oldValue = txtWallLength.Text;
        }

        private void txtWallLength_Validating(object sender, CancelEventArgs e)
        {
            CheckInput(txtWallLength, e);
        }

        private void txtWallLength_Validated(object sender, EventArgs e)
        {
            // The box text is rounded and clamped before the null check, so it is rewritten even
            // when no wall is current.
            double value = GetBoxValue(txtWallLength);
            HeatLossEntity heatLossEntity = currentWall;
            if (heatLossEntity == null)
            {
                return;
            }
            heatLossEntity.Length = value;
            // Area is kept equal to Length times Width after each size edit: 12 long and 8 high
            // gives 96.
            heatLossEntity.Area = heatLossEntity.Length * heatLossEntity.Width;
            // UpdateACH follows each accepted size or rate edit on the wall, window, door, ceiling
            // and skylight boxes, but only when an entity exists to take it.
            UpdateACH();
        }

        private void txtWallLength_KeyUp(object sender, KeyEventArgs e)
        {
            ValidateOnReturn(e);
        }

        private void txtWallHeight_Enter(object sender, EventArgs e)
        {
            oldValue = txtWallHeight.Text;
        }

        private void txtWallHeight_Validating(object sender, CancelEventArgs e)
        {
            CheckInput(txtWallHeight, e);
        }

        private void txtWallHeight_Validated(object sender, EventArgs e)
        {
            double value = GetBoxValue(txtWallHeight);
            HeatLossEntity heatLossEntity = currentWall;
            if (heatLossEntity == null)
            {
                return;
            }
            // A wall's height is stored as Width, the factor paired with Length in Area and the
            // slot ShowEntity fills txtWallHeight from.
            heatLossEntity.Width = value;
            heatLossEntity.Area = heatLossEntity.Length * heatLossEntity.Width;
            UpdateACH();
        }

        private void txtWallHeight_KeyUp(object sender, KeyEventArgs e)
        {
            ValidateOnReturn(e);
        }

        private void txtWallRValue_Enter(object sender, EventArgs e)
        {
            oldValue = txtWallRValue.Text;
        }

        private void txtWallRValue_Validating(object sender, CancelEventArgs e)
        {
            CheckInput(txtWallRValue, e);
        }

        private void txtWallRValue_Validated(object sender, EventArgs e)
        {
            double value = GetBoxValue(txtWallRValue);
            HeatLossEntity heatLossEntity = currentWall;
            if (heatLossEntity == null)
            {
                return;
            }
            heatLossEntity.RValue = value;
            UpdateACH();
        }

        private void txtWallRValue_KeyUp(object sender, KeyEventArgs e)
        {
            ValidateOnReturn(e);
        }

        private void txtWallSillCrackInf_Enter(object sender, EventArgs e)
        {
            oldValue = txtWallSillCrackInf.Text;
        }

        private void txtWallSillCrackInf_Validating(object sender, CancelEventArgs e)
        {
            CheckInput(txtWallSillCrackInf, e);
        }

        private void txtWallSillCrackInf_Validated(object sender, EventArgs e)
        {
            double value = GetBoxValue(txtWallSillCrackInf);
            HeatLossEntity heatLossEntity = currentWall;
            if (heatLossEntity == null)
            {
                return;
            }
            // Sill crack infiltration is stored in the wall's Infiltration field.
            heatLossEntity.Infiltration = value;
            UpdateACH();
        }

        private void txtWallSillCrackInf_KeyUp(object sender, KeyEventArgs e)
        {
            ValidateOnReturn(e);
        }

        private void txtCeilingJointInf_Enter(object sender, EventArgs e)
        {
            oldValue = txtCeilingJointInf.Text;
        }

        private void txtCeilingJointInf_Validating(object sender, CancelEventArgs e)
        {
            CheckInput(txtCeilingJointInf, e);
        }

        private void txtCeilingJointInf_Validated(object sender, EventArgs e)
        {
            double value = GetBoxValue(txtCeilingJointInf);
            HeatLossEntity heatLossEntity = currentWall;
            if (heatLossEntity == null)
            {
                return;
            }
            // This box writes the current wall's AdditionalInfiltration; no ceiling entity is read
            // or changed.
            heatLossEntity.AdditionalInfiltration = value;
            UpdateACH();
        }

        private void txtCeilingJointInf_KeyUp(object sender, KeyEventArgs e)
        {
            ValidateOnReturn(e);
        }

        private void txtWindowName_Enter(object sender, EventArgs e)
        {
            oldValue = txtWindowName.Text;
        }

        private void txtWindowName_Validating(object sender, CancelEventArgs e)
        {
            // Without a current wall there is nothing to check against. Validated then finds no
            // window either, so nothing is stored.
            if (currentWall != null)
            {
                // During Validating the list still shows the old name, so SelectedWindow finds the
                // window being renamed and CheckName can skip it.
                CheckName(txtWindowName, SelectedWindow(), currentWall.ChildEntities, e);
            }
        }

        private void txtWindowName_Validated(object sender, EventArgs e)
        {
            HeatLossEntity heatLossEntity = SelectedWindow();
            if (heatLossEntity == null)
            {
                return;
            }
            // Renamed before the list is rebuilt, as for walls, so the same row can be selected
            // again by index.
            heatLossEntity.Name = txtWindowName.Text;
            oldValue = "";
            // The list shows names, so it is filled again and the same row selected.
            int index = lstWindows.SelectedIndex;
            RefreshWindowList();
            // Reselecting raises lstWindows_SelectedIndexChanged, which reloads the window's boxes
            // and its quantity and keeps the group enabled.
            lstWindows.SelectedIndex = index;
        }

        private void txtWindowName_KeyUp(object sender, KeyEventArgs e)
        {
            ValidateOnReturn(e);
        }

        private void txtWindowWidth_Enter(object sender, EventArgs e)
        {
            oldValue = txtWindowWidth.Text;
        }

        private void txtWindowWidth_Validating(object sender, CancelEventArgs e)
        {
            CheckInput(txtWindowWidth, e);
        }

        private void txtWindowWidth_Validated(object sender, EventArgs e)
        {
            // The box is normalised even when no window is selected; only the entity write depends
            // on the selection.
            double value = GetBoxValue(txtWindowWidth);
            HeatLossEntity heatLossEntity = SelectedWindow();
            if (heatLossEntity == null)
            {
                return;
            }
            heatLossEntity.Width = value;
            // Window area is Length times Width: 5 high by 3 wide gives 15, as for the built-in
            // default window.
            heatLossEntity.Area = heatLossEntity.Length * heatLossEntity.Width;
            UpdateACH();
        }

        private void txtWindowWidth_KeyUp(object sender, KeyEventArgs e)
        {
            ValidateOnReturn(e);
        }

        private void txtWindowHeight_Enter(object sender, EventArgs e)
        {
            oldValue = txtWindowHeight.Text;
        }

        private void txtWindowHeight_Validating(object sender, CancelEventArgs e)
        {
            CheckInput(txtWindowHeight, e);
        }

        private void txtWindowHeight_Validated(object sender, EventArgs e)
        {
            double value = GetBoxValue(txtWindowHeight);
            HeatLossEntity heatLossEntity = SelectedWindow();
            if (heatLossEntity == null)
            {
                return;
            }
            // Window height is stored as Length, the slot ShowEntity fills txtWindowHeight from.
            heatLossEntity.Length = value;
            heatLossEntity.Area = heatLossEntity.Length * heatLossEntity.Width;
            UpdateACH();
        }

        private void txtWindowHeight_KeyUp(object sender, KeyEventArgs e)
        {
            ValidateOnReturn(e);
        }

        private void txtWindowRValue_Enter(object sender, EventArgs e)
        {
            oldValue = txtWindowRValue.Text;
        }

        private void txtWindowRValue_Validating(object sender, CancelEventArgs e)
        {
            CheckInput(txtWindowRValue, e);
        }

        private void txtWindowRValue_Validated(object sender, EventArgs e)
        {
            double value = GetBoxValue(txtWindowRValue);
            HeatLossEntity heatLossEntity = SelectedWindow();
            if (heatLossEntity == null)
            {
                return;
            }
            heatLossEntity.RValue = value;
            UpdateACH();
        }

        private void txtWindowRValue_KeyUp(object sender, KeyEventArgs e)
        {
            ValidateOnReturn(e);
        }

        private void txtWindowInfiltration_Enter(object sender, EventArgs e)
        {
            oldValue = txtWindowInfiltration.Text;
        }

        private void txtWindowInfiltration_Validating(object sender, CancelEventArgs e)
        {
            CheckInput(txtWindowInfiltration, e);
        }

        private void txtWindowInfiltration_Validated(object sender, EventArgs e)
        {
            double value = GetBoxValue(txtWindowInfiltration);
            HeatLossEntity heatLossEntity = SelectedWindow();
            if (heatLossEntity == null)
            {
                return;
            }
            heatLossEntity.Infiltration = value;
            UpdateACH();
        }

        private void txtWindowInfiltration_KeyUp(object sender, KeyEventArgs e)
        {
            ValidateOnReturn(e);
        }

        private void txtWindowFrameInfiltration_Enter(object sender, EventArgs e)
        {
            oldValue = txtWindowFrameInfiltration.Text;
        }

        private void txtWindowFrameInfiltration_Validating(object sender, CancelEventArgs e)
        {
            CheckInput(txtWindowFrameInfiltration, e);
        }

        private void txtWindowFrameInfiltration_Validated(object sender, EventArgs e)
        {
            double value = GetBoxValue(txtWindowFrameInfiltration);
            HeatLossEntity heatLossEntity = SelectedWindow();
            if (heatLossEntity == null)
            {
                return;
            }
            // Frame infiltration is stored as AdditionalInfiltration, the same field the catalog's
            // column 3 fills in AddWindow.
            heatLossEntity.AdditionalInfiltration = value;
            UpdateACH();
        }

        private void txtWindowFrameInfiltration_KeyUp(object sender, KeyEventArgs e)
        {
            ValidateOnReturn(e);
        }

        private void txtDoorName_Enter(object sender, EventArgs e)
        {
            oldValue = txtDoorName.Text;
        }

        private void txtDoorName_Validating(object sender, CancelEventArgs e)
        {
            if (currentWall != null)
            {
                // As for windows, the door list still shows the old name while Validating runs, so
                // SelectedDoor finds the door being renamed.
                CheckName(txtDoorName, SelectedDoor(), currentWall.ChildEntities, e);
            }
        }

        private void txtDoorName_Validated(object sender, EventArgs e)
        {
            HeatLossEntity heatLossEntity = SelectedDoor();
            if (heatLossEntity == null)
            {
                return;
            }
            // The name is changed before the list is rebuilt, so the saved row index still points
            // at the same door.
            heatLossEntity.Name = txtDoorName.Text;
            oldValue = "";
            // The list shows names, so it is filled again and the same row selected.
            int index = lstDoors.SelectedIndex;
            RefreshDoorList();
            lstDoors.SelectedIndex = index;
        }

        private void txtDoorName_KeyUp(object sender, KeyEventArgs e)
        {
            ValidateOnReturn(e);
        }

        private void txtDoorWidth_Enter(object sender, EventArgs e)
        {
            oldValue = txtDoorWidth.Text;
        }

        private void txtDoorWidth_Validating(object sender, CancelEventArgs e)
        {
            CheckInput(txtDoorWidth, e);
        }

        private void txtDoorWidth_Validated(object sender, EventArgs e)
        {
            double value = GetBoxValue(txtDoorWidth);
            HeatLossEntity heatLossEntity = SelectedDoor();
            if (heatLossEntity == null)
            {
                return;
            }
            heatLossEntity.Width = value;
            // Door area is Length times Width: 3 wide by 7 high gives 21.
            heatLossEntity.Area = heatLossEntity.Length * heatLossEntity.Width;
            UpdateACH();
        }

        private void txtDoorWidth_KeyUp(object sender, KeyEventArgs e)
        {
            ValidateOnReturn(e);
        }

        private void txtDoorHeight_Enter(object sender, EventArgs e)
        {
            oldValue = txtDoorHeight.Text;
        }

        private void txtDoorHeight_Validating(object sender, CancelEventArgs e)
        {
            CheckInput(txtDoorHeight, e);
        }

        private void txtDoorHeight_Validated(object sender, EventArgs e)
        {
            double value = GetBoxValue(txtDoorHeight);
            HeatLossEntity heatLossEntity = SelectedDoor();
            if (heatLossEntity == null)
            {
                return;
            }
            // Door height is stored as Length, matching the slot lstDoors_SelectedIndexChanged
            // fills txtDoorHeight from.
            heatLossEntity.Length = value;
            heatLossEntity.Area = heatLossEntity.Length * heatLossEntity.Width;
            UpdateACH();
        }

        private void txtDoorHeight_KeyUp(object sender, KeyEventArgs e)
        {
            ValidateOnReturn(e);
        }

        private void txtDoorRValue_Enter(object sender, EventArgs e)
        {
            oldValue = txtDoorRValue.Text;
        }

        private void txtDoorRValue_Validating(object sender, CancelEventArgs e)
        {
            CheckInput(txtDoorRValue, e);
        }

        private void txtDoorRValue_Validated(object sender, EventArgs e)
        {
            double value = GetBoxValue(txtDoorRValue);
            HeatLossEntity heatLossEntity = SelectedDoor();
            if (heatLossEntity == null)
            {
                return;
            }
            heatLossEntity.RValue = value;
            UpdateACH();
        }

        private void txtDoorRValue_KeyUp(object sender, KeyEventArgs e)
        {
            ValidateOnReturn(e);
        }

        private void txtDoorInfiltration_Enter(object sender, EventArgs e)
        {
            oldValue = txtDoorInfiltration.Text;
        }

        private void txtDoorInfiltration_Validating(object sender, CancelEventArgs e)
        {
            CheckInput(txtDoorInfiltration, e);
        }

        private void txtDoorInfiltration_Validated(object sender, EventArgs e)
        {
            double value = GetBoxValue(txtDoorInfiltration);
            HeatLossEntity heatLossEntity = SelectedDoor();
            if (heatLossEntity == null)
            {
                return;
            }
            heatLossEntity.Infiltration = value;
            UpdateACH();
        }

        private void txtDoorInfiltration_KeyUp(object sender, KeyEventArgs e)
        {
            ValidateOnReturn(e);
        }

        private void txtDoorFrameInfiltration_Enter(object sender, EventArgs e)
        {
            oldValue = txtDoorFrameInfiltration.Text;
        }

        private void txtDoorFrameInfiltration_Validating(object sender, CancelEventArgs e)
        {
            CheckInput(txtDoorFrameInfiltration, e);
        }

        private void txtDoorFrameInfiltration_Validated(object sender, EventArgs e)
        {
            double value = GetBoxValue(txtDoorFrameInfiltration);
            HeatLossEntity heatLossEntity = SelectedDoor();
            if (heatLossEntity == null)
            {
                return;
            }
            heatLossEntity.AdditionalInfiltration = value;
            UpdateACH();
        }

        private void txtDoorFrameInfiltration_KeyUp(object sender, KeyEventArgs e)
        {
            ValidateOnReturn(e);
        }

        private void txtCeilingName_Enter(object sender, EventArgs e)
        {
            oldValue = txtCeilingName.Text;
        }

        private void txtCeilingName_Validating(object sender, CancelEventArgs e)
        {
            // While the room has no ceiling, GetCeiling(false) returns null and CheckName accepts
            // any text.
            CheckName(txtCeilingName, GetCeiling(false), targetRoom.HeatLossEntities.Values, e);
        }

        private void txtCeilingName_Validated(object sender, EventArgs e)
        {
            // An empty box leaves the ceiling alone. Any other text goes through GetCeiling(true),
            // which adds a ceiling when the room has none.
            if (txtCeilingName.Text.Length > 0)
            {
                GetCeiling(true).Name = txtCeilingName.Text;
            }
            oldValue = "";
        }

        private void txtCeilingName_KeyUp(object sender, KeyEventArgs e)
        {
            ValidateOnReturn(e);
        }

        private void txtCeilingLength_Enter(object sender, EventArgs e)
        {
            oldValue = txtCeilingLength.Text;
        }

        private void txtCeilingLength_Validating(object sender, CancelEventArgs e)
        {
            CheckInput(txtCeilingLength, e);
        }

        private void txtCeilingLength_Validated(object sender, EventArgs e)
        {
            double value = GetBoxValue(txtCeilingLength);
            // Only a positive value creates a missing ceiling. A value of 0 with no ceiling
            // returns below without adding one, but 0 is still written to a ceiling that exists.
            HeatLossEntity heatLossEntity = GetCeiling(value > 0);
            if (heatLossEntity == null)
            {
                return;
            }
            heatLossEntity.Length = value;
            // Area is Length times Width: 14 by 12 gives 168.
            heatLossEntity.Area = heatLossEntity.Length * heatLossEntity.Width;
            UpdateACH();
        }

        private void txtCeilingLength_KeyUp(object sender, KeyEventArgs e)
        {
            ValidateOnReturn(e);
        }

        private void txtCeilingWidth_Enter(object sender, EventArgs e)
        {
            oldValue = txtCeilingWidth.Text;
        }

        private void txtCeilingWidth_Validating(object sender, CancelEventArgs e)
        {
            CheckInput(txtCeilingWidth, e);
        }

        private void txtCeilingWidth_Validated(object sender, EventArgs e)
        {
            double value = GetBoxValue(txtCeilingWidth);
            // Width follows the same rule: only a positive width creates a missing ceiling.
            HeatLossEntity heatLossEntity = GetCeiling(value > 0);
            if (heatLossEntity == null)
            {
                return;
            }
            heatLossEntity.Width = value;
            heatLossEntity.Area = heatLossEntity.Length * heatLossEntity.Width;
            UpdateACH();
        }

        private void txtCeilingWidth_KeyUp(object sender, KeyEventArgs e)
        {
            ValidateOnReturn(e);
        }

        private void txtCeilingRValue_Enter(object sender, EventArgs e)
        {
            oldValue = txtCeilingRValue.Text;
        }

        private void txtCeilingRValue_Validating(object sender, CancelEventArgs e)
        {
            CheckInput(txtCeilingRValue, e);
        }

        private void txtCeilingRValue_Validated(object sender, EventArgs e)
        {
            double value = GetBoxValue(txtCeilingRValue);
            // A positive R-value alone is enough to create a ceiling when the room has none.
            HeatLossEntity heatLossEntity = GetCeiling(value > 0);
            if (heatLossEntity == null)
            {
                return;
            }
            heatLossEntity.RValue = value;
            UpdateACH();
        }

        private void txtCeilingRValue_KeyUp(object sender, KeyEventArgs e)
        {
            ValidateOnReturn(e);
        }

        private void txtSkylightName_Enter(object sender, EventArgs e)
        {
            oldValue = txtSkylightName.Text;
        }

        private void txtSkylightName_Validating(object sender, CancelEventArgs e)
        {
            // The name is checked only when a skylight exists. Its ceiling then exists too, so
            // GetCeiling(false) in the next call is not null.
            HeatLossEntity heatLossEntity = GetSkylight(false);
            if (heatLossEntity != null)
            {
                CheckName(txtSkylightName, heatLossEntity, GetCeiling(false).ChildEntities, e);
            }
        }

        private void txtSkylightName_Validated(object sender, EventArgs e)
        {
            if (txtSkylightName.Text.Length > 0)
            {
                // GetSkylight(true) adds the ceiling and the skylight when they are missing,
                // before the rename.
                GetSkylight(true).Name = txtSkylightName.Text;
            }
            oldValue = "";
        }

        private void txtSkylightName_KeyUp(object sender, KeyEventArgs e)
        {
            ValidateOnReturn(e);
        }

        private void txtSkylightLength_Enter(object sender, EventArgs e)
        {
            oldValue = txtSkylightLength.Text;
        }

        private void txtSkylightLength_Validating(object sender, CancelEventArgs e)
        {
            CheckInput(txtSkylightLength, e);
        }

        private void txtSkylightLength_Validated(object sender, EventArgs e)
        {
            double value = GetBoxValue(txtSkylightLength);
            // A positive value creates both the ceiling and the skylight when missing, through
            // GetSkylight(true). A value of 0 creates neither.
            HeatLossEntity heatLossEntity = GetSkylight(value > 0);
            if (heatLossEntity == null)
            {
                return;
            }
            heatLossEntity.Length = value;
            // Skylight area is Length times Width: 4 by 2 gives 8.
            heatLossEntity.Area = heatLossEntity.Length * heatLossEntity.Width;
            UpdateACH();
        }

        private void txtSkylightLength_KeyUp(object sender, KeyEventArgs e)
        {
            ValidateOnReturn(e);
        }

        private void txtSkylightWidth_Enter(object sender, EventArgs e)
        {
            oldValue = txtSkylightWidth.Text;
        }

        private void txtSkylightWidth_Validating(object sender, CancelEventArgs e)
        {
            CheckInput(txtSkylightWidth, e);
        }

        private void txtSkylightWidth_Validated(object sender, EventArgs e)
        {
            double value = GetBoxValue(txtSkylightWidth);
            HeatLossEntity heatLossEntity = GetSkylight(value > 0);
            if (heatLossEntity == null)
            {
                return;
            }
            heatLossEntity.Width = value;
            heatLossEntity.Area = heatLossEntity.Length * heatLossEntity.Width;
            UpdateACH();
        }

        private void txtSkylightWidth_KeyUp(object sender, KeyEventArgs e)
        {
            ValidateOnReturn(e);
        }

        private void txtSkylightRValue_Enter(object sender, EventArgs e)
        {
            oldValue = txtSkylightRValue.Text;
        }

        private void txtSkylightRValue_Validating(object sender, CancelEventArgs e)
        {
            CheckInput(txtSkylightRValue, e);
        }

        private void txtSkylightRValue_Validated(object sender, EventArgs e)
        {
            double value = GetBoxValue(txtSkylightRValue);
            HeatLossEntity heatLossEntity = GetSkylight(value > 0);
            if (heatLossEntity == null)
            {
                return;
            }
            heatLossEntity.RValue = value;
            UpdateACH();
        }

        private void txtSkylightRValue_KeyUp(object sender, KeyEventArgs e)
        {
            ValidateOnReturn(e);
        }

        private void txtSkylightInfiltration_Enter(object sender, EventArgs e)
        {
            oldValue = txtSkylightInfiltration.Text;
        }

        private void txtSkylightInfiltration_Validating(object sender, CancelEventArgs e)
        {
            CheckInput(txtSkylightInfiltration, e);
        }

        private void txtSkylightInfiltration_Validated(object sender, EventArgs e)
        {
            double value = GetBoxValue(txtSkylightInfiltration);
            // Skylight infiltration also creates the skylight, and its ceiling, when it is
            // positive.
            HeatLossEntity heatLossEntity = GetSkylight(value > 0);
            if (heatLossEntity == null)
            {
                return;
            }
            heatLossEntity.Infiltration = value;
            UpdateACH();
        }

        private void txtSkylightInfiltration_KeyUp(object sender, KeyEventArgs e)
        {
            ValidateOnReturn(e);
        }

        private void txtSkylightFrameInfiltration_Enter(object sender, EventArgs e)
        {
            oldValue = txtSkylightFrameInfiltration.Text;
        }

        private void txtSkylightFrameInfiltration_Validating(object sender, CancelEventArgs e)
        {
            CheckInput(txtSkylightFrameInfiltration, e);
        }

        private void txtSkylightFrameInfiltration_Validated(object sender, EventArgs e)
        {
            double value = GetBoxValue(txtSkylightFrameInfiltration);
            HeatLossEntity heatLossEntity = GetSkylight(value > 0);
            if (heatLossEntity == null)
            {
                return;
            }
            // Frame infiltration is stored as AdditionalInfiltration, as for windows and doors.
            heatLossEntity.AdditionalInfiltration = value;
            UpdateACH();
        }

        private void txtSkylightFrameInfiltration_KeyUp(object sender, KeyEventArgs e)
        {
            ValidateOnReturn(e);
        }

        #endregion
    }
}
