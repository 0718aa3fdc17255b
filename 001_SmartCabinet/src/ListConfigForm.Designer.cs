using System.Collections.Generic;

namespace SmartCabinet
{
	partial class ListConfigForm
	{
		#region プロパティ
		public List<string> List
		{
			get
			{
				return _list;
			}
			set
			{
				_list = value;
				RefleshList();
			}
		}
		public string ListLabelText
		{
			get
			{
				return _ListLabel.Text;
			}
			set
			{
				_ListLabel.Text = value;
			}
		}
		public string AddLabelText
		{
			get
			{
				return _AddLabel.Text;
			}
			set
			{
				_AddLabel.Text = value;
			}
		}
		#endregion
		#region メソッド
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を、破棄しない場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent()
		{
			this._OKButton = new System.Windows.Forms.Button();
			this._CancelButton = new System.Windows.Forms.Button();
			this._ListLabel = new System.Windows.Forms.Label();
			this._AddTextBox = new System.Windows.Forms.TextBox();
			this._AddLabel = new System.Windows.Forms.Label();
			this._AddButton = new System.Windows.Forms.Button();
			this._ListTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this._ListPanel = new System.Windows.Forms.Panel();
			_ListPanel.SuspendLayout();
			SuspendLayout();
			// 
			// _OKButton
			// 
			this._OKButton.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this._OKButton.Location = new System.Drawing.Point(174, 238);
			this._OKButton.Name = "_OKButton";
			this._OKButton.Size = new System.Drawing.Size(75, 23);
			this._OKButton.TabIndex = 3;
			this._OKButton.Text = "OK";
			this._OKButton.UseVisualStyleBackColor = true;
			this._OKButton.Click += _OKButton_Click;
			// 
			// _CancelButton
			// 
			this._CancelButton.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this._CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this._CancelButton.Location = new System.Drawing.Point(255, 238);
			this._CancelButton.Name = "_CancelButton";
			this._CancelButton.Size = new System.Drawing.Size(75, 23);
			this._CancelButton.TabIndex = 4;
			this._CancelButton.Text = "キャンセル";
			this._CancelButton.UseVisualStyleBackColor = true;
			// 
			// _ListLabel
			// 
			this._ListLabel.AutoSize = true;
			this._ListLabel.Location = new System.Drawing.Point(12, 9);
			this._ListLabel.Name = "_ListLabel";
			this._ListLabel.Size = new System.Drawing.Size(63, 12);
			this._ListLabel.TabIndex = 3;
			this._ListLabel.Text = "現在のリスト";
			// 
			// _AddTextBox
			// 
			this._AddTextBox.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this._AddTextBox.Location = new System.Drawing.Point(12, 194);
			this._AddTextBox.Name = "_AddTextBox";
			this._AddTextBox.Size = new System.Drawing.Size(237, 19);
			this._AddTextBox.TabIndex = 1;
			// 
			// _AddLabel
			// 
			this._AddLabel.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this._AddLabel.AutoSize = true;
			this._AddLabel.Location = new System.Drawing.Point(12, 179);
			this._AddLabel.Name = "_AddLabel";
			this._AddLabel.Size = new System.Drawing.Size(274, 12);
			this._AddLabel.TabIndex = 0;
			this._AddLabel.Text = "追加する項目(&I) (スペースで区切ることで複数追加可能)";
			// 
			// _AddButton
			// 
			this._AddButton.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this._AddButton.Location = new System.Drawing.Point(255, 192);
			this._AddButton.Name = "_AddButton";
			this._AddButton.Size = new System.Drawing.Size(75, 23);
			this._AddButton.TabIndex = 2;
			this._AddButton.Text = "追加(&A)";
			this._AddButton.UseVisualStyleBackColor = true;
			this._AddButton.Click += _AddButton_Click;
			// 
			// _ListTableLayoutPanel
			// 
			this._ListTableLayoutPanel.AutoScroll = true;
			this._ListTableLayoutPanel.BackColor = System.Drawing.SystemColors.Window;
			this._ListTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
			this._ListTableLayoutPanel.ColumnCount = 2;
			this._ListTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this._ListTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 52F));
			this._ListTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._ListTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this._ListTableLayoutPanel.Name = "_ListTableLayoutPanel";
			this._ListTableLayoutPanel.RowCount = 1;
			this._ListTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._ListTableLayoutPanel.Size = new System.Drawing.Size(314, 139);
			this._ListTableLayoutPanel.TabIndex = 9;
			// 
			// _ListPanel
			// 
			this._ListPanel.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this._ListPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this._ListPanel.Controls.Add(this._ListTableLayoutPanel);
			this._ListPanel.Location = new System.Drawing.Point(12, 24);
			this._ListPanel.Name = "_ListPanel";
			this._ListPanel.Size = new System.Drawing.Size(318, 143);
			this._ListPanel.TabIndex = 10;
			// 
			// ListConfigForm
			// 
			this.AcceptButton = this._AddButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this._CancelButton;
			this.ClientSize = new System.Drawing.Size(342, 273);
			this.ControlBox = false;
			this.Controls.Add(this._ListLabel);
			this.Controls.Add(this._ListPanel);
			this.Controls.Add(this._AddButton);
			this.Controls.Add(this._AddTextBox);
			this.Controls.Add(this._AddLabel);
			this.Controls.Add(this._CancelButton);
			this.Controls.Add(this._OKButton);
			this.Name = "ListConfigForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "ListConfigForm";
			_ListPanel.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();

		}
		#endregion
		#region フィールド
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button _OKButton;
		private System.Windows.Forms.Button _CancelButton;
		private System.Windows.Forms.Label _ListLabel;
		private System.Windows.Forms.TextBox _AddTextBox;
		private System.Windows.Forms.Label _AddLabel;
		private System.Windows.Forms.Button _AddButton;
		private System.Windows.Forms.TableLayoutPanel _ListTableLayoutPanel;
		private System.Windows.Forms.Panel _ListPanel;
		#endregion
	}
}
