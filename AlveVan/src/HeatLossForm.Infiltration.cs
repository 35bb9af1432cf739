  /*
   * Manages the infiltration part of the heat loss form. Two picker buttons fill the skylight
   * infiltration boxes from a typical-values window, and a toggle switches the selected rooms
   * between typing ACH or CFM directly and deriving them from infiltration entries. Per-item boxes
   * hold a count and a per-item infiltration for each kind of opening or appliance, stored as
   * HeatLossEntity entries in the first selected room's HeatLossEntities and matched by exact
   * Description text. Each box follows Enter (save the text in the shared oldValue), Validating
   * (reject and restore), then Validated (parse, round, clamp, write back, store), with Return in
   * KeyUp forcing validation early. After a stored change, UpdateACH recalculates ACH, CFM and
   * heat loss and refreshes the main form.
   */
  using System;
  using System.Security.Permissions;

using System.ComponentModel;
using System.Data;


using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

using System.Windows.Forms;
using RadiantWorksEquations;
using RadiantWorksProcessing;

using RadiantWorksObjects;
using AlveVan;

using StringParser;

namespace AlveVan
{
    public partial class HeatLossForm : Form
    {
		/// <summary>
		/// Opens the typical-values window for skylight infiltration. A returned value of zero or
		/// less is treated as no choice and leaves the box untouched; otherwise the value is
		/// written with Convert.ToString, so it follows the current culture's number format.
		/// </summary>
		private void button24_Click(object sender, EventArgs e)
		{
			double typical = new ContextWindow().ShowContextWindow(this, TypicalsForm.TypicalsType.SKYLIGHT_INFIL);
			if (typical <= 0)
			{
				return;
			}
			this.txtSkylightInfiltration.Text = Convert.ToString(typical);
			// Moves focus to the box that was just filled.
			this.txtSkylightInfiltration.Select();
		}

		/// <summary>
		/// Same as the skylight picker above, but for skylight frame infiltration, with the same
		/// rule that a result of zero or less changes nothing.
		/// </summary>
		private void button23_Click(object sender, EventArgs e)
		{
			double typical = new ContextWindow().ShowContextWindow(this, TypicalsForm.TypicalsType.SKYLIGHT_FRAME_INFIL);
			if (typical <= 0)
			{
				return;
			}
			this.txtSkylightFrameInfiltration.Text = Convert.ToString(typical);
			this.txtSkylightFrameInfiltration.Select();
		}

        /// <summary>
        /// Flips between direct ACH/CFM entry and calculated mode, pushes the new mode to the
        /// selected rooms, then redraws and recalculates through UpdateACHCFMValues.
        /// </summary>
        private void imgCalculator_Click(object sender, EventArgs e)
        {
            if (achCfmLocked == true)
            {
                achCfmLocked = false;                
            }
            else
            {
                achCfmLocked = true;                
            }

            // Update all selected rooms with the new mode
            foreach (Room room in Globals.CurrentSelectedRooms)
            {
                // Every selected room gets the same flag, which matters because UpdateACH reads
                // only the first room's flag when deciding whether ACH is recalculated for all of
                // them.
                room.ACHCFMLocked = achCfmLocked;
            }

            UpdateACHCFMValues();
        }

        /// <summary>
        /// Applies the current mode to the screen and recalculates. In direct mode the ACH
        /// and CFM boxes are editable and the infiltration groups are disabled; otherwise the
        /// reverse. imageList1 must hold at least two images for the two states.
        /// </summary>
        private void UpdateACHCFMValues()
        {
            // Image index 1 marks direct mode and index 0 marks calculated mode, so the two images
            // in imageList1 must stay in that order.
            if (achCfmLocked == true)
            {
                imgCalculator.Image = imageList1.Images[1];
                txtACH.Enabled = true;
                txtCFM.Enabled = true;
                grpInfiltrations.Enabled = false;
                grpAdditionalInfo.Enabled = false;
            }
            else
            {
                imgCalculator.Image = imageList1.Images[0];
                txtACH.Enabled = false;
                txtCFM.Enabled = false;
                grpInfiltrations.Enabled = true;
                grpAdditionalInfo.Enabled = true;
            }

            // Recalculation runs after the controls are switched, so the boxes show the values
            // that belong to the new mode.
            UpdateACH();
            // UpdateACH has already set the water temperature and refreshed with the heat loss
            // masks; this extra refresh passes a mask of 0.
            Globals.SetNominalWaterTemp(false);
            Startup.RefreshMainForm(0);            
        }

