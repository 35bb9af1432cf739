using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Resources;


using RadiantWorksObjects;
using RadiantWorksProcessing;

namespace AlveVan
{
    public partial class CatalogItemControl : UserControl
    {
        private System.Windows.Forms.PictureBox ItemPictureBox;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox txtQuantity;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblUnits;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpQuantity;
        private System.Windows.Forms.Label lblItemName;
        private string itemType;
        private MaterialsControl parentControl;

        private const string modelNumber = "Model #: ";
        private System.Windows.Forms.Label lblModelNumber;
        private System.Windows.Forms.Label lblOrderNumber;

        private const string orderNumber = "Order #: ";

        System.Windows.Forms.ImageList controlsImageList;
        System.Windows.Forms.ImageList onixImageList;
        System.Windows.Forms.ImageList pexImageList;
        System.Windows.Forms.ImageList pexalImageList;
        System.Windows.Forms.ImageList smarttracImageList;
        System.Windows.Forms.ImageList fastenersImageList;
        System.Windows.Forms.ImageList hydronicAccessoriesImageList;
        System.Windows.Forms.ImageList heatweaveImageList;
        System.Windows.Forms.ImageList manifoldImageList;
        System.Windows.Forms.ImageList hydronexImageList;
        System.Windows.Forms.ImageList proMeltImageList;
        System.Windows.Forms.ImageList rflexImageList;
        System.Windows.Forms.ImageList waterpexImageList;
        System.Windows.Forms.ImageList waterpexAImageList;

        public CatalogItemControl(string type, MaterialsControl parent)
        {
            InitializeComponent();
            itemType = type;
            parentControl = parent;

            // The image lists are taken from the parent, so parent must not be null and its lists
            // must already exist; this control uses the same list objects rather than creating its
            // own.
            controlsImageList = parentControl.controlsImageList;
            onixImageList = parentControl.onixImageList;
            pexImageList = parentControl.pexImageList;
            pexalImageList = parentControl.pexalImageList;
            smarttracImageList = parentControl.smarttracImageList;
            fastenersImageList = parentControl.fastenersImageList;
            hydronicAccessoriesImageList = parentControl.hydronicAccessoriesImageList;
            heatweaveImageList = parentControl.heatweaveImageList;
            manifoldImageList = parentControl.manifoldImageList;
            hydronexImageList = parentControl.hydronexImageList;
            proMeltImageList = parentControl.proMeltImageList;
            rflexImageList = parentControl.rflexImageList;

            waterpexImageList = parentControl.waterpexImageList;
            waterpexAImageList = parentControl.waterpexAImageList;

            components = null;
            // The image lists must be assigned before this call.
            SetType();
            // Needs Globals.CurrentProject set, since the quantity is read from its material list.
            GetQuantity();

            // Mouse handlers are attached only after the tile is filled in.
            ItemPictureBox.MouseUp += new MouseEventHandler(ItemPictureBox_MouseUp);
            ItemPictureBox.MouseEnter += new EventHandler(ItemPictureBox_MouseEnter);
            ItemPictureBox.MouseLeave += new EventHandler(ItemPictureBox_MouseLeave);
        }

        /// <summary>
        /// Names and pictures the tile from its key. A part number (digits only) is named by its
        /// catalogue row: the page it is listed on and its order number, with the picture at its
        /// place on that page. A part the catalogue does not hold keeps "No Item Name", so
        /// MaterialsControl leaves it out. Any other key opens a page (ItemPictureBox_MouseUp) and
        /// names it; such a tile has no quantity.
        /// </summary>
        private void SetType()
        {
            lblModelNumber.Text = "";
            lblOrderNumber.Text = "";
            bool partNumber = itemType.Length > 0;
            foreach (char c in itemType)
                partNumber &= Char.IsDigit(c);
            if (!partNumber)
            {
                lblItemName.Text = itemType;
                grpQuantity.Visible = false;
                SetPicture(itemType, 0);
                return;
            }
            // The rows of each page before this part's row give its place on that page.
            Dictionary<string, int> place = new Dictionary<string, int>();
            foreach (DataRow row in Globals.MaterialsDataSet.Catalog.Rows)
            {
                string page = (string)row["Page"];
                int count;
                place.TryGetValue(page, out count);
                if (row["QADNumber"].Equals(itemType))
                {
                    lblItemName.Text = page;
                    lblOrderNumber.Text = orderNumber + itemType;
                    SetPicture(page, count);
                    return;
                }
                place[page] = count + 1;
            }
        }

        /// <summary>
        /// The image at index from the image list of the page's product line, when the list has
        /// one.
        /// </summary>
        private void SetPicture(string page, int index)
        {
            System.Windows.Forms.ImageList images = heatweaveImageList;
            if (page == "WaterPEXATubing" || page == "WaterPEXAFittings")
                images = waterpexAImageList;
            else if (page.StartsWith("WaterPEX"))
                images = waterpexImageList;
            else if (page.StartsWith("PEXAL"))
                images = pexalImageList;
            else if (page.StartsWith("PEX"))
                images = pexImageList;
            else if (page.StartsWith("Onix"))
                images = onixImageList;
            else if (page.StartsWith("RFlex"))
                images = rflexImageList;
            else if (page.EndsWith("Manifolds") || page == "ManifoldItems")
                images = manifoldImageList;
            else if (page.StartsWith("Hydronex"))
                images = hydronexImageList;
            else if (page.StartsWith("ProMelt"))
                images = proMeltImageList;
            else if (page == "Controls")
                images = controlsImageList;
            else if (page == "Fasteners")
                images = fastenersImageList;
            else if (page == "HydronicAccessories")
                images = hydronicAccessoriesImageList;
            else if (page == "SmartTrac")
                images = smarttracImageList;
            if (index < images.Images.Count)
                ItemPictureBox.Image = images.Images[index];
        }

        /// <summary>
        /// Copies the quantity of the project material whose QADNumber matches this item's type
        /// into the box and returns it. If several match, the last one in the loop wins. If none
        /// match, the box is emptied and 0 is returned.
        /// </summary>
        public int GetQuantity()
        {
            int quantity = 0;
            bool found = false;
            foreach (Material material in Globals.CurrentProject.Materials.Values)
            {
                // A material with a null QADNumber throws here.
                if (material.QADNumber.Equals(itemType))
                {
                    txtQuantity.Text = material.Quantity.ToString();
                    quantity = material.Quantity;
                    found = true;
                }
            }
            if (!found)
                txtQuantity.Text = "";
            return quantity;
        }

        /// <summary>
        /// Returns whatever lblItemName currently shows.
        /// </summary>
        public string GetItemName()
        {
            return lblItemName.Text;
        }

    }
}
