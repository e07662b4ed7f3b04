/*
 * xUnit tests for the support-request form destek, which is reached through the login window's
 * linkLabel4 link. They call private handlers by name through the Yardimci helpers, capture the
 * text of each message box, and query the destek table by mail. Each test builds its mail address
 * from Yeni().
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using static MetinŞifrelemeÇözme.Tests.Yardimci;

namespace MetinŞifrelemeÇözme.Tests
{
    public class DestekTestleri
    {
        const string Baslik = "Metin-Görsel Şifreleme/Çözme Talep Oluşturma";

        // Opens destek from the login window's link and fills its fields.
        static destek Ac(string baslik, string talep, string mail, string tur)
        {
            girisyap giris = new girisyap();
            giris.Show();
            Cagir(giris, "linkLabel4_LinkClicked", null, null);
            destek form = Acik<destek>();
            Al<RichTextBox>(form, "richTextBox1").Text = baslik;
            Al<RichTextBox>(form, "richTextBox2").Text = talep;
            Al<RichTextBox>(form, "richTextBox3").Text = mail;
            Al<ComboBox>(form, "comboBox1").Text = tur;
            return form;
        }

        /// <summary>
        /// Returns the server's COUNT(*) as an object. The tests compare it with long values such
        /// as 1L and 0L, because MySQL returns COUNT as a 64-bit integer.
        /// </summary>
        static object Talepler(string mail)
        {
            return Sql("SELECT COUNT(*) FROM destek WHERE mail = @p0", mail);
        }

        [Fact]
        public void TalepBirKezKaydedilirVeGirisEkraninaDonulur()
        {
            string mail = Yeni() + "@ornek.com";
            // The title is padded with spaces, yet the stored row below expects plain Başlık, so
            // the form must trim the title before saving.
            destek form = Ac(" Başlık ", "Sorunum var", mail, "Sorun Bildirimi");
            int girisler = Sayi<girisyap>();

            Assert.Equal(new[] { "Destek Talebi Oluşturuldu, En Kısa Sürede E-Mail Adresinize Dönüş Yapılacak" }, Mesajlar(() => Cagir(form, "button4_Click", null, null)));

            Assert.Equal(1L, Talepler(mail));
            // CONCAT_WS joins the columns with '|'. A new request is expected to read False in
            // yanitlandimi.
            Assert.Equal("Başlık|Sorunum var|Sorun Bildirimi|False", Sql("SELECT CONCAT_WS('|', baslik, talep, tur, yanitlandimi) FROM destek WHERE mail = @p0", mail));
            // The date is stored as text in the form dd.MM.yyyy HH:mm:ss.
            Assert.Matches(@"^\d\d\.\d\d\.\d{4} \d\d:\d\d:\d\d$", (string)Sql("SELECT tarih FROM destek WHERE mail = @p0", mail));
            Assert.False(form.Visible);
            Assert.Equal(girisler + 1, Sayi<girisyap>());
            Acik<girisyap>().Hide();
        }

        [Fact]
        public void ReddedilenTaleplerKaydedilmez()
        {
            string mail = Yeni() + "@ornek.com";
            // Each case holds the title, request, mail and the one expected message. A
            // 101-character title exceeds the 100 limit, and the message shows the length that was
            // entered.
            string[][] durumlar =
            {
                new[] { "Başlık", "", mail, "Tüm Bilgileri Eksiksiz Girin." },
                new[] { new string('a', 101), "Talep", mail, "Daha Kısa Bir Başlık Girin. (101>100)" },
                new[] { "Başlık", "Talep", "ornek.com", "Geçerli Bir E-Mail Adresi Girin." },
            };
            foreach (string[] durum in durumlar)
            {
                destek form = Ac(durum[0], durum[1], durum[2], "Destek Talebi");
                Assert.Equal(new[] { durum[3] }, Mesajlar(() => Cagir(form, "button4_Click", null, null)));
                Assert.True(form.Visible);
                form.Hide();
            }
            // Checked once after all cases, to confirm that none of the rejected attempts wrote a
            // row.
            Assert.Equal(0L, Talepler(mail));
        }

        [Fact]
        public void VeritabaniReddedinceHataBirKezGosterilirFormAcikKalir()
        {
            string mail = Yeni() + "@ornek.com";
            // The 60-character type passes the form's checks, so the database must refuse the
            // insert, which drives the error path.
            destek form = Ac("Başlık", "Talep", mail, new string('t', 60));

            var mesajlar = Mesajlar(() => Cagir(form, "button4_Click", null, null));

            Assert.Single(mesajlar);
            Assert.StartsWith("Talep Oluşturulamadı Hata: ", mesajlar[0]);
            Assert.Equal(0L, Talepler(mail));
            Assert.True(form.Visible);
            // The typed mail is still in place, so a failed insert leaves the fields filled for
            // another try.
            Assert.Equal(mail, Al<RichTextBox>(form, "richTextBox3").Text);
            form.Hide();
        }

        [Fact]
        public void BaslikSayaci90danItibarenKirmizi()
        {
            destek form = new destek();
            RichTextBox baslik = Al<RichTextBox>(form, "richTextBox1");
            Label sayac = Al<Label>(form, "label5");
            // At 89 characters the counter stays black and at 90 it turns red, so the red
            // threshold starts at 90 inclusive.
            baslik.Text = new string('a', 89);
            Assert.Equal("89/100", sayac.Text);
            Assert.Equal(Color.Black, sayac.ForeColor);
            baslik.Text = new string('a', 90);
            Assert.Equal("90/100", sayac.Text);
            Assert.Equal(Color.Red, sayac.ForeColor);
        }
    }
}
