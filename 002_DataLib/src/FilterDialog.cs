/*
 * Base filter dialog with one label, one text box and OK/Cancel buttons set as its accept and
 * cancel buttons. Controls are created in the constructor but laid out only once the window handle
 * exists, through a virtual InitializeComponent that subclasses replace. Input1 reads and writes
 * the text box, while Input2 here returns an empty string.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DataLib
{
	internal class FilterDialog : Form
	{
		protected Label m_Label1;
		protected TextBox textBox1;
		protected Button buttonOk;
		protected Button buttonCancel;

		private IContainer components;

		public FilterDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.m_Label1 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			// Layout runs here, not in the constructor. The base layout widens the form and moves
			// the text box and buttons right so the text box starts 6 pixels past the label's
			// right edge.
			InitializeComponent();
			base.OnHandleCreated(e);

		}

		public virtual string Label1
		{
			set 
			{ 
				m_Label1.Text = value;
			}
		}

		public string Input1
		{
			get 
			{ 
				return this.textBox1.Text;
			}
			set 
			{ 
				this.textBox1.Text = value;
			}
		}

		public virtual string Input2
		{
			get 
			{ 
				return String.Empty;
			}
			set 
			{ 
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

		protected virtual void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterDialog));
			this.SuspendLayout();
			//
			// buttonOk
			//
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.buttonOk, "buttonOk");
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.UseVisualStyleBackColor = true;
			//
			// buttonCancel
			//
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			//
			// label1
			//
			resources.ApplyResources(this.m_Label1, "m_Label1");
			this.m_Label1.Name = "m_Label1";
			//
			// textBox1
			//
			resources.ApplyResources(this.textBox1, "textBox1");
			this.textBox1.Name = "textBox1";
			//
			// FilterDialog
			//
            this.AcceptButton = this.buttonOk;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.m_Label1);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FilterDialog";
			this.ShowIcon = false;
			//
			// Forced width change, due to larger fonts done on other platforms (1600x1200 as opposed to 1280x1024)
			// 

			System.Drawing.Point pt = this.textBox1.Location;
			System.Drawing.Rectangle rect = this.m_Label1.Bounds;
			int EditXOffset = rect.Right + 6 - pt.X;
			this.Width += EditXOffset;
			pt.X += EditXOffset;
			this.textBox1.Location = pt;

			pt = this.buttonCancel.Location;
			pt.X += EditXOffset;
			this.buttonCancel.Location = pt;

			pt = this.buttonOk.Location;
			pt.X += EditXOffset;
			this.buttonOk.Location = pt;

			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
