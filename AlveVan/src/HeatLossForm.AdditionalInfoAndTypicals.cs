/*
 * Event handlers on the heat-loss form copy typed or picked values into the currently selected
 * rooms and their heat-loss entities, then call UpdateACH to recompute. The text boxes share one
 * pattern. Enter saves the current text in oldValue. Validating restores that text and cancels
 * when ValidateString.CheckTextInput rejects the input. Validated writes the parsed value to the
 * rooms and clears oldValue, and pressing Return in KeyUp calls Validate. The typical-value
 * buttons open a ContextWindow, put a positive result into the matching box, focus it and call
 * Validate. The quantity combos set the quantity of the window or door entity chosen in the list
 * on the current wall.
 */
using System;
using System.Windows.Forms;
using StringParser;
using RadiantWorksObjects;
using RadiantWorksProcessing;

namespace AlveVan
{
	public partial class HeatLossForm : Form
	{
		#region Methods

        /// <summary>
        /// Needs at least one selected room, since index 0 is read directly. The text is rounded to
        /// three decimals and negatives are clamped to zero. For example "1.23456" becomes 1.235,
        /// and "-0.0046" rounds to -0.005 and then becomes 0.0.
        /// </summary>
        private void txtRecessedLightInfiltration_Validated(object sender, EventArgs e)
        {
            // Only the first selected room is updated here, as in the other leak-source boxes.
            Room selectedRoom = (Room)Globals.CurrentSelectedRooms[0];
            double infiltration = Math.Round(ValidateString.GetTextInput(txtRecessedLightInfiltration.Text), 3);

            infiltration = Math.Max(0.0, infiltration);

            // The box is rewritten so it shows the rounded, clamped value that is actually stored.
            txtRecessedLightInfiltration.Text = infiltration.ToString();

            // Only the first entity whose Description matches "Recessed Light Fixture" is changed;
            // break stops the loop there. If none matches, no entity changes, but UpdateACH still
            // runs.
            foreach (HeatLossEntity entity in selectedRoom.HeatLossEntities.Values)
            {
                if (entity.Description.Equals("Recessed Light Fixture"))
                {
                    entity.Infiltration = infiltration;
                    break;
                }
            }

            // Clearing oldValue marks the edit as committed, so a later failed validation restores
            // an empty string unless Enter runs again.
            oldValue = "";
            this.UpdateACH();
        }