        /// <summary>
        /// Recalculates the selected rooms and shows the first room's results. CurrentSelectedRooms
        /// must hold at least one room, because index 0 is read without a check. ACH is
        /// recalculated through Globals only when the first room is not in direct mode, so a typed
        /// ACH survives; CFM and heat loss are recalculated every time, in that order, after ACH.
        /// </summary>
        private void UpdateACH()
        {   
            if (((RadiantWorksObjects.Room)(Globals.CurrentSelectedRooms[0])).ACHCFMLocked == false)
            {
                Globals.SetSelectedRoomsACH();
            }
            Globals.SetSelectedRoomsCFM();            
            // The boxes show the first room's values only, with ACH rounded to 3 places and CFM to
            // 2; for example, 0.35714 shows as 0.357.
            this.txtACH.Text = Math.Round(((Room)(Globals.CurrentSelectedRooms[0])).ACH, 3).ToString();
            this.txtCFM.Text = Math.Round(((Room)(Globals.CurrentSelectedRooms[0])).CFM, 2).ToString();
            Globals.SetSelectedRoomsHeatLoss();
            Globals.SetNominalWaterTemp(false);
            // The two masks are combined with bitwise OR so that a single refresh covers both
            // total heat loss and heat loss intensity.
            Startup.RefreshMainForm(0 | Globals.TOTALHEATLOSS_MASK | Globals.HEATLOSSINTENSITY_MASK);        
        }

        /// <summary>
        /// Saves the text as it was on entry so that a rejected edit can be put back. oldValue is
        /// shared by every box in this form, so it always holds the text of the box most recently
        /// entered.
        /// </summary>
        private void txtACH_Enter(object sender, EventArgs e)
        {
            this.oldValue = this.txtACH.Text;
        }

        /// <summary>
        /// On input that ValidateString rejects, the saved text is restored and an error is shown.
        /// Setting Cancel keeps focus in the box, and the Validated handler does not run.
        /// </summary>
        private void txtACH_Validating(object sender, CancelEventArgs e)
        {
            if (!ValidateString.CheckTextInput(this.txtACH.Text))
            {
                this.txtACH.Text = this.oldValue;
                Globals.ErrorMessage.ShowErrorMessage("Invalid Input!");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Applies the typed ACH, rounded to 3 places, to every selected room. Each room's CFM is
        /// then derived from its own volume, so rooms of different sizes end up with different CFM
        /// for the same ACH.
        /// </summary>
        private void txtACH_Validated(object sender, EventArgs e)
        {
            double fltValue = Math.Round(ValidateString.GetTextInput(this.txtACH.Text), 3);
            
            foreach (Room room in Globals.CurrentSelectedRooms)
            {
                room.ACH = fltValue;
                // The volume is the sum of the three areas times the average ceiling height. For
                // example, areas of 150, 30 and 20 with a height of 8 give 200 × 8 = 1600, which
                // is passed to the conversion; the result is rounded to 2 places.
                room.CFM = Math.Round(Conversions.ACH_to_CFM(room.ACH, (room.HeatedArea + room.AreaWithoutTube + room.AreaWithTube) * room.AverageCeilingHeight), 2);
            }

            // The displayed values are the first room's values after rounding, so they show what
            // was stored rather than exactly what was typed.
            this.txtACH.Text = ((Room)(Globals.CurrentSelectedRooms[0])).ACH.ToString();
            this.txtCFM.Text = ((Room)(Globals.CurrentSelectedRooms[0])).CFM.ToString();
            this.oldValue = "";


            // In direct mode UpdateACH keeps this ACH and recalculates CFM and heat loss through
            // Globals; it recalculates ACH only when the first room is not in direct mode.
            UpdateACH();            
        }

        /// <summary>
        /// Pressing Return calls Form.Validate, which runs Validating and then Validated for the
        /// focused box without moving focus out of it.
        /// </summary>
        private void txtACH_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.Validate();
            }
        }

        /// <summary>
        /// Saves the CFM text for restoring after a rejected edit; this is the same shared oldValue
        /// field used by every box.
        /// </summary>
        private void txtCFM_Enter(object sender, EventArgs e)
        {
            this.oldValue = this.txtCFM.Text;
        }

        /// <summary>
        /// Rejects CFM input the same way as ACH: the saved text comes back, an error is shown, and
        /// focus stays in the box.
        /// </summary>
        private void txtCFM_Validating(object sender, CancelEventArgs e)
        {
            if (!ValidateString.CheckTextInput(this.txtCFM.Text))
            {
                this.txtCFM.Text = this.oldValue;
                Globals.ErrorMessage.ShowErrorMessage("Invalid Input!");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Mirror of the ACH handler. The typed CFM is rounded to 2 places and stored on every
        /// selected room, and each room's ACH is derived from that CFM and the room's own volume,
        /// then rounded to 3 places.
        /// </summary>
        private void txtCFM_Validated(object sender, EventArgs e)
        {
            double fltValue = Math.Round(ValidateString.GetTextInput(this.txtCFM.Text), 2);

            foreach (Room room in Globals.CurrentSelectedRooms)
            {
                room.CFM = fltValue;
                room.ACH = Math.Round(Conversions.CFM_to_ACH(room.CFM, (room.HeatedArea + room.AreaWithoutTube + room.AreaWithTube) * room.AverageCeilingHeight), 3);
            }

            // Shows the first room's stored values; other selected rooms may hold a different ACH
            // for the same CFM.
            this.txtACH.Text = ((Room)(Globals.CurrentSelectedRooms[0])).ACH.ToString();
            this.txtCFM.Text = ((Room)(Globals.CurrentSelectedRooms[0])).CFM.ToString();
            this.oldValue = "";

            // Recalculates and refreshes through the shared path.
            UpdateACH();
        }

        /// <summary>
        /// Return forces validation of the CFM box.
        /// </summary>
        private void txtCFM_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.Validate();
            }
        }

