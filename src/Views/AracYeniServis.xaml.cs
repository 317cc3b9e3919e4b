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
            // Focus is released before navigating.
            txtstarzkod2.Unfocus();
            string Fmod = await OkodKontrol("STARZKOD2");
            // Fmod can still be null when the matched control's Text is null.
            await Navigation.PushAsync(new OzelkodListe("STARZKOD2", "txtstarzkod2", Fmod ?? "", this));
        }
        private async void Okod_txtstarzkod3(object sender, FocusEventArgs e)
        {
            txtstarzkod3.Unfocus();
            string Fmod = await OkodKontrol("STARZKOD3");
            await Navigation.PushAsync(new OzelkodListe("STARZKOD3", "txtstarzkod3", Fmod ?? "", this));
        }
        private async void Okod_txtarzkod(object sender, FocusEventArgs e)
        {
            txtarzkod.Unfocus();
            string Fmod = await OkodKontrol("ARZKOD");
            await Navigation.PushAsync(new OzelkodListe("ARZKOD", "txtarzkod", Fmod ?? "", this));
        }
        private async void Okod_txtarzkod2(object sender, FocusEventArgs e)
        {
            txtarzkod2.Unfocus();
            string Fmod = await OkodKontrol("ARZKOD2");
            await Navigation.PushAsync(new OzelkodListe("ARZKOD2", "txtarzkod2", Fmod ?? "", this));
        }

        #endregion

        #region Dizaynnnnnnnnnnn

        #endregion

        #region Fonksiyonnnnnnnnnnnnnn 

        /// <summary>
        /// Returns the current text of the field that the given code depends on, or an empty string
        /// when there is none or the lookup fails. The caller uses it to filter the picker.
        /// </summary>
        public async Task<string> OkodKontrol(string falan)
        {
            try
            {
                string EntryName = await _Ayarlar.GetUstokod(falan, "ServiceDetails.aspx");
                string Text_ = "";

                if (!string.IsNullOrEmpty(EntryName))
                {
                    // The cast throws if the name resolves to a control that is not an Entry, and
                    // the catch then turns that into an empty result.
                    Entry entry = (Entry)FindByName(EntryName);
                    if (entry != null)
                    {
                        Text_ = entry.Text;
                    }
                    // An Editor with the "edt" prefix is checked after the Entry. If both exist,
                    // the Editor's text wins.
                    Editor editor = (Editor)FindByName(EntryName.Replace("txt", "edt"));
                    if (editor != null)
                    {
                        Text_ = editor.Text;
                    }
                }

                return Text_;
            }
            catch (Exception)
            {
                return "";
            }
        }
        #endregion

    }
}
