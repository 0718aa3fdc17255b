using System;

namespace SmartCabinet
{
    partial class _VersionInfoForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、それ以外の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this._NameLabel = new System.Windows.Forms.Label();
            this._VersionLabel = new System.Windows.Forms.Label();
            this._CopyrightLabel = new System.Windows.Forms.Label();
            this._OKButton = new System.Windows.Forms.Button();
            this._IconPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this._IconPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // _NameLabel
            // 
            this._NameLabel.AutoSize = true;
            this._NameLabel.Font = new System.Drawing.Font("MS UI Gothic", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._NameLabel.Location = new System.Drawing.Point(50, 9);
            this._NameLabel.Name = "_NameLabel";
            this._NameLabel.Size = new System.Drawing.Size(166, 27);
            this._NameLabel.TabIndex = 1;
            this._NameLabel.Text = "SmartCabinet";
            // 
            // _VersionLabel
            // 
            this._VersionLabel.AutoSize = true;
            this._VersionLabel.Location = new System.Drawing.Point(53, 46);
            this._VersionLabel.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this._VersionLabel.Name = "_VersionLabel";
            this._VersionLabel.Size = new System.Drawing.Size(44, 12);
            this._VersionLabel.TabIndex = 2;
            this._VersionLabel.Text = "Version";
            // 
            // _CopyrightLabel
            // 
            this._CopyrightLabel.AutoSize = true;
            this._CopyrightLabel.Location = new System.Drawing.Point(53, 63);
            this._CopyrightLabel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this._CopyrightLabel.Name = "_CopyrightLabel";
            this._CopyrightLabel.Size = new System.Drawing.Size(174, 12);
            this._CopyrightLabel.TabIndex = 3;
            this._CopyrightLabel.Text = "Copyright(C) 2009 by 山本　太郎";
            // 
            // _OKButton
            // 
            this._OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._OKButton.Location = new System.Drawing.Point(207, 90);
            this._OKButton.Name = "_OKButton";
            this._OKButton.Size = new System.Drawing.Size(75, 23);
            this._OKButton.TabIndex = 4;
            this._OKButton.Text = "OK";
            this._OKButton.UseVisualStyleBackColor = true;
            this._OKButton.Click += new System.EventHandler(this._OKButton_Click);
            // 
            // _IconPictureBox
            // 
            this._IconPictureBox.Location = new System.Drawing.Point(12, 12);
            this._IconPictureBox.Name = "_IconPictureBox";
            this._IconPictureBox.Size = new System.Drawing.Size(32, 32);
            this._IconPictureBox.TabIndex = 5;
            this._IconPictureBox.TabStop = false;
            // 
            // _VersionInfoForm
            // 
            this.AcceptButton = this._OKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(294, 125);
            this.Controls.Add(this._IconPictureBox);
            this.Controls.Add(this._OKButton);
            this.Controls.Add(this._CopyrightLabel);
            this.Controls.Add(this._VersionLabel);
            this.Controls.Add(this._NameLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_VersionInfoForm";
            this.ShowInTaskbar = false;
            this.Text = "バージョン情報";
            ((System.ComponentModel.ISupportInitialize)(this._IconPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label _NameLabel;
        private System.Windows.Forms.Label _VersionLabel;
        private System.Windows.Forms.Label _CopyrightLabel;
        private System.Windows.Forms.Button _OKButton;
        private System.Windows.Forms.PictureBox _IconPictureBox;
    }
}
