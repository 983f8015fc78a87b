/*
 * Lists every key of the image list given to PlaceMarkImageList as an item showing that image, and
 * reports through ImageKey which one the user picked.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GallaTra
{
    /// <summary>
    /// Picks one placemark icon; ImageKey is the chosen icon's key, the first icon's until one
    /// is chosen.
    /// </summary>
    public class PlacemarkIconSelectionDialog : Form
    {
        private readonly ListView iconList = new ListView { Dock = DockStyle.Fill, View = View.SmallIcon, MultiSelect = false, HideSelection = false };

        public PlacemarkIconSelectionDialog()
        {
            Text = "Placemark Icon";
            ClientSize = new Size(320, 240);
            Button okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(iconList);
            Controls.Add(okButton);
            AcceptButton = okButton;
        }

        public ImageList PlaceMarkImageList
        {
            set
            {
                iconList.SmallImageList = value;
                iconList.Items.Clear();
                // Each key serves as the item's key, text and image key, so ImageKey returns the
                // same key the image list holds.
                foreach (string key in value.Images.Keys) iconList.Items.Add(key, key, key);
            }
        }

        public string ImageKey
        {
            get
            {
                // Falls back to the first item when nothing is selected, and gives null when the
                // list is empty.
                ListViewItem item = iconList.SelectedItems.Cast<ListViewItem>().FirstOrDefault() ?? iconList.Items.Cast<ListViewItem>().FirstOrDefault();
                return item == null ? null : item.ImageKey;
            }
        }
    }
}
