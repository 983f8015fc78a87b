/*
 * Shows two list boxes of MapProviderDescriptor items. AvailableMaps and SelectedMaps fill them
 * from dictionaries of id to name and read them back into new dictionaries. The arrow buttons move
 * the highlighted items from one list to the other. After each fill or move, the OK button is
 * enabled only while the selected list has an item, so the dialog cannot be confirmed with nothing
 * selected.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SignalTrack;

namespace GallaTra
{
    /// <summary>
    /// Moves map providers between the available list and the selected list (the providers the
    /// map menu offers). At least one provider stays selected.
    /// </summary>
    public class MapSelectionDialog : Form
    {
        private readonly ListBox availableList = new ListBox { DisplayMember = "Name", Location = new Point(8, 24), Size = new Size(170, 180) };
        private readonly ListBox selectedList = new ListBox { DisplayMember = "Name", Location = new Point(226, 24), Size = new Size(170, 180) };
        /// <summary>
        /// A field, unlike the other buttons, because MoveProviders and Fill switch its Enabled
        /// state.
        /// </summary>
        private readonly Button okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(240, 214) };

        public MapSelectionDialog()
        {
            Text = "Select Map Providers";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(404, 246);
            Button addButton = new Button { Text = ">", Location = new Point(186, 80), Size = new Size(32, 24) };
            Button removeButton = new Button { Text = "<", Location = new Point(186, 112), Size = new Size(32, 24) };
            Button cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(321, 214) };
            addButton.Click += (sender, e) => MoveProviders(availableList, selectedList);
            removeButton.Click += (sender, e) => MoveProviders(selectedList, availableList);
            Controls.AddRange(new Control[] { new Label { Text = "Available", Location = new Point(8, 6) }, new Label { Text = "Selected", Location = new Point(226, 6) },
                availableList, selectedList, addButton, removeButton, okButton, cancelButton });
            AcceptButton = okButton;
            CancelButton = cancelButton;
        }

        public SerializableDictionary<Guid, string> AvailableMaps
        {
            // Each read builds a new dictionary from the list's current items, so changing the
            // returned dictionary does not change the list.
            get { return ToDictionary(availableList); }
            set { Fill(availableList, value); }
        }

        public SerializableDictionary<Guid, string> SelectedMaps
        {
            get { return ToDictionary(selectedList); }
            set { Fill(selectedList, value); }
        }

        private void MoveProviders(ListBox from, ListBox to)
        {
            // The selection is copied with ToList first, because removing items from the list
            // changes SelectedItems while it is being walked. Example: with two available items
            // highlighted, a click on the > button moves both to the selected list and enables OK.
            foreach (MapProviderDescriptor provider in from.SelectedItems.Cast<MapProviderDescriptor>().ToList())
            {
                from.Items.Remove(provider);
                to.Items.Add(provider);
            }
            okButton.Enabled = selectedList.Items.Count > 0;
        }

        private void Fill(ListBox list, SerializableDictionary<Guid, string> maps)
        {
            list.Items.Clear();
            foreach (var map in maps) list.Items.Add(new MapProviderDescriptor { Id = map.Key, Name = map.Value });
            // Checks the selected list even when the available list is filled, so OK becomes
            // disabled if only AvailableMaps has been set.
            okButton.Enabled = selectedList.Items.Count > 0;
        }

        private static SerializableDictionary<Guid, string> ToDictionary(ListBox list)
        {
            SerializableDictionary<Guid, string> maps = new SerializableDictionary<Guid, string>();
            foreach (MapProviderDescriptor provider in list.Items) maps.Add(provider.Id, provider.Name);
            return maps;
        }
    }
}
