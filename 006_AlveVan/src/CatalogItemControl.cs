using System;
using System.ComponentModel;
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

        private const string modelNumber = "Order #: ";
        private System.Windows.Forms.Label lblModelNumber;
        private System.Windows.Forms.Label lblOrderNumber;

        private const string orderNumber = "Model #: ";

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
        /// Names the tile from its key. This is its plain form; the catalogue screens issue fills
        /// in the item's description, numbers, units and picture.
        /// </summary>
        private void SetType()
        {
            lblItemName.Text = itemType;
        }

        /// <summary>
        /// Copies the quantity of the project material whose QADNumber matches this item's type
        /// into the box and returns it. If several match, the last one in the loop wins. If none
        /// match, the box keeps its current text and 0 is returned.
        /// </summary>
        public int GetQuantity()
        {
            int quantity = 0;
            foreach (Material material in Globals.CurrentProject.Materials.Values)
            {
                // A material with a null QADNumber throws here.
                if (material.QADNumber.Equals(itemType))
                {
                    txtQuantity.Text = material.Quantity.ToString();
                    quantity = material.Quantity;
                }
            }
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
