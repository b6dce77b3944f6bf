/*
 * Builds the drop-down shown from a grid column header: sort ascending and descending, clear
 * filter, a filter submenu of match conditions, a checked list of column values led by a "Select
 * All" row, and OK/Cancel buttons. The constructor's Numeric flag chooses numeric or text captions
 * before any item is created. The item order is fixed, so ItemID values double as indexes into
 * Items and into the filter submenu. Callers fill the list with AddListBoxItem, show the menu, and
 * read CheckedItems when OkClicked fires. Menu and submenu clicks come back through ItemClicked as
 * HeaderMenuItemClickedEventArgs.
 */
using System;
using System.Windows.Forms;

namespace DataLib
{
    // HeaderMenu handler
    delegate void HeaderMenuButtonClickedEventHandler(object sender);
    delegate void HeaderMenuItemClickedEventHandler(object sender, HeaderMenuItemClickedEventArgs e);

    // internal class
    class HeaderMenuStrip : ContextMenuStrip
    {
        /// <summary>
        /// The first group indexes Items in the order InitializeComponent adds them. The other two
        /// groups index the filter submenu for text and numeric menus, so their values overlap each
        /// other and the first group.
        /// </summary>
        public enum ItemID
        {
            NotItem       = -1,
            SortAZ        = 0,
            SortZA        = 1,
            Separator1    = 2,
            ClearFilter   = 3,
            Filter        = 4,
            Separator2    = 5,
            ListBox       = 6,
            OkCancelCtrl  = 7,

            Equals        = 0,
            NotEqual      = 1,
            BeginsWith    = 2,
            NotBeginWith  = 3,
            Containts     = 4,
            NotContaints  = 5,
            EndsWith      = 6,
            NotEndWith    = 7,

            LessThan      = 2,
            GreaterThan   = 3,
            Between       = 4,
        };

        public event HeaderMenuButtonClickedEventHandler  OkClicked;
        public event HeaderMenuButtonClickedEventHandler  CancelClicked;
        public event HeaderMenuItemClickedEventHandler    ItemClicked;

        private sealed class DBNullListBoxItem
        {
            private DBNullListBoxItem()
            {
            }

            public override string ToString()
            {
                return ResourceManager.GetString("Blank");
            }

            public static readonly DBNullListBoxItem Value = new DBNullListBoxItem();
        }

        public HeaderMenuStrip(bool Numeric)
        {
            // Numeric must be set before InitializeComponent, which reads it to pick the captions
            // and submenu entries.
            this.Numeric = Numeric;
            InitializeComponent();
        }

        public bool ClearFilterEnabled
        {
            get
            {
                // Index 3 is the "Clear Filter" menu item.
                return Items[3].Enabled;
            }
            set
            {
                Items[3].Enabled = value;
            }
        }

        public System.Collections.IList CheckedItems
        {
            get
            {
                // A non-negative dbNullIndex means a blank was added as the placeholder showing
                // the localized "Blank". Swapping it for DBNull.Value makes the checked collection
                // return DBNull for it. Row 0, "Select All", is also in the result whenever it is
                // checked.
                if (0 <= dbNullIndex)
                {
                    // Mono unchecks an entry whose item is replaced, so its check is put back.
                    bool isChecked = listBox.GetItemChecked(dbNullIndex);
                    listBox.Items[dbNullIndex] = DBNull.Value;
                    listBox.SetItemChecked(dbNullIndex, isChecked);
                }

                return listBox.CheckedItems;
            }
        }
        public int CheckedItemsCount
        {
            get
            {
                return listBox.CheckedItems.Count;
            }
        }

        public bool Numeric
        {
            get;
            private set;
        }

        public bool CheckSelectAll
        {
            get
            {
                return listBox.GetItemChecked(0);
            }
            private set
            {
                // Sets every row, row 0 included.
                for (int i = 0; i < listBox.Items.Count; i++)
                {
                    listBox.SetItemChecked( i, value );
                }
            }
        }

        /// <summary>
        /// Null-like values (DBNull or an empty string) share one blank row kept last, and a repeat
        /// returns its index without changing its check. Later values are inserted before it, which
        /// shifts it down. Example: with [Select All, "a"], adding DBNull puts the blank at 2;
        /// adding "b" then inserts at 2, returns 2 and moves the blank to 3.
        /// </summary>
        public int AddListBoxItem(object obj, bool isChecked)
        {
            if (obj == DBNull.Value || (obj.GetType() == typeof(String) && String.IsNullOrEmpty(obj as String)))
            {
                if (dbNullIndex < 0)
                {
                    dbNullIndex = listBox.Items.Count;
                    obj         = DBNullListBoxItem.Value;
                }
                else
                {
                    return dbNullIndex;
                }
            }
            else if (0 <= dbNullIndex)
            {
                // Insert before blank item

                listBox.Items.Insert(dbNullIndex, obj);
                listBox.SetItemChecked(dbNullIndex, isChecked);
                return dbNullIndex++;
            }

            return listBox.Items.Add(obj, isChecked);
        }

