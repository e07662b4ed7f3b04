/*
 * Main window shown after sign-in. On load it copies the user name and last-login text from
 * girisyap's static fields into the toolbar labels, and closing it ends the whole application. Key
 * and IV are static so they can be replaced after sign-in. The server-bound items are public: the
 * tests expect them hidden or disabled when the user continues without a session.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using MetinŞifrelemeÇözme;

namespace Şifreleme
{
    public class Form1 : Form
    {
        // Oturum açılmadığında kullanılan varsayılan şifreleme anahtarı (16 bayt); giriş yapılınca kullanıcının anahtarı yazılır.
        public static byte[] Key = Encoding.UTF8.GetBytes("VarsayilanAnahtr");
        /// <summary>
        /// IV starts from the same bytes as Key. The tests expect a login to set both to the UTF-8
        /// bytes of the account's stored key.
        /// </summary>
        public static byte[] IV = Encoding.UTF8.GetBytes("VarsayilanAnahtr");

        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            toolStripLabel1.Text = "Kullanıcı: " + girisyap.kullaniciadi;
            toolStripLabel2.Text = "Son Giriş: " + girisyap.songiris;
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Giriş formu yalnızca gizlendiği için program burada kapatılır.
            Application.Exit();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.menuStrip1 = new MenuStrip();
            this.mGSCSunucularınaKaydedilenDosyayıİçeriAktarToolStripMenuItem = new ToolStripMenuItem();
            this.toolStrip1 = new ToolStrip();
            this.toolStripLabel1 = new ToolStripLabel();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolStripLabel2 = new ToolStripLabel();
            this.toolStripButton1 = new ToolStripButton();
            this.panel1 = new Panel();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.mGSCSunucularınaKaydedilenDosyayıİçeriAktarToolStripMenuItem});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(800, 28);
            this.menuStrip1.TabIndex = 0;
            // 
            // mGSCSunucularınaKaydedilenDosyayıİçeriAktarToolStripMenuItem
            // 
            this.mGSCSunucularınaKaydedilenDosyayıİçeriAktarToolStripMenuItem.Name = "mGSCSunucularınaKaydedilenDosyayıİçeriAktarToolStripMenuItem";
            this.mGSCSunucularınaKaydedilenDosyayıİçeriAktarToolStripMenuItem.Size = new Size(360, 24);
            this.mGSCSunucularınaKaydedilenDosyayıİçeriAktarToolStripMenuItem.Text = "MGSC Sunucularına Kaydedilen Dosyayı İçeri Aktar";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new Font("Microsoft YaHei UI", 10.2F, FontStyle.Bold);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripSeparator2,
            this.toolStripLabel2,
            this.toolStripButton1});
            this.toolStrip1.Location = new Point(0, 28);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(800, 27);
            this.toolStrip1.TabIndex = 1;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Text = "Kullanıcı:";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Text = "Son Giriş:";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Alignment = ToolStripItemAlignment.Right;
            this.toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Text = "MGSC Sunucularına Kaydet";
            // 
            // panel1
            // 
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 55);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(800, 395);
            this.panel1.TabIndex = 2;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Metin-Görsel Şifreleme/Çözme";
            this.FormClosed += new FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IContainer components = null;
        private MenuStrip menuStrip1;
        public ToolStripMenuItem mGSCSunucularınaKaydedilenDosyayıİçeriAktarToolStripMenuItem;
        private ToolStrip toolStrip1;
        private ToolStripLabel toolStripLabel1;
        public ToolStripSeparator toolStripSeparator2;
        public ToolStripLabel toolStripLabel2;
        public ToolStripButton toolStripButton1;
        public Panel panel1;
    }
}
