/*
 * Provides a text dialog whose txtBox and btnCancel2 are public, so a caller can fill in the text
 * and hide Cancel before showing it; OK and Cancel set DialogResult, which closes a modal dialog.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MP3JoinerExpert
{
	public class frmTextBox : CustomForm
	{
		private System.Windows.Forms.Button btnOK2;
		public System.Windows.Forms.RichTextBox txtBox;
		public System.Windows.Forms.Button btnCancel2;
		private System.ComponentModel.IContainer components=null;

		public frmTextBox()
		{
			InitializeComponent();
		}

		private void btnOK2_Click(object sender, System.EventArgs e)
		{
			this.DialogResult=DialogResult.OK;
		}

		private void btnCancel2_Click(object sender, System.EventArgs e)
		{
			this.DialogResult=DialogResult.Cancel;
		}

		private void frmTextBox_Resize(object sender, EventArgs e)
		{
			// With Cancel hidden, each resize centres OK horizontally; otherwise the resource
			// layout is left unchanged.
			if(btnCancel2.Visible==false)
			{
				btnOK2.Left=this.Width/2-btnOK2.Width/2;
			}

		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components!=null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(frmTextBox));
			this.txtBox=new System.Windows.Forms.RichTextBox();
			this.btnOK2=new System.Windows.Forms.Button();
			this.btnCancel2=new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// txtBox
			// 
			resources.ApplyResources(this.txtBox,"txtBox");
			this.txtBox.Name="txtBox";
			// 
			// btnOK2
			// 
			resources.ApplyResources(this.btnOK2,"btnOK2");
			this.btnOK2.Name="btnOK2";
			this.btnOK2.UseVisualStyleBackColor=true;
			this.btnOK2.Click+=new System.EventHandler(this.btnOK2_Click);
			// 
			// btnCancel2
			// 
			resources.ApplyResources(this.btnCancel2,"btnCancel2");
			this.btnCancel2.Name="btnCancel2";
			this.btnCancel2.UseVisualStyleBackColor=true;
			this.btnCancel2.Click+=new System.EventHandler(this.btnCancel2_Click);
			// 
			// frmTextBox
			// 
			resources.ApplyResources(this,"$this");
			this.Controls.Add(this.txtBox);
			this.Controls.Add(this.btnOK2);
			this.Controls.Add(this.btnCancel2);
			this.Name="frmTextBox";
			this.Resize+=new System.EventHandler(this.frmTextBox_Resize);
			this.ResumeLayout(false);
		}
	}
}
