namespace SmartCabinet
{
    partial class SearchForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this._CloseButton = new System.Windows.Forms.Button();
            this._SearchButton = new System.Windows.Forms.Button();
            this._SearchAreaComboBox = new System.Windows.Forms.ComboBox();
            this._SearchAreaLabel = new System.Windows.Forms.Label();
            this._SearchTextBox = new System.Windows.Forms.TextBox();
            this._SearchTextLabel = new System.Windows.Forms.Label();
            this._SearchMethodComboBox = new System.Windows.Forms.ComboBox();
            this._SearchMethodLabel = new System.Windows.Forms.Label();
            this._DistinguishCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // _CloseButton
            // 
            this._CloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._CloseButton.Location = new System.Drawing.Point(354, 136);
            this._CloseButton.Name = "_CloseButton";
            this._CloseButton.Size = new System.Drawing.Size(75, 23);
            this._CloseButton.TabIndex = 8;
            this._CloseButton.Text = "閉じる(&C)";
            this._CloseButton.UseVisualStyleBackColor = true;
            this._CloseButton.Click += new System.EventHandler(this._CloseButton_Click);
            // 
            // _SearchButton
            // 
            this._SearchButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._SearchButton.Location = new System.Drawing.Point(273, 136);
            this._SearchButton.Name = "_SearchButton";
            this._SearchButton.Size = new System.Drawing.Size(75, 23);
            this._SearchButton.TabIndex = 7;
            this._SearchButton.Text = "検索(&F)";
            this._SearchButton.UseVisualStyleBackColor = true;
            this._SearchButton.Click += new System.EventHandler(this._SearchButton_Click);
            // 
            // _SearchAreaComboBox
            // 
            this._SearchAreaComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._SearchAreaComboBox.FormattingEnabled = true;
            this._SearchAreaComboBox.Location = new System.Drawing.Point(12, 24);
            this._SearchAreaComboBox.Name = "_SearchAreaComboBox";
            this._SearchAreaComboBox.Size = new System.Drawing.Size(417, 20);
            this._SearchAreaComboBox.TabIndex = 1;
            // 
            // _SearchAreaLabel
            // 
            this._SearchAreaLabel.AutoSize = true;
            this._SearchAreaLabel.Location = new System.Drawing.Point(12, 9);
            this._SearchAreaLabel.Name = "_SearchAreaLabel";
            this._SearchAreaLabel.Size = new System.Drawing.Size(69, 12);
            this._SearchAreaLabel.TabIndex = 0;
            this._SearchAreaLabel.Text = "検索範囲(&A)";
            // 
            // _SearchTextBox
            // 
            this._SearchTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._SearchTextBox.Location = new System.Drawing.Point(12, 100);
            this._SearchTextBox.Name = "_SearchTextBox";
            this._SearchTextBox.Size = new System.Drawing.Size(417, 19);
            this._SearchTextBox.TabIndex = 5;
            // 
            // _SearchTextLabel
            // 
            this._SearchTextLabel.AutoSize = true;
            this._SearchTextLabel.Location = new System.Drawing.Point(10, 85);
            this._SearchTextLabel.Name = "_SearchTextLabel";
            this._SearchTextLabel.Size = new System.Drawing.Size(68, 12);
            this._SearchTextLabel.TabIndex = 4;
            this._SearchTextLabel.Text = "検索条件(&T)";
            // 
            // _SearchMethodComboBox
            // 
            this._SearchMethodComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._SearchMethodComboBox.FormattingEnabled = true;
            this._SearchMethodComboBox.Location = new System.Drawing.Point(14, 62);
            this._SearchMethodComboBox.Name = "_SearchMethodComboBox";
            this._SearchMethodComboBox.Size = new System.Drawing.Size(415, 20);
            this._SearchMethodComboBox.TabIndex = 3;
            // 
            // _SearchMethodLabel
            // 
            this._SearchMethodLabel.AutoSize = true;
            this._SearchMethodLabel.Location = new System.Drawing.Point(12, 47);
            this._SearchMethodLabel.Name = "_SearchMethodLabel";
            this._SearchMethodLabel.Size = new System.Drawing.Size(70, 12);
            this._SearchMethodLabel.TabIndex = 2;
            this._SearchMethodLabel.Text = "検索方法(&M)";
            // 
            // _DistinguishCheckBox
            // 
            this._DistinguishCheckBox.AutoSize = true;
            this._DistinguishCheckBox.Location = new System.Drawing.Point(12, 125);
            this._DistinguishCheckBox.Name = "_DistinguishCheckBox";
            this._DistinguishCheckBox.Size = new System.Drawing.Size(170, 16);
            this._DistinguishCheckBox.TabIndex = 6;
            this._DistinguishCheckBox.Text = "大文字/小文字を区別する(&D)";
            this._DistinguishCheckBox.UseVisualStyleBackColor = true;
            // 
            // SearchForm
            // 
            this.AcceptButton = this._SearchButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._CloseButton;
            this.ClientSize = new System.Drawing.Size(441, 171);
            this.ControlBox = false;
            this.Controls.Add(this._DistinguishCheckBox);
            this.Controls.Add(this._SearchMethodLabel);
            this.Controls.Add(this._SearchMethodComboBox);
            this.Controls.Add(this._SearchTextLabel);
            this.Controls.Add(this._SearchTextBox);
            this.Controls.Add(this._SearchAreaLabel);
            this.Controls.Add(this._SearchAreaComboBox);
            this.Controls.Add(this._SearchButton);
            this.Controls.Add(this._CloseButton);
            this.Name = "SearchForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "SearchForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button _CloseButton;
        private System.Windows.Forms.Button _SearchButton;
        private System.Windows.Forms.ComboBox _SearchAreaComboBox;
        private System.Windows.Forms.Label _SearchAreaLabel;
        private System.Windows.Forms.TextBox _SearchTextBox;
        private System.Windows.Forms.Label _SearchTextLabel;
        private System.Windows.Forms.ComboBox _SearchMethodComboBox;
        private System.Windows.Forms.Label _SearchMethodLabel;
        private System.Windows.Forms.CheckBox _DistinguishCheckBox;
    }
}