        /// <summary>
        /// Saves the boiler count text for restoring after a rejected edit.
        /// </summary>
        private void txtBoilers_Enter(object sender, EventArgs e)
        {
            this.oldValue = this.txtBoilers.Text;
        }

        /// <summary>
        /// Rejects unusable count text, restores the saved text and keeps focus.
        /// </summary>
        private void txtBoilers_Validating(object sender, CancelEventArgs e)
        {
            if (!ValidateString.CheckTextInput(this.txtBoilers.Text))
            {
                this.txtBoilers.Text = this.oldValue;
				Globals.ErrorMessage.ShowErrorMessage("Invalid Input!");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Sets the boiler count on the first selected room only, unlike ACH and CFM, which change
        /// every selected room. The count is rounded to a whole number and negatives become 0.
        /// Math.Round defaults to banker's rounding, so 2.5 becomes 2 and 3.5 becomes 4. The
        /// cleaned value is written back to the box before it is stored.
        /// </summary>
        private void txtBoilers_Validated(object sender, EventArgs e)
        {
			Room selectedRoom = (Room)(Globals.CurrentSelectedRooms[0]);
			int qty = (int)(Math.Round(ValidateString.GetTextInput(this.txtBoilers.Text), 0));
			qty = Math.Max(0, qty);
			this.txtBoilers.Text = qty.ToString();

			// Looks for the first entity whose Description matches the boiler text exactly, case
			// included. A count of 0 removes that entity, and a positive count replaces its
			// quantity.
			foreach (HeatLossEntity entity in selectedRoom.HeatLossEntities.Values)
			{
				if (entity.Description.Equals("Boiler / Heater / Air Con."))
				{
					if (qty <= 0)
					{
						// The entry is removed at the position IndexOfValue finds for it. The
						// immediate return matters, because carrying on with the foreach after the
						// collection changes would fail.
						selectedRoom.HeatLossEntities.RemoveAt(selectedRoom.HeatLossEntities.IndexOfValue(entity));
						UpdateACH();
						return;
					}
					
					entity.Quantity = qty;
					this.oldValue = "";
                    UpdateACH();
                    return;
				}
			}

            // Else We Need To Add A New Entity
			if (qty <= 0)
			{
				// With no existing entity and a count of 0 there is nothing to store, so the
				// method leaves without recalculating.
				return;
			}
			HeatLossEntity newEntity = new HeatLossEntity();
			newEntity.Description = "Boiler / Heater / Air Con.";
			// The per-unit infiltration comes from the paired box as it currently reads, so it
			// relies on that box holding a number. Its own Validated handler writes back a
			// rounded, non-negative value.
			newEntity.Infiltration = Convert.ToDouble(txtBoilerInfiltration.Text);
			newEntity.Name = "Boiler / Heater / Air Con.";
			newEntity.Quantity = qty;
			// The collection is replaced by the one NormalizeKeys returns. The new entry's key is
			// the entry count taken after that, so three entries give key 3.
			selectedRoom.HeatLossEntities = Globals.NormalizeKeys(selectedRoom.HeatLossEntities);
			selectedRoom.HeatLossEntities.Add(selectedRoom.HeatLossEntities.Count, newEntity);
			this.oldValue = "";
            UpdateACH();
		}

        private void txtBoilers_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.Validate();
            }
        }

        /// <summary>
        /// Saves the boiler infiltration text for restoring after a rejected edit.
        /// </summary>
        private void txtBoilerInfiltration_Enter(object sender, EventArgs e)
        {
            this.oldValue = this.txtBoilerInfiltration.Text;
        }

        /// <summary>
        /// Rejects unusable infiltration text, restores the saved text and keeps focus.
        /// </summary>
        private void txtBoilerInfiltration_Validating(object sender, CancelEventArgs e)
        {
            if (!ValidateString.CheckTextInput(this.txtBoilerInfiltration.Text))
            {
                this.txtBoilerInfiltration.Text = this.oldValue;
				Globals.ErrorMessage.ShowErrorMessage("Invalid Input!");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Rounds the per-unit boiler infiltration to 3 places and turns negatives into 0; for
        /// example, 0.12345 becomes 0.123 and -0.5 becomes 0. Only the first matching entity on the
        /// first selected room is updated. If there is no boiler entity yet, the value stays in the
        /// box and is read when a count is later entered.
        /// </summary>
        private void txtBoilerInfiltration_Validated(object sender, EventArgs e)
        {
			Room selectedRoom = (Room)(Globals.CurrentSelectedRooms[0]);
			double infiltration = Math.Round(ValidateString.GetTextInput(this.txtBoilerInfiltration.Text), 3);
			infiltration = Math.Max(0, infiltration);
			this.txtBoilerInfiltration.Text = infiltration.ToString();

			foreach (HeatLossEntity entity in selectedRoom.HeatLossEntities.Values)
			{
				if (entity.Description.Equals("Boiler / Heater / Air Con."))
				{
					entity.Infiltration = infiltration;
                    break;
				}
			}
			// UpdateACH runs even when no entity matched, so totals are always refreshed.
			this.oldValue = "";
            UpdateACH();
        }

        /// <summary>
        /// Return forces validation of the boiler infiltration box.
        /// </summary>
        private void txtBoilerInfiltration_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.Validate();
            }
        }

