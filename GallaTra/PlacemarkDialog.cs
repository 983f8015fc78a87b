/*
 * Fills its two text boxes from a placemark's tooltip text and position. On OK it parses the
 * location text in the given format, and the dialog closes with OK only when that gives a
 * location. The caller then reads the result from GeoLocation and SiteName.
 */
using System.Drawing;
using System.Windows.Forms;
using Galtebex.GeoConversion;

namespace GallaTra
{
    /// <summary>
    /// Edits a placemark's name and position; the position is typed in the given format.
    /// </summary>
    public class PlacemarkDialog : Form
    {
        private readonly TextBox nameBox = new TextBox { Location = new Point(80, 10), Width = 220 };
        private readonly TextBox locationBox = new TextBox { Location = new Point(80, 40), Width = 220 };

        public PlacemarkDialog(GMapPlacemark placemark, GeographicalLocation.LocationFormat format)
        {
            Text = "Placemark";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(310, 104);
            nameBox.Text = placemark.ToolTipText;
            locationBox.Text = new GeographicalLocation(placemark.Position.Lat, placemark.Position.Lng).ToString(format);
            // The OK button has no DialogResult of its own, so a click leaves the dialog open
            // until the handler sets one.
            Button okButton = new Button { Text = "OK", Location = new Point(144, 72) };
            Button cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(225, 72) };
            okButton.Click += (sender, e) =>
            {
                GeoLocation = GeographicalLocation.FromString(locationBox.Text, format);
                // A null result is taken as unreadable text: an error box is shown and the dialog
                // stays open for correction.
                if (GeoLocation != null) DialogResult = DialogResult.OK;
                else MessageBox.Show(this, "The location is not one the map's location format reads.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            };
            Controls.AddRange(new Control[] { new Label { Text = "Name", Location = new Point(8, 13), Width = 70 }, nameBox,
                new Label { Text = "Location", Location = new Point(8, 43), Width = 70 }, locationBox, okButton, cancelButton });
            AcceptButton = okButton;
            CancelButton = cancelButton;
        }

        /// <summary>
        /// Set only by the OK handler, so after Cancel it is null.
        /// </summary>
        public GeographicalLocation GeoLocation { get; private set; }

        public string SiteName
        {
            get { return nameBox.Text; }
        }
    }
}
