/*
 * A WPF user control that hosts a Windows Forms DataGridView, records which row and column the
 * user last clicked or moved to, and shows a caller-filled context menu on right-click. While a
 * cell is edited it colours the cell and its editor. Cells holding an int or double turn light
 * green when editing starts and go back to white when it ends. The editor box turns green or red
 * as its text does or does not parse as a double. Grid data errors are swallowed rather than
 * thrown.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using DataGridView = System.Windows.Forms.DataGridView;
using System.Drawing;
using Color = System.Drawing.Color;
using Rectangle = System.Drawing.Rectangle;
using Keys = System.Windows.Forms.Keys;
using MouseEventArgs = System.Windows.Forms.MouseEventArgs;
using ColumnWidthChangedEventArgs = System.Windows.Forms.DataGridViewColumnEventArgs;
using System.Windows.Forms.Integration;
using System.Xml.Serialization;


namespace CommonControls
{
   /// <summary>
   /// Interaction logic for DataGridForms.xaml
   /// </summary>
   public partial class DataGridForms : System.Windows.Controls.UserControl
   {
      /// <summary>
      /// Created before InitializeComponent but handed to formHost only after it, because formHost
      /// is only set up by InitializeComponent.
      /// </summary>
      private DataGridView innerDataGrid;
      private ContextMenuStrip MainContextMenu;
      /// <summary>
      /// Numeric value of the cell when its edit began. An int 7 is stored as 7.0 by parsing "7".
      /// </summary>
      private double OldValue;

      public DataGridForms()
      {
         innerDataGrid = new DataGridView();
         MainContextMenu = new ContextMenuStrip();

         // Required to initialize variables
         InitializeComponent();

         MainContextMenu.Name = "dataGridContextMenu";
         MainContextMenu.Size = new System.Drawing.Size(153, 70);
         innerDataGrid.KeyUp += grid_KeyUp;
         innerDataGrid.MouseClick += new MouseEventHandler(grid_MouseClick);
         innerDataGrid.CellBeginEdit += grid_CellBeginEdit;
         innerDataGrid.DataError += grid_DataError;
         innerDataGrid.CellEndEdit += grid_CellEndEdit;
         innerDataGrid.EditingControlShowing += InnerDataGrid_EditingControlShowing;

         formHost.Child = innerDataGrid;
      }

      protected void grid_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
      {
         // Keyboard navigation keeps HitRowIndex in step with the current row, or -1 when there is
         // none.
         HitRowIndex = innerDataGrid.CurrentRow?.Index ?? -1;
      }

      protected void grid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
      {
         DataGridViewTextBoxCell cell = InnerDataGrid[e.ColumnIndex, e.RowIndex] as DataGridViewTextBoxCell;
         if (cell != null && cell.Style != null)
         {
            // Only the green set in grid_CellBeginEdit is cleared, so other custom back colours
            // survive an edit. The reset is always to white, not to the colour the cell had
            // before.
            if (cell.Style.BackColor == Color.FromArgb(153, 255, 153))
            {
               cell.Style.BackColor = Color.FromArgb(255, 255, 255);
            }
         }
         InnerDataGrid.Refresh();
      }

      protected void grid_DataError(Object sender, DataGridViewDataErrorEventArgs e)
      {
         // Stops the grid from raising an exception when a typed value cannot be converted or
         // committed.
         e.ThrowException = false;
      }

      protected void grid_MouseClick(Object sender, MouseEventArgs e)
      {
         DataGridView grid = sender as DataGridView;
         if (e.Button == MouseButtons.Right && grid != null)
         {
            DataGridView.HitTestInfo hit = grid.HitTest(e.X, e.Y);
            this.HitRowIndex = hit.RowIndex;
            // HitRowIndex is updated even for clicks on headers or empty space (-1), before
            // returning without a menu.
            if (hit.RowIndex < 0 || MainContextMenu.Items == null)
            {
               return;
            }
            // A click on the row header gives ColumnIndex -1, so the previous column values are
            // kept.
            if (hit.ColumnIndex >= 0)
            {
               HitColumnIndex = hit.ColumnIndex;
               HitColumnPropertyName = grid.Columns[hit.ColumnIndex].DataPropertyName;
            }
            System.Drawing.Point point = grid.PointToScreen(e.Location);
            // The menu layout depends on the item count. With four items, the first is hidden and
            // the other three are shown. With one item, it is hidden but the menu still opens. Any
            // other count opens no menu.
            if (MainContextMenu.Items.Count == 4)
            {
               MainContextMenu.Items[0].Visible = false;
               MainContextMenu.Items[1].Visible = true;
               MainContextMenu.Items[2].Visible = true;
               MainContextMenu.Items[3].Visible = true;
               MainContextMenu.Show(point);
            }
            else if (MainContextMenu.Items.Count == 1)
            {
               MainContextMenu.Items[0].Visible = false;
               MainContextMenu.Show(point);
            }
         }
         else if (e.Button == MouseButtons.Left && grid != null)
         {
            DataGridView.HitTestInfo hit = grid.HitTest(e.X, e.Y);
            this.HitRowIndex = hit.RowIndex;
         }
      }

      /// <summary>
      /// Callers add items here, and the item count selects the branch taken in grid_MouseClick.
      /// </summary>
      public ToolStripItemCollection ContextMenuItems
      {
         get
         {
            return MainContextMenu.Items;
         }
      }

      protected void grid_CellBeginEdit(Object sender, DataGridViewCellCancelEventArgs e)
      {
         DataGridViewTextBoxCell cell;
         cell = InnerDataGrid[e.ColumnIndex, e.RowIndex] as DataGridViewTextBoxCell;
         // Only cells whose value is already a boxed int or double get the highlight. A numeric
         // string stays uncoloured.
         if (cell != null && (cell.Value is double || cell.Value is int) && cell.Style != null)
         {
            cell.Style.BackColor = Color.FromArgb(153, 255, 153);
            if (cell.Value is double)
            {
               OldValue = (double)cell.Value;
            }
            else
            {
               OldValue = double.Parse(cell.Value.ToString());
            }
         }
      }

      protected void InnerDataGrid_EditingControlShowing(object sender, System.Windows.Forms.DataGridViewEditingControlShowingEventArgs e)
      {
         DataGridViewTextBoxEditingControl box = e.Control as DataGridViewTextBoxEditingControl;

         if (box != null)
         {
            // The grid can reuse the same editing control, so handlers are detached before being
            // attached to avoid firing twice.
            box.TextChanged -= editor_TextChanged;
            box.KeyDown -= editor_KeyDown;
            box.TextChanged += new EventHandler(editor_TextChanged);
            box.KeyDown += new KeyEventHandler(editor_KeyDown);
         }
      }

      protected void editor_KeyDown(object sender, KeyEventArgs e)
      {
         if (e.KeyCode == Keys.Enter)
         {
            e.Handled = false;
         }
      }

      protected void editor_TextChanged(object sender, EventArgs e)
      {
         double s;
         DataGridViewTextBoxEditingControl tbox = sender as DataGridViewTextBoxEditingControl;

         if (tbox == null)
         {
            return;
         }
         // Runs on every keystroke for any text box cell, numeric or not: "1.5" turns green and
         // "abc" turns red under the current culture.
         if (double.TryParse(tbox.Text, out s))
         {
            tbox.BackColor = Color.FromArgb(153, 255, 153);
         }
         else
         {
            tbox.BackColor = Color.FromArgb(240, 128, 128);
         }
      }


      /// <summary>
      /// Exposes the hosted grid so callers can set columns, data source and styles.
      /// </summary>
      public DataGridView InnerDataGrid
      {
         get { return innerDataGrid; }
      }

      public int HitColumnIndex { get; set; }
      public int HitRowIndex { get; private set; }
      public double SectionWidthVaule { get; set; }

      public ContextMenuStrip ContextMenu
      {
         get { return MainContextMenu; }
      }

      public string HitColumnPropertyName { get; set; }
   }
}