        /// <summary>
        /// Saves the access door count text.
        /// </summary>
        private void txtAccessDoors_Enter(object sender, EventArgs e)
        {
            this.oldValue = this.txtAccessDoors.Text;
        }

        /// <summary>
        /// Rejects unusable access door count text and keeps focus.
        /// </summary>
        private void txtAccessDoors_Validating(object sender, CancelEventArgs e)
        {
            if (!ValidateString.CheckTextInput(this.txtAccessDoors.Text))
            {
                this.txtAccessDoors.Text = this.oldValue;
				Globals.ErrorMessage.ShowErrorMessage("Invalid Input!");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Same add, update or remove logic as the boiler count, keyed on the exact text "Access
        /// Door" and reading the per-unit value from the access door infiltration box. It affects
        /// the first selected room only.
        /// </summary>
        private void txtAccessDoors_Validated(object sender, EventArgs e)
        {
			Room selectedRoom = (Room)(Globals.CurrentSelectedRooms[0]);
			int qty = (int)(Math.Round(ValidateString.GetTextInput(this.txtAccessDoors.Text), 0));
			qty = Math.Max(0, qty);
			this.txtAccessDoors.Text = qty.ToString();

			foreach (HeatLossEntity entity in selectedRoom.HeatLossEntities.Values)
			{
				if (entity.Description.Equals("Access Door"))
				{
					if (qty <= 0)
					{
						// The removal is followed directly by a return, so the enumeration never
						// continues over the changed collection.
						selectedRoom.HeatLossEntities.RemoveAt(selectedRoom.HeatLossEntities.IndexOfValue(entity));
						UpdateACH();
						return;
					}
					
					entity.Quantity = qty;
					this.oldValue = "";
                    UpdateACH();
                    return;
				}
			}

            // Else We Need To Add A New Entity
			if (qty <= 0)
			{
				return;
			}
			HeatLossEntity newEntity = new HeatLossEntity();
			newEntity.Description = "Access Door";
			// As with boilers, the paired box is expected to hold a number by this point.
			newEntity.Infiltration = Convert.ToDouble(txtAccessDoorInfiltration.Text);
			newEntity.Name = "Access Door";
			newEntity.Quantity = qty;
			// The key for the new entry is the entry count after NormalizeKeys replaces the
			// collection.
			selectedRoom.HeatLossEntities = Globals.NormalizeKeys(selectedRoom.HeatLossEntities);
			selectedRoom.HeatLossEntities.Add(selectedRoom.HeatLossEntities.Count, newEntity);
			this.oldValue = "";
            UpdateACH();
		}

        private void txtAccessDoors_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.Validate();
            }
        }

        /// <summary>
        /// Saves the access door infiltration text.
        /// </summary>
        private void txtAccessDoorInfiltration_Enter(object sender, EventArgs e)
        {
            this.oldValue = this.txtAccessDoorInfiltration.Text;
        }

        /// <summary>
        /// Rejects unusable access door infiltration text and keeps focus.
        /// </summary>
        private void txtAccessDoorInfiltration_Validating(object sender, CancelEventArgs e)
        {
            if (!ValidateString.CheckTextInput(this.txtAccessDoorInfiltration.Text))
            {
                this.txtAccessDoorInfiltration.Text = this.oldValue;
				Globals.ErrorMessage.ShowErrorMessage("Invalid Input!");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Rounds to 3 places, clamps negatives to 0 and updates the first "Access Door" entity if
        /// one exists; otherwise the value waits in the box for the next count entry.
        /// </summary>
        private void txtAccessDoorInfiltration_Validated(object sender, EventArgs e)
        {
			Room selectedRoom = (Room)(Globals.CurrentSelectedRooms[0]);
			double infiltration = Math.Round(ValidateString.GetTextInput(this.txtAccessDoorInfiltration.Text), 3);
			infiltration = Math.Max(0, infiltration);
			this.txtAccessDoorInfiltration.Text = infiltration.ToString();

			foreach (HeatLossEntity entity in selectedRoom.HeatLossEntities.Values)
			{
				if (entity.Description.Equals("Access Door"))
				{
					entity.Infiltration = infiltration;
                    break;
				}
			}
			this.oldValue = "";
            UpdateACH();
        }

        /// <summary>
        /// Return forces validation of the access door infiltration box.
        /// </summary>
        private void txtAccessDoorInfiltration_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.Validate();
            }
        }

