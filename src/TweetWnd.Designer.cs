namespace CiTwitP
{
    partial class TweetWnd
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

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.pbImage = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lbScreenName = new System.Windows.Forms.Label();
            this.tbTweet = new System.Windows.Forms.TextBox();
            this.cbShowTwitter = new System.Windows.Forms.CheckBox();
            this.btTweet = new System.Windows.Forms.Button();
            this.btEnd = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).BeginInit();
            this.SuspendLayout();
            // 
            // pbImage
            // 
            this.pbImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbImage.Location = new System.Drawing.Point(12, 12);
            this.pbImage.Name = "pbImage";
            this.pbImage.Size = new System.Drawing.Size(136, 136);
            this.pbImage.TabIndex = 0;
            this.pbImage.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(160, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "Twitterユーザー名";
            // 
            // lbScreenName
            // 
            this.lbScreenName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbScreenName.Location = new System.Drawing.Point(160, 28);
            this.lbScreenName.Name = "lbScreenName";
            this.lbScreenName.Size = new System.Drawing.Size(320, 23);
            this.lbScreenName.TabIndex = 2;
            this.lbScreenName.Text = "まだ認証を行っていません";
            this.lbScreenName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbTweet
            // 
            this.tbTweet.Location = new System.Drawing.Point(160, 60);
            this.tbTweet.Multiline = true;
            this.tbTweet.Name = "tbTweet";
            this.tbTweet.Size = new System.Drawing.Size(320, 88);
            this.tbTweet.TabIndex = 3;
            // 
            // cbShowTwitter
            // 
            this.cbShowTwitter.AutoSize = true;
            this.cbShowTwitter.Location = new System.Drawing.Point(12, 160);
            this.cbShowTwitter.Name = "cbShowTwitter";
            this.cbShowTwitter.Size = new System.Drawing.Size(208, 16);
            this.cbShowTwitter.TabIndex = 4;
            this.cbShowTwitter.Text = "つぶやき後、Twitterのﾍﾟｰｼﾞに移動する";
            this.cbShowTwitter.UseVisualStyleBackColor = true;
            this.cbShowTwitter.CheckedChanged += new System.EventHandler(this.cbShowTwitter_CheckedChanged);
            // 
            // btTweet
            // 
            this.btTweet.Location = new System.Drawing.Point(324, 156);
            this.btTweet.Name = "btTweet";
            this.btTweet.Size = new System.Drawing.Size(75, 23);
            this.btTweet.TabIndex = 5;
            this.btTweet.Text = "つぶやく";
            this.btTweet.UseVisualStyleBackColor = true;
            this.btTweet.Click += new System.EventHandler(this.btTweet_Click);
            // 
            // btEnd
            // 
            this.btEnd.Location = new System.Drawing.Point(405, 156);
            this.btEnd.Name = "btEnd";
            this.btEnd.Size = new System.Drawing.Size(75, 23);
            this.btEnd.TabIndex = 6;
            this.btEnd.Text = "閉じる";
            this.btEnd.UseVisualStyleBackColor = true;
            this.btEnd.Click += new System.EventHandler(this.btEnd_Click);
            // 
            // TweetWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 191);
            this.Controls.Add(this.btEnd);
            this.Controls.Add(this.btTweet);
            this.Controls.Add(this.cbShowTwitter);
            this.Controls.Add(this.tbTweet);
            this.Controls.Add(this.lbScreenName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pbImage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TweetWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "つぶやく";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public System.Windows.Forms.PictureBox pbImage;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label lbScreenName;
        private System.Windows.Forms.TextBox tbTweet;
        public System.Windows.Forms.CheckBox cbShowTwitter;
        private System.Windows.Forms.Button btTweet;
        private System.Windows.Forms.Button btEnd;
    }
}
