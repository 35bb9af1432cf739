using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using System.Collections;
using Microsoft.Win32;
using RadiantWorksObjects;
using RadiantWorksProcessing;
using RadiantWorks2007Reports;
using ProceduralLanguage;
using DataStructs;
using RadiantWorksLanguage;
using RadProLibrary;

namespace AlveVan
{
    public partial class HeatLossForm : Form
    {
        /// <summary>
        /// Relies on Globals.CurrentSelectedRooms holding at least one Room, because index 0 is
        /// read without a check. Every Available* table must have at least one row, or setting
        /// SelectedIndex = 0 throws.
        /// </summary>
        private void SetupListsAndValues()
        {
            cmbWindows.Items.Clear();
            // Column 0 of each catalog row is the name shown in the list. The combo index
            // therefore lines up with the table row, and AddWindow depends on that when it reads
            // the other columns.
            for (int i = 0; i <= Globals.AvailableWindows.GetUpperBound(0); i++)
            {
                cmbWindows.Items.Add(Globals.AvailableWindows[i, 0]);
            }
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

            txtACH.Text = ((Room)Globals.CurrentSelectedRooms[0]).ACH.ToString();
            txtCFM.Text = ((Room)Globals.CurrentSelectedRooms[0]).CFM.ToString();
            // The lock flag is set before UpdateACHCFMValues runs, so that method already sees the
            // room's saved locking state.
            calculateACHCFM = ((Room)Globals.CurrentSelectedRooms[0]).ACHCFMLocked;
            UpdateACHCFMValues();

            cmbWindowQuantity.Items.Clear();
            cmbDoorQuantity.Items.Clear();
            // The quantity lists run from 1 to 100; setting Text to "1" picks the first entry
            // without depending on SelectedIndex.
            for (int i = 1; i <= 100; i++)
            {
                cmbWindowQuantity.Items.Add(i.ToString());
                cmbDoorQuantity.Items.Add(i.ToString());
            }
            cmbWindowQuantity.Text = cmbDoorQuantity.Text = "1";

            Room targetRoom = (Room)Globals.CurrentSelectedRooms[0];

            // Each leakage type gets the same treatment: quantities of every matching entity are
            // summed, while the infiltration shown comes from the last match found. If nothing
            // matches, the count is 0 and the literal default rate is shown. For example, two
            // "Exhaust Fan" entries with quantities 1 and 2 and rates 3.4 and 4.0 display 3 and
            // 4.0.
            int quantity = 0;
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
        /// returns null. This reads the form's targetRoom field, not the local variable of the same
        /// name in SetupListsAndValues.
        /// </summary>
        HeatLossEntity GetHeatLossEntity(string name, string description)
        {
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
            string name = "Window 1";

            int x = 2;
            bool keepChecking = true;
            ArrayList stuff = new ArrayList();
            foreach (HeatLossEntity child in currentWall.ChildEntities)
            {
                if (child.Description.Equals("Window"))
                {
                    stuff.Add(child.Name);
                }
            }

            // The scan restarts after every collision because the names are not in order. x only
            // ever goes up, so the loop always ends once it passes the number of existing windows.
            while (keepChecking)
            {
                keepChecking = false;
                foreach (Object entity in stuff)
                {
                    if (((string)entity).Equals(name))
                    {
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
            AddWindow();
        }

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
                    if (Globals.MostRecentWindow == null)
                    {
                        heatLossEntity.Width = 3;
                        heatLossEntity.Length = 5;
                        heatLossEntity.Area = heatLossEntity.Width * heatLossEntity.Length;
                        heatLossEntity.Quantity = 1;
                        heatLossEntity.RValue = Globals.ProjectDefaults.DefaultWindowsDoors.windowRValue;
                        heatLossEntity.Infiltration = Globals.ProjectDefaults.DefaultWindowsDoors.windowInfiltration;
                        heatLossEntity.AdditionalInfiltration = Globals.ProjectDefaults.DefaultWindowsDoors.windowFrameInfiltration;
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
                    heatLossEntity.RValue = Globals.ProjectDefaults.DefaultWindowsDoors.windowRValue;
                    heatLossEntity.Infiltration = Globals.ProjectDefaults.DefaultWindowsDoors.windowInfiltration;
                    heatLossEntity.AdditionalInfiltration = Globals.ProjectDefaults.DefaultWindowsDoors.windowFrameInfiltration;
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
                lstWindows.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Clears the list before the null check, so with no current wall the list ends up empty.
        /// The details group is only ever disabled here; turning it back on happens elsewhere.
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
    }
}
