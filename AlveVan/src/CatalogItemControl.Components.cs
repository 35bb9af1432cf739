/*
 * Displays one catalog item as a user control, with an image, name, description, model and order
 * numbers, and a quantity box. InitializeComponent builds and positions the child controls, and it
 * subscribes the picture box Click and quantity TextChanged handlers. The picture box mouse
 * handlers change the cursor, and on mouse-up they turn the itemType string into a
 * MaterialsControl page type on parentControl. Each edit of the quantity text is parsed and passed
 * to Globals.AddProjectMaterials under itemType. The itemType and parentControl fields are the
 * state that these handlers share.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RadiantWorksProcessing;

namespace AlveVan
{
    public partial class CatalogItemControl : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // The components container is disposed only on the explicit disposing path, so a
            // finalizer call never touches other managed objects.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // The base call runs on both paths, so the control's own window handle and the child
            // controls are released even when components is null.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.ItemPictureBox = new System.Windows.Forms.PictureBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblModelNumber = new System.Windows.Forms.Label();
            this.grpQuantity = new System.Windows.Forms.GroupBox();
            this.lblUnits = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtQuantity = new System.Windows.Forms.TextBox();
            this.lblItemName = new System.Windows.Forms.Label();
            this.lblOrderNumber = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ItemPictureBox)).BeginInit();
            this.grpQuantity.SuspendLayout();
            this.SuspendLayout();
            // 
            // ItemPictureBox
            // 
            this.ItemPictureBox.Location = new System.Drawing.Point(16, 8);
            this.ItemPictureBox.Name = "ItemPictureBox";
            this.ItemPictureBox.Size = new System.Drawing.Size(96, 96);
            this.ItemPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ItemPictureBox.TabIndex = 0;
            this.ItemPictureBox.TabStop = false;
            this.ItemPictureBox.Click += new System.EventHandler(this.ItemPictureBox_Click);
            // 
            // lblDescription
            // 
            this.lblDescription.BackColor = System.Drawing.Color.SeaShell;
            this.lblDescription.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescription.Location = new System.Drawing.Point(120, 24);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(568, 40);
            this.lblDescription.TabIndex = 1;
            // 
            // lblModelNumber
            // 
            this.lblModelNumber.Location = new System.Drawing.Point(120, 70);
            this.lblModelNumber.Name = "lblModelNumber";
            this.lblModelNumber.Size = new System.Drawing.Size(200, 16);
            this.lblModelNumber.TabIndex = 2;
            this.lblModelNumber.Text = "Model Number";
            // 
            // grpQuantity
            // 
            this.grpQuantity.Controls.Add(this.lblUnits);
            this.grpQuantity.Controls.Add(this.label1);
            this.grpQuantity.Controls.Add(this.txtQuantity);
            this.grpQuantity.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpQuantity.Location = new System.Drawing.Point(120, 86);
            this.grpQuantity.Name = "grpQuantity";
            this.grpQuantity.Size = new System.Drawing.Size(416, 25);
            this.grpQuantity.TabIndex = 3;
            this.grpQuantity.TabStop = false;
            // 
            // lblUnits
            // 
            this.lblUnits.Location = new System.Drawing.Point(216, 8);
            this.lblUnits.Name = "lblUnits";
            this.lblUnits.Size = new System.Drawing.Size(100, 16);
            this.lblUnits.TabIndex = 2;
            this.lblUnits.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Quantity:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtQuantity
            // 
            this.txtQuantity.Location = new System.Drawing.Point(112, 0);
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.Size = new System.Drawing.Size(96, 23);
            this.txtQuantity.TabIndex = 0;
            this.txtQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQuantity.TextChanged += new System.EventHandler(this.txtQuantity_TextChanged);
            // 
            // lblItemName
            // 
            this.lblItemName.Font = new System.Drawing.Font("Corbel", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItemName.Location = new System.Drawing.Point(120, 8);
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.Size = new System.Drawing.Size(568, 16);
            this.lblItemName.TabIndex = 4;
            this.lblItemName.Text = "No Item Name";
            // 
            // lblOrderNumber
            // 
            this.lblOrderNumber.Location = new System.Drawing.Point(328, 72);
            this.lblOrderNumber.Name = "lblOrderNumber";
            this.lblOrderNumber.Size = new System.Drawing.Size(200, 16);
            this.lblOrderNumber.TabIndex = 5;
            this.lblOrderNumber.Text = "Order Number";
            // 
            // CatalogItemControl
            // 
            this.BackColor = System.Drawing.Color.SeaShell;
            this.Controls.Add(this.lblOrderNumber);
            this.Controls.Add(this.lblItemName);
            this.Controls.Add(this.grpQuantity);
            this.Controls.Add(this.lblModelNumber);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.ItemPictureBox);
            this.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "CatalogItemControl";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.Size = new System.Drawing.Size(712, 111);
            ((System.ComponentModel.ISupportInitialize)(this.ItemPictureBox)).EndInit();
            this.grpQuantity.ResumeLayout(false);
            this.grpQuantity.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Tells the parent MaterialsControl which page to show, based on the itemType string. Most
        /// strings map to the enum member of the same name, for example "PEXRings" becomes
        /// PageType.PEXRings. The SunTouch family maps to HeatWeave members instead.
        /// </summary>
        private void ItemPictureBox_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
            // A string switch is exact and case-sensitive, so "pex" matches nothing. With no
            // default case, an unknown or null itemType leaves the page unchanged and throws
            // nothing.
            switch (itemType) {
                case "Onix":
                    parentControl.SetPageType(MaterialsControl.PageType.Onix);
                    break;
                case "OnixTubing":
                    parentControl.SetPageType(MaterialsControl.PageType.OnixTubing);
                    break;
                case "OnixClamps":
                    parentControl.SetPageType(MaterialsControl.PageType.OnixClamps);
                    break;
                case "OnixFittings":
                    parentControl.SetPageType(MaterialsControl.PageType.OnixFittings);
                    break;
                case "PEX":
                    parentControl.SetPageType(MaterialsControl.PageType.PEX);
                    break;
                case "PEXTubing":
                    parentControl.SetPageType(MaterialsControl.PageType.PEXTubing);
                    break;
                case "PEXRings":
                    parentControl.SetPageType(MaterialsControl.PageType.PEXRings);
                    break;
                case "PEXFittings":
                    parentControl.SetPageType(MaterialsControl.PageType.PEXFittings);
                    break;
                case "PEXAL":
                    parentControl.SetPageType(MaterialsControl.PageType.PEXAL);
                    break;
                case "PEXALTubing":
                    parentControl.SetPageType(MaterialsControl.PageType.PEXALTubing);
                    break;
                case "PEXALFittings":
                    parentControl.SetPageType(MaterialsControl.PageType.PEXALFittings);
                    break;
                case "WaterPEX":
                    parentControl.SetPageType(MaterialsControl.PageType.WaterPEX);
                    break;
                case "WaterPEXTubing":
                    parentControl.SetPageType(MaterialsControl.PageType.WaterPEXTubing);
                    break;
                case "WaterPEXATubing":
                    parentControl.SetPageType(MaterialsControl.PageType.WaterPEXATubing);
                    break;
                case "WaterPEXFittings":
                    parentControl.SetPageType(MaterialsControl.PageType.WaterPEXFittings);
                    break;
                case "WaterPEXAFittings":
                    parentControl.SetPageType(MaterialsControl.PageType.WaterPEXAFittings);
                    break;
                case "WaterPEXManifolds":
                    parentControl.SetPageType(MaterialsControl.PageType.WaterPEXManifolds);
                    break;
                case "WaterPEXAccessories":
                    parentControl.SetPageType(MaterialsControl.PageType.WaterPEXAccessories);
                    break;
                case "Controls":
                    parentControl.SetPageType(MaterialsControl.PageType.Controls);
                    break;
                case "SmartTrac":
                    parentControl.SetPageType(MaterialsControl.PageType.SmartTrac);
                    break;
                case "Fasteners":
                    parentControl.SetPageType(MaterialsControl.PageType.Fasteners);
                    break;
                case "HydronicAccessories":
                    parentControl.SetPageType(MaterialsControl.PageType.HydronicAccessories);
                    break;
                // The names differ here: "SunTouch" selects PageType.HeatWeave. The Mat, WarmWire
                // and Controls variants below follow the same SunTouch-to-HeatWeave renaming.
                case "SunTouch":
                    parentControl.SetPageType(MaterialsControl.PageType.HeatWeave);
                    break;
                case "HeatMatrix":
                    parentControl.SetPageType(MaterialsControl.PageType.HeatMatrix);
                    break;
                case "UnderFloor":
                    parentControl.SetPageType(MaterialsControl.PageType.UnderFloor);
                    break;
                case "SunTouchMat":
                    parentControl.SetPageType(MaterialsControl.PageType.HeatWeaveMat);
                    break;
                case "SunTouchWarmWire":
                    parentControl.SetPageType(MaterialsControl.PageType.HeatWeaveWarmWire);
                    break;
                case "SunTouchControls":
                    parentControl.SetPageType(MaterialsControl.PageType.HeatWeaveControls);
                    break;
                case "Manifolds":
                    parentControl.SetPageType(MaterialsControl.PageType.Manifolds);
                    break;
                case "ManifoldItems":
                    parentControl.SetPageType(MaterialsControl.PageType.ManifoldItems);
                    break;
                case "CopperManifolds":
                    parentControl.SetPageType(MaterialsControl.PageType.CopperManifolds);
                    break;
                case "StainlessSteelManifolds":
                    parentControl.SetPageType(MaterialsControl.PageType.StainlessSteelManifolds);
                    break;
                case "Hydronex":
                    parentControl.SetPageType(MaterialsControl.PageType.Hydronex);
                    break;
                case "HydronexPSeries":
                    parentControl.SetPageType(MaterialsControl.PageType.HydronexPSeries);
                    break;
                case "HydronexDSeries":
                    parentControl.SetPageType(MaterialsControl.PageType.HydronexDSeries);
                    break;
                case "HydronexZSeries":
                    parentControl.SetPageType(MaterialsControl.PageType.HydronexZSeries);
                    break;
                case "HydronexVIPSeries":
                    parentControl.SetPageType(MaterialsControl.PageType.HydronexVIPSeries);
                    break;
                case "HydronexSSeries":
                    parentControl.SetPageType(MaterialsControl.PageType.HydronexSSeries);
                    break;
                case "ProMelt":
                    parentControl.SetPageType(MaterialsControl.PageType.ProMelt);
                    break;
                case "ProMeltCable":
                    parentControl.SetPageType(MaterialsControl.PageType.ProMeltCable);
                    break;
                case "ProMeltControls":
                    parentControl.SetPageType(MaterialsControl.PageType.ProMeltControls);
                    break;
                case "ProMeltMat":
                    parentControl.SetPageType(MaterialsControl.PageType.ProMeltMat);
                    break;
                case "RFlex":
                    parentControl.SetPageType(MaterialsControl.PageType.RFlex);
                    break;
                case "RFlexPipe":
                    parentControl.SetPageType(MaterialsControl.PageType.RFlexPipe);
                    break;
                case "RFlexAccessories":
                    parentControl.SetPageType(MaterialsControl.PageType.RFlexAccessories);
                    break;
            }
        }

        /// <summary>
        /// Sets the cursor on the whole user control rather than only the picture box, so the hand
        /// cursor shows over the image as a hint that it can be clicked.
        /// </summary>
        private void ItemPictureBox_MouseEnter(object sender, EventArgs e) {
            Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Puts back the default arrow cursor that the MouseEnter handler replaced.
        /// </summary>
        private void ItemPictureBox_MouseLeave(object sender, EventArgs e) {
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Forwards the pair unchanged to the shared project material list. The only caller shown
        /// passes itemType as the part number, so each control records its quantity under that key.
        /// </summary>
        private void UpdateQuantity(string partNumber, int quantity) {
            Globals.AddProjectMaterials(partNumber, quantity);
        }

        /// <summary>
        /// Runs on every change to the text, so typing "12" records 1 and then 12. The last
        /// successful call holds the current value.
        /// </summary>
        private void txtQuantity_TextChanged(object sender, EventArgs e) {
            try {
                // Convert.ToInt32 accepts surrounding whitespace and a sign, so " -5 " records -5
                // and negative values go through unchecked.
                var quantity = Convert.ToInt32(txtQuantity.Text);
                UpdateQuantity(itemType, quantity);
            } catch {
                // Any parse failure records zero instead of keeping the last good value. This
                // covers an empty box, a lone "-", text such as "3a", and numbers beyond the int
                // range (which raise OverflowException). Clearing the box therefore sets the
                // item's quantity to 0.
                UpdateQuantity(itemType, 0);
            }
        }

        /// <summary>
        /// This is the handler subscribed to the picture box Click event in InitializeComponent.
        /// The page switch on itemType is done in ItemPictureBox_MouseUp instead.
        /// </summary>
        private void ItemPictureBox_Click(object sender, EventArgs e)
        {

        }
    }
}
