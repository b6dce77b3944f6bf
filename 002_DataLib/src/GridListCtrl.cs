using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Data;

namespace DataLib
{
	/// <summary>
	/// Item indices passed to SetItem, ClearItem and FindItem are positions in dataTable.Rows, not
	/// grid display order, which can differ after a sort.
	/// </summary>
	public class GridListCtrl : DataGridCtrl
	{
		protected DataTable dataTable;
		public event GridListCtrlRowChangeEventHandler RowDeleting;
		public event GridListCtrlRowChangeEventHandler RowDeleted;
		public event GridListCtrlCellDoubleClickEventHandler CellDoubleClicked;
		/// <summary>
		/// Cleared only while DeleteItem and DeleteAllItems remove rows, so RowDeleting and
		/// RowDeleted reach subscribers only for deletions made elsewhere.
		/// </summary>
		protected bool EnableDataTableRowDeleteEventHandler = true;

		public GridListCtrl()
		{
			dataTable = new System.Data.DataTable();

			dataTable.RowDeleting += this.DataTable_RowDeleting;
			dataTable.RowDeleted += this.DataTable_RowDeleted;  

			m_DataGridView.ReadOnly = true;
			m_DataGridView.AllowUserToAddRows = false;
			m_DataGridView.MultiSelect = true;

			m_DataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
			dataGridView.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			
			m_DataGridView.DoubleClick += this.DataGridView_DoubleClick;
			m_DataGridView.Table = dataTable;
		}

		void DataGridView_DoubleClick(object sender, EventArgs e)
		{
			// There is no current cell when the grid is empty, and then no event is raised.
			if (CellDoubleClicked != null && m_DataGridView.CurrentCell != null)
			{
				CellDoubleClicked(this, new GridListCtrlCellDoubleClickEventArgs(m_DataGridView.CurrentCell));
			}
		}

		private void DataTable_RowDeleted(object sender, DataRowChangeEventArgs e)
		{
			if (EnableDataTableRowDeleteEventHandler && RowDeleted != null)
			{
				RowDeleted(sender, new GridListCtrlRowChangeEventArgs(e.Row, e.Action));
			}
		}

		public int Count 
		{
			get
			{
				// Counts grid rows, not dataTable rows.
				return m_DataGridView.Rows.Count;
			}
		}

		public int ColumnCount
		{
			get
			{
				return m_DataGridView.ColumnCount;
			}
		}

		void DataTable_RowDeleting(object sender, DataRowChangeEventArgs e)
		{
			if (EnableDataTableRowDeleteEventHandler && RowDeleting != null)
			{
				RowDeleting(sender, new GridListCtrlRowChangeEventArgs(e.Row, e.Action));
			}
		}

		public DataGridViewAutoSizeColumnsMode AutoSizeColumnMode
		{
			get 
			{
				return m_DataGridView.AutoSizeColumnsMode;
			}
			set 
			{
				m_DataGridView.AutoSizeColumnsMode = value;
			}
		}

		public int IntegralWidth 
		{
			// returns the width required to display all columns w/o horizontal scrollbar
			// using current column widths
			get
			{
				int width = 0;
				// Hidden columns, such as the key column hidden by SetPrimaryKeyColumn, add
				// nothing.
				foreach (DataGridViewColumn col in m_DataGridView.Columns)
				{
					if(col.Visible) 
					{
						width += col.Width;
					}
				}
				return width;
			}
		}

		public void AutoResizeColumns(DataGridViewAutoSizeColumnsMode Mode)
		{
			// given the current fonts, state of which columns are visible, the autosize mode, 
			// and the current data, update the column widths
			m_DataGridView.AutoResizeColumns(Mode);			
		}

		public bool AllowUserToAddRows
		{
			get
			{
				return m_DataGridView.AllowUserToAddRows;
			}
			set
			{
				m_DataGridView.AllowUserToAddRows = value;
			}
		}

		public bool AllowUserToDeleteRows
		{
			get
			{
				return m_DataGridView.AllowUserToDeleteRows;
			}
			set
			{
				m_DataGridView.AllowUserToDeleteRows = value;
			}
		}

