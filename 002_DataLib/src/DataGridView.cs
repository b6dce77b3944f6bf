using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace DataLib
{
	/// <summary>
	/// Grid bound to a DataTable through Table. It keeps one filter string per grid column in
	/// Filters and combines them with AND into the table's DefaultView.RowFilter.
	/// </summary>
	public class DataGridView : System.Windows.Forms.DataGridView
	{
		// Filter strings for each column.  A <null>-valued Filters[i] signifies no filter for column i.
		private System.Collections.Specialized.StringCollection Filters;
		/// <summary>
		/// Column whose header menu is open, or -1 when none is. A second click on the same header
		/// matches this value and closes the menu instead of reopening it.
		/// </summary>
		private int clickedCol = -1;
        /// <summary>
        /// Set only between a header menu closing and 250 ms later.
        /// </summary>
        private System.Windows.Forms.Timer timer;
		private static System.Resources.ResourceManager resourceMan;

		/// <summary>
		/// The order matters: a SortOrder value is added to the filter or ordinary image. Each name
		/// is also the resource name of its bitmap.
		/// </summary>
		private enum HeaderImages
		{
			HdrImgOrdinary,
			HdrImgSortAsc,
			HdrImgSortDesc,
			HdrImgFilter,
			HdrImgFilterAsc,
			HdrImgFilterDesc
		} ;

		#region Constructor

		public DataGridView()
		{
			Filters = new System.Collections.Specialized.StringCollection();
		}

		#endregion


		#region Methods (overriding DataGridView methods)

		/// <summary>
		/// Mono binds the table again when the handle is made, so column sizing waits here as in the Table setter.
		/// </summary>
		protected override void OnHandleCreated(EventArgs e)
		{
			DataGridViewAutoSizeColumnsMode autoSizeMode = AutoSizeColumnsMode;
			AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
			base.OnHandleCreated(e);
			AutoSizeColumnsMode = autoSizeMode;
		}

		protected override void OnCellPainting(System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
		{
			// Draw the column header images. 
			if ((e.RowIndex == -1) && (e.ColumnIndex != -1) && Table != null)
			{
				// Paints every part but the content background, and the header image is drawn over
				// it.
				e.Paint(e.CellBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentBackground);
				System.Windows.Forms.DataGridViewColumn col = Columns[e.ColumnIndex];
				HeaderImages headerImage = ColumnHasFilter(e.ColumnIndex) ? HeaderImages.HdrImgFilter : HeaderImages.HdrImgOrdinary;
				// SortOrder is None=0, Ascending=1, Descending=2, so HdrImgFilter (3) plus
				// Descending (2) gives HdrImgFilterDesc (5).
				if (col == SortedColumn) headerImage += (int)SortOrder;
				System.Drawing.Bitmap bm = (System.Drawing.Bitmap)ResourceManager.GetObject(headerImage.ToString());
				// make bitmap transparent
				bm.MakeTransparent(Color.Magenta);
				// draw it into the cell bounds
				e.Graphics.DrawImage(bm, e.CellBounds.Right - 17, (e.CellBounds.Top + e.CellBounds.Bottom) / 2 - 8);
				bm.Dispose();
				// Stops the base class painting over the custom header.
				e.Handled = true;
			}
			else base.OnCellPainting(e);
		}

		/// <summary>
		/// Opens a menu under the clicked header. It sorts, filters by typed condition, or filters
		/// by checking values, and every distinct value of the column is listed.
		/// </summary>
		protected override void OnColumnHeaderMouseClick(System.Windows.Forms.DataGridViewCellMouseEventArgs e)
		// See DataGridView.OnColumnHeaderMouseClick.
		// In our methods, columns are identified by an integer.
		{
			if (Table == null)
			{
				base.OnColumnHeaderMouseClick(e);
				return;
			}
            // got a new click so stop the timer
            if (timer != null) 
            { 
                // If the menu has just closed, clickedCol still holds its column. Stopping the
                // timer keeps that value so the check below treats this click as a close.
                timer.Stop(); 
                timer = null; 
            }
// Nothing to do if there are no rows.
			if ( Rows.Count == 0 ) return ;
			// Clicking the open column menu again, has the effect of closing it.
			if ( e.ColumnIndex == clickedCol )
			{
				clickedCol = -1 ;
				return ;
			}
			// Position the menu by translating (e.Location) to screen coordinates.

			Point p = this.PointToScreen(e.Location);
			// Display beneath the grid column.
			clickedCol = e.ColumnIndex ;
			// e.Location is relative to the header cell, so the widths of all earlier columns are
			// added to move the point under the clicked column.
			for ( int i = 0 ; i < clickedCol ; i++ )
				p.X += Columns[ i ].Width ;
			HeaderMenuStrip stripMenu = new HeaderMenuStrip( IsNumericColumn( clickedCol ) ) ;
			stripMenu.ItemClicked += new HeaderMenuItemClickedEventHandler( HeaderMenu_ItemClicked ) ;
			stripMenu.OkClicked += new HeaderMenuButtonClickedEventHandler( HeaderMenu_OkClicked ) ;
			stripMenu.CancelClicked += new HeaderMenuButtonClickedEventHandler( HederMenu_CancelClicked ) ;
			stripMenu.Closed += new ToolStripDropDownClosedEventHandler( HederMenu_Closed ) ;
			// Load column entries into ListBox control.
			// Include entries which would be filtered out.
			stripMenu.ClearFilterEnabled = ColumnHasFilter( clickedCol ) ;
			// Removes duplicate values across rows. DBNull.Value is not null, so empty cells are
			// listed once.
			System.Collections.Hashtable map = new System.Collections.Hashtable() ;
			for ( int rowIndex = 0 ; rowIndex < Rows.Count ; rowIndex++ )
			{
				object o = Rows[ rowIndex ].Cells[clickedCol].Value ;
				if ( o != null && ! map.Contains( o ) )
				{
					map.Add( o, null ) ;
					// Values in displayed rows go in with true. Values seen only in rows hidden by
					// other columns' filters go in with false below.
					stripMenu.AddListBoxItem( o, true ) ;
				}
			}
			// Add entries which would be filtered out.
			string filterText = BuildFilter( clickedCol ) ;
			// BuildFilter leaves out this column's own filter, so values hidden only by this
			// column still appear in the list. A null filter needs the parameterless Select.
			DataRow[] row = ( filterText == null ) ? Table.Select() : Table.Select( filterText ) ;
			for ( int rowIndex = 0 ; rowIndex < row.Length ; rowIndex++ )
			{
				object o = row[ rowIndex ][ Columns[ clickedCol ].DataPropertyName ] ;
				if ( o != null && ! map.Contains( o ) )
				{
					map.Add( o, null ) ;
					stripMenu.AddListBoxItem( o, false ) ;
				}
			}
			// Show it.
			stripMenu.Show( p ) ;
        }

		/// <summary>
		/// Runs however the menu closes. Clearing clickedCol is delayed so that a header click
		/// which dismissed the menu still matches it.
		/// </summary>
		private void HederMenu_Closed( object sender, ToolStripDropDownClosedEventArgs e )
        {
            // make sure it's us closing it and not a previous menu
            if (clickedCol < 0) return;
            // set a timer to clear clickedCol
            timer = new Timer();
            timer.Interval = 250;
            timer.Tick +=new EventHandler(Timer_Tick);
            timer.Start();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            timer.Stop();
            clickedCol = -1;
            timer = null;
        }

		private void HederMenu_CancelClicked( object sender )
		{
			// Clear the column id to suppress duplicate menu generation.
			clickedCol = -1 ;
		}

		private void HeaderMenu_OkClicked( object sender )
		{
			HeaderMenuStrip stripMenu = sender as HeaderMenuStrip ;
			// Selecting all values, or none, removes the column's filter.
			if ( stripMenu.CheckSelectAll || stripMenu.CheckedItemsCount == 0 )
				Filters[ clickedCol ] = null ;
			else // valid values have been entered
			{
				Filters[ clickedCol ] = string.Empty ;
				// Numeric columns do not quote values.
				System.Collections.IList SelectedValues = stripMenu.CheckedItems ;
				// Numeric values are not quoted and are written as the filter syntax reads them, e.g.
				// [Size]= 2.5 in any culture. Text is quoted, with inner quotes doubled, e.g.
				// [Name]='O''Brien'.
				char mark = IsNumericColumn( clickedCol ) ? ' ' : '\'' ;
				string sep = null ;
				string sName = '[' + Columns[ clickedCol ].DataPropertyName + "]=" ;
				foreach ( object o in SelectedValues )
				{
					if ( sep != null )
						Filters[ clickedCol ] += sep ;
					else
						sep = " OR " ;
					// Values are joined by OR, e.g. [City]='Oslo' OR ([City] Is Null).
					if ( o == DBNull.Value )
						Filters[ clickedCol ] += "([" + Columns[ clickedCol ].DataPropertyName + "] Is Null)" ;
					else
						Filters[ clickedCol ] += sName + mark + ( ( o == DBNull.Value ) ? "" : Convert.ToString( o, mark == ' ' ? System.Globalization.CultureInfo.InvariantCulture : System.Globalization.CultureInfo.CurrentCulture ).Replace( "'", "''" ) ) + mark ;
                }
			}
			// In selecting the row filter, ignore the column with pseudo-selection by the ListBox!
			Table.DefaultView.RowFilter = BuildFilter( -1 ) ;
			// Clear the column id to suppress duplicate menu generation.
			clickedCol = -1 ;
		}

		/// <summary>
		/// Keeps one entry per column but nulls each one. Table must be set.
		/// </summary>
		public void ClearAllFilters()
		{
			int col = Filters.Count;
			while ( col -- != 0 )
			{
				// Delete all filters.
				Filters[ col ] = null ;
			}
			Table.DefaultView.RowFilter = null ;
		}
		#endregion


		#region Methods (App-implemented)

		private void HeaderMenu_ItemClicked( object sender, HeaderMenuItemClickedEventArgs e )
		{
			switch ( e.ItemIndex )
			{
				case HeaderMenuStrip.ItemID.SortAZ :
					Sort( Columns[ clickedCol ], ListSortDirection.Ascending ) ;
					break ;
				case HeaderMenuStrip.ItemID.SortZA :
					Sort( Columns[ clickedCol ], ListSortDirection.Descending ) ;
					break ;
				case HeaderMenuStrip.ItemID.ClearFilter :
					Filters[ clickedCol ] = null ;
					Table.DefaultView.RowFilter = BuildFilter( -1 ) ;
					break ;
				case HeaderMenuStrip.ItemID.Filter :
					FilterDialog dlgFlt = null;
					DataGridViewColumn col = Columns[clickedCol];
					string fltFormat = null;
					string fltName = '[' + col.DataPropertyName + ']';
					string prevFlt = Filters[col.Index];
					// SubItemIndex is compared with ItemID constants used as positions in the
					// condition submenu. This pairing fixes which operator each position applies.
					if (IsNumericColumn(clickedCol))
					{
						switch (e.SubItemIndex)
						{
							case HeaderMenuStrip.ItemID.SortAZ:
								fltFormat = fltName + "={0}";
								break;
							case HeaderMenuStrip.ItemID.SortZA:
								fltFormat = fltName + "<>{0}";
								break;
							case HeaderMenuStrip.ItemID.Separator1:
								fltFormat = fltName + "<={0}";
								break;
							case HeaderMenuStrip.ItemID.ClearFilter:
								fltFormat = fltName + ">={0}";
								break;
							case HeaderMenuStrip.ItemID.Filter:
								// Only the range filter uses Input2, e.g. 3 and 7 give "3<=[Qty]
								// AND [Qty]<=7".
								fltFormat = "{0}<=" + fltName + " AND " + fltName + "<={1}";
								dlgFlt = new BetweenNumbersDlg();
								break;
						}
					}
					else
					{
						switch (e.SubItemIndex)
						{
							case HeaderMenuStrip.ItemID.SortAZ:
								fltFormat = fltName + "='{0}'";
								break;
							case HeaderMenuStrip.ItemID.SortZA:
								fltFormat = fltName + "<>'{0}'";
								break;
							case HeaderMenuStrip.ItemID.Separator1:
								// E.g. input ab gives "[Name]LIKE 'ab*'".
								fltFormat = fltName + "LIKE '{0}*'";
								break;
							case HeaderMenuStrip.ItemID.ClearFilter:
								fltFormat = fltName + "NOT LIKE '{0}*'";
								break;
							case HeaderMenuStrip.ItemID.Filter:
								fltFormat = fltName + "LIKE '*{0}*'";
								break;
							case HeaderMenuStrip.ItemID.Separator2:
								fltFormat = fltName + "NOT LIKE '*{0}*'";
								break;
							case HeaderMenuStrip.ItemID.ListBox:
								fltFormat = fltName + "LIKE '*{0}'";
								break;
							case HeaderMenuStrip.ItemID.OkCancelCtrl:
								fltFormat = fltName + "NOT LIKE '*{0}'";
								break;
                        }
					}
					// Only the range case has created a dialog. Every other condition gets a
					// one-field dialog labelled with the column name and the text stored under the
					// menu item's name.
					if (dlgFlt == null) 
					{ 
						dlgFlt = new FilterDialog();
						dlgFlt.Label1 = col.Name + ' ' + ResourceManager.GetString(e.ClickedItem.Name );
                    }
					// Shows the dialog again until the filter is accepted or the user cancels. An
					// expression that fails on RowFilter restores the previous filter for this
					// column. Cancel leaves the previous filter in place.
					for ( ; ; )
					{
						if ( dlgFlt.ShowDialog( this ) == DialogResult.Cancel )
							break ;
						Filters[ col.Index ] = string.Format( fltFormat, dlgFlt.Input1.Replace( "'", "''" ), dlgFlt.Input2 ) ;
						try
						{
							Table.DefaultView.RowFilter = BuildFilter( -1 ) ;
						}
						catch ( System.Exception )
						{
							Filters[ col.Index ] = prevFlt ;
							MessageBox.Show( Properties.Resources.PromptEnterAValidValue ) ;
							continue ;
						}
						break ;
					}
					dlgFlt.Dispose() ;
					break ;
			}

			clickedCol = -1 ;
		}


		/// <summary>
		/// Keeps Filters at one entry per table column. A removed column shifts the indexes, so
		/// every filter is dropped. Other actions are ignored.
		/// </summary>
		private void DataTableColumns_CollectionChanged( object sender, CollectionChangeEventArgs e )
		{
			switch ( e.Action )
			{
				case CollectionChangeAction.Add :
					// Add a new cell to the per-column filter list
					Filters.Add( null ) ;
					break ;
				case CollectionChangeAction.Remove :
					// Clear and rebuild the filter list.
					Filters.Clear() ;
					if ( Table.Columns.Count != 0 )
						Filters.AddRange( new string[ Table.Columns.Count ] ) ;
					break ;
			}
		}
		#endregion


		#region Properties (overriden)

		/// <summary>
		/// Created on first use and shared by all grids. Resources are looked up by this type.
		/// </summary>
		private static System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if ( object.ReferenceEquals( resourceMan, null ) )
					resourceMan = new System.Resources.ResourceManager( typeof( DataGridView ) ) ;
				return resourceMan ;
			}
		}

		/// <summary>
		/// Null when DataSource is not a DataTable. Painting and header clicks then fall back to
		/// the base behaviour.
		/// </summary>
		public System.Data.DataTable Table
		{
			get
			{
				return base.DataSource as System.Data.DataTable;
			}
			set
			{
				// clear the grid then rebuild, so we get sane combobox columns when auto generating is off
				if (!base.AutoGenerateColumns)
				{
					// Columns are built by hand only when auto generation is off. The "_ID" column
					// is skipped, and the first child column of a parent relation becomes a combo
					// box filled with the parent's key values.
					base.Columns.Clear();
					foreach (DataColumn dataColumn in value.Columns)
					{
                        // Don't show the Sort Column
                        if (dataColumn.ColumnName == "_ID") continue;

						System.Windows.Forms.DataGridViewColumn dtgColumn = null;
						// the the table has a parental reletionship with this column, then it needs a combobox to be a foreign key
						foreach (System.Data.DataRelation dataRelation in value.ParentRelations)
						{
							// Only the first column of each relation is compared.
							if (dataRelation.ChildColumns[0] == dataColumn)
							{
								System.Windows.Forms.DataGridViewComboBoxColumn col = new System.Windows.Forms.DataGridViewComboBoxColumn();
								col.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
								// populate the combobox with the valid keys
								foreach (System.Data.DataRow row in dataRelation.ParentTable.Rows)
									col.Items.Add(row[dataRelation.ParentColumns[0]]);

								dtgColumn = col;
								break;
							}
						}
						// if this is not a foreign key column, then use just a standard text box
						if (dtgColumn == null)
							dtgColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();

						dtgColumn.DataPropertyName = dataColumn.ColumnName;
						dtgColumn.HeaderText = dataColumn.Caption;
						dtgColumn.ValueType = dataColumn.DataType;

						base.Columns.Add(dtgColumn);
					}
				}

				// Mono sizes columns to all cells before their cells are bound, and fails, so sizing waits
				// (see OnHandleCreated).
				DataGridViewAutoSizeColumnsMode autoSizeMode = AutoSizeColumnsMode;
				AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
				if (Table != null)
					Table.Columns.CollectionChanged -= new CollectionChangeEventHandler(DataTableColumns_CollectionChanged);
				base.DataSource = value;
				AutoSizeColumnsMode = autoSizeMode;
				// Eliminate all filters.
				Filters.Clear();
				// Any table change drops all filters. Filters is sized to the grid's columns.
				if (base.Columns.Count != 0)
					Filters.AddRange(new string[base.Columns.Count]);
				value.Columns.CollectionChanged += new CollectionChangeEventHandler(DataTableColumns_CollectionChanged);
			}
		}

		public new bool ReadOnly
		{
			get
			{
				return base.ReadOnly;
			}
			set
			{
				base.ReadOnly = value;
				SelectionMode = DataGridViewSelectionMode.FullRowSelect;
				MultiSelect = false;
				AutoGenerateColumns = true;
			}
		}

		#endregion
		
		/// <summary>
		/// A count of zero means no table has been set yet. Otherwise colIndex must be below
		/// Filters.Count.
		/// </summary>
		private bool ColumnHasFilter( int colIndex )
		{
            return Filters.Count != 0 && Filters[colIndex] != null;
		}

		/// <summary>
		/// Throws for a column out of range and returns false when the key is not found. The view's
		/// sort stays on this column after the call.
		/// </summary>
		public bool SelectRow(object key, int col)
		{
			if ( col < 0 || Columns.Count <= col )
				throw new System.ArgumentOutOfRangeException() ;
			DataView dv = Table.DefaultView ;
			// Find searches the sort column, and its index is used as a grid row because the grid
			// shows DefaultView.
			dv.Sort = Columns[ col ].DataPropertyName ;
			int rowNum = dv.Find( key ) ;
			if ( rowNum < 0 )
				return false ;
			CurrentCell = Rows[ rowNum ].Cells[col] ;
			return true ;
		}
		/// <summary>
		/// Returns null for a cell index out of range, when no row is current, or for a cell with no value.
		/// </summary>
		public string GetCurSel(int Cell)
		{
			if (CurrentRow == null || Cell < 0 || CurrentRow.Cells.Count <= Cell)
				return null;
			return this.CurrentRow.Cells[Cell].Value?.ToString();
		}

		/// <summary>
		/// Keeps the current column, or column 0 when no cell is current.
		/// </summary>
		public bool SelectRow( int row )
		{
			if ( row < 0 || Rows.Count <= row )
				throw new System.ArgumentOutOfRangeException() ;
			int col = CurrentCell == null ? 0 : CurrentCell.ColumnIndex ;
			CurrentCell = Rows[row].Cells[col] ;
			return true ;
		}
		/// <summary>
		/// Null when no filter applies. E.g. {"[A]=1", null, "[C]='x'"} gives "([A]=1) AND
		/// ([C]='x')". skipCol is left out.
		/// </summary>
		private string BuildFilter( int skipCol = -1 )
		{
			string sep = null ;
			string filter = null ;
			for ( int col = 0 ; col < Filters.Count ; col++ )
			{
				if ( Filters[ col ] != null && col != skipCol )
				{
					if ( sep != null )
						filter += sep ;
					else
						sep = " AND " ;
					filter += '(' + Filters[ col ] + ')' ;
				}
			}
			return filter ;
		}
		/// <summary>
		/// Bool, char, date and string columns are quoted in filters. A null ValueType gives
		/// TypeCode.Empty, so false.
		/// </summary>
		private bool IsNumericColumn( int colIndex )
		{
			switch ( Type.GetTypeCode( Columns[ colIndex ].ValueType ) )
			{
				case TypeCode.SByte :
				case TypeCode.Byte :
				case TypeCode.Int16 :
				case TypeCode.UInt16 :
				case TypeCode.Int32 :
				case TypeCode.UInt32 :
				case TypeCode.Int64 :
				case TypeCode.UInt64 :
				case TypeCode.Single :
				case TypeCode.Double :
				case TypeCode.Decimal :
					return true ;
				default :
					return false ;
			}
		}

	}
}
