/*
 * Fills a small-icon list with one item per .bmp file in the folder given by ConfigurationService,
 * led by a fixed "None" item. Each item's ImageKey is its file name, which is also the key its
 * image gets in the image list. If the folder does not exist, only "None" is listed.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using EltaDor.Utility;

namespace EltaDor.UI.Forms.Chart
{
    /// <summary>
    /// Tool window listing the symbol images of the chart image folder; the item "None.bmp"
    /// stands for no image. Each item's ImageKey is its file name.
    /// </summary>
    public class imageBox : Form
    {
        public ListView listViewImages;
        private ImageList imageListSymbols;

        public imageBox()
        {
            InitializeComponent();
            listViewImages.Items.Add(new ListViewItem("None") { ImageKey = "None.bmp" });
            string folder = ConfigurationService.GetStockChartXImages();
            if (!Directory.Exists(folder))
                return;
            foreach (string file in Directory.GetFiles(folder, "*.bmp"))
            {
                string name = Path.GetFileName(file);
                // The file None.bmp is skipped so that "None" appears once, as the first item.
                if (name.Equals("None.bmp", StringComparison.OrdinalIgnoreCase))
                    continue;
                // The loaded image is copied into a new Bitmap and disposed at once, so the file
                // is not kept open while the list lives.
                using (Image image = Image.FromFile(file))
                    imageListSymbols.Images.Add(name, new Bitmap(image));
                listViewImages.Items.Add(new ListViewItem(Path.GetFileNameWithoutExtension(name)) { ImageKey = name });
            }
        }

        private void InitializeComponent()
        {
            this.listViewImages = new System.Windows.Forms.ListView();
            this.imageListSymbols = new System.Windows.Forms.ImageList();
            this.SuspendLayout();
            // 
            // imageListSymbols
            // 
            this.imageListSymbols.ImageSize = new System.Drawing.Size(16, 16);
            // 
            // listViewImages
            // 
            this.listViewImages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewImages.MultiSelect = false;
            this.listViewImages.Name = "listViewImages";
            this.listViewImages.SmallImageList = this.imageListSymbols;
            this.listViewImages.TabIndex = 0;
            this.listViewImages.View = System.Windows.Forms.View.SmallIcon;
            // 
            // imageBox
            // 
            this.ClientSize = new System.Drawing.Size(180, 220);
            this.Controls.Add(this.listViewImages);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "imageBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Images";
            this.ResumeLayout(false);
        }
    }
}
