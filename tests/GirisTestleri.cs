/*
 * xUnit tests for the login window girisyap and what it passes to the main window Form1. They seed
 * kullanicilar rows with direct SQL and call private handlers by name. They then check Form1.Key
 * and IV, the girisyap statics, the songiris column and which windows end up visible. One test
 * changes the shared version row and restores it in finally.
 */
using System;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Şifreleme;
using Xunit;
using static MetinŞifrelemeÇözme.Tests.Yardimci;

namespace MetinŞifrelemeÇözme.Tests
{
    public class GirisTestleri
    {
        [Fact]
        public void KullaniciAdiIleGirisAnahtariVeSonGirisiYazar()
        {
            string ad = Yeni();
            // The 16 ASCII characters of the key become exactly 16 UTF-8 bytes in both Key and IV.
            // The songiris value is seeded so the label shown after login can be checked.
            Sql("INSERT INTO kullanicilar (kullanici, parola, mail, anahtar, songiris) VALUES (@p0, 'gizli', @p1, 'ABCDEFGHIJKLMNOP', '01.02.2024 10:00:00')", ad, ad + "@ornek.com");
            // The spaces and upper case typed around the name must be ignored, because login
            // lowercases and trims as registration does.
            girisyap form = Giris(" " + ad.ToUpper() + " ", "gizli");

            Assert.Empty(Mesajlar(() => Cagir(form, "giris")));

            Assert.Equal(Encoding.UTF8.GetBytes("ABCDEFGHIJKLMNOP"), Form1.Key);
            Assert.Equal(Encoding.UTF8.GetBytes("ABCDEFGHIJKLMNOP"), Form1.IV);
            Assert.False(form.Visible);
            Form1 ana = Acik<Form1>();
            Assert.Equal("Kullanıcı: " + ad, Al<ToolStripLabel>(ana, "toolStripLabel1").Text);
            // The label shows the earlier songiris value, read before login overwrites it with the
            // current time, which is checked next.
            Assert.Equal("Son Giriş: 01.02.2024 10:00:00", ana.toolStripLabel2.Text);
            Assert.Matches(@"^\d\d\.\d\d\.\d{4} \d\d:\d\d:\d\d$", (string)Sql("SELECT songiris FROM kullanicilar WHERE kullanici = @p0", ad));
            Assert.NotEqual("01.02.2024 10:00:00", Sql("SELECT songiris FROM kullanicilar WHERE kullanici = @p0", ad));
            ana.Hide();
        }

        [Fact]
        public void EMailIleGirisKullaniciAdiniBulur()
        {
            string ad = Yeni();
            Sql("INSERT INTO kullanicilar (kullanici, parola, mail, anahtar) VALUES (@p0, 'gizli', @p1, 'QRSTUVWXYZabcdef')", ad, ad + "@ornek.com");
            girisyap form = Giris(ad.ToUpper() + "@ORNEK.COM", "gizli");

            // Pressing Enter in the password box logs in as the button does. An e-mail typed in
            // the name box resolves to the account's user name.
            Assert.Empty(Mesajlar(() => Cagir(form, "textBox2_KeyDown", null, new KeyEventArgs(Keys.Enter))));

            Assert.Equal(Encoding.UTF8.GetBytes("QRSTUVWXYZabcdef"), Form1.Key);
            Assert.Equal(ad, girisyap.kullaniciadi);
            Assert.NotNull(Sql("SELECT songiris FROM kullanicilar WHERE kullanici = @p0", ad));
            Acik<Form1>().Hide();
        }

        [Fact]
        public void YanlisParolaUyarirVePencereAcmaz()
        {
            string ad = Yeni();
            Sql("INSERT INTO kullanicilar (kullanici, parola, mail, anahtar) VALUES (@p0, 'gizli', @p1, 'ABCDEFGHIJKLMNOP')", ad, ad + "@ornek.com");
            girisyap form = Giris(ad, "yanlis");
            int anaPencereler = Sayi<Form1>();
            // Snapshot of the server's Rows_sent counter for the shared connection, taken before
            // the failed login.
            long gelenSatirlar = GelenSatirlar();

            Assert.Equal(new[] { "Kullanıcı Adı veya Şifre Yanlış." }, Mesajlar(() => Cagir(form, "button4_Click", null, null)));

            // No account's row, nor its stored password, reaches the program.
            Assert.Equal(gelenSatirlar, GelenSatirlar());
            Assert.Equal(anaPencereler, Sayi<Form1>());
            Assert.True(form.Visible);
            // A failed login leaves songiris NULL, which reads back as DBNull.Value.
            Assert.Equal(DBNull.Value, Sql("SELECT songiris FROM kullanicilar WHERE kullanici = @p0", ad));
            form.Hide();
        }

