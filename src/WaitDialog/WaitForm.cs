/*
 * Shows a borderless wait dialog, hidden from the taskbar and centered on its parent, with a
 * message label and an image inside a bordered panel; IsShown turns true once the Shown event
 * fires.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Properties;
using Licensing;
	
namespace WaitDialog
{
	class WaitForm : Form
	{
		// Fields
		private Label messageLabel;
		private PictureBox progressPicture;
		private Panel borderPanel;
		private bool isShown;
		private IContainer components = null;
		
		public bool IsShown
		{
			get { return isShown; }
			private set { isShown = value; }
		}
		
		static WaitForm()
		{
		}
		public WaitForm()
		{
			InitializeComponent();
		}

		private void OnFormShown(object sender, EventArgs e)
		{
			// Set only here, so IsShown stays false until the form has first been displayed.
			IsShown = true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			messageLabel = new Label();
			progressPicture = new PictureBox();
			borderPanel = new Panel();
			((ISupportInitialize)progressPicture).BeginInit();
			borderPanel.SuspendLayout();
			this.SuspendLayout();
			messageLabel.AutoSize = true;
			messageLabel.Location = new Point(13, 11);
			messageLabel.Name = NativeLibraryLoader.DecodeText("bABhAGIAZQBsADEA");
			messageLabel.Size = new Size(126, 14);
			messageLabel.TabIndex = 0;
			messageLabel.Text = NativeLibraryLoader.DecodeText("Z2JMiC1ODP/3i0l7GVAuAC4ALgA=");
			progressPicture.BackColor = Color.Transparent;
			progressPicture.Image = Resources.PrimaryBitmap;
			progressPicture.Location = new Point(13, 30);
			progressPicture.Margin = new Padding(3, 4, 3, 4);
			progressPicture.Name = NativeLibraryLoader.DecodeText("cABpAGMAdAB1AHIAZQBCAG8AeAAxAA==");
			progressPicture.Size = new Size(251, 16);
			progressPicture.SizeMode = PictureBoxSizeMode.CenterImage;
			progressPicture.TabIndex = 1;
			progressPicture.TabStop = false;
			borderPanel.BorderStyle = BorderStyle.FixedSingle;
			borderPanel.Controls.Add(progressPicture);
			borderPanel.Controls.Add(messageLabel);
			borderPanel.Cursor = Cursors.WaitCursor;
			borderPanel.Dock = DockStyle.Fill;
			borderPanel.Location = new Point(0, 0);
			borderPanel.Margin = new Padding(3, 4, 3, 4);
			borderPanel.Name = NativeLibraryLoader.DecodeText("cABhAG4AZQBsADEA");
			borderPanel.Size = new Size(278, 61);
			borderPanel.TabIndex = 2;
			this.AutoScaleDimensions = new SizeF(7f, 14f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(278, 61);
			this.Controls.Add(borderPanel);
			this.Font = new Font(NativeLibraryLoader.DecodeText("UwBpAG0AUwB1AG4A"), 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Margin = new Padding(3, 4, 3, 4);
			this.Name = NativeLibraryLoader.DecodeText("RgBvAHIAbQBFAHgAZQBjAHUAdABpAG4AZwA=");
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = NativeLibraryLoader.DecodeText("RgBvAHIAbQBFAHgAZQBjAHUAdABpAG4AZwA=");
			this.Shown += new EventHandler(OnFormShown);
			((ISupportInitialize)progressPicture).EndInit();
			borderPanel.ResumeLayout(false);
			borderPanel.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
