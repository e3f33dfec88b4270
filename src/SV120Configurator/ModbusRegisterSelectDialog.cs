/*
 * Shows the SV120 register locations in a list and reports the ids of the rows the user selects.
 * The list starts with the Empty location, followed by every other location. Each row carries its
 * location Id, and every selection change rebuilds SelectedIds from the selected rows.
 * Double-click closes the dialog with OK, and Ctrl+A selects all rows.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace SV120Configurator
{
    public partial class ModbusRegisterSelectDialog : Form
    {
        /// <summary>
        /// Starts as an empty collection so SelectedIds is never null, even if the user selects
        /// nothing.
        /// </summary>
        private ReadOnlyCollection<Int32> selectedIds= new ReadOnlyCollection<Int32>(new Int32[0]);

        public ReadOnlyCollection<Int32> SelectedIds
        {
            get { return selectedIds; }
        }

        public ModbusRegisterSelectDialog()
        {
            InitializeComponent();
            InitializeColumns();

            lvRegisters.SelectedIndexChanged += 
                new EventHandler(lvRegisters_SelectedIndexChanged);
            PopulateListView();
        }

        private void PopulateListView()
        {
            // Empty goes first so it is always the top row, and the loop skips it so it is not
            // listed twice.
            lvRegisters.Items.Add(MakeRegisterListViewItem(IED.ModbusRegisterLocation.Empty));

            foreach (IED.ModbusRegisterLocation location in 
                IED.ModbusAddressConfiguration.SV120RegisterLocations)
            {
                if (location != IED.ModbusRegisterLocation.Empty)
                {
                    lvRegisters.Items.Add(MakeRegisterListViewItem(location));
                }
            }
        }

        private void InitializeColumns()
        {
            ColumnHeader chName = new ColumnHeader();
            ColumnHeader chType = new ColumnHeader();
            ColumnHeader chIdentifier = new ColumnHeader();

            chName.Text = "Физическая величина";
            chName.Width = 150;
            chType.Text = "Тип значения";
            chType.Width = 100;
            chIdentifier.Text = "Идентификатор";
            chIdentifier.Width = 100;

            lvRegisters.Columns.AddRange(new ColumnHeader[] { chName, chType, chIdentifier });
        }

        private MarkedListViewItem MakeRegisterListViewItem(
                IED.ModbusRegisterLocation location)
        {
            // The names array is indexed by the enum's integer value, so a MeasurementType outside
            // its range throws.
            string type = IED.ModbusRegisterLocation
                .MeasurementTypesNames[(int)location.MeasurementType];
            if (location.Type == typeof(float))
            {
                // Float-typed locations show their type name followed by " (float)".
                type += " (float)";
            }

            MarkedListViewItem result= new MarkedListViewItem(new string[] { location.ToString(),
                type, location.Id.ToString() });
            // The id travels on the item so the selection handler can read it back without parsing
            // the third column's text.
            result.Id = location.Id;

            return result;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void lvRegisters_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.A && e.Control)
            {
                foreach (ListViewItem item in lvRegisters.Items)
                {
                    item.Selected = true;
                }
            }
        }

        private void lvRegisters_DoubleClick(object sender, EventArgs e)
        {
            // The caller then reads SelectedIds, which the selection handler has already kept
            // current.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void lvRegisters_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast holds because every row is added through MakeRegisterListViewItem. A new
            // collection replaces the old one, so a collection a caller already holds keeps its
            // old contents.
            Int32[] ids = new Int32[lvRegisters.SelectedIndices.Count];
            for (int i = 0; i < ids.Length; i++)
            {
                ids[i] = ((MarkedListViewItem)lvRegisters.SelectedItems[i]).Id;
            }

            this.selectedIds = new ReadOnlyCollection<Int32>(ids);
        }

        private class MarkedListViewItem : ListViewItem
        {
            private Int32 id;

            internal Int32 Id
            {
                get { return id; }
                set { id = value; }
            }

            internal MarkedListViewItem()
            { }

            internal MarkedListViewItem(String[] items) : base(items)
            { }
        }
    }
}
