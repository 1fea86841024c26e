/*
 * Hosts a WebBrowser ActiveX control in a form and opens each new-window request in another
 * instance of the same form. On load, a timer runs once and goes to the home page if no URL is
 * loaded yet. Each NewWindow2 event grows the child array by one, shows a new form and hands its
 * browser to the event. When a form closes, it closes the children it created.
 */
namespace csBrowser2
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Timers;

    // 首キットでIEブラウザコントロールを起動する(新規にIEを起動する)
    public class frmBrowser2 : System.Windows.Forms.Form 
    {
        private AxSHDocVw.AxWebBrowser ctlWeb;
        private System.Timers.Timer tmrLoad;
        // フォーム配列と配列の数
        private frmBrowser2[] mactlFrm;
        /// <summary>
        /// mintFrmCnt is also the next free index; the array stays null until the first new window.
        /// </summary>
        private int mintFrmCnt;

     	private System.ComponentModel.Container components = null;
        public frmBrowser2(){
            InitializeComponent();
        }
        protected override void Dispose(bool disposing){
            if(disposing){
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region Windows フォーム デザイナで生成されたコード 
        private void InitializeComponent(){
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmBrowser2));
            this.ctlWeb = new AxSHDocVw.AxWebBrowser();
            this.tmrLoad = new System.Timers.Timer();
            ((System.ComponentModel.ISupportInitialize)(this.ctlWeb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tmrLoad)).BeginInit();
            this.SuspendLayout();
            // 
            // ctlWeb
            // 
            this.ctlWeb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlWeb.Enabled = true;
            this.ctlWeb.Location = new System.Drawing.Point(0, 0);
            this.ctlWeb.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ctlWeb.OcxState")));
            this.ctlWeb.Size = new System.Drawing.Size(292, 266);
            this.ctlWeb.TabIndex = 0;
            this.ctlWeb.NewWindow2 += new AxSHDocVw.DWebBrowserEvents2_NewWindow2EventHandler(this.ctlWeb_NewWindow2);
            // 
            // tmrLoad
            // 
            this.tmrLoad.Interval = 1;
            this.tmrLoad.SynchronizingObject = this;
            this.tmrLoad.Elapsed += new System.Timers.ElapsedEventHandler(this.tmrLoad_Elapsed);
            // 
            // frmBrowser2
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.ctlWeb);
            this.Name = "frmBrowser2";
            this.Text = "C# Browser Sample2";
            this.Load += new System.EventHandler(this.frmBrowser2_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmBrowser2_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.ctlWeb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tmrLoad)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        [STAThread]
        static void Main(){
            Application.Run(new frmBrowser2());
        }
        private void frmBrowser2_Load(object sender, System.EventArgs e){
            this.mintFrmCnt = 0;
            this.tmrLoad.Enabled = true;
        }
        private void tmrLoad_Elapsed(object sender, System.Timers.ElapsedEventArgs e){
            // Turning the timer off first makes it fire only once.
            this.tmrLoad.Enabled = false;
            if (this.ctlWeb.LocationURL.Length == 0)
                this.ctlWeb.GoHome();
        }
        private void frmBrowser2_Closing(object sender, System.ComponentModel.CancelEventArgs e){
            // アプリケーション配下のIEを終了させてフォームを閉じる
            for (int i = 0; i <= (this.mintFrmCnt - 1); i++)
                this.mactlFrm[i].Close();
        }
        private void frmBrowser2_Closing(object sender, System.EventArgs e){
        }
        private void ctlWeb_NewWindow2(object sender, AxSHDocVw.DWebBrowserEvents2_NewWindow2Event e){
            // IEコントロールフォーム配列を拡張
            frmBrowser2[] aformTemp = new frmBrowser2[this.mintFrmCnt + 1];
            // The copy is skipped at count zero because the array is still null then.
            if (this.mintFrmCnt > 0) {
                this.mactlFrm.CopyTo(aformTemp, 0);
            }
            this.mactlFrm = aformTemp;
            this.mactlFrm[this.mintFrmCnt] = new frmBrowser2();
            // The first child of "C# Browser Sample2" is titled "C# Browser Sample2 - 0".
            this.mactlFrm[this.mintFrmCnt].Text = this.Text + " - " + this.mintFrmCnt.ToString();
            this.mactlFrm[this.mintFrmCnt].Show();
            // ターゲットをIE化
            this.mactlFrm[this.mintFrmCnt].ctlWeb.RegisterAsBrowser = true;
            // Passing the child's Application through ppDisp opens the requested window in that
            // child's control.
            e.ppDisp = this.mactlFrm[this.mintFrmCnt].ctlWeb.Application;
            // Incremented last, so every line above uses the new slot's index.
            this.mintFrmCnt++;
        }
    }
}