		public bool MultiSelect
		{
			get
			{
				return m_DataGridView.MultiSelect;
			}
			set
			{
				m_DataGridView.MultiSelect = value;
			}
		}

		public int SelectedCount
		{
			get 
			{
				return m_DataGridView.SelectedRows.Count;
			}
		}

		public int GetSelectedIndices(out int[] Indices)
		{
			// collecting them
			int count = SelectedCount;
			// Stays null when nothing is selected. Indices are grid row positions, which after a
			// sort need not match dataTable indices.
			Indices = null;
			if (count>0)
			{
				Indices = new int[count];
				for(int i = 0; i < count; i++)
				{
					Indices[i] = m_DataGridView.SelectedRows[i].Index;
				}
			}
			return count;
		}


		/// <summary>
		/// Clear all filters on all columns
		/// </summary>
		public void ClearAllFilters()
		{
			m_DataGridView.ClearAllFilters();
		}

		/// <summary>
		/// Add a new column to the display and return the index of the new column
		/// </summary>
		public int AddColumn(string ColumnName, System.Type dataType)
		{
			// add a column of the given type to the dataTable

			DataColumn dataColumn = new DataColumn(ColumnName, dataType);
			// Lets AddItem create rows holding only a key, and lets ClearItem store DBNull.
			dataColumn.AllowDBNull = true;
			dataTable.Columns.Add(dataColumn);
			// Mono's grid adds no column for a column added to its bound table, so rebind it.
			m_DataGridView.DataSource = null;
			m_DataGridView.DataSource = dataTable;

			return dataTable.Columns.Count - 1; // return the index of the new column
		}

		/// <summary>
		/// Add a new row to the end of the list and return the index of the new item.
		/// </summary>
		public int AddItem(object PrimaryKey)
		{
			// add a dataRow to the dataTable and returns its new index
			DataRow row = dataTable.NewRow();

			// assign primary key if parameter is not null
			if(PrimaryKey != null) // assign primary key column to the supplied value
			{
				// SetPrimaryKeyColumn must have been called first, or dcA[0] is out of range. A
				// duplicate key makes Rows.Add throw. A null key leaves the key column DBNull,
				// which a primary key rejects.
				DataColumn[] dcA = dataTable.PrimaryKey;
				row[dcA[0]] = PrimaryKey;
			}

			dataTable.Rows.Add(row);
			// Commits every pending change in the table, including earlier SetItem edits, not just
			// this row.
			dataTable.AcceptChanges();	// no persitence until table is saved explicitly

			return dataTable.Rows.Count - 1;
		}

		/// <summary>
		/// Set the value at the specified list position and column 
		/// </summary>
		public void SetItem(int Item, int SubItem, object Value)
		{
			// the dataTable is the datasource for the dataGrid,
			// so the value shows up in the grid

			dataTable.Rows[Item][SubItem] = Value;
		}

		/// <summary>
		/// move the cell cursor to the current column of the specified row
		/// </summary>
		public void SetCurSel(int Item)
		{
			// Needs a current cell; with none, CurrentCell is null and this throws. Item is a grid
			// row index.
			m_DataGridView.CurrentCell = m_DataGridView.Rows[Item].Cells[m_DataGridView.CurrentCell.ColumnIndex];
		}

		/// <summary>
		/// designate the column that contains the primary key and make it invisible
		/// </summary>
		public void SetPrimaryKeyColumn(int Index)
		{
			// Index is used for both dataTable and grid columns, so both must be in the same
			// order.
			DataColumn[] dcA = new DataColumn[] { dataTable.Columns[Index] };
			dataTable.PrimaryKey = dcA;
			m_DataGridView.Columns[Index].Visible = false;
		}

