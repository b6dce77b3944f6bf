/*
 * User control holding one grid that fills the control, with row headers hidden and columns
 * auto-sized to all cells. The constructor builds it through InitializeComponent, and the grid is
 * exposed through the dataGridView property and to subclasses through the protected field.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DataLib
{
	/// <summary>
	/// Summary description for DataGridCtrl.
	/// </summary>
	public class DataGridCtrl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Created in InitializeComponent and disposed with the control when Dispose runs with
		/// disposing true.
		/// </summary>
		protected System.ComponentModel.IContainer components;
		protected DataGridView m_DataGridView;

		public DataGridCtrl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.m_DataGridView = new DataGridView();
            this.SuspendLayout();
            // 
            // m_DataGridView
            // 
            this.m_DataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.m_DataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_DataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_DataGridView.Location = new System.Drawing.Point(0, 0);
            this.m_DataGridView.Name = "m_DataGridView";
            this.m_DataGridView.RowHeadersVisible = false;
            this.m_DataGridView.Size = new System.Drawing.Size(162, 150);
            this.m_DataGridView.TabIndex = 0;
            // 
            // DataGridCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_DataGridView);
            this.Name = "DataGridCtrl";
            this.Size = new System.Drawing.Size(162, 150);
            this.ResumeLayout(false);
        }
        #endregion

		// expose the datagrid freely to user
		public DataGridView dataGridView
		{ get { return m_DataGridView; } }

	}
}
