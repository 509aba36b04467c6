namespace HordeMailMigrator
{
	partial class MainWindow
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtBody = new System.Windows.Forms.TextBox();
			this.btnStripHtml = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// txtBody
			// 
			this.txtBody.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtBody.Multiline = true;
			this.txtBody.Name = "txtBody";
			this.txtBody.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtBody.TabIndex = 0;
			// 
			// btnStripHtml
			// 
			this.btnStripHtml.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.btnStripHtml.Name = "btnStripHtml";
			this.btnStripHtml.TabIndex = 1;
			this.btnStripHtml.Text = "Strip HTML";
			this.btnStripHtml.UseVisualStyleBackColor = true;
			this.btnStripHtml.Click += new System.EventHandler(this.btnStripHtml_Click);
			// 
			// MainWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(584, 361);
			this.Controls.Add(this.txtBody);
			this.Controls.Add(this.btnStripHtml);
			this.Name = "MainWindow";
			this.Text = "MainWindow";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.TextBox txtBody;
		private System.Windows.Forms.Button btnStripHtml;
	}
}