        /// <summary>
        /// Saves the fireplace count text.
        /// </summary>
        private void txtFireplaces_Enter(object sender, EventArgs e)
        {
            this.oldValue = this.txtFireplaces.Text;
        }

        /// <summary>
        /// Rejects unusable fireplace count text and keeps focus.
        /// </summary>
        private void txtFireplaces_Validating(object sender, CancelEventArgs e)
        {
            if (!ValidateString.CheckTextInput(this.txtFireplaces.Text))
            {
                this.txtFireplaces.Text = this.oldValue;
				Globals.ErrorMessage.ShowErrorMessage("Invalid Input!");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Applies the fireplace count to the first selected room: 0 removes the "Fireplace"
        /// entity, a positive count updates or creates it, and a count of 0 with no entity does
        /// nothing.
        /// </summary>
        private void txtFireplaces_Validated(object sender, EventArgs e)
        {
			Room selectedRoom = (Room)(Globals.CurrentSelectedRooms[0]);
			int qty = (int)(Math.Round(ValidateString.GetTextInput(this.txtFireplaces.Text), 0));
			qty = Math.Max(0, qty);
			this.txtFireplaces.Text = qty.ToString();

			foreach (HeatLossEntity entity in selectedRoom.HeatLossEntities.Values)
			{
				if (entity.Description.Equals("Fireplace"))
				{
					if (qty <= 0)
					{
						selectedRoom.HeatLossEntities.RemoveAt(selectedRoom.HeatLossEntities.IndexOfValue(entity));
						UpdateACH();
						return;
					}
					
					entity.Quantity = qty;
					this.oldValue = "";
                    UpdateACH();
                    return;
				}
			}
            
			// Reaching here means no "Fireplace" entity exists yet, so a count of 0 leaves the
			// method without recalculating.
			if (qty <= 0)
			{
				return;
			}
			HeatLossEntity newEntity = new HeatLossEntity();
			newEntity.Description = "Fireplace";
			newEntity.Infiltration = Convert.ToDouble(txtFireplaceInfiltration.Text);
			newEntity.Name = "Fireplace";
			newEntity.Quantity = qty;
			// The key for the new entry is the entry count after NormalizeKeys replaces the
			// collection.
			selectedRoom.HeatLossEntities = Globals.NormalizeKeys(selectedRoom.HeatLossEntities);
			selectedRoom.HeatLossEntities.Add(selectedRoom.HeatLossEntities.Count, newEntity);
			this.oldValue = "";
            UpdateACH();
		}

        private void txtFireplaces_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.Validate();
            }
        }

        /// <summary>
        /// Saves the fireplace infiltration text.
        /// </summary>
        private void txtFireplaceInfiltration_Enter(object sender, EventArgs e)
        {
            this.oldValue = this.txtFireplaceInfiltration.Text;
        }

        /// <summary>
        /// Rejects unusable fireplace infiltration text and keeps focus.
        /// </summary>
        private void txtFireplaceInfiltration_Validating(object sender, CancelEventArgs e)
        {
            if (!ValidateString.CheckTextInput(this.txtFireplaceInfiltration.Text))
            {
                this.txtFireplaceInfiltration.Text = this.oldValue;
				Globals.ErrorMessage.ShowErrorMessage("Invalid Input!");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Rounds to 3 places, clamps negatives to 0 and stores the value on the first "Fireplace"
        /// entity, if there is one.
        /// </summary>
        private void txtFireplaceInfiltration_Validated(object sender, EventArgs e)
        {
			Room selectedRoom = (Room)(Globals.CurrentSelectedRooms[0]);
			double infiltration = Math.Round(ValidateString.GetTextInput(this.txtFireplaceInfiltration.Text), 3);
			infiltration = Math.Max(0, infiltration);
			this.txtFireplaceInfiltration.Text = infiltration.ToString();

			foreach (HeatLossEntity entity in selectedRoom.HeatLossEntities.Values)
			{
				if (entity.Description.Equals("Fireplace"))
				{
					entity.Infiltration = infiltration;
                    break;
				}
			}
			this.oldValue = "";
            UpdateACH();
        }

        /// <summary>
        /// Return forces validation of the fireplace infiltration box.
        /// </summary>
        private void txtFireplaceInfiltration_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.Validate();
            }
        }

        /// <summary>
        /// Saves the clothes dryer count text.
        /// </summary>
        private void txtClothesDryers_Enter(object sender, EventArgs e)
        {
            this.oldValue = this.txtClothesDryers.Text;
        }

