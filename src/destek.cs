/*
 * Collects a support or problem request (title, description, contact e-mail and request type) and
 * saves it as a row in the MySQL table destek. The form uses the connection object held by
 * girisyap.baglanti. It opens that connection on load and before each insert attempt, and closes
 * it after a successful insert or when the form closes. Submitting checks the inputs in a fixed
 * order and tries the insert up to three times. When the static flag basa is set, a successful
 * submission and closing the form both lead to a new girisyap form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace MetinŞifrelemeÇözme
{
    public class destek : Form
    {
        /// <summary>
        /// When true, both a successful submission and closing the form show a new girisyap form.
        /// Being static, it applies to every destek instance until it is changed.
        /// </summary>
        public static bool basa;
        /// <summary>
        /// Set from the static girisyap.baglanti when the form is constructed, so it is the same
        /// connection object that field held at that moment, and closing it here closes that
        /// object.
        /// </summary>
        private MySqlConnection baglanti = girisyap.baglanti;

        public destek()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hiding the form after a successful submission does not raise this event, which is why
        /// that path shows its own girisyap form.
        /// </summary>
        private void destek_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (baglanti.State.ToString() == "Open")
            {
                baglanti.Close();
            }
            if (basa)
            {
                baglanti.Close();
                girisyap girisFormu = new girisyap();
                girisFormu.Show();
            }
        }

        private void destek_Load(object sender, EventArgs e)
        {
            // Preselects the first of the two request types, so comboBox1.Text is not empty unless
            // the user clears it.
            comboBox1.SelectedIndex = 0;
            if (baglanti.State.ToString() == "Closed")
            {
                baglanti.Open();
            }
        }
        internal static bool IsValidEmail(string email)
        {
            string pattern = @"^[^@\s]+@[^@\s]+\.[^@\s]+$";
            Regex regex = new Regex(pattern);
            return regex.IsMatch(email);
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // The timestamp is saved as text in day.month.year hour:minute:second form, not as a
            // date value.
            string gun = DateTime.Now.ToString("dd.MM.yyyy");
            string saat = DateTime.Now.ToString("HH:mm:ss");
            string tarih = gun + " " + saat;
            string baslik = richTextBox1.Text.Trim();
            string talep = richTextBox2.Text.Trim();
            string iletisim = richTextBox3.Text.Trim();
            string tur = comboBox1.Text.Trim();
            // Checks run in order (all fields filled, title length, e-mail format), and only the
            // first failure is reported.
            if (baslik != "" && talep != "" && iletisim != "" && tur != "")
            {
                // Allows up to 100 characters, the same limit as richTextBox1.MaxLength. A
                // 101-character title shows "(101>100)".
                if (baslik.Length < 101)
                {
                    if (IsValidEmail(iletisim))
                    {
                        int tryCount = 3; // Deneme sayısı
                        int currentTry = 0;
                        while (currentTry < tryCount)
                        {
                            try
                            {
                                if (baglanti.State.ToString() == "Closed")
                                {
                                    baglanti.Open();
                                }
                                // Only the insert is retried; the success message and the return
                                // to the login form run once, after the loop.
                                using (MySqlCommand komut = new MySqlCommand("Insert into destek (baslik, talep, tur, mail, tarih, yanitlandimi) values (@baslik, @talep, @tur, @mail, @tarih, @yanitlandimi)", baglanti))
                                {
                                    komut.Parameters.AddWithValue("@baslik", baslik);
                                    komut.Parameters.AddWithValue("@talep", talep);
                                    komut.Parameters.AddWithValue("@tur", tur);
                                    komut.Parameters.AddWithValue("@mail", iletisim);
                                    komut.Parameters.AddWithValue("@tarih", tarih);
                                    // Sent as the string produced by false.ToString(), not as a
                                    // boolean parameter.
                                    komut.Parameters.AddWithValue("@yanitlandimi", false.ToString());
                                    komut.ExecuteNonQuery();
                                }
                                break;
                            }
                            catch (Exception ex)
                            {
                                // If the first or second attempt fails, the code pauses and loops.
                                // The third failure makes currentTry equal 3 and ends the handler.
                                currentTry++;
                                if (currentTry >= tryCount)
                                {
                                    MessageBox.Show("Talep Oluşturulamadı Hata: " + ex.Message + "\n Daha Sonra Tekrar Deneyin.", "Metin-Görsel Şifreleme/Çözme Talep Oluşturma", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    // After the third failure the error is shown and the form
                                    // stays open with its text, so the user can try again later.
                                    return;
                                }
                                // This runs on the UI thread, so the form is unresponsive while it
                                // sleeps. With three attempts there are at most two pauses, 500 ms
                                // in all.
                                Thread.Sleep(250); // 250 milisaniye beklet
                            }
                        }
                        // Reached only through the break after ExecuteNonQuery succeeds.
                        MessageBox.Show("Destek Talebi Oluşturuldu, En Kısa Sürede E-Mail Adresinize Dönüş Yapılacak", "Metin-Görsel Şifreleme/Çözme Talep Oluşturma", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        baglanti.Close();
                        if (basa)
                        {
                            girisyap girisFormu = new girisyap();
                            this.Hide();
                            girisFormu.Show();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Geçerli Bir E-Mail Adresi Girin.", "Metin-Görsel Şifreleme/Çözme Talep Oluşturma", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show(String.Format("Daha Kısa Bir Başlık Girin. ({0}>100)",baslik.Length), "Metin-Görsel Şifreleme/Çözme Talep Oluşturma", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("Tüm Bilgileri Eksiksiz Girin.", "Metin-Görsel Şifreleme/Çözme Talep Oluşturma", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void richTextBox1_TextChanged(object sender, EventArgs e)
        {
            // Shows the count against MaxLength, for example "45/100". The label turns red from 90
            // characters on and is black at 89 or fewer. Each colour is assigned only when it
            // differs from the current one.
            label5.Text = String.Format("{0}/{1}",richTextBox1.Text.Length,richTextBox1.MaxLength);
            if (richTextBox1.Text.Length > 89)
            {
                if (label5.ForeColor != Color.Red)
                {
                    label5.ForeColor = Color.Red;
                }
            }
            else
            {
                if (label5.ForeColor != Color.Black)
                {
                    label5.ForeColor = Color.Black;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container when called from Dispose(), then lets
            // Form release the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The label5 text "0/100" matches richTextBox1.MaxLength before the
        /// first TextChanged event, and comboBox1 gets the two request types that destek_Load
        /// selects from.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(destek));
            this.richTextBox1 = new RichTextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.richTextBox2 = new RichTextBox();
            this.label3 = new Label();
            this.richTextBox3 = new RichTextBox();
            this.comboBox1 = new ComboBox();
            this.label4 = new Label();
            this.button4 = new Button();
            this.label5 = new Label();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = Color.White;
            this.richTextBox1.BorderStyle = BorderStyle.None;
            this.richTextBox1.Font = new Font("Microsoft YaHei UI", 13.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.richTextBox1.Location = new Point(11, 61);
            this.richTextBox1.MaxLength = 100;
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new Size(549, 67);
            this.richTextBox1.TabIndex = 2;
            this.richTextBox1.Text = "";
            this.richTextBox1.TextChanged += new EventHandler(this.richTextBox1_TextChanged);
            // 
            // label1
            // 
            this.label1.Font = new Font("Microsoft YaHei UI", 16.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.label1.Location = new Point(3, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(408, 44);
            this.label1.TabIndex = 18;
            this.label1.Text = "Başlık (Max 100 Karakter)";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Font = new Font("Microsoft YaHei UI", 16.2F, FontStyle.Bold);
            this.label2.Location = new Point(583, 9);
            this.label2.Name = "label2";
            this.label2.Size = new Size(449, 44);
            this.label2.TabIndex = 20;
            this.label2.Text = "Sorun/Destek Talebi";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // richTextBox2
            // 
            this.richTextBox2.BackColor = Color.White;
            this.richTextBox2.BorderStyle = BorderStyle.None;
            this.richTextBox2.Font = new Font("Microsoft YaHei UI", 13.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.richTextBox2.Location = new Point(591, 61);
            this.richTextBox2.Name = "richTextBox2";
            this.richTextBox2.Size = new Size(513, 220);
            this.richTextBox2.TabIndex = 21;
            this.richTextBox2.Text = "";
            // 
            // label3
            // 
            this.label3.Font = new Font("Microsoft YaHei UI", 16.2F, FontStyle.Bold);
            this.label3.Location = new Point(3, 142);
            this.label3.Name = "label3";
            this.label3.Size = new Size(466, 44);
            this.label3.TabIndex = 22;
            this.label3.Text = "İletişim Adresi (E-Mail)";
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // richTextBox3
            // 
            this.richTextBox3.BackColor = Color.White;
            this.richTextBox3.BorderStyle = BorderStyle.None;
            this.richTextBox3.Font = new Font("Microsoft YaHei UI", 13.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.richTextBox3.Location = new Point(11, 189);
            this.richTextBox3.Name = "richTextBox3";
            this.richTextBox3.Size = new Size(549, 33);
            this.richTextBox3.TabIndex = 23;
            this.richTextBox3.Text = "";
            // 
            // comboBox1
            // 
            this.comboBox1.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "Destek Talebi",
            "Sorun Bildirimi"});
            this.comboBox1.Location = new Point(197, 242);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(196, 35);
            this.comboBox1.TabIndex = 24;
            this.comboBox1.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft YaHei UI", 16.2F, FontStyle.Bold);
            this.label4.Location = new Point(4, 242);
            this.label4.Name = "label4";
            this.label4.Size = new Size(176, 37);
            this.label4.TabIndex = 25;
            this.label4.Text = "Talep Türü:";
            this.label4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // button4
            // 
            this.button4.Font = new Font("Microsoft YaHei UI", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.button4.ForeColor = Color.Black;
            this.button4.Location = new Point(410, 235);
            this.button4.Name = "button4";
            this.button4.Size = new Size(150, 51);
            this.button4.TabIndex = 26;
            this.button4.Text = "Talep Oluştur";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new EventHandler(this.button4_Click);
            // 
            // label5
            // 
            this.label5.Font = new Font("Microsoft YaHei UI", 16.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.label5.Location = new Point(395, 9);
            this.label5.Name = "label5";
            this.label5.Size = new Size(165, 44);
            this.label5.TabIndex = 27;
            this.label5.Text = "0/100";
            this.label5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // destek
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1121, 300);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.richTextBox3);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.richTextBox2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.richTextBox1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "destek";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Sorun Bildir/Destek Talebi Oluştur";
            this.FormClosing += new FormClosingEventHandler(this.destek_FormClosing);
            this.Load += new EventHandler(this.destek_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IContainer components = null;
        private RichTextBox richTextBox1;
        private Label label1;
        private Label label2;
        private RichTextBox richTextBox2;
        private Label label3;
        private RichTextBox richTextBox3;
        private ComboBox comboBox1;
        private Label label4;
        private Button button4;
        private Label label5;
    }
}