		/// <summary>
		/// Find out if a value occurs in a specific column of the data table
		/// </summary>
		public bool Contains(int ColumnIndex, object value)
		{
			// returns true if value occurs within the specified column of the data table
			DataColumn dataColumn = dataTable.Columns[ColumnIndex];
			var allRows = dataTable.AsEnumerable();

			bool ret = false;

			// value must be boxed as the column's exact type; an int passed for a short column
			// fails the unbox. Columns of other types always return false.
			if (dataColumn.DataType == typeof (short))
			{
				ret = allRows.Any(row => { short? val = row.Field<short?>(dataColumn); int val2 = (short)value; return val == val2 && val.HasValue;});
			}
			else if (dataColumn.DataType == typeof (int))
			{
				ret = allRows.Any(row => { int? val = row.Field<int?>(dataColumn); int val2 = (int)value; return val == val2 && val.HasValue;});
			}
			else if (dataColumn.DataType == typeof (long))
			{
				ret = allRows.Any(row => { long? val = row.Field<long?>(dataColumn); long val2 = (long)value; return val == val2 && val.HasValue;});
			}
			else if (dataColumn.DataType == typeof (double))
			{
				// Exact equality, so 0.1 + 0.2 does not match 0.3 and NaN never matches.
				ret = allRows.Any(row => { double? val = row.Field<double?>(dataColumn); double val2 = (double)value; return val == val2 && val.HasValue;});
			}
			else if (dataColumn.DataType == typeof (System.String))
			{
				// ignore deleted rows
				ret = allRows.Any(row => (row.RowState != DataRowState.Deleted && row.Field<string>(dataColumn) == (string)value));
			}
			
			return ret;
		}

		/// <summary>
		/// Delete a single item from the list.
		/// </summary>
		public bool DeleteItem(object Item)
		{
			// finds the item in the dataTable based on the key of the item
			// then deletes that row
			DataRow row = dataTable.Rows.Find(Item);
			if(row != null)
			{
				EnableDataTableRowDeleteEventHandler = false;
				dataTable.Rows.Remove(row);
				EnableDataTableRowDeleteEventHandler = true;

				return true;
			}

			return false;
		}

		/// <summary>
		/// Clear a single subitem, not the row.
		/// </summary>
		public void ClearItem(int Item, int SubItem)
		{
			// Nulls out any stored value for a particular cell in the list.
			dataTable.Rows[Item][SubItem] = System.DBNull.Value;
		}

		/// <summary>
		/// Deletes all the items.
		/// </summary>
		public void DeleteAllItems()
		{
			EnableDataTableRowDeleteEventHandler = false;
			dataTable.Rows.Clear();
			EnableDataTableRowDeleteEventHandler = true;
		}

		/// <summary>
		/// Locates an item based on its primary key.
		/// </summary>
		public int FindItem(object PrimaryKey)
		{
			// uses the find method to locate a row from its primary key
			// and returns the index of that row in the data table

			DataRow row = dataTable.Rows.Find(PrimaryKey);
			if(row != null)
			{
				// Position in dataTable, not in the sorted grid; -1 when the key is absent.
				return dataTable.Rows.IndexOf(row);
			}
			return -1;

		}

	}

	// these are specialized only to add the RowIndex property
	// the purpose of which is to be independent of the column sort
	public class GridListCtrlRowChangeEventArgs : DataRowChangeEventArgs
	{
		public GridListCtrlRowChangeEventArgs(DataRow row, DataRowAction action) : base(row, action) {}
		/// <summary>
		/// Computed on each read from the row's current table position, independent of the grid
		/// sort.
		/// </summary>
		public int RowIndex { get { return Row.Table.Rows.IndexOf(Row); }}
	}

	public class GridListCtrlCellDoubleClickEventArgs : System.EventArgs
	{
		private int row;
		private int col;

		public GridListCtrlCellDoubleClickEventArgs(DataGridViewCell cell)
		{
			// Unlike GridListCtrlRowChangeEventArgs, these are grid positions captured when the
			// event is raised.
			row = cell.RowIndex;
			col = cell.ColumnIndex;
		}

		public int RowIndex { get { return row; }}
		public int ColumnIndex { get { return col; }}
	}
}