        // The rows that the server has sent to the program's own connection so far.
        static long GelenSatirlar()
        {
            // Column 1 holds the counter value. The query runs on girisyap.baglanti, so that
            // connection must be open when this is called.
            using (MySqlDataReader oku = new MySqlCommand("SHOW SESSION STATUS LIKE 'Rows_sent'", girisyap.baglanti).ExecuteReader())
            {
                oku.Read();
                return Convert.ToInt64(oku[1]);
            }
        }

        [Fact]
        public void OturumAcmadanDevamSunucuOgeleriniGizler()
        {
            girisyap form = new girisyap();
            form.Show();

            // Continuing without a session asks one Yes/No question. Answering Yes opens Form1
            // with the server save button and last-login label hidden, and the import menu item
            // and panel1 disabled.
            Assert.Single(Mesajlar(() => Cagir(form, "linkLabel3_LinkClicked", null, null), DialogResult.Yes));

            Form1 ana = Acik<Form1>();
            Assert.Equal("Kullanıcı: Oturum Açılmadı", Al<ToolStripLabel>(ana, "toolStripLabel1").Text);
            Assert.False(girisyap.oturum);
            Assert.False(ana.toolStripButton1.Visible);
            Assert.False(ana.toolStripLabel2.Visible);
            Assert.False(ana.mGSCSunucularınaKaydedilenDosyayıİçeriAktarToolStripMenuItem.Enabled);
            Assert.False(ana.panel1.Enabled);
            ana.Hide();
        }

        [Fact]
        public void YeniSurumReddedilinceYalnizcaDestekAcikKalir()
        {
            Sql("UPDATE version SET version = '99.0.0.0'");
            try
            {
                girisyap form = new girisyap();
                Assert.Equal(new[] { "Programın Yeni Bir Sürümü Var Güncellemek İstermisiniz." }, Mesajlar(() => form.Show(), DialogResult.No));

                Assert.Equal("Sürüm: 1.0.0.0", Al<Label>(form, "label2").Text);
                foreach (Control kontrol in form.Controls)
                {
                    // After the update is declined, only linkLabel4, label1 and label2 stay
                    // enabled; every other top-level control must be disabled.
                    Assert.Equal(kontrol.Name == "linkLabel4" || kontrol.Name == "label1" || kontrol.Name == "label2", kontrol.Enabled);
                }
                form.Hide();
            }
            finally
            {
                Sql("UPDATE version SET version = '1.0.0.0'");
            }
        }

        [Fact]
        public void YerTutucularVeParolayiGoster()
        {
            girisyap form = new girisyap();
            TextBox kutu1 = Al<TextBox>(form, "textBox1");
            TextBox kutu2 = Al<TextBox>(form, "textBox2");
            // Enter clears the placeholder, and Leave puts it back when the box is left empty.
            Cagir(form, "textBox1_Enter", null, null);
            Assert.Equal("", kutu1.Text);
            Cagir(form, "textBox1_Leave", null, null);
            Assert.Equal("Kullanıcı Adı veya E-Mail", kutu1.Text);

            Cagir(form, "textBox2_Enter", null, null);
            kutu2.Text = "gizli";
            // The password box masks with '*' once entered, and checkBox1 turns the mask off and
            // on. Leaving the box empty restores the plain Parola placeholder with no mask.
            Assert.Equal('*', kutu2.PasswordChar);
            Al<CheckBox>(form, "checkBox1").Checked = true;
            Assert.Equal('\0', kutu2.PasswordChar);
            Al<CheckBox>(form, "checkBox1").Checked = false;
            Assert.Equal('*', kutu2.PasswordChar);
            kutu2.Text = "";
            Cagir(form, "textBox2_Leave", null, null);
            Assert.Equal("Parola", kutu2.Text);
            Assert.Equal('\0', kutu2.PasswordChar);
        }
    }
}