        /// <summary>
        /// Rejects unusable clothes dryer count text and keeps focus.
        /// </summary>
        private void txtClothesDryers_Validating(object sender, CancelEventArgs e)
        {
            if (!ValidateString.CheckTextInput(this.txtClothesDryers.Text))
            {
                this.txtClothesDryers.Text = this.oldValue;
				Globals.ErrorMessage.ShowErrorMessage("Invalid Input!");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Applies the clothes dryer count to the first selected room with the same rules as the
        /// other counts, keyed on the exact text "Clothes Dryer".
        /// </summary>
        private void txtClothesDryers_Validated(object sender, EventArgs e)
        {
			Room selectedRoom = (Room)(Globals.CurrentSelectedRooms[0]);
			int qty = (int)(Math.Round(ValidateString.GetTextInput(this.txtClothesDryers.Text), 0));
			qty = Math.Max(0, qty);
			this.txtClothesDryers.Text = qty.ToString();

			foreach (HeatLossEntity entity in selectedRoom.HeatLossEntities.Values)
			{
				if (entity.Description.Equals("Clothes Dryer"))
				{
					if (qty <= 0)
					{
						selectedRoom.HeatLossEntities.RemoveAt(selectedRoom.HeatLossEntities.IndexOfValue(entity));
						UpdateACH();
						return;
					}
					
					entity.Quantity = qty;
					this.oldValue = "";
                    UpdateACH();
                    return;
				}
			}

			if (qty <= 0)
			{
				return;
			}
			HeatLossEntity newEntity = new HeatLossEntity();
			newEntity.Description = "Clothes Dryer";
			// The per-unit value for a new entry comes from the clothes dryer infiltration box.
			newEntity.Infiltration = Convert.ToDouble(txtClothesDryerInfiltration.Text);
			newEntity.Name = "Clothes Dryer";
			newEntity.Quantity = qty;
			selectedRoom.HeatLossEntities = Globals.NormalizeKeys(selectedRoom.HeatLossEntities);
			selectedRoom.HeatLossEntities.Add(selectedRoom.HeatLossEntities.Count, newEntity);
			this.oldValue = "";
			UpdateACH();
		}

        private void txtClothesDryers_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.Validate();
            }
        }

        /// <summary>
        /// Saves the clothes dryer infiltration text.
        /// </summary>
        private void txtClothesDryerInfiltration_Enter(object sender, EventArgs e)
        {
            this.oldValue = this.txtClothesDryerInfiltration.Text;
        }

        /// <summary>
        /// Rejects unusable clothes dryer infiltration text and keeps focus.
        /// </summary>
        private void txtClothesDryerInfiltration_Validating(object sender, CancelEventArgs e)
        {
            if (!ValidateString.CheckTextInput(this.txtClothesDryerInfiltration.Text))
            {
                this.txtClothesDryerInfiltration.Text = this.oldValue;
				Globals.ErrorMessage.ShowErrorMessage("Invalid Input!");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Rounds to 3 places, clamps negatives to 0 and updates the first "Clothes Dryer" entity
        /// if one exists.
        /// </summary>
        private void txtClothesDryerInfiltration_Validated(object sender, EventArgs e)
        {
			Room selectedRoom = (Room)(Globals.CurrentSelectedRooms[0]);
			double infiltration = Math.Round(ValidateString.GetTextInput(this.txtClothesDryerInfiltration.Text), 3);
			infiltration = Math.Max(0, infiltration);
			this.txtClothesDryerInfiltration.Text = infiltration.ToString();

			foreach (HeatLossEntity entity in selectedRoom.HeatLossEntities.Values)
			{
				if (entity.Description.Equals("Clothes Dryer"))
				{
					entity.Infiltration = infiltration;
                    break;
				}
			}
			this.oldValue = "";
            UpdateACH();
        }

        /// <summary>
        /// Return forces validation of the clothes dryer infiltration box.
        /// </summary>
        private void txtClothesDryerInfiltration_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.Validate();
            }
        }

        /// <summary>
        /// Saves the exhaust fan count text.
        /// </summary>
        private void txtExhaustFans_Enter(object sender, EventArgs e)
        {
            this.oldValue = this.txtExhaustFans.Text;
        }

        /// <summary>
        /// Rejects unusable exhaust fan count text and keeps focus.
        /// </summary>
        private void txtExhaustFans_Validating(object sender, CancelEventArgs e)
        {
            if (!ValidateString.CheckTextInput(this.txtExhaustFans.Text))
            {
                this.txtExhaustFans.Text = this.oldValue;
				Globals.ErrorMessage.ShowErrorMessage("Invalid Input!");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Applies the exhaust fan count to the first selected room with the same rules as the
        /// other counts, keyed on the exact text "Exhaust Fan".
        /// </summary>
        private void txtExhaustFans_Validated(object sender, EventArgs e)
        {
			Room selectedRoom = (Room)(Globals.CurrentSelectedRooms[0]);
			int qty = (int)(Math.Round(ValidateString.GetTextInput(this.txtExhaustFans.Text), 0));
			qty = Math.Max(0, qty);
			this.txtExhaustFans.Text = qty.ToString();

			foreach (HeatLossEntity entity in selectedRoom.HeatLossEntities.Values)
			{
				if (entity.Description.Equals("Exhaust Fan"))
				{
					if (qty <= 0)
					{
						selectedRoom.HeatLossEntities.RemoveAt(selectedRoom.HeatLossEntities.IndexOfValue(entity));
						UpdateACH();
						return;
					}
					
					entity.Quantity = qty;
					this.oldValue = "";
                    UpdateACH();
                    return;
				}
			}

			if (qty <= 0)
			{
				return;
			}
			HeatLossEntity newEntity = new HeatLossEntity();
			newEntity.Description = "Exhaust Fan";
			// The per-unit value for a new entry comes from the exhaust fan infiltration box.
			newEntity.Infiltration = Convert.ToDouble(txtExhaustFanInfiltration.Text);
			newEntity.Name = "Exhaust Fan";
			newEntity.Quantity = qty;
			selectedRoom.HeatLossEntities = Globals.NormalizeKeys(selectedRoom.HeatLossEntities);
			selectedRoom.HeatLossEntities.Add(selectedRoom.HeatLossEntities.Count, newEntity);
			this.oldValue = "";
            UpdateACH();
		}

        private void txtExhaustFans_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.Validate();
            }
        }

