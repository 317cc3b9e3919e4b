/*
 * Code-entry page whose four code fields open an OzelkodListe picker when they gain focus, instead
 * of taking typed input. Each handler drops focus, asks OkodKontrol for the value of a related
 * field, then pushes the picker with the code type, the target field's name, that value (or empty)
 * and this page. OkodKontrol gets the related field's name from _Ayarlar.GetUstokod and reads that
 * field's text.
 */
using DorvoZo.ViewModels;
using DorvoZo.Views;
using Microsoft.Maui.Controls;
using System;
using System.Threading.Tasks;

namespace DorvoZo.Views
{
    public partial class AracYeniServis : ContentPage
    {
        Ayarlar _Ayarlar = new Ayarlar();

        public AracYeniServis()
        {
            InitializeComponent();
        }

        #region Eventssssssssssssss

        private async void Okod_txtstarzkod2(object sender, FocusEventArgs e)
        {
            // Dropping focus before navigating lets the field raise Focused again when it is
            // tapped after returning.
            txtstarzkod2.Unfocus();
            string ustkod = await OkodKontrol("STARZKOD2");
            // ustkod can still be null when the matched control's Text is null.
            await Navigation.PushAsync(new OzelkodListe("STARZKOD2", "txtstarzkod2", ustkod ?? "", this));
        }
        private async void Okod_txtstarzkod3(object sender, FocusEventArgs e)
        {
            txtstarzkod3.Unfocus();
            string ustkod = await OkodKontrol("STARZKOD3");
            await Navigation.PushAsync(new OzelkodListe("STARZKOD3", "txtstarzkod3", ustkod ?? "", this));
        }
        private async void Okod_txtarzkod(object sender, FocusEventArgs e)
        {
            txtarzkod.Unfocus();
            string ustkod = await OkodKontrol("ARZKOD");
            await Navigation.PushAsync(new OzelkodListe("ARZKOD", "txtarzkod", ustkod ?? "", this));
        }
        private async void Okod_txtarzkod2(object sender, FocusEventArgs e)
        {
            txtarzkod2.Unfocus();
            string ustkod = await OkodKontrol("ARZKOD2");
            await Navigation.PushAsync(new OzelkodListe("ARZKOD2", "txtarzkod2", ustkod ?? "", this));
        }

        #endregion

        #region Dizaynnnnnnnnnnn

        #endregion

        #region Fonksiyonnnnnnnnnnnnnn 

        public async Task<string> OkodKontrol(string kod)
        {
            try
            {
                string EntryName = await _Ayarlar.GetUstokod(kod, "ServiceDetails.aspx");
                string deger = "";

                if (!string.IsNullOrEmpty(EntryName))
                {
                    // The cast throws if the named element is not an Entry, and the catch below
                    // then turns that into an empty result.
                    Entry entry = (Entry)FindByName(EntryName);
                    if (entry != null)
                    {
                        deger = entry.Text;
                    }
                    // An Editor found under the same name with txt replaced by edt (txtX becomes
                    // edtX) overrides the Entry's text.
                    Editor editor = (Editor)FindByName(EntryName.Replace("txt", "edt"));
                    if (editor != null)
                    {
                        deger = editor.Text;
                    }
                }

                return deger;
            }
            catch (Exception)
            {
                // Any failure, including one inside GetUstokod, yields an empty string, so callers
                // never receive an exception from here.
                return "";
            }
        }
        #endregion

    }
}