        /// <summary>
        /// ItemCheck fires before the new state is stored, so adjustBy adds the pending change to
        /// the count; both counts include row 0. Row 0 ends up checked only when it is the single
        /// unchecked row. Example: four rows, row 0 unchecked, two checked, a third checked by the
        /// user: 2+1=3, and 4-3=1, so row 0 becomes checked. Unchecking one row of four fully
        /// checked gives 3 with row 0 checked, so row 0 is cleared.
        /// </summary>
        private void TestIsAllChecked(int adjustBy = 0)
        {
            int numChecked = listBox.CheckedIndices.Count + adjustBy;
            int numItems   = listBox.Items.Count;
            
            if (numChecked == 0 || numChecked == numItems)
            {
                // Unneccesary changes can be ignored. (ItemChecked cascade)
                return;
            }

            listBox.SetItemChecked( 0, !CheckSelectAll && numItems - numChecked == 1 );
        }

        private void ListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Detached while it runs so the SetItemChecked calls below do not re-enter this
            // handler.
            listBox.ItemCheck -= ListBox_ItemCheck;

            bool newChecked = e.NewValue == CheckState.Checked;
            // Sync "Select All"
            if (e.Index == 0)
            {
                CheckSelectAll = newChecked;
            }

            // Adjust "Select All"
            else
            {
                TestIsAllChecked(newChecked ? 1 : -1);
            }

            listBox.ItemCheck +=ListBox_ItemCheck;
        }

        protected override void OnItemClicked(ToolStripItemClickedEventArgs e)
        {
            // No 'SelectAll' event; Could tell difference b/t select, deselect and indeterminate
            if (ItemClicked != null && e.ClickedItem.GetType() == typeof(ToolStripMenuItem))
            {
                int idx = Items.IndexOf(e.ClickedItem);

                if (idx != (int)ItemID.Filter)
                {
                    ItemClicked.Invoke(this, new HeaderMenuItemClickedEventArgs(e.ClickedItem, idx));
                }
            }

            base.OnItemClicked(e);
        }