        /// <summary>
        /// Saves the exhaust fan infiltration text.
        /// </summary>
        private void txtExhaustFanInfiltration_Enter(object sender, EventArgs e)
        {
            this.oldValue = this.txtExhaustFanInfiltration.Text;
        }

        /// <summary>
        /// Rejects unusable exhaust fan infiltration text and keeps focus.
        /// </summary>
        private void txtExhaustFanInfiltration_Validating(object sender, CancelEventArgs e)
        {
            if (!ValidateString.CheckTextInput(this.txtExhaustFanInfiltration.Text))
            {
                this.txtExhaustFanInfiltration.Text = this.oldValue;
				Globals.ErrorMessage.ShowErrorMessage("Invalid Input!");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Rounds to 3 places, clamps negatives to 0 and updates the first "Exhaust Fan" entity if
        /// one exists.
        /// </summary>
        private void txtExhaustFanInfiltration_Validated(object sender, EventArgs e)
        {
			Room selectedRoom = (Room)(Globals.CurrentSelectedRooms[0]);
			double infiltration = Math.Round(ValidateString.GetTextInput(this.txtExhaustFanInfiltration.Text), 3);
			infiltration = Math.Max(0, infiltration);
			this.txtExhaustFanInfiltration.Text = infiltration.ToString();

			foreach (HeatLossEntity entity in selectedRoom.HeatLossEntities.Values)
			{
				if (entity.Description.Equals("Exhaust Fan"))
				{
					entity.Infiltration = infiltration;
                    break;
				}
			}
			this.oldValue = "";
            UpdateACH();
        }

        /// <summary>
        /// Return forces validation of the exhaust fan infiltration box.
        /// </summary>
        private void txtExhaustFanInfiltration_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.Validate();
            }
        }

        /// <summary>
        /// Saves the pipe and duct penetration count text.
        /// </summary>
        private void txtPipe_Enter(object sender, EventArgs e)
        {
            this.oldValue = this.txtPipe.Text;
        }

        /// <summary>
        /// Rejects unusable penetration count text and keeps focus.
        /// </summary>
        private void txtPipe_Validating(object sender, CancelEventArgs e)
        {
            if (!ValidateString.CheckTextInput(this.txtPipe.Text))
            {
                this.txtPipe.Text = this.oldValue;
				Globals.ErrorMessage.ShowErrorMessage("Invalid Input!");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Applies the penetration count to the first selected room. The match text "Pipe / Duct
        /// Penetration" must be identical to the Description set when the entity is created below,
        /// or later edits would add a duplicate instead of finding it.
        /// </summary>
        private void txtPipe_Validated(object sender, EventArgs e)
        {
			Room selectedRoom = (Room)(Globals.CurrentSelectedRooms[0]);
			int qty = (int)(Math.Round(ValidateString.GetTextInput(this.txtPipe.Text), 0));
			qty = Math.Max(0, qty);
			this.txtPipe.Text = qty.ToString();

			foreach (HeatLossEntity entity in selectedRoom.HeatLossEntities.Values)
			{
				if (entity.Description.Equals("Pipe / Duct Penetration"))
				{
					if (qty <= 0)
					{
						selectedRoom.HeatLossEntities.RemoveAt(selectedRoom.HeatLossEntities.IndexOfValue(entity));
						UpdateACH();
						return;
					}
					
					entity.Quantity = qty;
					this.oldValue = "";
                    UpdateACH();
                    return;
				}
			}

			if (qty <= 0)
			{
				return;
			}
			HeatLossEntity newEntity = new HeatLossEntity();
			newEntity.Description = "Pipe / Duct Penetration";
			// The per-unit value for a new entry comes from the pipe infiltration box.
			newEntity.Infiltration = Convert.ToDouble(txtPipeInfiltration.Text);
			newEntity.Name = "Pipe / Duct Penetration";
			newEntity.Quantity = qty;
			selectedRoom.HeatLossEntities = Globals.NormalizeKeys(selectedRoom.HeatLossEntities);
			selectedRoom.HeatLossEntities.Add(selectedRoom.HeatLossEntities.Count, newEntity);
			this.oldValue = "";
            UpdateACH();
		}

        private void txtPipe_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.Validate();
            }
        }

