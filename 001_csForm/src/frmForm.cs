/*
 * Shows a window that opens a new copy of itself each time a mouse button is released over the
 * form or its caption label, and closes those copies when it closes. Each click grows the child
 * array by one and shows the new form with a numbered title. On close, the form walks the array up
 * to the counter. Children are the same class, so they can open and close their own children.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace csForm
{
	/// <summary>
	/// frmForm クラスの概要説明です。
	/// </summary>
	public class frmForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;
		internal System.Windows.Forms.Label lblCaption;
		/// <summary>
		/// Null until the first click; after each click its length equals mintFrmCnt.
		/// </summary>
		private frmForm[] mactlFrm;	// フォームで生成されたフォームを格納する配列
		private int mintFrmCnt;		// フォームに生成されたフォームカウンタ

		public frmForm()
		{
			// Windows フォーム デザイナ サポートに必要です。
			InitializeComponent();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないようにしてください。
		/// </summary>
		private void InitializeComponent()
		{
			this.lblCaption = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblCaption
			// 
			this.lblCaption.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblCaption.Location = new System.Drawing.Point(0, 0);
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.Size = new System.Drawing.Size(292, 16);
			this.lblCaption.TabIndex = 1;
			this.lblCaption.Text = "クリックするとフォームを作成します。";
			this.lblCaption.MouseUp += new System.Windows.Forms.MouseEventHandler(this.subMouseUp);
			// 
			// frmForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.Controls.Add(this.lblCaption);
			this.Name = "frmForm";
			this.Text = "C# Form";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmForm_Closing);
			this.Load += new System.EventHandler(this.frmForm_Load);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.subMouseUp);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new frmForm());
		}

		//////////////////////////////////////////////////////////
		// メソッドインデクス
		//////////////////////////////////////////////////////////
		// frmForm_Load()			'フォームのロードが完了した時に呼び出されます。
		// subMouseUp()				'マウスボタンが離された時に呼び出されます。
		// frmForm_Closing()		'このフォームが閉じられた時に呼び出されます。


		//////////////////////////////////////////////////////////
		// フォームが表示された時
		//////////////////////////////////////////////////////////
		private void frmForm_Load(object sender, System.EventArgs e)
		{
			mintFrmCnt = 0;

		}

		//////////////////////////////////////////////////////////
		// クリックされた時の処理
		//////////////////////////////////////////////////////////
		private void subMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// クリックされたらフォームを生成
			frmForm[] tmpfrm = new frmForm[mintFrmCnt + 1];

			// On the first click mactlFrm is still null, so the copy is skipped; with two
			// children, slots 0 and 1 are copied into a three-slot array.
			if (mintFrmCnt > 0)
			{
				mactlFrm.CopyTo(tmpfrm, 0);
			}
			mactlFrm = tmpfrm;

			mactlFrm[mintFrmCnt] = new frmForm();
			// With two children already open under "C# Form", the new one is titled "C# Form - 3".
			mactlFrm[mintFrmCnt].Text = this.Text + " - " + (mintFrmCnt + 1).ToString();
			mactlFrm[mintFrmCnt].Show();
			mintFrmCnt++;

		}


		//////////////////////////////////////////////////////////
		// フォームが閉じられた時
		//////////////////////////////////////////////////////////
		private void frmForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// 生成したフォームを全て閉じる。
			for ( int i = 0; i <= mintFrmCnt-1; i ++)
			{
				// Closing a child raises that child's own Closing handler, which closes its
				// children in turn.
				mactlFrm[i].Close();
			}

		}
	}
}
