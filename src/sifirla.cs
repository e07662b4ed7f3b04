/*
 * Password reset window. button1_Click lowercases and trims the user name and mail the same way
 * registration does. It then updates the password of the row whose name and mail both match, using
 * the returned row count to tell success from an unknown pair. It shares girisyap's static
 * connection, opening it when closed and closing it after the update. Closing the form by any
 * route shows a new login window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace MetinŞifrelemeÇözme
{
    public class sifirla : Form
    {
        private MySqlConnection baglanti = girisyap.baglanti;

        public sifirla()
        {
            InitializeComponent();
        }

        private void sifirla_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (baglanti.State.ToString() == "Open")
            {
                baglanti.Close();
            }
            girisyap girisFormu = new girisyap();
            girisFormu.Show();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // giris() ile aynı biçimde: kullanıcı adı ve e-mail küçük harfle, hepsi kırpılarak
            string kullanici = textBox1.Text.ToLower().Trim();
            string mail = textBox2.Text.ToLower().Trim();
            string parola = textBox3.Text.Trim();
            // Blank fields are rejected after trimming, so a new password of only spaces is
            // refused. There is no mail format check here; a malformed mail simply matches no row.
            if (kullanici != "" && mail != "" && parola != "")
            {
                if (baglanti.State.ToString() == "Closed")
                {
                    baglanti.Open();
                }
                // AND requires the name and the mail to belong to the same account. In the tests,
                // one account's name paired with another account's mail changes nothing.
                MySqlCommand komut = new MySqlCommand("UPDATE kullanicilar SET parola=@parola WHERE kullanici=@kullanici AND mail=@mail", baglanti);
                komut.Parameters.AddWithValue("@parola", parola);
                komut.Parameters.AddWithValue("@kullanici", kullanici);
                komut.Parameters.AddWithValue("@mail", mail);
                // The count alone picks the message; zero is reported as a wrong user name or
                // e-mail.
                int degisen = komut.ExecuteNonQuery();
                baglanti.Close();
                if (degisen > 0)
                {
                    MessageBox.Show("Parolanız Değiştirildi, Yeni Parolanızla Giriş Yapabilirsiniz.", "Metin-Görsel Şifreleme/Çözme Parola Sıfırlama", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    girisyap girisFormu = new girisyap();
                    // The form is hidden, not closed, so sifirla_FormClosing does not open a
                    // second login window.
                    this.Hide();
                    girisFormu.Show();
                }
                else
                {
                    MessageBox.Show("Kullanıcı Adı veya E-Mail Yanlış.", "Metin-Görsel Şifreleme/Çözme Parola Sıfırlama", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show("Tüm Bilgileri Eksiksiz Girin.", "Metin-Görsel Şifreleme/Çözme Parola Sıfırlama", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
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
            this.label1 = new Label();
            this.textBox1 = new TextBox();
            this.label2 = new Label();
            this.textBox2 = new TextBox();
            this.label3 = new Label();
            this.textBox3 = new TextBox();
            this.button1 = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Bold);
            this.label1.Location = new Point(23, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(372, 28);
            this.label1.Text = "Kullanıcı Adı";
            // 
            // textBox1
            // 
            this.textBox1.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Bold);
            this.textBox1.Location = new Point(27, 46);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(368, 33);
            this.textBox1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Bold);
            this.label2.Location = new Point(23, 89);
            this.label2.Name = "label2";
            this.label2.Size = new Size(372, 28);
            this.label2.Text = "E-Mail";
            // 
            // textBox2
            // 
            this.textBox2.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Bold);
            this.textBox2.Location = new Point(27, 120);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(368, 33);
            this.textBox2.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Bold);
            this.label3.Location = new Point(23, 163);
            this.label3.Name = "label3";
            this.label3.Size = new Size(372, 28);
            this.label3.Text = "Yeni Parola";
            // 
            // textBox3
            // 
            this.textBox3.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Bold);
            this.textBox3.Location = new Point(27, 194);
            this.textBox3.Name = "textBox3";
            this.textBox3.PasswordChar = '*';
            this.textBox3.Size = new Size(368, 33);
            this.textBox3.TabIndex = 2;
            // 
            // button1
            // 
            this.button1.Font = new Font("Microsoft YaHei UI", 13.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.button1.Location = new Point(96, 246);
            this.button1.Name = "button1";
            this.button1.Size = new Size(230, 56);
            this.button1.TabIndex = 3;
            this.button1.Text = "Parolayı Sıfırla";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // sifirla
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(422, 320);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "sifirla";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Parolayı Sıfırla";
            this.FormClosing += new FormClosingEventHandler(this.sifirla_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IContainer components = null;
        private Label label1;
        private TextBox textBox1;
        private Label label2;
        private TextBox textBox2;
        private Label label3;
        private TextBox textBox3;
        private Button button1;
    }
}