        private void txtRecessedLightInfiltration_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.Validate();
            }
        }

        /// <summary>
        /// Every selected room receives the shielding type that Globals.GetShieldingType maps from
        /// the combo text.
        /// </summary>
        private void cmbShielding_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (Room selectedRoom in Globals.CurrentSelectedRooms)
            {
                selectedRoom.ShieldingType = Globals.GetShieldingType(cmbShielding.Text);
            }

            this.UpdateACH();
        }

		#endregion

		#region Methods
		private void txtStories_Enter(object sender, EventArgs e)
		{
			oldValue = this.txtStories.Text;
		}

		/// <summary>
		/// Setting Cancel keeps focus in the box and stops Validated from running, so invalid text
		/// never reaches the rooms.
		/// </summary>
		private void txtStories_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (!ValidateString.CheckTextInput(txtStories.Text))
			{
				this.txtStories.Text = oldValue;
				Globals.ErrorMessage.ShowErrorMessage("Invalid Input!");
				e.Cancel = true;
			}
		}

		private void txtStories_Validated(object sender, EventArgs e)
		{
			foreach (Room selectedRoom in Globals.CurrentSelectedRooms)
			{
				// Math.Round with no mode rounds halves to even, so "2.5" gives 2 stories and
				// "3.5" gives 4.
				selectedRoom.NumStories = (int)Math.Round(ValidateString.GetTextInput(txtStories.Text), 0);

				// The box is rewritten on each pass with the same rounded value, so it ends up
				// showing what was stored.
				txtStories.Text = selectedRoom.NumStories.ToString();
			}

			oldValue = "";

			UpdateACH();
		}

		private void txtStories_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				this.Validate();
			}
		}

		private void txtCeilingHeight_Enter(object sender, EventArgs e)
		{
			oldValue = this.txtCeilingHeight.Text;
		}

		private void txtCeilingHeight_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (!ValidateString.CheckTextInput(txtCeilingHeight.Text))
			{
				this.txtCeilingHeight.Text = oldValue;
				Globals.ErrorMessage.ShowErrorMessage("Invalid Input!");
				e.Cancel = true;
			}
		}

		private void txtCeilingHeight_Validated(object sender, EventArgs e)
		{
			foreach (Room selectedRoom in Globals.CurrentSelectedRooms)
			{
				// Unlike the stories value, the ceiling height is stored unrounded.
				selectedRoom.AverageCeilingHeight = ValidateString.GetTextInput(txtCeilingHeight.Text);

				txtCeilingHeight.Text = selectedRoom.AverageCeilingHeight.ToString();
			}

			oldValue = ""; UpdateACH();
		}

		private void txtCeilingHeight_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				this.Validate();
			}
		}


		private void button1_Click(object sender, EventArgs e)
		{
            // A result of zero or less is treated as no selection, and the method returns without
            // touching the text box. The other typical buttons below follow the same steps, each
            // with its own type and box.
            double typical = new ContextWindow().ShowContextWindow(this, TypicalsForm.TypicalsType.BoilerInfiltration);

            if (typical <= 0)
            {
                return;
            }

            txtBoilerInfiltration.Text = typical.ToString();

            // Focus moves into the text box before Validate is called.
            txtBoilerInfiltration.Select();

            this.Validate();
		}

		private void button2_Click(object sender, EventArgs e)
		{
            double typical = new ContextWindow().ShowContextWindow(this, TypicalsForm.TypicalsType.AccessDoorInfiltration);

            if (typical <= 0)
            {
                return;
            }

            txtAccessDoorInfiltration.Text = typical.ToString();

            txtAccessDoorInfiltration.Select();

            this.Validate();
		}

		private void button3_Click(object sender, EventArgs e)
		{
            double typical = new ContextWindow().ShowContextWindow(this, TypicalsForm.TypicalsType.FireplaceInfiltration);

            if (typical <= 0)
            {
                return;
            }

            txtFireplaceInfiltration.Text = typical.ToString();

            txtFireplaceInfiltration.Select();

            this.Validate();
		}

		private void button6_Click(object sender, EventArgs e)
		{
            double typical = new ContextWindow().ShowContextWindow(this, TypicalsForm.TypicalsType.ClothesDryerInfiltration);

            if (typical <= 0)
            {
                return;
            }

            txtClothesDryerInfiltration.Text = typical.ToString();

            txtClothesDryerInfiltration.Select();

            this.Validate();
		}

		private void button5_Click(object sender, EventArgs e)
		{
            double typical = new ContextWindow().ShowContextWindow(this, TypicalsForm.TypicalsType.ExhaustFanInfiltration);

            if (typical <= 0)
            {
                return;
            }

            txtExhaustFanInfiltration.Text = typical.ToString();

            txtExhaustFanInfiltration.Select();

            this.Validate();
		}

		private void button4_Click(object sender, EventArgs e)
		{
            double typical = new ContextWindow().ShowContextWindow(this, TypicalsForm.TypicalsType.PipeInfiltration);

            if (typical <= 0)
            {
                return;
            }

            txtPipeInfiltration.Text = typical.ToString();

            txtPipeInfiltration.Select();

            this.Validate();
		}

		private void button7_Click(object sender, EventArgs e)
		{
            double typical = new ContextWindow().ShowContextWindow(this, TypicalsForm.TypicalsType.RecessedLightInfiltration);

            if (typical <= 0)
            {
                return;
            }

            txtRecessedLightInfiltration.Text = typical.ToString();

            txtRecessedLightInfiltration.Select();

            this.Validate();
		}

		#endregion


		#region Methods
		private void cmbWindowQuantity_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Returns early when the window list is empty or when GetHeatLossEntity finds no
			// entity for the selected item on currentWall.
			if (lstWindows.Items.Count <= 0)
			{
				return;
			}

			RadiantWorksObjects.HeatLossEntity heatLossEntity = GetHeatLossEntity(this.lstWindows.Text, "Window", currentWall);

			if (heatLossEntity == null)
			{
				return;
			}

			// Convert.ToInt32 parses the combo text directly and throws if that text is not an
			// integer.
			heatLossEntity.Quantity = Convert.ToInt32(cmbWindowQuantity.Text);
			UpdateACH();
		}
		#endregion

		#region Methods
		private void cmbDoorQuantity_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (lstDoors.Items.Count <= 0)
			{
				return;
			}

			RadiantWorksObjects.HeatLossEntity heatLossEntity = GetHeatLossEntity(this.lstDoors.Text, "Door", currentWall);

			if (heatLossEntity == null)
			{
				return;
			}

			// The same steps as the window quantity, applied to the door chosen in lstDoors.
			heatLossEntity.Quantity = Convert.ToInt32(cmbDoorQuantity.Text);
			UpdateACH();
		}
		#endregion

		#region Methods

		private void txtBoilers_TextChanged(object sender, EventArgs e)
		{

		}

		#endregion
	}
}
