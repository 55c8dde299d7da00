namespace CiTwitP
{
    partial class SetupUserInfo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetupUserInfo));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbID = new System.Windows.Forms.TextBox();
            this.tbPw = new System.Windows.Forms.TextBox();
            this.btSetup = new System.Windows.Forms.Button();
            this.btEnd = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.lbScreenName = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cbConfirm = new System.Windows.Forms.CheckBox();
            this.cbUrl = new System.Windows.Forms.CheckBox();
            this.cbTitle = new System.Windows.Forms.CheckBox();
            this.cbShowTwitter = new System.Windows.Forms.CheckBox();
            this.ltHashTagCaptit = new System.Windows.Forms.LinkLabel();
            this.CaptitTwitterAc = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(12, 11);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(38, 38);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(69, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "ユーザー名 :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(69, 68);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "パスワード :";
            // 
            // tbID
            // 
            this.tbID.Location = new System.Drawing.Point(136, 41);
            this.tbID.Name = "tbID";
            this.tbID.Size = new System.Drawing.Size(249, 19);
            this.tbID.TabIndex = 4;
            // 
            // tbPw
            // 
            this.tbPw.Location = new System.Drawing.Point(136, 65);
            this.tbPw.Name = "tbPw";
            this.tbPw.PasswordChar = '*';
            this.tbPw.Size = new System.Drawing.Size(249, 19);
            this.tbPw.TabIndex = 5;
            // 
            // btSetup
            // 
            this.btSetup.Location = new System.Drawing.Point(403, 40);
            this.btSetup.Name = "btSetup";
            this.btSetup.Size = new System.Drawing.Size(75, 23);
            this.btSetup.TabIndex = 6;
            this.btSetup.Text = "認証";
            this.btSetup.UseVisualStyleBackColor = true;
            this.btSetup.Click += new System.EventHandler(this.btSetup_Click);
            // 
            // btEnd
            // 
            this.btEnd.Location = new System.Drawing.Point(403, 199);
            this.btEnd.Name = "btEnd";
            this.btEnd.Size = new System.Drawing.Size(75, 23);
            this.btEnd.TabIndex = 7;
            this.btEnd.Text = "閉じる";
            this.btEnd.UseVisualStyleBackColor = true;
            this.btEnd.Click += new System.EventHandler(this.btEnd_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 112);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(188, 12);
            this.label4.TabIndex = 8;
            this.label4.Text = "現在設定されているTwitterユーザー名";
            // 
            // lbScreenName
            // 
            this.lbScreenName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbScreenName.Location = new System.Drawing.Point(204, 107);
            this.lbScreenName.Name = "lbScreenName";
            this.lbScreenName.Size = new System.Drawing.Size(274, 23);
            this.lbScreenName.TabIndex = 9;
            this.lbScreenName.Text = "まだ認証を行っていません";
            this.lbScreenName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(66, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(369, 16);
            this.label6.TabIndex = 10;
            this.label6.Text = "Twitterのユーザー名とパスワードを入力して\"認証ボタン\"を押してください";
            // 
            // cbConfirm
            // 
            this.cbConfirm.AutoSize = true;
            this.cbConfirm.Location = new System.Drawing.Point(12, 185);
            this.cbConfirm.Name = "cbConfirm";
            this.cbConfirm.Size = new System.Drawing.Size(250, 16);
            this.cbConfirm.TabIndex = 11;
            this.cbConfirm.Text = "画像をアップロードする前に確認画面を表示する";
            this.cbConfirm.UseVisualStyleBackColor = true;
            this.cbConfirm.CheckedChanged += new System.EventHandler(this.cbConfirm_CheckedChanged);
            // 
            // cbUrl
            // 
            this.cbUrl.AutoSize = true;
            this.cbUrl.Location = new System.Drawing.Point(12, 143);
            this.cbUrl.Name = "cbUrl";
            this.cbUrl.Size = new System.Drawing.Size(157, 16);
            this.cbUrl.TabIndex = 12;
            this.cbUrl.Text = "つぶやきに短縮URLを含める";
            this.cbUrl.UseVisualStyleBackColor = true;
            this.cbUrl.CheckedChanged += new System.EventHandler(this.cbUrl_CheckedChanged);
            // 
            // cbTitle
            // 
            this.cbTitle.AutoSize = true;
            this.cbTitle.Location = new System.Drawing.Point(12, 164);
            this.cbTitle.Name = "cbTitle";
            this.cbTitle.Size = new System.Drawing.Size(166, 16);
            this.cbTitle.TabIndex = 13;
            this.cbTitle.Text = "つぶやきにﾍﾟｰｼﾞﾀｲﾄﾙを含める";
            this.cbTitle.UseVisualStyleBackColor = true;
            this.cbTitle.CheckedChanged += new System.EventHandler(this.cbTitle_CheckedChanged);
            // 
            // cbShowTwitter
            // 
            this.cbShowTwitter.AutoSize = true;
            this.cbShowTwitter.Location = new System.Drawing.Point(12, 205);
            this.cbShowTwitter.Name = "cbShowTwitter";
            this.cbShowTwitter.Size = new System.Drawing.Size(208, 16);
            this.cbShowTwitter.TabIndex = 14;
            this.cbShowTwitter.Text = "つぶやき後、Twitterのﾍﾟｰｼﾞに移動する";
            this.cbShowTwitter.UseVisualStyleBackColor = true;
            this.cbShowTwitter.CheckedChanged += new System.EventHandler(this.cbShowTwitter_CheckedChanged);
            // 
            // ltHashTagCaptit
            // 
            this.ltHashTagCaptit.AutoSize = true;
            this.ltHashTagCaptit.Location = new System.Drawing.Point(437, 239);
            this.ltHashTagCaptit.Name = "ltHashTagCaptit";
            this.ltHashTagCaptit.Size = new System.Drawing.Size(40, 12);
            this.ltHashTagCaptit.TabIndex = 15;
            this.ltHashTagCaptit.TabStop = true;
            this.ltHashTagCaptit.Text = "#captit";
            this.ltHashTagCaptit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ltHashTagCaptit_LinkClicked);
            // 
            // CaptitTwitterAc
            // 
            this.CaptitTwitterAc.AutoSize = true;
            this.CaptitTwitterAc.Location = new System.Drawing.Point(10, 240);
            this.CaptitTwitterAc.Name = "CaptitTwitterAc";
            this.CaptitTwitterAc.Size = new System.Drawing.Size(149, 12);
            this.CaptitTwitterAc.TabIndex = 16;
            this.CaptitTwitterAc.TabStop = true;
            this.CaptitTwitterAc.Text = "Capture It!のTwitterアカウント";
            this.CaptitTwitterAc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.CaptitTwitterAc_LinkClicked);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(193, 240);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(243, 12);
            this.label1.TabIndex = 17;
            this.label1.Text = "ご意見、ご要望、ご質問はこちらのハッシュタグで ->";
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label5.Location = new System.Drawing.Point(2, 234);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(487, 24);
            this.label5.TabIndex = 18;
            // 
            // SetupUserInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 261);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CaptitTwitterAc);
            this.Controls.Add(this.ltHashTagCaptit);
            this.Controls.Add(this.cbShowTwitter);
            this.Controls.Add(this.cbTitle);
            this.Controls.Add(this.cbUrl);
            this.Controls.Add(this.cbConfirm);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lbScreenName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btEnd);
            this.Controls.Add(this.btSetup);
            this.Controls.Add(this.tbPw);
            this.Controls.Add(this.tbID);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label5);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetupUserInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Capture It! - ｷｬﾌﾟﾁｬ->Tweet設定";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbID;
        private System.Windows.Forms.TextBox tbPw;
        private System.Windows.Forms.Button btSetup;
        private System.Windows.Forms.Button btEnd;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.Label lbScreenName;
        public System.Windows.Forms.CheckBox cbConfirm;
        public System.Windows.Forms.CheckBox cbUrl;
        public System.Windows.Forms.CheckBox cbTitle;
        public System.Windows.Forms.CheckBox cbShowTwitter;
        private System.Windows.Forms.LinkLabel ltHashTagCaptit;
        private System.Windows.Forms.LinkLabel CaptitTwitterAc;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
    }
}