        private void DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // No 'SelectAll' event; Could tell difference b/t select, deselect and indeterminate
            if (ItemClicked != null)
            {
                // The sub-item index is meant to be read against the text or numeric ItemID group,
                // depending on Numeric.
                ToolStripMenuItem filterItem      = Items[(int)ItemID.Filter] as ToolStripMenuItem;
                int               subItemIndex    = filterItem.DropDownItems.IndexOf( e.ClickedItem );

                ItemClicked.Invoke(this, new HeaderMenuItemClickedEventArgs(e.ClickedItem, (int)ItemID.Filter, subItemIndex ) );
            }
        }

        protected override void OnOpening(System.ComponentModel.CancelEventArgs e)
        {
            // Setup ListBox
            ToolStripItem listBoxCtrl = this.Items[(int)ItemID.ListBox];
            listBoxCtrl.Width = Items[(int)ItemID.OkCancelCtrl].Width;

            // Show no more than eight items at one time
            if (listBoxCtrl.Height < listBox.PreferredHeight)
            {
                // Caps the visible list at eight rows. Example: an ItemHeight of 15 gives 120
                // pixels, used only when the preferred height is larger.
                int newHeight    = listBox.ItemHeight * 8;
                listBoxCtrl.Height = newHeight < listBox.PreferredHeight ? newHeight : listBox.PreferredHeight;
            }

            // Brings "Select All" in line with the checks added before opening.
            TestIsAllChecked(0);

            // Attached only while open (OnClosed detaches it), so checks set by AddListBoxItem skip
            // the "Select All" logic.
            listBox.ItemCheck += ListBox_ItemCheck;

            // Now literally, everything is ready; Let's enjoy our Moment!!
            base.OnOpening(e);
        }

        protected override void OnClosed(ToolStripDropDownClosedEventArgs e)
        {
            listBox.ItemCheck -= ListBox_ItemCheck;
            base.OnClosed(e);
        }

        private void OnOk(object sender)
        {
            // Subscribers run before Close, so the list's check states can still be read.
            if (OkClicked != null)
            {
                OkClicked(this);
            }
            Close();
        }

        private void OnCancel(object sender)
        {
            if (CancelClicked != null)
            {
                CancelClicked(this);
            }
            Close();
        }

        #region localize
        internal static System.Resources.ResourceManager ResourceManager
        {
            get 
            {
                // Created on first access and shared by all instances.
                if (object.ReferenceEquals(resourceManager, null)) 
                {
                    resourceManager = new System.Resources.ResourceManager(typeof(HeaderMenuStrip));
                }
                return resourceManager;
            }
        }

        private static System.Resources.ResourceManager resourceManager;
        #endregion

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            listBox = new CheckedListBox();

            SuspendLayout();

            #region ListBox_Setup
            listBox.BorderStyle       = BorderStyle.FixedSingle;
            listBox.HorizontalScrollbar = true;
            listBox.FormattingEnabled = true;
            listBox.CheckOnClick      = true;
            listBox.Sorted            = false;
            listBox.IntegralHeight    = false;

            // Add 'Select All'
            listBox.Items.Add( ResourceManager.GetString("lbiSelectAll") );
            #endregion ListBox_Setup

            #region LCtrl_Setup
            OkCancelCtrl lengthCtrl = new OkCancelCtrl();
            lengthCtrl.OkClicked += new HeaderMenuButtonClickedEventHandler(OnOk);
            lengthCtrl.CancelClicked += new HeaderMenuButtonClickedEventHandler(OnCancel);

            string[] headings;
            string[] subheadings;

            if (Numeric)
            {
                headings = new string[]
                {
                    "SortSamllestToLargest",
                    "SortLargestToSmallest",
                    "ClearFilter",
                    "NumberFilters"
                };

                subheadings = new string[] 
                {
                    "Equals",
                    "NotEqual",
                    "LessThan",
                    "GreaterThan",
                    "Between"
                };
            }
            else
            {
                headings = new string[]
                {
                    "SortAToZ",
                    "SortZToA",
                    "ClearFilter",
                    "TextFilters"
                };

                subheadings = new string[] 
                {
                    "Match",
                    "NotMatch",
                    "BeginsWith",
                    "NotBegin",
                    "Contains",
                    "NotContain",
                    "EndsWith",
                    "NotEndWith"
                };
            }
            #endregion LCtrl_Setup

            #region StChoice_Setup

            Items.AddRange(new ToolStripItem[]
            {
                new ToolStripMenuItem(ResourceManager.GetString(headings[(int)ItemID.SortAZ]),  (System.Drawing.Bitmap)ResourceManager.GetObject("SortA-Z.bmp")),
                new ToolStripMenuItem(ResourceManager.GetString(headings[(int)ItemID.SortZA]),  (System.Drawing.Bitmap)ResourceManager.GetObject("SortZ-A.bmp")),
                new ToolStripSeparator(),

                new ToolStripMenuItem(ResourceManager.GetString(headings[(int)ItemID.ClearFilter - 1]), (System.Drawing.Bitmap)ResourceManager.GetObject("ClearFilter.bmp")),
                new ToolStripMenuItem(ResourceManager.GetString(headings[(int)ItemID.Filter - 1]),      (System.Drawing.Bitmap)ResourceManager.GetObject("Filter.bmp")),

                new ToolStripSeparator(),

                new ToolStripControlHost(listBox),
                new ToolStripControlHost(lengthCtrl)
            });

            int subIndex = 0;
            foreach (ToolStripItem itemInfo in Items)
            {
                Type itemType = itemInfo.GetType();
                
                if (itemType == typeof(ToolStripMenuItem))
                {
                    itemInfo.Name = headings[subIndex++];
                    itemInfo.ImageTransparentColor = System.Drawing.Color.Silver;
                }
            }

            Items[(int)ItemID.ListBox].AutoSize = false;

            #region Dropdown
            ToolStripMenuItem filterItem = (ToolStripMenuItem)Items[(int)ItemID.Filter];
	        filterItem.DropDownItemClicked += DropDownItemClicked;

            for (subIndex = 0; subIndex < subheadings.Length; subIndex++)
            {
                int newSubidx      = filterItem.DropDownItems.Add( new ToolStripMenuItem(ResourceManager.GetString(subheadings[subIndex])) );
                filterItem.DropDownItems[newSubidx].Name = subheadings[subIndex];
            }
            #endregion dropdown
            #endregion StChoice_Setup

            ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// -1 means no blank row has been added yet.
        /// </summary>
        private int               dbNullIndex       = -1;

        private CheckedListBox    listBox;
    }

    // class HeaderMenuItemEventArgs
    internal class HeaderMenuItemClickedEventArgs : ToolStripItemClickedEventArgs
    {
        /// <summary>
        /// A top-level click leaves subItemIndex at -1, which reads back as ItemID.NotItem.
        /// </summary>
        public HeaderMenuItemClickedEventArgs(ToolStripItem clickedItem, int itemIndex, int subItemIndex = -1 )
            : base( clickedItem )
        {
            this.itemIndex    = (HeaderMenuStrip.ItemID)itemIndex;
            this.subItemIndex = (HeaderMenuStrip.ItemID)subItemIndex;
        }

        public HeaderMenuStrip.ItemID ItemIndex
        {
            get
            {
                return itemIndex;
            }
        }

        public HeaderMenuStrip.ItemID SubItemIndex
        {
            get
            {
                return subItemIndex;
            }
        }

        private HeaderMenuStrip.ItemID    itemIndex;
        private HeaderMenuStrip.ItemID    subItemIndex;
    }


}
