/*
 * xUnit tests for the registration form kayit and the reset form sifirla, each opened through one
 * of girisyap's link handlers. Each case checks the single message shown, whether the form hid
 * itself, and the resulting kullanicilar rows. It then confirms the outcome by attempting a real
 * login with GirisYapar.
 */
using System;
using System.Windows.Forms;
using Şifreleme;
using Xunit;
using static MetinŞifrelemeÇözme.Tests.Yardimci;

namespace MetinŞifrelemeÇözme.Tests
{
    public class KayitSifirlaTestleri
    {
        // Opens the form behind one of girisyap's links and fills its three boxes.
        static T Ac<T>(string link, string kullanici, string mail, string parola) where T : Form
        {
            girisyap giris = new girisyap();
            giris.Show();
            Cagir(giris, link, null, null);
            T form = Acik<T>();
            Al<TextBox>(form, "textBox1").Text = kullanici;
            Al<TextBox>(form, "textBox2").Text = mail;
            Al<TextBox>(form, "textBox3").Text = parola;
            return form;
        }

        /// <summary>
        /// Logs in through a fresh login window and reports success by whether a new Form1
        /// appeared. Messages are captured by Mesajlar, and the windows it opens are hidden again.
        /// </summary>
        static bool GirisYapar(string kullanici, string parola)
        {
            int anaPencereler = Sayi<Form1>();
            girisyap form = Giris(kullanici, parola);
            Mesajlar(() => Cagir(form, "giris"));
            form.Hide();
            bool acildi = Sayi<Form1>() > anaPencereler;
            if (acildi)
            {
                Acik<Form1>().Hide();
            }
            return acildi;
        }

        /// <summary>
        /// Counts rows that clash on either the name or the mail, the same test kayit runs before
        /// inserting.
        /// </summary>
        static object Satirlar(string kullanici, string mail)
        {
            return Sql("SELECT COUNT(*) FROM kullanicilar WHERE kullanici = @p0 OR mail = @p1", kullanici, mail);
        }

        [Fact]
        public void KayitOlunanHesapGirisYapar()
        {
            string ad = Yeni();
            // The name is padded and upper-case, the mail has capitals and a trailing space, and
            // the password is ' p1 '. The row queried below must hold the lowercased, trimmed name
            // and mail and the password 'p1'.
            kayit form = Ac<kayit>("linkLabel1_LinkClicked", " " + ad.ToUpper() + " ", ad.ToUpper() + "@Ornek.com ", " p1 ");
            int girisler = Sayi<girisyap>();

            Assert.Equal(new[] { "Kayıt Oluşturuldu, Giriş Yapabilirsiniz." }, Mesajlar(() => Cagir(form, "button1_Click", null, null)));

            Assert.False(form.Visible);
            Assert.Equal(girisler + 1, Sayi<girisyap>());
            Acik<girisyap>().Hide();
            // The songiris IS NULL condition confirms that registering does not record a login
            // time.
            string anahtar = (string)Sql("SELECT anahtar FROM kullanicilar WHERE kullanici = @p0 AND mail = @p1 AND parola = 'p1' AND songiris IS NULL", ad, ad + "@ornek.com");
            // The stored key must be 16 letters or digits, as YeniAnahtar builds it.
            Assert.Matches("^[A-Za-z0-9]{16}$", anahtar);
            Assert.True(GirisYapar(ad.ToUpper(), "p1"));
            // Logging in loads this same stored key into Form1.Key, so a new account's key comes
            // back unchanged from the database.
            Assert.Equal(anahtar, System.Text.Encoding.UTF8.GetString(Form1.Key));
            Assert.True(GirisYapar(ad.ToUpper() + "@ORNEK.COM", "p1"));
        }