        /// <summary>
        /// Saves the pipe infiltration text.
        /// </summary>
        private void txtPipeInfiltration_Enter(object sender, EventArgs e)
        {
            this.oldValue = this.txtPipeInfiltration.Text;
        }

        /// <summary>
        /// Rejects unusable pipe infiltration text and keeps focus.
        /// </summary>
        private void txtPipeInfiltration_Validating(object sender, CancelEventArgs e)
        {
            if (!ValidateString.CheckTextInput(this.txtPipeInfiltration.Text))
            {
                this.txtPipeInfiltration.Text = this.oldValue;
				Globals.ErrorMessage.ShowErrorMessage("Invalid Input!");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Rounds to 3 places, clamps negatives to 0 and updates the first "Pipe / Duct
        /// Penetration" entity if one exists.
        /// </summary>
        private void txtPipeInfiltration_Validated(object sender, EventArgs e)
        {
			Room selectedRoom = (Room)(Globals.CurrentSelectedRooms[0]);
			double infiltration = Math.Round(ValidateString.GetTextInput(this.txtPipeInfiltration.Text), 3);
			infiltration = Math.Max(0, infiltration);
			this.txtPipeInfiltration.Text = infiltration.ToString();

			foreach (HeatLossEntity entity in selectedRoom.HeatLossEntities.Values)
			{
				if (entity.Description.Equals("Pipe / Duct Penetration"))
				{
					entity.Infiltration = infiltration;
                    break;
				}
			}
			this.oldValue = "";
            UpdateACH();
        }

        /// <summary>
        /// Return forces validation of the pipe infiltration box.
        /// </summary>
        private void txtPipeInfiltration_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.Validate();
            }
        }

        /// <summary>
        /// Saves the recessed light count text.
        /// </summary>
        private void txtRecessedLights_Enter(object sender, EventArgs e)
        {
            this.oldValue = this.txtRecessedLights.Text;
        }

        /// <summary>
        /// Rejects unusable recessed light count text and keeps focus.
        /// </summary>
        private void txtRecessedLights_Validating(object sender, CancelEventArgs e)
        {
            if (!ValidateString.CheckTextInput(this.txtRecessedLights.Text))
            {
                this.txtRecessedLights.Text = this.oldValue;
				Globals.ErrorMessage.ShowErrorMessage("Invalid Input!");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Applies the recessed light count to the first selected room with the same rules as the
        /// other counts, keyed on the exact text "Recessed Light Fixture".
        /// </summary>
        private void txtRecessedLights_Validated(object sender, EventArgs e)
        {
			Room selectedRoom = (Room)(Globals.CurrentSelectedRooms[0]);
			int qty = (int)(Math.Round(ValidateString.GetTextInput(this.txtRecessedLights.Text), 0));
			qty = Math.Max(0, qty);
			this.txtRecessedLights.Text = qty.ToString();

			foreach (HeatLossEntity entity in selectedRoom.HeatLossEntities.Values)
			{
				if (entity.Description.Equals("Recessed Light Fixture"))
				{
					if (qty <= 0)
					{
						selectedRoom.HeatLossEntities.RemoveAt(selectedRoom.HeatLossEntities.IndexOfValue(entity));
						UpdateACH();
						return;
					}
					
					entity.Quantity = qty;
					this.oldValue = "";
                    UpdateACH();
                    return;
				}
			}

			if (qty <= 0)
			{
				return;
			}
			HeatLossEntity newEntity = new HeatLossEntity();
			newEntity.Description = "Recessed Light Fixture";
			// The per-unit value for a new entry comes from the recessed light infiltration box.
			newEntity.Infiltration = Convert.ToDouble(txtRecessedLightInfiltration.Text);
			newEntity.Name = "Recessed Light Fixture";
			newEntity.Quantity = qty;
			selectedRoom.HeatLossEntities = Globals.NormalizeKeys(selectedRoom.HeatLossEntities);
			selectedRoom.HeatLossEntities.Add(selectedRoom.HeatLossEntities.Count, newEntity);
			this.oldValue = "";
            UpdateACH();
		}

        private void txtRecessedLights_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.Validate();
            }
        }

        /// <summary>
        /// Saves the recessed light infiltration text in the shared oldValue so that a rejected
        /// edit can be put back.
        /// </summary>
        private void txtRecessedLightInfiltration_Enter(object sender, EventArgs e)
        {
            this.oldValue = this.txtRecessedLightInfiltration.Text;
        }

        /// <summary>
        /// Rejects unusable recessed light infiltration text, restores the saved text, shows the
        /// error and keeps focus in the box.
        /// </summary>
        private void txtRecessedLightInfiltration_Validating(object sender, CancelEventArgs e)
        {
            if (!ValidateString.CheckTextInput(this.txtRecessedLightInfiltration.Text))
            {
                this.txtRecessedLightInfiltration.Text = this.oldValue;
				Globals.ErrorMessage.ShowErrorMessage("Invalid Input!");
                e.Cancel = true;
            }
        }
    }
}
