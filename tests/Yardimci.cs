using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;

// The forms share one connection and one X display: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MetinŞifrelemeÇözme.Tests
{
    static class Yardimci
    {
        const BindingFlags Uyeler = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        // The tests' own connection to the program's database, beside the forms' shared one.
        public static object Sql(string sorgu, params object[] degerler)
        {
            using (MySqlConnection baglanti = new MySqlConnection("Server=db.example;Database=app_db;Uid=app_user;Pwd=YOUR_DB_PASSWORD;charset=utf8mb4;"))
            {
                baglanti.Open();
                MySqlCommand komut = new MySqlCommand(sorgu, baglanti);
                for (int i = 0; i < degerler.Length; i++)
                {
                    komut.Parameters.AddWithValue("@p" + i, degerler[i]);
                }
                return komut.ExecuteScalar();
            }
        }

        public static string Yeni()
        {
            return "t" + Guid.NewGuid().ToString("N").Substring(0, 12);
        }

        public static T Al<T>(object nesne, string ad)
        {
            return (T)nesne.GetType().GetField(ad, Uyeler).GetValue(nesne);
        }

        public static void Cagir(object nesne, string ad, params object[] degerler)
        {
            nesne.GetType().GetMethod(ad, Uyeler).Invoke(nesne, degerler);
        }

        // A login window, shown as the program shows it, with both boxes typed in.
        public static girisyap Giris(string kullanici, string parola)
        {
            girisyap form = new girisyap();
            form.Show();
            Al<TextBox>(form, "textBox1").Text = kullanici;
            Al<TextBox>(form, "textBox2").Text = parola;
            return form;
        }

        // The newest visible form of this type.
        public static T Acik<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible);
        }

        public static int Sayi<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Count(f => f.Visible);
        }

        // Runs the action; every message box that it opens is read and answered with cevap.
        public static List<string> Mesajlar(Action eylem, DialogResult cevap = DialogResult.OK)
        {
            List<string> mesajlar = new List<string>();
            Timer zamanlayici = new Timer { Interval = 100 };
            zamanlayici.Tick += (s, e) =>
            {
                foreach (Form kutu in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (kutu.GetType().Name == "MessageBoxForm" && kutu.Visible && kutu.DialogResult == DialogResult.None)
                    {
                        mesajlar.Add(Al<string>(kutu, "msgbox_text"));
                        kutu.DialogResult = cevap;
                    }
                }
            };
            zamanlayici.Start();
            try
            {
                eylem();
            }
            finally
            {
                zamanlayici.Dispose();
            }
            return mesajlar;
        }
    }
}
