/*
 * A user control with an OK and a Cancel button that turns their clicks into OkClicked or
 * CancelClicked events, passing itself as sender. Layout, text and size of both buttons come from
 * the control's resources. HeaderMenuStrip hosts it below its check list and closes the menu after
 * forwarding either event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DataLib
{
    internal class OkCancelCtrl : UserControl
    {
        public enum ButtonID
        {
            btnOk     = 0,
            btnCancel = 1
        }

        public event HeaderMenuButtonClickedEventHandler  OkClicked;
        public event HeaderMenuButtonClickedEventHandler  CancelClicked;

        public OkCancelCtrl()
        {
            InitializeComponent();

            // Both events start with no handlers; the host attaches them after construction, as
            // HeaderMenuStrip does.
            OkClicked     = null;
            CancelClicked = null;

            // Hook up events
            buttonCancel.Click += button_Click;
            buttonOk.Click     += button_Click;
        }

        /// <summary>
        /// Both buttons share this handler, and any sender other than buttonOk counts as Cancel. An
        /// event with no subscriber is skipped, so such a click does nothing here.
        /// </summary>
        protected void   button_Click(object sender, EventArgs e)
        {
            // Outside events
            if (sender == buttonOk)
            {
                if (OkClicked != null)
                {
                    OkClicked(this);
                }
            }
            else if (CancelClicked != null)
            {
                CancelClicked(this);
            }
        }

        protected override void Dispose (bool disposing)
        {
            // The components container is released only on explicit disposal; base.Dispose then
            // disposes the child buttons.
            if (disposing && (components != null))
            {
                components.Dispose ();
            }

            base.Dispose (disposing);
        }

        private System.ComponentModel.IContainer  components;
        private Button  buttonOk;
        private Button  buttonCancel;

        #region Windows Form Designer generated code

        private void InitializeComponent ()
            {
                // ApplyResources sets each button's properties from resource entries keyed by its
                // name, and "$this" those of the control itself. The buttons are added to Controls
                // only after their resources are applied.
                global::System.ComponentModel.ComponentResourceManager res = new global::System.ComponentModel.ComponentResourceManager (typeof (OkCancelCtrl));
                this.buttonOk = new System.Windows.Forms.Button ();
                this.buttonCancel = new System.Windows.Forms.Button ();
                this.SuspendLayout ();
                // 
                // buttonOk
                // 
                res.ApplyResources (this.buttonOk, "buttonOk");
                this.buttonOk.Name = "buttonOk";
                this.buttonOk.UseVisualStyleBackColor = true;
                // 
                // buttonCancel
                // 
                res.ApplyResources (this.buttonCancel, "buttonCancel");
                this.buttonCancel.Name = "buttonCancel";
                this.buttonCancel.UseVisualStyleBackColor = true;
                // 
                // OkCancelCtrl
                // 
                res.ApplyResources (this, "$this");
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.BackColor = System.Drawing.SystemColors.Window;
                this.Controls.Add (this.buttonCancel);
                this.Controls.Add (this.buttonOk);
                this.Name = "OkCancelCtrl";
                this.ResumeLayout (false);
            }
        #endregion
    }
}
