/*
 * Two-value filter dialog: adds a second label and text box to the base dialog, exposes the second
 * entry as Input2, and lays out all six controls from its own resources when the base calls
 * InitializeComponent on handle creation.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace DataLib
{
	/// <summary>
	/// Filter dialog prompting user to provide text for two numbers
	/// </summary>
	internal class BetweenNumbersDlg : FilterDialog
	{
		private Label m_Label2;
		private TextBox textBox2;
		private IContainer components;

		public BetweenNumbersDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			this.m_Label2 = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
		}

		public override string Label1
		{
			// Empty setter, so assigned text is ignored and the first label keeps its resource
			// text.
			set
			{ 
			}
		}

		public override string Input2
		{
			get 
			{ 
				return this.textBox2.Text;
			}
			set 
			{ 
				this.textBox2.Text = value;
			}
		}

		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		//Required by the Win Form Designer 

		protected override void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BetweenNumbersDlg));
			this.SuspendLayout();
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.buttonOk, "buttonOk");
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.m_Label1, "m_Label1");
			this.m_Label1.Name = "m_Label1";
			resources.ApplyResources(this.m_Label2, "m_Label2");
			this.m_Label2.Name = "m_Label2";
			resources.ApplyResources(this.textBox1, "textBox1");
			this.textBox1.Name = "textBox1";
			resources.ApplyResources(this.textBox2, "textBox2");
			this.textBox2.Name = "textBox2";
			//
			// BetweenNumbersDlg
			//
            this.AcceptButton = this.buttonOk;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.m_Label2);
			this.Controls.Add(this.m_Label1);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BetweenNumbersDlg";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
