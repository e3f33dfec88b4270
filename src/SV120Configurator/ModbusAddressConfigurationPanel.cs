/*
 * Shows a ModbusAddressConfiguration as an editable list in which row i mirrors
 * configuration.RegisterLocations[i]. The first column holds each entry's Modbus address: the
 * starting address from the numeric box plus the RegisterCount of every earlier entry. Each edit
 * (adding, deleting, duplicating, or moving with buttons or drag and drop) changes the
 * configuration first, then the list rows, then renumbers addresses from the first affected row.
 * Additions and copies are refused when the register total would exceed 145, and holding Ctrl
 * while dropping copies instead of moving.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using IED;
using SolvoZa;

namespace SV120Configurator
{
    public class ModbusAddressConfigurationPanel : UserControl
    {       
        #region Fields
        private IContainer components;
        private ESListView listView;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.Panel panel3;
        private NumericUpDown nudStartingAddress;
        private Label lStartingAddress;
        
        /// <summary>
        /// The model the rows mirror. It is null until Configuration is set, and the editing
        /// methods dereference it, so it must be assigned before any of them runs.
        /// </summary>
        private ModbusAddressConfiguration configuration;
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.listView = new SolvoZa.ESListView();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.panel3 = new System.Windows.Forms.Panel();
            this.nudStartingAddress = new System.Windows.Forms.NumericUpDown();
            this.lStartingAddress = new System.Windows.Forms.Label();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudStartingAddress)).BeginInit();
            this.SuspendLayout();
            // 
            // listView
            // 
            this.listView.AllowColumnReorder = true;
            this.listView.AllowDrop = true;
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11});
            this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView.FullRowSelect = true;
            this.listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView.HideSelection = false;
            this.listView.Location = new System.Drawing.Point(0, 45);
            this.listView.Name = "listView";
            this.listView.ShowGroups = false;
            this.listView.Size = new System.Drawing.Size(456, 477);
            this.listView.TabIndex = 3;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Адрес";
            this.columnHeader7.Width = 100;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Физическая величина";
            this.columnHeader9.Width = 150;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Тип значения";
            this.columnHeader10.Width = 100;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Идентификатор";
            this.columnHeader11.Width = 100;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.nudStartingAddress);
            this.panel3.Controls.Add(this.lStartingAddress);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(456, 45);
            this.panel3.TabIndex = 2;
            // 
            // nudStartingAddress
            // 
            this.nudStartingAddress.Location = new System.Drawing.Point(113, 12);
            this.nudStartingAddress.Maximum = new decimal(new int[] {
            59764,
            0,
            0,
            0});
            this.nudStartingAddress.Name = "nudMeasurementDataStartingAddress";
            this.nudStartingAddress.Size = new System.Drawing.Size(94, 20);
            this.nudStartingAddress.TabIndex = 1;
            this.nudStartingAddress.Value = new decimal(new int[] {
            304,
            0,
            0,
            0});
            // 
            // lStartingAddress
            // 
            this.lStartingAddress.AutoSize = true;
            this.lStartingAddress.Location = new System.Drawing.Point(7, 14);
            this.lStartingAddress.Name = "lStartingAddress";
            this.lStartingAddress.Size = new System.Drawing.Size(100, 13);
            this.lStartingAddress.TabIndex = 0;
            this.lStartingAddress.Text = "Начальный адрес:";
            // 
            // ModbusAddressConfigurationPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listView);
            this.Controls.Add(this.panel3);
            this.Name = "ModbusAddressConfigurationPanel";
            this.Size = new System.Drawing.Size(456, 522);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudStartingAddress)).EndInit();
            this.ResumeLayout(false);
        }        
        #endregion

        #region Properties
        /// <summary>
        /// Assigning rebuilds the whole list from the new configuration; assigning null empties the
        /// list and sets the starting address box to zero.
        /// </summary>
        public ModbusAddressConfiguration Configuration
        {
            get
            {
                return configuration;
            }
            set
            {
                this.configuration = value;
                UpdateGUI();
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Handlers are attached after InitializeComponent, so the designer's initial
        /// starting-address value of 304 does not reach any configuration.
        /// </summary>
        public ModbusAddressConfigurationPanel()
        {
            InitializeComponent();
            this.nudStartingAddress.ValueChanged += new EventHandler(nudStartingAddress_ValueChanged);
            this.listView.ItemDrag += new ItemDragEventHandler(listView_ItemDrag);
            this.listView.DragEnter += new DragEventHandler(listView_DragEnter);
            this.listView.DragOver += new DragEventHandler(listView_DragOver);
            this.listView.DragDrop += new DragEventHandler(listView_DragDrop);
            this.listView.KeyDown += new KeyEventHandler(listView_KeyDown);
        }
        #endregion
        
        #region Public methods
        /// <summary>
        /// Looks up each id in the full SV120RegisterLocations list and appends it to both the
        /// configuration and the list, selecting and scrolling to each new row. The running total
        /// includes entries already present. The first id that would push it past 145 is not added;
        /// a warning is shown and the remaining ids are skipped, while ids added earlier stay.
        /// Example: with 140 registers used and three ids of 2 registers each, totals 142 and 144
        /// pass and 146 stops.
        /// </summary>
        public void AddRegisterLocations(IEnumerable<int> ids)
        {
            // Clears the old selection so that afterwards only the newly added rows are selected.
            foreach (ListViewItem lvi in listView.Items)
            {
                lvi.Selected = false;
            }
            int totalRegisters = 0;
            foreach (ModbusRegisterLocation rl in configuration.RegisterLocations)
            {
                totalRegisters += rl.RegisterCount;
            }
            foreach (int id in ids)
            {
                ModbusRegisterLocation rl = ModbusAddressConfiguration.GetRegisterLocationById(ModbusAddressConfiguration.SV120RegisterLocations, id);
                totalRegisters += rl.RegisterCount;
                if (totalRegisters <= 145)
                {
                    configuration.AddMeasurementRegisterLocation(rl);
                    ListViewItem lvi = MakeMeasurementRegisterListViewItem(configuration.RegisterLocations.Count - 1);
                    listView.Items.Add(lvi);
                    lvi.Selected = true;
                    listView.EnsureVisible(lvi.Index);
                }
                else
                {
                    MessageBox.Show("Достигнуто максимальное число параметров", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;                    
                }
            }
        }

        /// <summary>
        /// Removes the selected rows from both the configuration and the list, then renumbers from
        /// the first removed position.
        /// </summary>
        public void DeleteSelectedItems()
        {
            if (listView.SelectedIndices.Count == 0)
            {
                return;
            }
            int selectedIndex = listView.SelectedIndices[0];
            this.Cursor = Cursors.WaitCursor;
            // Copies the selection into an array because removing rows changes SelectedItems while
            // the loop runs.
            ListViewItem[] selectedItems = new ListViewItem[listView.SelectedItems.Count];
            for (int i = 0; i <= listView.SelectedItems.Count - 1; i++)
            {
                selectedItems[i] = listView.SelectedItems[i];
            }
            
            for (int j = 0; j < selectedItems.Length; j++)
            {
                // Index is read at removal time, after earlier removals have shifted rows up, so
                // the configuration entry removed matches the row being removed.
                this.configuration.RemoveMeasurementRegisterLocation(selectedItems[j].Index);
                listView.Items.Remove(selectedItems[j]);
            }
            UpdateMeasurementDataAddresses(selectedIndex);
            this.Cursor = Cursors.Default;
            return;
        }

        /// <summary>
        /// Passes the last selected index as the target. Because that row is itself selected,
        /// MoveOrCopySelectedItems redirects the target to the row just after it, so the copies
        /// appear directly below the selection.
        /// </summary>
        public void DuplicateSelectedItems()
        {
            if (listView.SelectedIndices.Count > 0)
            {
                MoveOrCopySelectedItems(ListViewItemAction.Copy, listView.SelectedIndices[listView.SelectedIndices.Count - 1]);
            }
        }

        public void MoveSelectedItemsUp()
        {
            MoveSelectedItemsUpOrDown(ListViewMoveDirection.Up);
        }

        public void MoveSelectedItemsDown()
        {
            MoveSelectedItemsUpOrDown(ListViewMoveDirection.Down);
        }
        
        
        #endregion  
      
        #region Private methods
        #region Updating of GUI
        /// <summary>
        /// Rewrites the address column from one row before startIndex (or from row 0) to the end.
        /// Callers that pass the old top index after a move up still cover the row that moved.
        /// Example: starting address 304, counts 2, 2, 1 and startIndex 2: the first loop gives
        /// 306, then row 1 shows 306 and row 2 shows 308.
        /// </summary>
        void UpdateMeasurementDataAddresses(int startIndex)
        {
            int addr = this.configuration.StartingAddress;
            for (int i = 0; i < startIndex - 1; i++)
            {
                addr += this.configuration.RegisterLocations[i].RegisterCount;
            }

            for (int i = startIndex > 0 ? startIndex - 1 : startIndex; i < listView.Items.Count; i++)
            {
                listView.Items[i].Text = addr.ToString();
                addr += this.configuration.RegisterLocations[i].RegisterCount;
            }
        }

        /// <summary>
        /// Must do its work on the UI thread; from another thread it re-invokes itself there, and
        /// if the control is already disposed the update is dropped. The ValueChanged handler is
        /// detached while the box is reset and refilled. Otherwise setting Value to 0 would write 0
        /// into the new configuration's StartingAddress and renumber a half-built list.
        /// </summary>
        void UpdateGUI()
        {
            if (!this.InvokeRequired)
            {
                this.nudStartingAddress.ValueChanged -= new EventHandler(nudStartingAddress_ValueChanged);
                listView.Items.Clear();
                nudStartingAddress.Value = 0;
                if (this.configuration != null)
                {
                    listView.BeginUpdate();
                    for (int i = 0; i < configuration.RegisterLocations.Count; i++)
                    {
                        listView.Items.Add(MakeMeasurementRegisterListViewItem(i));
                    }
                    listView.EndUpdate();
                    // NumericUpDown accepts only 0–59764 here, so a StartingAddress outside that
                    // range makes this assignment throw.
                    nudStartingAddress.Value = configuration.StartingAddress;
                }
                this.nudStartingAddress.ValueChanged += new EventHandler(nudStartingAddress_ValueChanged);
            }
            else
            {
                try
                {
                    this.Invoke(new MethodInvoker(UpdateGUI));
                }
                catch (ObjectDisposedException)
                {
                }
            }
        }

        /// <summary>
        /// Builds the four cells for entry index: its address (StartingAddress plus the counts of
        /// all earlier entries), its display text, its measurement type name with " (float)"
        /// appended for float values, and its Id.
        /// </summary>
        private ListViewItem MakeMeasurementRegisterListViewItem(int index)
        {
            ModbusRegisterLocation l = this.configuration.RegisterLocations[index];
            int address = this.configuration.StartingAddress;
            for (int i = 0; i < index; i++)
            {
                address += this.configuration.RegisterLocations[i].RegisterCount;
            }
            // The numeric value of MeasurementType indexes the names list, so the two must stay in
            // the same order.
            string valueTypeString = ModbusRegisterLocation.MeasurementTypesNames[(int)l.MeasurementType];
            if (l.Type == typeof(float))
            {
                valueTypeString += " (float)";
            }
            return new ListViewItem(new string[] {
                    address.ToString(),
                    l.ToString(),
                    valueTypeString,
                    configuration.RegisterLocations[index].Id.ToString() });
        }
        #endregion

        #region Items moving
        /// <summary>
        /// Applies one move or copy to the configuration and then to the rows, and returns the row
        /// now at the destination. The row is cloned before any removal. A move removes the
        /// original and inserts the clone, so toIndex counts positions after that removal. A copy
        /// leaves the original in place but deselects it, so only new rows end up selected. The
        /// clone carries the old address text, which callers fix by renumbering.
        /// </summary>
        private ListViewItem MoveOrCopyItem(ListViewItemAction action, int fromIndex, int toIndex)
        {
            if (action == ListViewItemAction.Copy)
            {
                this.configuration.CopyMeasurementRegisterLocation(fromIndex, toIndex);
            }
            else
            {
                this.configuration.MoveMeasurementRegisterLocation(fromIndex, toIndex);
            }
            ListViewItem lvi = (ListViewItem)listView.Items[fromIndex].Clone();
            if (action == ListViewItemAction.Move)
            {
                listView.Items.RemoveAt(fromIndex);
            }
            else
            {
                listView.Items[fromIndex].Selected = false;
            }
            // A copy aimed at or past the end is appended rather than inserted.
            if (toIndex >= listView.Items.Count && action == ListViewItemAction.Copy)
            {
                listView.Items.Add(lvi);
            }
            else
            {
                listView.Items.Insert(toIndex, lvi);
            }
            
            return lvi;            
        }
        
        /// <summary>
        /// Moves or copies the whole selection to targetIndex, keeping the rows in their order. A
        /// move onto a selected row is ignored; a copy onto one is redirected to just after the
        /// last selected row. Copies are refused with a warning when the current total plus the
        /// selected rows' registers would exceed 145.
        /// </summary>
        private void MoveOrCopySelectedItems(ListViewItemAction action, int targetIndex)
        {
            int topIndex = listView.SelectedIndices[0];
            if (targetIndex < 0 || (action == ListViewItemAction.Move && targetIndex >= listView.Items.Count))
            {
                return;
            }
            if (targetIndex < listView.Items.Count)
            {
                if (listView.SelectedIndices.Contains(targetIndex))
                {
                    if (action == ListViewItemAction.Move)
                        return;
                    else
                        targetIndex = listView.SelectedIndices[listView.SelectedIndices.Count - 1] + 1;
                }                
            }
            if (action == ListViewItemAction.Copy)
            {
                int totalRegisters = 0;
                foreach (ModbusRegisterLocation rl in this.configuration.RegisterLocations)
                {
                    totalRegisters += rl.RegisterCount;
                }
                foreach (ListViewItem lvi in listView.SelectedItems)
                {
                    totalRegisters += this.configuration.RegisterLocations[lvi.Index].RegisterCount;
                }
                if (totalRegisters > 145)
                {
                    MessageBox.Show("Невозможно создать дубликат, так как будет превышено максимальное число параметров", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            this.Cursor = Cursors.WaitCursor;

            ListViewItem[] selectedItems = new ListViewItem[listView.SelectedItems.Count];
            // Only an array of the same length; the loop below fills its entries.
            ListViewItem[] movedItems = (ListViewItem[])selectedItems.Clone();
            for (int i = 0; i <= listView.SelectedItems.Count - 1; i++)
            {
                selectedItems[i] = listView.SelectedItems[i];
            }
            for (int k = 0; k < selectedItems.Length; k++)
            {
                ListViewItem lvi = selectedItems[k];
                int target = targetIndex;
                // A move whose target is the row's own position ends the whole operation here.
                if (action == ListViewItemAction.Move && target == lvi.Index) return;
                // Copies land at targetIndex, targetIndex+1 and so on. When moving up, later rows
                // also need +k because earlier ones were inserted above them. When moving down,
                // each removal shifts the rest up, so the same targetIndex already places them in
                // order. Example with rows 0–5: moving rows 1 and 2 to 4 puts them at 3 and 4;
                // moving rows 4 and 5 to 1 puts them at 1 and 2.
                if (action == ListViewItemAction.Copy || (target < lvi.Index && k > 0))
                {
                    target = targetIndex + k;
                }                
                movedItems[k] = MoveOrCopyItem(action, lvi.Index, target);
            }
            for (int i = 0; i < movedItems.Length; i++)
            {
                movedItems[i].Selected = true;
            }
            // Renumbers from whichever is higher in the list, the old top row or the new one, so
            // both the vacated and the filled positions are covered.
            if (topIndex > listView.SelectedIndices[0])
            {
                topIndex = listView.SelectedIndices[0];
            }
            UpdateMeasurementDataAddresses(topIndex);
            this.Cursor = Cursors.Default;
            return;
        }

        /// <summary>
        /// Shifts the selection by one row by moving the single neighbouring row to its other side,
        /// rather than moving each selected row. Example: with rows 2 and 3 selected, Up moves row
        /// 1 to index 3, leaving the selection at 1 and 2; Down moves row 4 to index 2, leaving it
        /// at 3 and 4. Nothing happens when the selection already touches the top or bottom edge.
        /// </summary>
        void MoveSelectedItemsUpOrDown(ListViewMoveDirection direction)
        {
            if (listView.SelectedIndices.Count < 1)
            {
                return;
            }
            int topIndex = listView.SelectedIndices[0];
            int totalSelectedItems = listView.SelectedIndices.Count;
            if ((direction == ListViewMoveDirection.Up && listView.SelectedIndices[0] == 0) ||
                (direction == ListViewMoveDirection.Down && listView.SelectedIndices[listView.SelectedIndices.Count - 1] == listView.Items.Count - 1))
            {
                return;
            }
            ListViewItem[] selectedItems = new ListViewItem[listView.SelectedItems.Count];
            for (int i = 0; i <= listView.SelectedItems.Count - 1; i++)
            {
                selectedItems[i] = listView.SelectedItems[i];
            }            
            if (direction == ListViewMoveDirection.Up)
            {
                MoveOrCopyItem(ListViewItemAction.Move, selectedItems[0].Index - 1, selectedItems[selectedItems.Length - 1].Index);
            }
            else
            {
                MoveOrCopyItem(ListViewItemAction.Move, selectedItems[selectedItems.Length - 1].Index + 1, selectedItems[0].Index);
            }
            for (int i = 0; i < selectedItems.Length; i++)
            {
                selectedItems[i].Selected = true;
            }
            UpdateMeasurementDataAddresses(topIndex);            
        }        
        #endregion

        /// <summary>
        /// Puts the column headers and then each selected row on the clipboard as tab-separated
        /// lines, one line per row.
        /// </summary>
        private void CopyItemsTextToClipboard()
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < listView.Columns.Count; i++)
            {
                sb.Append(listView.Columns[i].Text);
                if (i < listView.Columns.Count - 1)
                {
                    sb.Append("\t");
                }
            }
            sb.AppendLine();
            foreach (ListViewItem lvi in listView.SelectedItems)
            {
                for (int i = 0; i < lvi.SubItems.Count; i++)
                {
                    sb.Append(lvi.SubItems[i].Text);
                    if (i < lvi.SubItems.Count - 1)
                    {
                        sb.Append("\t");
                    }
                }
                sb.AppendLine();
            }
            Clipboard.SetText(sb.ToString());
        }
        #endregion

        #region Event handling

        /// <summary>
        /// Writes the new starting address into the configuration and renumbers every row.
        /// </summary>
        private void nudStartingAddress_ValueChanged(object sender, EventArgs e)
        {
            if (this.configuration != null)
            {
                this.configuration.StartingAddress = (int)this.nudStartingAddress.Value;
                this.UpdateMeasurementDataAddresses(0);
            }
        }  
                
        private void listView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            ListView lv = sender as ListView;
            // The dragged data is the SelectedListViewItemCollection itself, which DragEnter
            // recognises by that type's format name.
            lv.DoDragDrop(lv.SelectedItems, DragDropEffects.Move | DragDropEffects.Copy);
        }        

        /// <summary>
        /// File drops are offered as a copy, and a drag carrying only the list's own selected-items
        /// collection may move or copy. Anything else keeps the default effect None, which DragOver
        /// leaves untouched.
        /// </summary>
        private void listView_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                string[] formats = e.Data.GetFormats();
                if (formats.Length == 1 && formats[0] == "System.Windows.Forms.ListView+SelectedListViewItemCollection")
                {
                    e.Effect = DragDropEffects.Move | DragDropEffects.Copy;
                }
            }
        }
        
        void listView_DragOver(object sender, DragEventArgs e)
        {   
            if (e.Effect != DragDropEffects.None)
            {
                // KeyState bit 8 is the Ctrl key: held means copy, released means move.
                if ((e.KeyState & 8) == 8)
                {
                    e.Effect = DragDropEffects.Copy;
                }
                else
                {
                    e.Effect = DragDropEffects.Move;
                }
            }
        }

        void listView_DragDrop(object sender, DragEventArgs e)
        {
            OnItemsDrop(listView, e);
        }

        /// <summary>
        /// Turns the insertion mark into a target index in the terms MoveOrCopySelectedItems
        /// expects, where positions count after the moved rows have left. For a move downwards, the
        /// index is lowered by one when the mark sits before a row. When the mark sits after a row,
        /// the index is raised only for a copy or a move upwards. Example with rows 0–5: moving row
        /// 1 to before row 4 gives target 3; once row 1 is removed, the old row 4 sits at 3, so the
        /// moved row lands just before it.
        /// </summary>
        void OnItemsDrop(object sender, DragEventArgs e)
        {
            ListView lv = sender as ListView;
            ListViewItemAction operation = (e.KeyState & 8) == 8 ? ListViewItemAction.Copy : ListViewItemAction.Move;
            int targetIndex = lv.InsertionMark.Index;
            // Index -1 means no insertion mark is showing, so there is no drop position.
            if (targetIndex == -1 || lv.SelectedIndices.Count < 1)
            {
                return;
            }
            if (lv.InsertionMark.AppearsAfterItem)
            {
                if (operation == ListViewItemAction.Copy || lv.SelectedIndices[lv.SelectedIndices.Count - 1] > targetIndex)
                {
                    targetIndex++;
                }
            }
            else
            {
                if (targetIndex > 0 && lv.SelectedIndices[lv.SelectedIndices.Count - 1] < targetIndex && operation == ListViewItemAction.Move)
                {
                    targetIndex--;
                }
            }
            this.MoveOrCopySelectedItems(operation, targetIndex);
            // A refused copy past the last row leaves targetIndex one past the end.
            if (targetIndex < lv.Items.Count)
                lv.EnsureVisible(targetIndex);
        }

        /// <summary>
        /// Ctrl+A selects every row, Ctrl+C copies the selection as text, and Delete removes the
        /// selected entries from the configuration.
        /// </summary>
        private void listView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.A)
            {
                foreach (ListViewItem lvi in listView.Items)
                {
                    lvi.Selected = true;
                }
            }
            else if (e.Control && e.KeyCode == Keys.C)
            {
                CopyItemsTextToClipboard();
            }
            else if (e.KeyCode == Keys.Delete)
            {
                DeleteSelectedItems();
            }
        }
        #endregion
    }
}
