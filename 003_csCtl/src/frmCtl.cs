/*
 * Places a new button wherever the mouse is released on the form or its caption label, and shows a
 * button's caption in a message box when it is clicked. The button array and its count grow
 * together, one entry per release.
 */
using System;
using System.Windows.Forms;

namespace csCtl
{
    /// <summary>
    /// frmCtl の概要の説明です。
    /// </summary>
    public class frmCtl : System.Windows.Forms.Form
    {
        internal System.Windows.Forms.Label lblCaption;
        Button[] mactlBtn;
        /// <summary>
        /// Holds the number of buttons created, which is also the array's length and the next free
        /// index.
        /// </summary>
        int mintBtnCnt;

        private System.ComponentModel.Container components = null;

        public frmCtl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.lblCaption = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // lblCaption
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCaption.Location = new System.Drawing.Point(0, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(292, 16);
            this.lblCaption.TabIndex = 1;
            this.lblCaption.Text = "クリックするとボタンを配置できます。";
            this.lblCaption.MouseUp += new System.Windows.Forms.MouseEventHandler(this.subMouseUp);
            // frmCtl
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.lblCaption);
            this.Name = "frmCtl";
            this.Text = "C# Control Create Sample";
            this.Load += new System.EventHandler(this.frmCtl_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.subMouseUp);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main() 
        {
            Application.Run(new frmCtl());
        }

        private void frmCtl_Load(object sender, System.EventArgs e)
        {
            mintBtnCnt = 0;
        }

        private void subMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // 配列の1つ追加（少し特殊な書き方です）
            this.SuspendLayout();
            // Grows the array by one: with two buttons it becomes length 3, the old two are copied
            // in, and the new button goes at index 2.
            Button[] tmpBtn = new Button[mintBtnCnt + 1];
            // Before the first button the array is still null, so the copy is skipped.
            if (mintBtnCnt > 0) {
                mactlBtn.CopyTo(tmpBtn, 0);
            }
            mactlBtn = tmpBtn;

            // コマンドボタンのコントロールを配列として、プロパティを設定し実行時に作成する
            mactlBtn[mintBtnCnt] = new Button();
            // The coordinates are relative to the sender; the label sits at (0,0), so they match
            // the form's coordinates either way.
            mactlBtn[mintBtnCnt].Location = new System.Drawing.Point(e.X, e.Y);     // 呼び出し側による指定が必要
            mactlBtn[mintBtnCnt].Name = "Button" + mintBtnCnt;                       // 名前を自動で付ける
            mactlBtn[mintBtnCnt].Size = new System.Drawing.Size(80, 24);
            mactlBtn[mintBtnCnt].TabIndex = mintBtnCnt + 1;                          // 指定したほうがよい
            mactlBtn[mintBtnCnt].Text = "Button" + mintBtnCnt;
            mactlBtn[mintBtnCnt].Click += new System.EventHandler(subBtnClick);      // ← VBとはとても異なる
            this.Controls.Add(mactlBtn[mintBtnCnt]);

            // Incremented only after the button is stored, so the count keeps matching the array
            // length.
            mintBtnCnt++;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Only attached to the created buttons, so the cast of sender to Button holds.
        /// </summary>
        private void subBtnClick(object sender, System.EventArgs e)
        {
            // ふつうは、より詳しくメッセージを出力する
            MessageBox.Show(((Button) sender).Text, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