        [Fact]
        public void SifirlananParolaIleGirilirEskisiIleGirilmez()
        {
            string ad = Yeni();
            Sql("INSERT INTO kullanicilar (kullanici, parola, mail, anahtar) VALUES (@p0, 'eski', @p1, 'ABCDEFGHIJKLMNOP')", ad, ad + "@ornek.com");
            // The upper-case name and the mail with a leading space still match after normalising.
            // The new password ' yeni ' is saved as 'yeni'.
            sifirla form = Ac<sifirla>("linkLabel2_LinkClicked", ad.ToUpper(), " " + ad + "@ornek.com", " yeni ");

            Assert.Equal(new[] { "Parolanız Değiştirildi, Yeni Parolanızla Giriş Yapabilirsiniz." }, Mesajlar(() => Cagir(form, "button1_Click", null, null)));

            Assert.False(form.Visible);
            Acik<girisyap>().Hide();
            Assert.True(GirisYapar(ad, "yeni"));
            Assert.False(GirisYapar(ad, "eski"));
        }

        [Fact]
        public void KayitReddedilenlerYazilmaz()
        {
            string ad = Yeni();
            // This seed row makes the second and third cases clash: one by the user name in upper
            // case, the other by the mail in upper case.
            Sql("INSERT INTO kullanicilar (kullanici, parola, mail, anahtar) VALUES (@p0, 'p', @p1, 'ABCDEFGHIJKLMNOP')", ad, ad + "@ornek.com");
            string[][] durumlar =
            {
                new[] { "", ad + "x@ornek.com", "p", "Tüm Bilgileri Eksiksiz Girin." },
                new[] { ad.ToUpper(), ad + "x@ornek.com", "p", "Bu Kullanıcı Adı veya E-Mail Zaten Kayıtlı." },
                new[] { ad + "x", ad.ToUpper() + "@ornek.com", "p", "Bu Kullanıcı Adı veya E-Mail Zaten Kayıtlı." },
                new[] { ad + "x", ad + "x-ornek.com", "p", "Geçerli Bir E-Mail Adresi Girin." },
            };
            foreach (string[] durum in durumlar)
            {
                kayit form = Ac<kayit>("linkLabel1_LinkClicked", durum[0], durum[1], durum[2]);
                Assert.Equal(new[] { durum[3] }, Mesajlar(() => Cagir(form, "button1_Click", null, null)));
                Assert.True(form.Visible);
                form.Hide();
            }
            // Exactly the seed row remains, and no case created the 'x' account.
            Assert.Equal(1L, Satirlar(ad, ad + "@ornek.com"));
            Assert.Equal(0L, Satirlar(ad + "x", ad + "x@ornek.com"));
        }

        [Fact]
        public void SifirlamaReddedilenlerParolayiDegistirmez()
        {
            string ad = Yeni(), ad2 = Yeni();
            Sql("INSERT INTO kullanicilar (kullanici, parola, mail, anahtar) VALUES (@p0, 'eski', @p1, 'ABCDEFGHIJKLMNOP')", ad, ad + "@ornek.com");
            Sql("INSERT INTO kullanicilar (kullanici, parola, mail, anahtar) VALUES (@p0, 'eski', @p1, 'ABCDEFGHIJKLMNOP')", ad2, ad2 + "@ornek.com");
            // The first case sends a password of one space, which is blank after trimming. The
            // second pairs one account's name with the other account's mail, which matches no row.
            string[][] durumlar =
            {
                new[] { ad, ad + "@ornek.com", " ", "Tüm Bilgileri Eksiksiz Girin." },
                new[] { ad, ad2 + "@ornek.com", "yeni", "Kullanıcı Adı veya E-Mail Yanlış." },
            };
            foreach (string[] durum in durumlar)
            {
                sifirla form = Ac<sifirla>("linkLabel2_LinkClicked", durum[0], durum[1], durum[2]);
                Assert.Equal(new[] { durum[3] }, Mesajlar(() => Cagir(form, "button1_Click", null, null)));
                Assert.True(form.Visible);
                form.Hide();
            }
            // Both accounts must still hold the old password 'eski'.
            Assert.Equal(2L, Sql("SELECT COUNT(*) FROM kullanicilar WHERE kullanici IN (@p0, @p1) AND parola = 'eski'", ad, ad2));
        }
    }
}
