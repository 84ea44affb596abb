/*
 * Shows the data paths held by the DatapathLoader singleton in a list, one row per path, with an
 * icon and colour for its state and a detail pane for the selected row. The loader raises events
 * for new, changed and removed items, and the handlers move each one onto the UI thread before
 * they touch the list. Each row keeps its DatapathItem in Tag, and copy, paste, delete, repair and
 * move read their targets from there. The clipboard is the source row stored in tsmiCopy.Tag,
 * which paste and delete clear. The filter buttons rebuild the whole list from AvailableItems.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using TORDEREL.Druckservice.LayoutDBAdministration.Logik;
using TORDEREL.Druckservice.LayoutDBAdministration.Properties;

namespace TORDEREL.Druckservice.LayoutDBAdministration.UI
{
	/// <summary>
	/// Summary description for DatabaseViewer.
	/// </summary>
	internal partial class DatabaseViewer : UserControlEx
	{
		/// <summary>
		/// Set by EnsureSelectionVisible and cleared by listview_Invalidated, so the scroll to the
		/// selection runs once more after the list next repaints.
		/// </summary>
		private bool ensureSelectionVisible = false;

		#region Designer generated code

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ColumnHeader chDateTime;
		#endregion
		private System.Windows.Forms.ColumnHeader chTimeDelta;
		private System.Windows.Forms.ColumnHeader chKdNr;
		private System.Windows.Forms.ColumnHeader chKennData;
		private System.Windows.Forms.ColumnHeader chTreiber;
		private System.Windows.Forms.ColumnHeader chAccount;
		private System.Windows.Forms.ColumnHeader chFileType;
		private System.Windows.Forms.ColumnHeader chExcNr;
		private TORDEREL.Druckservice.LayoutDBAdministration.UI.NativeListView listView;
		private System.Windows.Forms.ColumnHeader chName;
		private System.Windows.Forms.ColumnHeader chPath;
		private System.Windows.Forms.ColumnHeader chMachine;
		private System.Windows.Forms.ToolStrip tsMenu;
		private System.Windows.Forms.ToolStripButton tsmbRepair;
		private System.Windows.Forms.ImageList imageListCommon;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem tsmiCopy;
		private System.Windows.Forms.ToolStripMenuItem tsmiDelete;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem tsmiRepair;
		private System.Windows.Forms.ToolStripMenuItem tsmiProperties;
		private System.Windows.Forms.ToolStripMenuItem tsmiPaste;
		private System.Windows.Forms.ColumnHeader chDpId;
		private System.Windows.Forms.SplitContainer splitContainer;
		private System.Windows.Forms.RichTextBox rtbStatusInfos;
		private System.Windows.Forms.ToolStripButton tsmbUmzug;
		private System.Windows.Forms.ToolStripButton tsbRegistered;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton tsbUnreachable;
		private System.Windows.Forms.ToolStripButton tsbInvalid;
		private System.Windows.Forms.ToolStripButton tsbErrors;
		private System.Windows.Forms.ToolStripButton tsbOwnMachine;
		private System.Windows.Forms.ToolStripButton tsbCopy;
		private System.Windows.Forms.ToolStripButton tsbPaste;
		private System.Windows.Forms.ToolStripButton tsbDelete;
		private System.Windows.Forms.ToolStripButton tsbUpdate;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;

		#region Construction / destructor / initialization

		/// <summary>
		/// The handlers are attached to the shared loader in the constructor, before Load runs
		/// LoadFromDataBase, so no event from the first load is missed.
		/// </summary>
		public DatabaseViewer()
		{
			InitializeComponent();

			// init datapath loader and subscribe to events
			DatapathLoader.Instance.NewItemsLoaded += new Action<List<DatapathItem>>(NewItemsLoaded);
			DatapathLoader.Instance.ItemChanged += new Action<DatapathItem>(ExistingItemChanged);
			DatapathLoader.Instance.ItemsRemoved += new Action<List<DatapathItem>>(ExistingItemsRemoved);

			// subscribe for the event when listview was showing items with Ensure Selection Visible.
			// with this notification ill be able to move cursor exact to the selection
			listView.Invalidated += new InvalidateEventHandler(listview_Invalidated);

			// The filter buttons take their images from the same image list as the rows, so each
			// button matches the icon of the state it filters. The Tag holds that state.
			tsbRegistered.Image = imageListCommon.Images["folder"];
			tsbRegistered.Tag = PathState.Registered;

			tsbUnreachable.Image = imageListCommon.Images["folderWhite"];
			tsbUnreachable.Tag = PathState.Unreachable;

			tsbInvalid.Image = imageListCommon.Images["folderGray"];
			tsbInvalid.Tag = PathState.Invalid;

			tsbErrors.Image = imageListCommon.Images["folderError"];
			tsbErrors.Tag = PathState.Error;

			tsbOwnMachine.Image = imageListCommon.Images["monitor"];
		}

		#endregion
		#region Event handling

		/// <summary>
		/// Also wired to tsbUpdate.Click, so "Aktualisieren" runs the same database load.
		/// </summary>
		private void DatabaseViewer_Load(object sender, EventArgs e)
		{
			DatapathLoader.Instance.LoadFromDataBase();
		}

		private void NewItemsLoaded(List<DatapathItem> loadedItems)
		{
			// Loader events may arrive on another thread. Invoke re-enters this method on the UI
			// thread and blocks the caller until it has run.
			if (InvokeRequired)
			{
				Action<List<DatapathItem>> action = new Action<List<DatapathItem>>(NewItemsLoaded);
				Invoke(action, new object[] { loadedItems });
			}
			else
			{
				// Loaded items are appended as they arrive, without passing
				// IsItemAllowedByFiltered.
				foreach (DatapathItem datapathItem in loadedItems)
				{
					ListViewItem newDatapathListViewItem = GetNewListViewItem(datapathItem);
					listView.Items.Add(newDatapathListViewItem);
				}
			}
		}

		private void ExistingItemChanged(DatapathItem dpItem)
		{
			if (InvokeRequired)
			{
				Action<DatapathItem> action = new Action<DatapathItem>(ExistingItemChanged);
				Invoke(action, new object[] { dpItem });
			}
			else
			{
				foreach (ListViewItem uiItem in listView.Items)
				{
					// Tag is typed object, so == compares references and finds the row for this
					// exact DatapathItem instance.
					if (uiItem.Tag == dpItem)
					{
						// If the changed item is the first selected row, the selection handler is
						// run again so the status line and the detail pane show its new analysis.
						if (listView.HasSelection() && uiItem == listView.SelectedItems[0])
							listView_ItemSelectionChanged(this, new ListViewItemSelectionChangedEventArgs(uiItem, uiItem.Index, true));

						SetItemStyle(uiItem);
						// An item whose new state is filtered out leaves the list at once. The
						// loop breaks right after, so removing from the collection being
						// enumerated does no harm.
						if (!IsItemAllowedByFiltered(uiItem.Tag as DatapathItem))
							listView.Items.Remove(uiItem);
						break;
					}
				}
				// The item's state may have moved into or out of Invalid, so the repair button is
				// checked again.
				tsmbRepair.Enabled = ItemsToRepair().Count > 0;
			}
		}

		private void ExistingItemsRemoved(List<DatapathItem> deletedItems)
		{
			if (InvokeRequired)
			{
				Action<List<DatapathItem>> action = new Action<List<DatapathItem>>(ExistingItemsRemoved);
				Invoke(action, new object[] { deletedItems });
			}
			else
			{
				// Matching rows are gathered first and removed afterwards, because removing from
				// listView.Items while enumerating it would break the enumeration.
				List<ListViewItem> itemsToRemove = new List<ListViewItem>();
				foreach (DatapathItem dpItem in deletedItems)
					foreach (ListViewItem uiItem in listView.Items)
					{
						if (uiItem.Tag == dpItem)
						{
							itemsToRemove.Add(uiItem);
							break;
						}
					}
				foreach (ListViewItem uiItem in itemsToRemove)
					listView.Items.Remove(uiItem);
			}
		}

		/// <summary>
		/// Creates a new datapath entry and initializes the defintion
		/// </summary>
		/// <returns></returns>
		private ListViewItem GetNewListViewItem(DatapathItem tag)
		{
			// Column order follows the designer columns: path, application, machine, data path ID.
			// SetItemStyle writes to SubItems[2] and [3], so these three adds must come before it
			// is called.
			ListViewItem newDatapathListViewItem = new ListViewItem(tag.DataPath);
			newDatapathListViewItem.Tag = tag;
			// Falls back to the component ID in brackets when no product name is set. For example,
			// an empty ProductName with ComponentID 12 shows "[12]".
			newDatapathListViewItem.SubItems.Add(string.IsNullOrEmpty(tag.ProductName)
				? string.Format("[{0}]", tag.ComponentID)
				: tag.ProductName);
			newDatapathListViewItem.SubItems.Add(tag.MachineName);
			newDatapathListViewItem.SubItems.Add(tag.DpId);

			newDatapathListViewItem.Font = new System.Drawing.Font("Tahoma", 8.0f, System.Drawing.FontStyle.Regular);

			SetItemStyle(newDatapathListViewItem);

			return newDatapathListViewItem;
		}

		/// <summary>
		/// Refreshes the path, machine and ID columns from the item, but not the application
		/// column. The image keys must match the key names set on imageListCommon.
		/// </summary>
		private void SetItemStyle(ListViewItem item)
		{
			if (item != null)
			{
				DatapathItem definition = item.Tag as DatapathItem;
				if (definition != null)
				{
					item.Text = definition.DataPath;
					item.SubItems[2].Text = definition.MachineName;
					item.SubItems[3].Text = definition.DpId;

					switch (definition.Analyser.State)
					{
						case PathState.Unloaded: // when value is geloaden yet then icon is refresh and color gray (invalid)
							item.ImageKey = "refresh";
							item.ForeColor = System.Drawing.Color.Silver;
							break;
						case PathState.Registered: // when nothing in validation status is there, then set the normal docu image
							item.ImageKey = "folder";
							item.ForeColor = System.Drawing.Color.Black;
							break;
						case PathState.Invalid:
							item.ImageKey = "folderGray";
							item.ForeColor = System.Drawing.Color.Black;
							break;
						case PathState.Error:
							item.ImageKey = "folderError";
							item.ForeColor = System.Drawing.Color.Maroon;
							break;
						case PathState.Unreachable:
							item.ImageKey = "folderWhite";
							item.ForeColor = System.Drawing.Color.Gray;
							break;
						// A state not listed here keeps the row's current icon and colour.
						default:
							break;
					}
				}
			}
		}

		private void listView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
		{
			// e.Item can be the row being deselected, so the detail pane shows whichever row
			// changed last, not always the remaining selection.
			DatapathItem dpItem = e.Item.GetDatapathItem();
			bool blnMultiselect = listView.SelectedItems.Count > 1;
			bool blnSingleselect = listView.SelectedItems.Count == 1;

			if (dpItem != null)
			{
				WriteUserInfo(dpItem.Analyser.StatusInfoShort, InfoIcon.Info);
				rtbStatusInfos.Text = dpItem.Analyser.StatusInfoDetails;
			}
			tsbCopy.Enabled = blnSingleselect;
			tsbPaste.Enabled = IsPastePossible();
			tsbDelete.Enabled = blnSingleselect || blnMultiselect;
			// Moving is allowed while the selection spans at most one machine. With nothing
			// selected, the count is 0 and the button stays enabled.
			tsmbUmzug.Enabled = (SelectedMachineNameAggregation()).Count < 2;
		}
		#endregion
		#region Context Menu Handling
		private void listView_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				// The menu is detached first so a right-click with no selection shows no menu.
				listView.ContextMenuStrip = null;
				if (listView.HasSelection())
					listView.ContextMenuStrip = GetPreparedContextMenuStrip();
			}
		}

		private ContextMenuStrip GetPreparedContextMenuStrip()
		{
			bool blnMultiselect = listView.SelectedItems.Count > 1;

			tsmiCopy.Enabled = !blnMultiselect;
			tsmiPaste.Enabled = IsPastePossible();
			// Repair is shown only when every selected row is Invalid. With three rows selected of
			// which two are Invalid, 2 != 3 and the item is hidden.
			tsmiRepair.Visible = ItemsToRepair(true).Count == listView.SelectedItems.Count;

			return contextMenuStrip;
		}

		private void tsbCopy_Click(object sender, EventArgs e)
		{
			if (listView.SelectedItems.Count == 1)
			{
				// The clipboard holds the row itself, not a copy of its data. Paste reads the
				// DatapathItem from it later.
				ListViewItem definition = listView.SelectedItems[0];
				//define Copy Definition
				tsmiCopy.Tag = definition;
				// Deselecting the source lets the user pick a destination. It also raises
				// ItemSelectionChanged, which re-evaluates the paste button.
				definition.Selected = false;
			}
		}

		private void tsmiCopy_MouseUp(object sender, MouseEventArgs e)
		{
			// Context items react on left mouse up only, so a right-click inside the open menu
			// triggers nothing.
			if (e.Button == MouseButtons.Left)
				tsbCopy_Click(sender, e);
		}

		private void tsbPaste_Click(object sender, EventArgs e)
		{
			try
			{
				ListViewItem sourceItem = tsmiCopy.Tag as ListViewItem;
				ListView.SelectedListViewItemCollection selectedItems = listView.SelectedItems;

				if (sourceItem != null)
				{
					//get datapath item
					DatapathItem sourceDefinition = sourceItem.GetDatapathItem();

					// Each selected row receives the source's data through CopyTo.
					foreach (var item in selectedItems)
					{
						//get listitem
						DatapathItem destDefinition = ((ListViewItem)item).GetDatapathItem();

						//copy and save Files
						sourceDefinition.CopyTo(destDefinition);
					}
				}
			}
			finally
			{
				// The finally block empties the clipboard even when CopyTo throws, so each copy
				// allows a single paste.
				tsmiCopy.Tag = null;
				tsbPaste.Enabled = false;
			}
		}

		private void tsmiPaste_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
				tsbPaste_Click(sender, e);
		}

		private void tsbDelete_Click(object sender, EventArgs e)
		{
			int itemsCount = listView.SelectedItems.Count;
			// The question text is picked by count and gets the count as {0}, e.g. 3 selected rows
			// use the plural text with "3".
			if (MessageBox.Show(string.Format(itemsCount > 1 ? Resources.str_DeleteDatapathesQuestion : Resources.str_DeleteDatapathQuestion, itemsCount), Resources.str_DeleteDatapathesCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
			{
				//reset Copyitem
				tsmiCopy.Tag = null;
				tsbPaste.Enabled = false;
				// This method does not remove rows from listView.Items itself. It only calls
				// Delete on each item.
				foreach (ListViewItem item in listView.SelectedItems)
				{
					//get datapath item
					DatapathItem uiItem = item.GetDatapathItem();

					//delete datapathitem
					uiItem.Delete();
				}
			}
		}

		private void tsmiDelete_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
				tsbDelete_Click(sender, e);
		}
		#endregion
		#region Toolbar Events
		private void tsmiRepair_Click(object sender, EventArgs e)
		{
			// Gathers every Invalid row currently in the list, selected or not, and asks before
			// repairing.
			List<ListViewItem> itemsToRepair = ItemsToRepair();
			if (itemsToRepair.Count > 0)
			{
				// Builds the German message for one or several paths. For example, 4 items give
				// "werden insgesamt 4 inkonsistente Datenpfade".
				string itemsMsg = itemsToRepair.Count > 1
					? string.Format("werden insgesamt {0} inkonsistente Datenpfade", itemsToRepair.Count)
					: "wird ein inkonsistenter Datenpfad";
				if (MessageBox.Show(string.Format("Es {0} mit der KonfigDB abgeglichen.\r\n\r\nSoll die Reparatur jetzt durchführt werden?", itemsMsg),
					"Datenpfade reparieren...", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
				{
					foreach (var item in itemsToRepair)
					{
						//get datapath item
						DatapathItem uiItem = item.GetDatapathItem();

						//repair DatapathItemitem
						uiItem.Repair();
					}
				}
			}

		}

		private void tsmiRepair_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				// The context menu variant repairs only the selected Invalid rows and asks no
				// question.
				List<ListViewItem> itemsToRepair = ItemsToRepair(true);
				foreach (ListViewItem item in itemsToRepair)
				{
					item.GetDatapathItem().Repair();
				}

			}
		}

		private void tsmiProperties_Click(object sender, EventArgs e)
		{
			if (listView.HasSelection())
			{
				// Opens the first selected row in a modal dialog owned by the parent control.
				using (PropertyDialog dlg = new PropertyDialog(listView.SelectedItems[0]))
					dlg.ShowDialog(this.Parent);
			}
		}

		#endregion

		private void listView_KeyDown(object sender, KeyEventArgs e)
		{
			// Shortcuts act only while something is selected. Ctrl+V calls paste only when the
			// IsPastePossible check the buttons use allows it.
			if (listView.HasSelection())
			{
				if (e.KeyCode == Keys.Delete)
					tsbDelete_Click(sender, e);
				else if (e.Control && e.KeyCode == Keys.C)
					tsbCopy_Click(sender, e);
				else if (e.Control && e.KeyCode == Keys.V && IsPastePossible())
					tsbPaste_Click(sender, e);
				else if (e.KeyCode == Keys.Return)
					tsmiProperties_Click(sender, e);
			}
		}

		private void listView_DoubleClick(object sender, EventArgs e)
		{
			tsmiProperties_Click(sender, e);
		}

		/// <summary>
		/// Initializes an UmzugsTool and call with the selected data pathes
		/// </summary>
		private void tsmbUmzug_Click(object sender, EventArgs e)
		{
			// Collects the DatapathItems of the selected rows. With no selection the tool opens
			// with an empty list.
			List<DatapathItem> datapathItems = new List<DatapathItem>();
			if (listView.HasSelection())
			{
				foreach (ListViewItem data in listView.SelectedItems)
				{
					datapathItems.Add(data.Tag as DatapathItem);
				}
			}

			// The nested initializer sets SmallImageList on the tool's own listView, so its rows
			// can use the same icon keys. ShowDialog blocks until the tool closes.
			using (UmzugsTool umzugsTool = new UmzugsTool(datapathItems) { listView = { SmallImageList = this.imageListCommon } })
				umzugsTool.ShowDialog(this.ParentForm);
		}

		#region Filter
		/// <summary>
		/// Handles any filter toolbar button and inverts the checked state
		/// </summary>
		private void FilterButton_Click(object sender, EventArgs e)
		{
			// The buttons' checked state is flipped here by hand, and the list is rebuilt after
			// every click.
			ToolStripButton filterButton = sender as ToolStripButton;
			if (filterButton != null)
				filterButton.Checked = !filterButton.Checked;
			RefilterItems();
		}

		private void RefilterItems()
		{
			try
			{
				// remember the selected items, so their new rows can be selected again
				var selectedDatapathItems = new List<DatapathItem>();
				foreach (ListViewItem selectedItem in listView.SelectedItems)
					selectedDatapathItems.Add(selectedItem.Tag as DatapathItem);

				// collect new items into a local list at first
				var newItemsList = new List<ListViewItem>();
				// The rows are rebuilt from everything the loader holds, not from the current
				// rows, so items filtered out earlier can come back.
				foreach (KeyValuePair<int, DatapathItem> pair in DatapathLoader.Instance.AvailableItems)
				{
					if (IsItemAllowedByFiltered(pair.Value))
					{
						ListViewItem newDatapathListViewItem = GetNewListViewItem(pair.Value);
						newItemsList.Add(newDatapathListViewItem);
					}
				}

				// and than add it all together
				try
				{
					// Clear and AddRange run between SuspendLayout and ResumeLayout, so the list
					// is swapped in one step.
					listView.SuspendLayout();
					listView.Items.Clear();
					listView.Items.AddRange(newItemsList.ToArray());
					foreach (ListViewItem newItem in newItemsList)
						if (selectedDatapathItems.Contains(newItem.Tag as DatapathItem))
							newItem.Selected = true;
				}
				finally
				{
					listView.ResumeLayout();
					EnsureSelectionVisible();
				}
			}
			catch { }

			// Runs outside the try, so the repair button is updated even when rebuilding failed.
			tsmbRepair.Enabled = ItemsToRepair().Count > 0;
		}

		/// <summary>
		/// Puts the selection to MakeVisible, because after selecting Items within the listview and
		/// changes of checkboxes to filter items, the old selection is out of scope... 
		/// </summary>
		private void EnsureSelectionVisible()
		{
			// invoke the MakeVisible function on list view when list view was repaint, because item adding and removing 
			ensureSelectionVisible = true;
			// Scrolls to the first selected index. Because the flag was just set, the next
			// Invalidated event scrolls again after the repaint.
			if (listView.SelectedIndices.Count > 0)
			{
				int index = listView.SelectedIndices[0];
				listView.EnsureVisible(index);
			}
		}

		private void listview_Invalidated(object sender, EventArgs e)
		{
			if (ensureSelectionVisible)
			{
				// EnsureSelectionVisible sets the flag again, so it has to be cleared after the
				// call. Otherwise every repaint would scroll back to the selection.
				EnsureSelectionVisible();
				ensureSelectionVisible = false;
			}
		}

		private bool IsItemAllowedByFiltered(DatapathItem item)
		{
			// Unloaded items are always shown, whatever the filter buttons say.
			if (item.Analyser.State == PathState.Unloaded)
				return true;

			// The own-machine filter replaces the state filters. When it is checked, an Error item
			// on this machine is shown even if tsbErrors is unchecked.
			if (tsbOwnMachine.Checked)
				return item.Analyser.IsOnOwnMachine;

			if (item.Analyser.State == PathState.Unreachable && tsbUnreachable.Checked)
				return true;

			if (item.Analyser.State == PathState.Registered && tsbRegistered.Checked)
				return true;

			if (item.Analyser.State == PathState.Invalid && tsbInvalid.Checked)
				return true;

			if (item.Analyser.State == PathState.Error && tsbErrors.Checked)
				return true;

			return false;
		}
		#endregion
		/// <summary>
		/// Only rows currently in the list count, so Invalid items hidden by a filter are never
		/// repaired. On an exception, the rows found so far are returned.
		/// </summary>
		private List<ListViewItem> ItemsToRepair(bool selectedOnly = false)
		{
			List<ListViewItem> items = new List<ListViewItem>();
			try
			{
				foreach (ListViewItem item in listView.Items)
				{
					if (item.GetDatapathItem().Analyser.State == PathState.Invalid)
					{
						if (!selectedOnly)
							items.Add(item);
						else if (item.Selected)
							items.Add(item);
					}
				}
			}
			catch { }
			return items;
		}

		private bool IsPastePossible()
		{
			bool singleSelected = listView.SelectedItems.Count == 1;
			DatapathItem destinationItem = listView.HasSelection() ? listView.SelectedItems[0].GetDatapathItem() : null;
			DatapathItem sourceItem = (tsmiCopy.Tag as ListViewItem)?.Tag as DatapathItem;

			// Paste needs a copied source, exactly one selected destination that is a different
			// item, and the same ComponentID compared ordinally. The && short-circuit means
			// destinationItem is only read when a row is selected. For example, copying from
			// ComponentID "A" allows pasting into another "A" path but not into "B".
			bool blnIsPasteOpened = (sourceItem != null) && singleSelected && (destinationItem != sourceItem) && (String.CompareOrdinal(destinationItem.ComponentID, sourceItem.ComponentID) == 0);
			return blnIsPasteOpened;
		}
		/// <summary>
		/// Returns the distinct machine names of the selected rows in list order, compared
		/// case-sensitively: "PC1" and "pc1" count as two.
		/// </summary>
		private List<string> SelectedMachineNameAggregation()
		{
			List<string> machines = new List<string>();
			foreach (ListViewItem item in listView.Items)
			{
				if (item.Selected && !machines.Contains(item.GetDatapathItem().MachineName))
					machines.Add(item.GetDatapathItem().MachineName);
			}
			return machines;
		}
		#region Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Frees the components container, which owns the image list and the context menu.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			if (disposing)
			{
				DatapathLoader.Instance.NewItemsLoaded -= new Action<List<DatapathItem>>(NewItemsLoaded);
				DatapathLoader.Instance.ItemChanged -= new Action<DatapathItem>(ExistingItemChanged);
				DatapathLoader.Instance.ItemsRemoved -= new Action<List<DatapathItem>>(ExistingItemsRemoved);
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatabaseViewer));
            this.chDateTime = new System.Windows.Forms.ColumnHeader();
            this.chTimeDelta = new System.Windows.Forms.ColumnHeader();
            this.chKdNr = new System.Windows.Forms.ColumnHeader();
            this.chKennData = new System.Windows.Forms.ColumnHeader();
            this.chTreiber = new System.Windows.Forms.ColumnHeader();
            this.chAccount = new System.Windows.Forms.ColumnHeader();
            this.chFileType = new System.Windows.Forms.ColumnHeader();
            this.chExcNr = new System.Windows.Forms.ColumnHeader();
            this.tsMenu = new System.Windows.Forms.ToolStrip();
            this.tsbRegistered = new System.Windows.Forms.ToolStripButton();
            this.tsbInvalid = new System.Windows.Forms.ToolStripButton();
            this.tsbErrors = new System.Windows.Forms.ToolStripButton();
            this.tsbUnreachable = new System.Windows.Forms.ToolStripButton();
            this.tsbOwnMachine = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbUpdate = new System.Windows.Forms.ToolStripButton();
            this.tsbCopy = new System.Windows.Forms.ToolStripButton();
            this.tsbPaste = new System.Windows.Forms.ToolStripButton();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmbUmzug = new System.Windows.Forms.ToolStripButton();
            this.tsmbRepair = new System.Windows.Forms.ToolStripButton();
            this.imageListCommon = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiRepair = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.listView = new TORDEREL.Druckservice.LayoutDBAdministration.UI.NativeListView();
            this.chPath = new System.Windows.Forms.ColumnHeader();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chMachine = new System.Windows.Forms.ColumnHeader();
            this.chDpId = new System.Windows.Forms.ColumnHeader();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.rtbStatusInfos = new System.Windows.Forms.RichTextBox();
            this.tsMenu.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // chDateTime
            // 
            this.chDateTime.Text = "Datum";
            this.chDateTime.Width = 140;
            // 
            // chTimeDelta
            // 
            this.chTimeDelta.Text = "Delta";
            this.chTimeDelta.Width = 80;
            // 
            // chKdNr
            // 
            this.chKdNr.Text = "Fehler";
            this.chKdNr.Width = 205;
            // 
            // chKennData
            // 
            this.chKennData.Text = "Kenn-Data";
            this.chKennData.Width = 180;
            // 
            // chTreiber
            // 
            this.chTreiber.Text = "Process";
            this.chTreiber.Width = 180;
            // 
            // chAccount
            // 
            this.chAccount.Text = "Konto";
            this.chAccount.Width = 140;
            // 
            // chFileType
            // 
            this.chFileType.Text = "Typ";
            // 
            // chExcNr
            // 
            this.chExcNr.Text = "ExcNr";
            this.chExcNr.Width = 40;
            // 
            // tsMenu
            // 
            this.tsMenu.AutoSize = false;
            this.tsMenu.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tsMenu.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsMenu.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbRegistered,
            this.tsbInvalid,
            this.tsbErrors,
            this.tsbUnreachable,
            this.tsbOwnMachine,
            this.toolStripSeparator2,
            this.tsbUpdate,
            this.tsbCopy,
            this.tsbPaste,
            this.tsbDelete,
            this.toolStripSeparator3,
            this.tsmbUmzug,
            this.tsmbRepair});
            this.tsMenu.Location = new System.Drawing.Point(0, 0);
            this.tsMenu.Name = "tsMenu";
            this.tsMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsMenu.Size = new System.Drawing.Size(933, 32);
            this.tsMenu.TabIndex = 1;
            // 
            // tsbRegistered
            // 
            this.tsbRegistered.AutoSize = false;
            this.tsbRegistered.Checked = true;
            this.tsbRegistered.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbRegistered.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRegistered.Image = ((System.Drawing.Image)(resources.GetObject("tsbRegistered.Image")));
            this.tsbRegistered.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRegistered.Margin = new System.Windows.Forms.Padding(4, 1, 0, 2);
            this.tsbRegistered.Name = "tsbRegistered";
            this.tsbRegistered.Size = new System.Drawing.Size(24, 28);
            this.tsbRegistered.Text = "Zeigt oder versteckt gültige Einträge";
            this.tsbRegistered.Click += new System.EventHandler(this.FilterButton_Click);
            // 
            // tsbInvalid
            // 
            this.tsbInvalid.AutoSize = false;
            this.tsbInvalid.Checked = true;
            this.tsbInvalid.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbInvalid.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbInvalid.Image = ((System.Drawing.Image)(resources.GetObject("tsbInvalid.Image")));
            this.tsbInvalid.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbInvalid.Margin = new System.Windows.Forms.Padding(2, 1, 0, 2);
            this.tsbInvalid.Name = "tsbInvalid";
            this.tsbInvalid.Size = new System.Drawing.Size(24, 28);
            this.tsbInvalid.Text = "Zeigt oder versteckt reparierbare Einträge";
            this.tsbInvalid.Click += new System.EventHandler(this.FilterButton_Click);
            // 
            // tsbErrors
            // 
            this.tsbErrors.AutoSize = false;
            this.tsbErrors.Checked = true;
            this.tsbErrors.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbErrors.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbErrors.Image = ((System.Drawing.Image)(resources.GetObject("tsbErrors.Image")));
            this.tsbErrors.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbErrors.Margin = new System.Windows.Forms.Padding(2, 1, 0, 2);
            this.tsbErrors.Name = "tsbErrors";
            this.tsbErrors.Size = new System.Drawing.Size(24, 28);
            this.tsbErrors.Text = "Zeigt oder versteckt fehlerhaften Einträge";
            this.tsbErrors.Click += new System.EventHandler(this.FilterButton_Click);
            // 
            // tsbUnreachable
            // 
            this.tsbUnreachable.AutoSize = false;
            this.tsbUnreachable.Checked = true;
            this.tsbUnreachable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbUnreachable.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbUnreachable.Image = ((System.Drawing.Image)(resources.GetObject("tsbUnreachable.Image")));
            this.tsbUnreachable.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUnreachable.Margin = new System.Windows.Forms.Padding(2, 1, 2, 2);
            this.tsbUnreachable.Name = "tsbUnreachable";
            this.tsbUnreachable.Size = new System.Drawing.Size(24, 28);
            this.tsbUnreachable.Text = "Zeigt oder versteckt unerreichbaren Einträge";
            this.tsbUnreachable.Click += new System.EventHandler(this.FilterButton_Click);
            // 
            // tsbOwnMachine
            // 
            this.tsbOwnMachine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbOwnMachine.Image = ((System.Drawing.Image)(resources.GetObject("tsbOwnMachine.Image")));
            this.tsbOwnMachine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOwnMachine.Margin = new System.Windows.Forms.Padding(2, 1, 2, 2);
            this.tsbOwnMachine.Name = "tsbOwnMachine";
            this.tsbOwnMachine.Size = new System.Drawing.Size(23, 29);
            this.tsbOwnMachine.Text = "Zeigt nur die Pfade auf der eigenen Maschine an";
            this.tsbOwnMachine.Click += new System.EventHandler(this.FilterButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 32);
            // 
            // tsbUpdate
            // 
            this.tsbUpdate.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbUpdate.Image = global::TORDEREL.Druckservice.LayoutDBAdministration.Properties.Resources.FI_Aktualisieren_16x16;
            this.tsbUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUpdate.Margin = new System.Windows.Forms.Padding(2, 1, 0, 2);
            this.tsbUpdate.Name = "tsbUpdate";
            this.tsbUpdate.Size = new System.Drawing.Size(95, 29);
            this.tsbUpdate.Text = "Aktualisieren";
            this.tsbUpdate.ToolTipText = "Datenbank neu einlesen und Liste aktualisieren";
            this.tsbUpdate.Click += new System.EventHandler(this.DatabaseViewer_Load);
            // 
            // tsbCopy
            // 
            this.tsbCopy.Enabled = false;
            this.tsbCopy.Image = global::TORDEREL.Druckservice.LayoutDBAdministration.Properties.Resources.FI_Kopieren_16x16;
            this.tsbCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCopy.Name = "tsbCopy";
            this.tsbCopy.Size = new System.Drawing.Size(75, 29);
            this.tsbCopy.Text = "Kopieren";
            this.tsbCopy.ToolTipText = "Layout Daten aus dem Datenpfad in Zwischenanlage kopieren";
            this.tsbCopy.Click += new System.EventHandler(this.tsbCopy_Click);
            // 
            // tsbPaste
            // 
            this.tsbPaste.Enabled = false;
            this.tsbPaste.Image = global::TORDEREL.Druckservice.LayoutDBAdministration.Properties.Resources.FI_Kopieren_Weitergeben_16x16;
            this.tsbPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPaste.Name = "tsbPaste";
            this.tsbPaste.Size = new System.Drawing.Size(75, 29);
            this.tsbPaste.Text = "Einfügen";
            this.tsbPaste.ToolTipText = "Layout Daten aus Zwischenablage in ein Datenpfad einfügen";
            this.tsbPaste.Click += new System.EventHandler(this.tsbPaste_Click);
            // 
            // tsbDelete
            // 
            this.tsbDelete.Enabled = false;
            this.tsbDelete.Image = global::TORDEREL.Druckservice.LayoutDBAdministration.Properties.Resources.FI_Loeschen_16x16;
            this.tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Size = new System.Drawing.Size(72, 29);
            this.tsbDelete.Text = "Löschen";
            this.tsbDelete.ToolTipText = "Datenpfad aus der Datenbank entfernen";
            this.tsbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 32);
            // 
            // tsmbUmzug
            // 
            this.tsmbUmzug.Image = global::TORDEREL.Druckservice.LayoutDBAdministration.Properties.Resources.FI_PC_Importieren_16x16;
            this.tsmbUmzug.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsmbUmzug.Margin = new System.Windows.Forms.Padding(2, 1, 0, 2);
            this.tsmbUmzug.Name = "tsmbUmzug";
            this.tsmbUmzug.Size = new System.Drawing.Size(92, 29);
            this.tsmbUmzug.Text = "Umziehen...";
            this.tsmbUmzug.ToolTipText = "Zieht die Pfade auf eine andere Machine um";
            this.tsmbUmzug.Click += new System.EventHandler(this.tsmbUmzug_Click);
            // 
            // tsmbRepair
            // 
            this.tsmbRepair.Enabled = false;
            this.tsmbRepair.Image = global::TORDEREL.Druckservice.LayoutDBAdministration.Properties.Resources.FI_Eigenschaften_16x16;
            this.tsmbRepair.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsmbRepair.Margin = new System.Windows.Forms.Padding(2, 1, 0, 2);
            this.tsmbRepair.Name = "tsmbRepair";
            this.tsmbRepair.Size = new System.Drawing.Size(85, 29);
            this.tsmbRepair.Text = "Reparieren";
            this.tsmbRepair.ToolTipText = "Datenpfade reparieren";
            this.tsmbRepair.Click += new System.EventHandler(this.tsmiRepair_Click);
            // 
            // imageListCommon
            // 
            this.imageListCommon.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListCommon.ImageStream")));
            this.imageListCommon.TransparentColor = System.Drawing.Color.Magenta;
            this.imageListCommon.Images.SetKeyName(0, "dbs");
            this.imageListCommon.Images.SetKeyName(1, "monitor");
            this.imageListCommon.Images.SetKeyName(2, "workspace");
            this.imageListCommon.Images.SetKeyName(3, "user_old");
            this.imageListCommon.Images.SetKeyName(4, "user");
            this.imageListCommon.Images.SetKeyName(5, "network");
            this.imageListCommon.Images.SetKeyName(6, "allNetwork");
            this.imageListCommon.Images.SetKeyName(7, "folder");
            this.imageListCommon.Images.SetKeyName(8, "folderOpen");
            this.imageListCommon.Images.SetKeyName(9, "folderView");
            this.imageListCommon.Images.SetKeyName(10, "folderViewOpen");
            this.imageListCommon.Images.SetKeyName(11, "edit");
            this.imageListCommon.Images.SetKeyName(12, "export");
            this.imageListCommon.Images.SetKeyName(13, "cmd");
            this.imageListCommon.Images.SetKeyName(14, "iconNetDrive");
            this.imageListCommon.Images.SetKeyName(15, "hardDrive");
            this.imageListCommon.Images.SetKeyName(16, "iconNetDriveDisconnected");
            this.imageListCommon.Images.SetKeyName(17, "iconLocalDb");
            this.imageListCommon.Images.SetKeyName(18, "folderError");
            this.imageListCommon.Images.SetKeyName(19, "iconError");
            this.imageListCommon.Images.SetKeyName(20, "folderNew");
            this.imageListCommon.Images.SetKeyName(21, "db");
            this.imageListCommon.Images.SetKeyName(22, "refresh");
            this.imageListCommon.Images.SetKeyName(23, "dbimport");
            this.imageListCommon.Images.SetKeyName(24, "dbexport");
            this.imageListCommon.Images.SetKeyName(25, "folderSpecialTask");
            this.imageListCommon.Images.SetKeyName(26, "folderData");
            this.imageListCommon.Images.SetKeyName(27, "folderDataLink");
            this.imageListCommon.Images.SetKeyName(28, "folderDataEmpty");
            this.imageListCommon.Images.SetKeyName(29, "folderDataGray");
            this.imageListCommon.Images.SetKeyName(30, "folderDataEmptyDb");
            this.imageListCommon.Images.SetKeyName(31, "folderGray");
            this.imageListCommon.Images.SetKeyName(32, "folderGrayOpen");
            this.imageListCommon.Images.SetKeyName(33, "folderWhite");
            this.imageListCommon.Images.SetKeyName(34, "folderWhiteOpen");
            this.imageListCommon.Images.SetKeyName(35, "folderTestOpen");
            this.imageListCommon.Images.SetKeyName(36, "folderTest");
            this.imageListCommon.Images.SetKeyName(37, "userActive");
            this.imageListCommon.Images.SetKeyName(38, "userSystem");
            this.imageListCommon.Images.SetKeyName(39, "usersOther");
            this.imageListCommon.Images.SetKeyName(40, "userInactive2");
            this.imageListCommon.Images.SetKeyName(41, "userInactive");
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCopy,
            this.tsmiPaste,
            this.tsmiDelete,
            this.toolStripSeparator1,
            this.tsmiRepair,
            this.tsmiProperties});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(188, 120);
            // 
            // tsmiCopy
            // 
            this.tsmiCopy.Image = global::TORDEREL.Druckservice.LayoutDBAdministration.Properties.Resources.FI_Kopieren_16x16;
            this.tsmiCopy.Name = "tsmiCopy";
            this.tsmiCopy.ShortcutKeyDisplayString = "";
            this.tsmiCopy.Size = new System.Drawing.Size(187, 22);
            this.tsmiCopy.Text = "Daten kopieren";
            this.tsmiCopy.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tsmiCopy_MouseUp);
            // 
            // tsmiPaste
            // 
            this.tsmiPaste.Image = global::TORDEREL.Druckservice.LayoutDBAdministration.Properties.Resources.FI_Kopieren_Weitergeben_16x16;
            this.tsmiPaste.Name = "tsmiPaste";
            this.tsmiPaste.Size = new System.Drawing.Size(187, 22);
            this.tsmiPaste.Text = "Daten einfügen";
            this.tsmiPaste.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tsmiPaste_MouseUp);
            // 
            // tsmiDelete
            // 
            this.tsmiDelete.Image = global::TORDEREL.Druckservice.LayoutDBAdministration.Properties.Resources.FI_Loeschen_16x16;
            this.tsmiDelete.Name = "tsmiDelete";
            this.tsmiDelete.ShortcutKeyDisplayString = "Del";
            this.tsmiDelete.Size = new System.Drawing.Size(187, 22);
            this.tsmiDelete.Text = "Auswahl löschen";
            this.tsmiDelete.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tsmiDelete_MouseUp);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(184, 6);
            // 
            // tsmiRepair
            // 
            this.tsmiRepair.Image = global::TORDEREL.Druckservice.LayoutDBAdministration.Properties.Resources.FI_Eigenschaften_16x16;
            this.tsmiRepair.Name = "tsmiRepair";
            this.tsmiRepair.ShortcutKeyDisplayString = "";
            this.tsmiRepair.Size = new System.Drawing.Size(187, 22);
            this.tsmiRepair.Text = "Auswahl reparieren";
            this.tsmiRepair.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tsmiRepair_MouseUp);
            // 
            // tsmiProperties
            // 
            this.tsmiProperties.Name = "tsmiProperties";
            this.tsmiProperties.Size = new System.Drawing.Size(187, 22);
            this.tsmiProperties.Text = "Eigenschaften";
            this.tsmiProperties.Click += new System.EventHandler(this.tsmiProperties_Click);
            // 
            // listView
            // 
            this.listView.BackColor = System.Drawing.Color.WhiteSmoke;
            this.listView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chPath,
            this.chName,
            this.chMachine,
            this.chDpId});
            this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView.Font = new System.Drawing.Font("Segoe UI Symbol", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listView.ForeColor = System.Drawing.Color.Black;
            this.listView.FullRowSelect = true;
            this.listView.Location = new System.Drawing.Point(0, 0);
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(929, 435);
            this.listView.SmallImageList = this.imageListCommon;
            this.listView.TabIndex = 0;
            this.listView.TileSize = new System.Drawing.Size(3, 3);
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listView_ItemSelectionChanged);
            this.listView.DoubleClick += new System.EventHandler(this.listView_DoubleClick);
            this.listView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView_KeyDown);
            this.listView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listView_MouseUp);
            // 
            // chPath
            // 
            this.chPath.Text = "Pfad";
            this.chPath.Width = 426;
            // 
            // chName
            // 
            this.chName.Text = "Anwendung";
            this.chName.Width = 190;
            // 
            // chMachine
            // 
            this.chMachine.Text = "Ort";
            this.chMachine.Width = 97;
            // 
            // chDpId
            // 
            this.chDpId.Text = "Datenpfad-ID";
            this.chDpId.Width = 260;
            // 
            // splitContainer
            // 
            this.splitContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 32);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.listView);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.rtbStatusInfos);
            this.splitContainer.Size = new System.Drawing.Size(933, 529);
            this.splitContainer.SplitterDistance = 439;
            this.splitContainer.TabIndex = 2;
            // 
            // rtbStatusInfos
            // 
            this.rtbStatusInfos.BackColor = System.Drawing.SystemColors.Info;
            this.rtbStatusInfos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbStatusInfos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbStatusInfos.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtbStatusInfos.Location = new System.Drawing.Point(0, 0);
            this.rtbStatusInfos.Name = "rtbStatusInfos";
            this.rtbStatusInfos.Size = new System.Drawing.Size(929, 82);
            this.rtbStatusInfos.TabIndex = 0;
            this.rtbStatusInfos.Text = "";
            // 
            // DatabaseViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.tsMenu);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "DatabaseViewer";
            this.Size = new System.Drawing.Size(933, 561);
            this.Load += new System.EventHandler(this.DatabaseViewer_Load);
            this.tsMenu.ResumeLayout(false);
            this.tsMenu.PerformLayout();
            this.contextMenuStrip.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

	}
}
