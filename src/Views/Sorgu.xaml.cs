/*
 * A query form whose layout and action depend on the query type given to the constructor. The
 * constructor shows only the input grids that type needs and sets defaults. Focus handlers push
 * picker pages and hand them this page. EkstreGetir reads the fields and pushes a result page
 * chosen by the same type string. If the type matches no branch, no extra grids appear and the
 * button pushes nothing.
 */
using System;
using Microsoft.Maui.Controls;
using DorvoZo.Language;
using DorvoZo.ViewModels;
namespace DorvoZo.Views;
public partial class Sorgu : ContentPage
{
    Entry tarihentry;
    /// <summary>
    /// Initial code text, copied into the field only for the stock and bank types; the other types
    /// ignore it.
    /// </summary>
    string msorgu;
    string msorgutipi;
    /// <summary>
    /// Set only in the stock branch of EkstreGetir, where the placeholder choice is turned into an
    /// empty string.
    /// </summary>
    string mfisturu;
    public Sorgu(string sorgutipi, string sorgu)
    {
        InitializeComponent();
        this.SetValue(NavigationPage.BackButtonTitleProperty, AppResources.geri);
        msorgu = sorgu;
        msorgutipi = sorgutipi;
        txtraportarih.Date = DateTime.Now.Date;        
        // The placeholder text must match the literal compared in EkstreGetir and reset in
        // SorguTemizle, or it would be sent as a real slip type.
        txtfisturu.SelectedItem = "Seçiniz";        
        if (msorgutipi == "stok")
        {
            grdstokkod.IsVisible = true;            
            grdfisturu.IsVisible = true;
            if (!string.IsNullOrEmpty(msorgu))
                txtstokkod.Text = msorgu;            
        }
        else if (msorgutipi == "depo")
        {            
            grddepokod.IsVisible = true;
        }
       
        else if (msorgutipi == "banka")
        {            
            grdbankakod.IsVisible = true;
            if (!string.IsNullOrEmpty(msorgu))
                txtbankakod.Text = msorgu;
        }
        else if (msorgutipi == "cari")
        {
            
            grdkodu.IsVisible = true;            
        }
        else if (msorgutipi == "sozlesme")
        {
            txtsozbast.Date = DateTime.Now.Date;
            txtsozbitt.Date = DateTime.Now.Date;
            grdkodu.IsVisible = true;
            grdsozlesmetarih.IsVisible = true;
        }
        else if (msorgutipi == "bakiye")
        {
            grdraportarih.IsVisible = true;
            grdbakiyeturu.IsVisible = true;
            grdbakiyesiz.IsVisible = true;
            // These defaults matter because EkstreGetir calls SelectedItem.ToString() on both
            // pickers without a null check.
            txtbakiyeturu.SelectedItem = "Tümü";
            txtbakiyesiz.SelectedItem = "Hayır"; 
        }
    }
    async void StokkodSec(object sender, FocusEventArgs e)
    {
        // The entry acts as a button: on the focus event it drops focus and a picker page is
        // pushed instead of letting the user type.
        txtstokkod.Unfocus();
       await Navigation.PushAsync(new StokListesi(null,"X",null, null,null,null, this));
    }
    async void DepokodSec(object sender, FocusEventArgs e)
    {
        txtdepokod.Unfocus();
        await Navigation.PushAsync(new Depo(this, "txtdepokod"));
    }
    async void BankakodSec(object sender, FocusEventArgs e)
    {
        txtbankakod.Unfocus();
       await Navigation.PushAsync(new OzelkodListe("BANKALISTELE","txtbankakod",null,this));
    }
    async void MusteriSec(object sender, FocusEventArgs e)
    {
        txtkodu.Unfocus();
        await Navigation.PushAsync(new MusteriListesi(null, null, null, null, null, null, "X", this));
    }
    /// <summary>
    /// Only the code fields and the slip type are reset; the dates and the balance pickers keep
    /// their values.
    /// </summary>
    void SorguTemizle(object sender, System.EventArgs e)
    {
        txtstokkod.Text = "";
        txtkodu.Text = "";
        txtdepokod.Text = "";
        txtbankakod.Text = "";
        txtfisturu.SelectedItem = "Seçiniz";
    }
    async void EkstreGetir(object sender,System.EventArgs e)
    {
        if(msorgutipi=="stok")
        {
            if (txtfisturu.SelectedItem.ToString() == "Seçiniz")
            {
                mfisturu = "";
            }
            else
            {
                mfisturu = txtfisturu.SelectedItem.ToString();
            }
            await Navigation.PushAsync(new StokEkstre(txtstokkod.Text, txtdepokod.Text, txtkodu.Text, mfisturu));
        }
        else if (msorgutipi == "banka")
        {
           await Navigation.PushAsync(new BankaHareket(txtbankakod.Text, txtkodu.Text));
        }
        else if (msorgutipi == "cari")
        {
            await Navigation.PushAsync(new MusteriEkstre(txtkodu.Text));
        }
        else if (msorgutipi == "sozlesme")
        {
            await Navigation.PushAsync(new CihazTakipListesi(txtkodu.Text, txtsozbast.Date, txtsozbitt.Date));
        }
        else if (msorgutipi == "depo")
        {
            // The depot query stops here when RequiredField returns true; the label text is passed
            // along with the value.
            if (await _Ayarlar.RequiredField(txtdepokod.Text, lbldepokod.Text))
                return;

            await Navigation.PushAsync(new StokDepoListesi(txtstokkod.Text,txtdepokod.Text));
        }
        else if (msorgutipi == "bakiye")
        {
            // Formats as day.month.year, so the 5th of March becomes "05.03" followed by the
            // four-digit year; a null date passes null.
            await Navigation.PushAsync(new BakiyeListesi(txtraportarih.Date?.ToString("dd.MM.yyyy"),txtbakiyeturu.SelectedItem.ToString(), txtbakiyesiz.SelectedItem.ToString()));
        }
    }
    /// <summary>
    /// Used only for the required-field check in the depot branch.
    /// </summary>
    Ayarlar _Ayarlar = new Ayarlar();
}
