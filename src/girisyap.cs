/*
 * A login window checks a typed user name or e-mail and password against the kullanicilar table in
 * MySQL. On success it loads that account's anahtar text into Form1.Key and Form1.IV, records the
 * login time and opens Form1. When the window is first shown, it compares the assembly version
 * with the value in the version table and then offers an external updater, disables the window or
 * exits. Side links open registration, password reset, support, or Form1 without a session, and
 * each path closes the shared static connection before hiding this window.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Şifreleme;
using System.IO;
using System.Diagnostics;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Policy;
using System.Reflection;

namespace MetinŞifrelemeÇözme
{
    public class girisyap : Form
    {
        /// <summary>
        /// Public and static; handlers open it only when its State reads "Closed", and most
        /// navigation paths close it before leaving this form.
        /// </summary>
        public static MySqlConnection baglanti = new MySqlConnection("Server=db.example;Database=app_db;Uid=app_user;Pwd=YOUR_DB_PASSWORD;charset=utf8mb4;Connection Timeout=99999999;Default Command Timeout=99999999;Pooling=true;Max Pool Size=100;");
        /// <summary>
        /// After a successful login this holds the account's kullanici value even when an e-mail
        /// was typed; the no-session path sets it to "Oturum Açılmadı".
        /// </summary>
        public static string kullaniciadi = "";
        public static bool oturum;
        /// <summary>
        /// Holds the previous login time, read before giris overwrites it in the table.
        /// </summary>
        public static string songiris;
        public static string parola;
        public static string version;
        private Button button4;
        private Label label1;
        private LinkLabel linkLabel1;
        private LinkLabel linkLabel2;
        private LinkLabel linkLabel3;
        private TextBox textBox1;
        private TextBox textBox2;
        private CheckBox checkBox1;
        private LinkLabel linkLabel4;
        private Label label2;
        string anahtar = "";
        bool varmi = false;
        /// <summary>
        /// Always null, so Convert.ToChar(none) gives '\0', which makes a TextBox show its text
        /// unmasked.
        /// </summary>
        char? none = null;
        /// <summary>
        /// The updater executable plus the three paths handed to it as quoted arguments: the zip
        /// file, the startup folder and this executable.
        /// </summary>
        string updaterPath = Path.Combine(Application.StartupPath, "MSC_Güncelleyici.exe");
        string sourcePath = Path.Combine(Application.StartupPath, "mscupdatefiles.zip");
        string destinationPath2 = Application.StartupPath;
        string mainAppPath = Application.ExecutablePath;
        private IContainer components = null;
        public girisyap()
        {
            InitializeComponent();
        }
        //uygulama versiyonu çekme
        private string GetApplicationVersion()
        {
            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            return version.ToString();
        }
        private void girisyap_Load(object sender, EventArgs e)
        {
        }
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            baglanti.Close();
            kayit dd = new kayit();
            this.Hide();
            dd.Show();
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The state is compared by its enum name as a string, so "Open" means exactly
            // ConnectionState.Open.
            if(baglanti.State.ToString() == "Open")
            {
                baglanti.Close();
            }
            sifirla dd = new sifirla();
            this.Hide();
            dd.Show();
        }

        private void linkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Continues only on Yes; No leaves the login form as it is.
            DialogResult oturumSil = MessageBox.Show("Oturum Açmadan Devam Ederseniz Varsayılan Şifreleme Anahtarı Kullanılacak Yani Bu Programa Sahip Herkes Şifrelenmiş Dosyalarınızı Açabilecek Ayrıca Şifrelediğiniz Dosyaları Tekrar Açamayabilirsiniz.", "Oturum Açmadan Devam Et", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (oturumSil == DialogResult.Yes)
            {



                baglanti.Close();
                kullaniciadi = "Oturum Açılmadı";
                oturum = false;
                Form1 dd = new Form1();
                this.Hide();
                dd.Show();
                // Form1 is opened without a session, so its server-related toolbar items, menu
                // entry and panel1 are hidden or disabled here.
                dd.toolStripButton1.Enabled = false;
                dd.toolStripButton1.Visible = false;
                dd.toolStripSeparator2.Enabled = false;
                dd.toolStripSeparator2.Visible = false;
                dd.toolStripLabel2.Visible = false;
                dd.mGSCSunucularınaKaydedilenDosyayıİçeriAktarToolStripMenuItem.Visible = false;
                dd.mGSCSunucularınaKaydedilenDosyayıİçeriAktarToolStripMenuItem.Enabled = false;
                dd.panel1.Enabled = false;
            }
        }
        void giris()
        {
            kullaniciadi = textBox1.Text.ToLower().Trim();
            parola = textBox2.Text.Trim();
            if (baglanti.State.ToString() == "Closed")
            {
                baglanti.Open();
            }
            // One query accepts either the user name or the e-mail in the same parameter.
            MySqlCommand sql = new MySqlCommand("SELECT * from kullanicilar WHERE (kullanici = @kullaniciadi OR mail = @kullaniciadi) AND parola = @parola", baglanti);
            sql.Parameters.AddWithValue("@kullaniciadi", kullaniciadi);
            sql.Parameters.AddWithValue("@parola", parola);
            MySqlDataReader oku = sql.ExecuteReader();
            varmi = false;

            while (oku.Read())
            {
                // Rows are checked again with ordinal C# equality on trimmed values, so a stored
                // "Ali" does not match the lowered input "ali" even if the database returned that
                // row.
                if ((kullaniciadi == oku["kullanici"].ToString().Trim() && parola == oku["parola"].ToString().Trim()) || (kullaniciadi == oku["mail"].ToString().Trim() && parola == oku["parola"].ToString().Trim()))
                {
                    varmi = true;
                    break;
                }
                else
                {
                    varmi = false;
                }
            }

            // The reader has to be closed before the next command runs on the same connection.
            oku.Close();


            if (varmi == true)
            {

                //anahtarı almak için arama yaparken kullaniciadiın kullanicilar sütunundamı yoksa maillerdemi olduğunu burada buluyoruz.
                sql = new MySqlCommand("SELECT anahtar FROM kullanicilar WHERE kullanici = @kullaniciadi", baglanti);
                sql.Parameters.AddWithValue("@kullaniciadi", kullaniciadi);
                // ExecuteScalar gives null when no row has this kullanici, which means the input
                // was an e-mail.
                object result = sql.ExecuteScalar();
                if (result != null)
                {
                    anahtar = result.ToString().Trim();
                }
                else
                {

                    // E-mail path: the key is read by mail, then kullaniciadi is replaced by the
                    // account's user name, so the later queries by kullanici find the row.
                    sql = new MySqlCommand("SELECT anahtar FROM kullanicilar WHERE mail = @kullaniciadi", baglanti);
                    sql.Parameters.AddWithValue("@kullaniciadi", kullaniciadi);
                    result = sql.ExecuteScalar();
                    anahtar = result.ToString().Trim();

                    sql = new MySqlCommand("SELECT kullanici FROM kullanicilar WHERE mail = @kullaniciadi", baglanti);
                    sql.Parameters.AddWithValue("@kullaniciadi", kullaniciadi);
                    result = sql.ExecuteScalar();
                    kullaniciadi = result.ToString().Trim();
                }


                // Key and IV both receive the UTF-8 bytes of the same anahtar string, so their
                // length is that string's byte count.
                Form1.Key = System.Text.Encoding.UTF8.GetBytes(anahtar);
                Form1.IV = System.Text.Encoding.UTF8.GetBytes(anahtar);

                //son giriş yapılan zamanı alındı
                sql = new MySqlCommand("SELECT songiris FROM kullanicilar WHERE kullanici = @kullaniciadi", baglanti);
                sql.Parameters.AddWithValue("@kullaniciadi", kullaniciadi);
                result = sql.ExecuteScalar();
                songiris = result.ToString();





                //son girişin tutulması
                string tarih = DateTime.Now.ToString("dd.MM.yyyy");
                // The stored value is the day.month.year date and 24-hour time joined by a space.
                string saat = DateTime.Now.ToString("HH:mm:ss");
                string tarihsaat = tarih + " " + saat;
                sql = new MySqlCommand("UPDATE kullanicilar SET songiris=@p1 WHERE kullanici=@kullanici", baglanti);
                sql.Parameters.AddWithValue("@kullanici", kullaniciadi);
                sql.Parameters.AddWithValue("@p1", tarihsaat);
                sql.ExecuteNonQuery();
                baglanti.Close();

                oturum = true;

                // Already closed by the line above, so this check normally does nothing.
                if (baglanti.State.ToString() == "Open")
                {
                    baglanti.Close();
                }

                //giriş yapıldıktan sonra programın hangi formda başlayacağı burada belirlenir
                Form1 DD = new Form1();
                this.Hide();
                DD.Show();
            }

            else
            {
                // An unknown account and a wrong password produce the same message.
                MessageBox.Show("Kullanıcı Adı veya Şifre Yanlış.", "Metin-Görsel Şifreleme/Çözme", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        private void button4_Click(object sender, EventArgs e)
        {
            giris();
        }

        /// <summary>
        /// The login form is only hidden when other forms open, so closing it ends the whole
        /// process by running taskkill /F on its own PID.
        /// </summary>
        private void girisyap_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Uygulamanın PID'sini al
            int currentPID = Process.GetCurrentProcess().Id;

            // Komut satırı işlemi başlat ve uygulamayı zorla kapat
            ProcessStartInfo startInfo = new ProcessStartInfo
            {
                FileName = "taskkill",
                Arguments = string.Format("/PID {0} /F", currentPID),
                CreateNoWindow = true,
                UseShellExecute = false
            };
            Process.Start(startInfo);
        }

        private void textBox1_Enter(object sender, EventArgs e)
        {
            // The placeholder text is cleared on focus so the user types into an empty box.
            if (textBox1.Text == "Kullanıcı Adı veya E-Mail")
            {
                textBox1.Text = "";
            }
        }

        private void textBox1_Leave(object sender, EventArgs e)
        {
            if (textBox1.Text == "")
            {
                // Restores the placeholder when the box is left empty.
                textBox1.Text = "Kullanıcı Adı veya E-Mail";
            }
        }

        private void textBox2_Enter(object sender, EventArgs e)
        {
            if (textBox2.Text == "Parola")
            {
                textBox2.Text = "";
                // Masking starts only once the placeholder has been removed.
                textBox2.PasswordChar = '*';
            }
        }

        private void textBox2_Leave(object sender, EventArgs e)
        {
            if (textBox2.Text == "")
            {
                textBox2.Text = "Parola";
                // The placeholder is shown unmasked through the '\0' from none.
                textBox2.PasswordChar = Convert.ToChar(none);
            }
        }

        private void girisyap_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Masks only when "show password" is off and the box holds real input, not the
            // placeholder.
            if (checkBox1.Checked == false && textBox2.Text != "Parola")
            {
                textBox2.PasswordChar = '*';
            }
            else
            {
                textBox2.PasswordChar = Convert.ToChar(none);
            }
        }

        private void girisyap_Shown(object sender, EventArgs e)
        {
            if (baglanti.State.ToString() == "Closed")
            {
                baglanti.Open();
            }
            version = GetApplicationVersion();
            label2.Text = "Sürüm: " + version;
            MySqlCommand sql = new MySqlCommand("SELECT version FROM version", baglanti);
            // Reads the first value of the version table's query result; a null result skips the
            // whole check.
            sql.Parameters.AddWithValue("@version", version);
            object result = sql.ExecuteScalar();
            if (result != null)
            {
                Version firstVersion = new Version(version);
                Version displayedVersion = new Version(result.ToString().Trim());

                int compareResult = firstVersion.CompareTo(displayedVersion);
                if (compareResult < 0)
                {
                    DialogResult dada = MessageBox.Show("Programın Yeni Bir Sürümü Var Güncellemek İstermisiniz.", "Yeni Sürüm Mevcut", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dada == DialogResult.Yes)
                    {

                        string arguments = "\"" + sourcePath + "\" \"" + destinationPath2 + "\" \"" + mainAppPath + "\"";

                        // Yeni işlem için ProcessStartInfo oluşturun
                        ProcessStartInfo startInfo2 = new ProcessStartInfo
                        {
                            FileName = updaterPath,
                            Arguments = arguments,
                            Verb = "runas", // Yönetici olarak çalıştırmayı sağlar
                            UseShellExecute = true // Yönetici izni için true olmalı
                        };

                        // UAC izni isteyen işlemi başlatın
                        try
                        {
                            Process.Start(startInfo2);
                            Application.Exit(); // Bu programı kapat
                        }
                        catch
                        {
                            MessageBox.Show("Güncelleyici Program: MSC_Güncelleyici.exe İçin Yönetici İzni Sağlanamadı.", "Yönetici İzni Sağlanamadı", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            // Every control is disabled recursively, then only the support link
                            // and the two labels are re-enabled, so support stays reachable.
                            SetControlsEnabled(this, false);
                            linkLabel4.Enabled = true;
                            label2.Enabled = true;
                            label1.Enabled = true;
                        }
                    }
                    else if (dada == DialogResult.No)
                    {
                        if (baglanti.State.ToString() == "Open")
                        {
                            baglanti.Close();
                        }
                        SetControlsEnabled(this, false);
                        linkLabel4.Enabled = true;
                        label2.Enabled = true;
                        label1.Enabled = true;
                    }
                }
                else if (compareResult > 0)
                {
                    // A local version newer than the server's stops the program.
                    MessageBox.Show("Program, Geliştirici Tarafından Geçici veya Kalıcı Olarak Kullanım Dışı Bırakıldı.", "Metin-Görsel Şifreleme/Çözme", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Application.Exit();
                }
            }
        }
        void SetControlsEnabled(Control control, bool enabled)
        {
            // Walks the tree depth-first, setting each child before descending into its own
            // children.
            foreach (Control childControl in control.Controls)
            {
                childControl.Enabled = enabled;

                if (childControl.Controls.Count > 0)
                {
                    SetControlsEnabled(childControl, enabled);
                }
            }
        }
        private void textBox2_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the password box logs in the same way as the button.
            if (e.KeyCode == Keys.Enter)
            {
                giris();
            }
        }

        private void girisyap_Load_1(object sender, EventArgs e)
        {

        }

        private void linkLabel4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (baglanti.State.ToString() == "Open")
            {
                baglanti.Close();
            }
            destek rt = new destek();
            // The static flag on destek is set before its window is shown.
            destek.basa = true;
            rt.Show();
            this.Hide();
        }

        private void textBox2_TextChanged(object sender, EventArgs e)
        {
            // textBox2_Enter can set '*' after clearing the text while "show password" is checked;
            // the next keystroke lands here and removes the mask again.
            if (checkBox1.Checked == true && textBox2.PasswordChar == '*')
            {
                textBox2.PasswordChar = Convert.ToChar(none);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer components as well as the form's own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: places the controls, sets the placeholder texts that the Enter and
        /// Leave handlers compare against, and wires the click, key, focus, Shown and FormClosing
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(girisyap));
            this.button4 = new Button();
            this.label1 = new Label();
            this.linkLabel1 = new LinkLabel();
            this.linkLabel2 = new LinkLabel();
            this.linkLabel3 = new LinkLabel();
            this.textBox1 = new TextBox();
            this.textBox2 = new TextBox();
            this.checkBox1 = new CheckBox();
            this.linkLabel4 = new LinkLabel();
            this.label2 = new Label();
            this.SuspendLayout();
            // 
            // button4
            // 
            this.button4.Font = new Font("Microsoft YaHei UI", 13.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.button4.ForeColor = Color.Black;
            this.button4.Location = new Point(123, 274);
            this.button4.Name = "button4";
            this.button4.Size = new Size(147, 56);
            this.button4.TabIndex = 0;
            this.button4.Text = "Giriş Yap";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new EventHandler(this.button4_Click);
            // 
            // label1
            // 
            this.label1.Font = new Font("Microsoft YaHei UI", 19.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.label1.Location = new Point(1, 21);
            this.label1.Name = "label1";
            this.label1.Size = new Size(421, 44);
            this.label1.TabIndex = 17;
            this.label1.Text = "Giriş Yap";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // linkLabel1
            // 
            this.linkLabel1.Font = new Font("Microsoft YaHei UI", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.linkLabel1.LinkColor = Color.FromArgb(0, 192, 0);
            this.linkLabel1.Location = new Point(23, 229);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new Size(95, 28);
            this.linkLabel1.TabIndex = 18;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Kayıt Ol";
            this.linkLabel1.TextAlign = ContentAlignment.MiddleLeft;
            this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // linkLabel2
            // 
            this.linkLabel2.BackColor = Color.Transparent;
            this.linkLabel2.Font = new Font("Microsoft YaHei UI", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.linkLabel2.LinkColor = Color.Red;
            this.linkLabel2.Location = new Point(160, 187);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new Size(235, 37);
            this.linkLabel2.TabIndex = 19;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "Parolanızımı Unuttunuz";
            this.linkLabel2.TextAlign = ContentAlignment.MiddleRight;
            this.linkLabel2.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // linkLabel3
            // 
            this.linkLabel3.Font = new Font("Microsoft YaHei UI", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.linkLabel3.LinkColor = Color.Red;
            this.linkLabel3.Location = new Point(55, 229);
            this.linkLabel3.Name = "linkLabel3";
            this.linkLabel3.Size = new Size(340, 28);
            this.linkLabel3.TabIndex = 20;
            this.linkLabel3.TabStop = true;
            this.linkLabel3.Text = "Oturum Açmadan Devam Et";
            this.linkLabel3.TextAlign = ContentAlignment.MiddleRight;
            this.linkLabel3.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel3_LinkClicked);
            // 
            // textBox1
            // 
            this.textBox1.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Bold);
            this.textBox1.Location = new Point(27, 94);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(368, 33);
            this.textBox1.TabIndex = 21;
            this.textBox1.Text = "Kullanıcı Adı veya E-Mail";
            this.textBox1.TextChanged += new EventHandler(this.textBox1_TextChanged);
            this.textBox1.Enter += new EventHandler(this.textBox1_Enter);
            this.textBox1.Leave += new EventHandler(this.textBox1_Leave);
            // 
            // textBox2
            // 
            this.textBox2.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Bold);
            this.textBox2.Location = new Point(27, 146);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(368, 33);
            this.textBox2.TabIndex = 22;
            this.textBox2.Text = "Parola";
            this.textBox2.TextChanged += new EventHandler(this.textBox2_TextChanged);
            this.textBox2.Enter += new EventHandler(this.textBox2_Enter);
            this.textBox2.KeyDown += new KeyEventHandler(this.textBox2_KeyDown);
            this.textBox2.Leave += new EventHandler(this.textBox2_Leave);
            // 
            // checkBox1
            // 
            this.checkBox1.Font = new Font("Microsoft YaHei UI", 7.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.checkBox1.Location = new Point(27, 191);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(149, 30);
            this.checkBox1.TabIndex = 23;
            this.checkBox1.Text = "Parolayı Göster";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);
            // 
            // linkLabel4
            // 
            this.linkLabel4.AutoSize = true;
            this.linkLabel4.Font = new Font("Microsoft YaHei UI", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.linkLabel4.LinkColor = Color.Gold;
            this.linkLabel4.Location = new Point(12, 351);
            this.linkLabel4.Name = "linkLabel4";
            this.linkLabel4.Size = new Size(199, 24);
            this.linkLabel4.TabIndex = 24;
            this.linkLabel4.TabStop = true;
            this.linkLabel4.Text = "Sorun Bildir/Destek Al";
            this.linkLabel4.TextAlign = ContentAlignment.MiddleLeft;
            this.linkLabel4.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel4_LinkClicked);
            // 
            // label2
            // 
            this.label2.Font = new Font("Microsoft YaHei UI", 10.2F, FontStyle.Bold);
            this.label2.Location = new Point(128, 351);
            this.label2.Name = "label2";
            this.label2.Size = new Size(282, 28);
            this.label2.TabIndex = 25;
            this.label2.Text = "Sürüm:";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // girisyap
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(422, 388);
            this.Controls.Add(this.linkLabel2);
            this.Controls.Add(this.linkLabel4);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.linkLabel3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "girisyap";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Metin-Görsel Şifreleme/Çözme";
            this.FormClosing += new FormClosingEventHandler(this.girisyap_FormClosing);
            this.Load += new EventHandler(this.girisyap_Load_1);
            this.Shown += new EventHandler(this.girisyap_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
