using CommunityToolkit.Maui.Converters;
using DorvoZo.Classes;
using DorvoZo.Language;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Json;
using static System.Net.Mime.MediaTypeNames;

namespace DorvoZo.Views;

public partial class BakimSozlesmesi : ContentPage
{
    public static HttpRequestMessage RequestMessage;
    HttpClient client;
	public static List<BakimSozlesmesiEkleme> listSozlesmedenCikanKalemler = new List<BakimSozlesmesiEkleme>();
    public BakimSozlesmesi(List<BakimSozlesmesiEkleme> listSozlesmedenCikanKalemler)
    {
        RequestMessage = new HttpRequestMessage();
        client = new HttpClient();
        // The list is held in a static field, so the most recently constructed page replaces it
        // for every reader of the field.
        BakimSozlesmesi.listSozlesmedenCikanKalemler = listSozlesmedenCikanKalemler;
        InitializeComponent();
    }

    private DataTemplate KalemSablonuOlustur()
    {
        // The factory runs once per created cell, so every card gets its own views; values come
        // from bindings on each item's property names.
        return new DataTemplate(() =>
        {
            var satirlar = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto)
                },
                RowSpacing = 5
            };
            satirlar.Add(SatirIzgarasi(0, IkonEtiketi("\uF204", 0), DegerEtiketi("sisno", 1)));
            // Marka and model share one row, so their labels take columns 0 to 3.
            satirlar.Add(SatirIzgarasi(1, IkonEtiketi("\uE867", 0), DegerEtiketi("marka", 1), IkonEtiketi("\uE867", 2), DegerEtiketi("model", 3)));
            satirlar.Add(SatirIzgarasi(2, IkonEtiketi("\uE06F", 0), DegerEtiketi("aciklama", 1)));
            satirlar.Add(SatirIzgarasi(3, IkonEtiketi("\uE06F", 0), DegerEtiketi("aciklama2", 1)));
            satirlar.Add(SatirIzgarasi(4, IkonEtiketi("\uE0C8", 0), DegerEtiketi("lokasyon", 1)));

            var icerik = new Grid { Margin = new Thickness(10) };
            // Column 1 is the star column; column 0 holds the 5-unit accent stripe.
            Grid.SetColumn(icerik, 1);
            icerik.Add(satirlar);

            // A key missing from both dictionaries leaves this null, so the cast passes and the
            // stripe gets no color rather than throwing.
            var serit = new BoxView { BackgroundColor = (Color)KaynakGetir("Primary") };

            var govde = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition(new GridLength(5)),
                    new ColumnDefinition(GridLength.Star)
                }
            };
            govde.Add(serit);
            govde.Add(icerik);

            // Padding is zero so the stripe meets the border edge, while the inner grid's 10
            // margin spaces the text.
            var cerceve = new Border
            {
                Style = (Style)KaynakGetir("BorderStyle"),
                Padding = new Thickness(0),
                Margin = new Thickness(10),
                Content = govde
            };

            return new ViewCell { View = cerceve };
        });
    }

    private static Grid SatirIzgarasi(int satir, params Label[] etiketler)
    {
        var izgara = new Grid();
        // Labels come in icon/value pairs, so each pair adds a 20-unit icon column and a star
        // column; four labels give four columns (20, *, 20, *).
        for (int i = 0; i < etiketler.Length; i += 2)
        {
            izgara.ColumnDefinitions.Add(new ColumnDefinition(new GridLength(20)));
            izgara.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Star));
        }
        Grid.SetRow(izgara, satir);
        foreach (var etiket in etiketler)
            izgara.Add(etiket);
        return izgara;
    }

    private Label IkonEtiketi(string ikon, int sutun)
    {
        var etiket = new Label
        {
            Text = ikon,
            FontFamily = "MaterialIcons",
            VerticalOptions = LayoutOptions.Center,
            Style = (Style)KaynakGetir("LabelKalemStyle")
        };
        Grid.SetColumn(etiket, sutun);
        return etiket;
    }

    private Label DegerEtiketi(string yol, int sutun)
    {
        var etiket = new Label
        {
            VerticalOptions = LayoutOptions.Center,
            Style = (Style)KaynakGetir("LabelKalemStyle")
        };
        etiket.SetBinding(Label.TextProperty, new Binding(yol));
        Grid.SetColumn(etiket, sutun);
        return etiket;
    }

    /// <summary>
    /// Page resources are checked before application resources, so a page-level key shadows an
    /// app-wide one; a key found in neither gives null.
    /// </summary>
    private object KaynakGetir(string anahtar)
    {
        if (Resources != null && Resources.TryGetValue(anahtar, out object deger))
            return deger;
        var uygulama = Microsoft.Maui.Controls.Application.Current;
        if (uygulama != null && uygulama.Resources.TryGetValue(anahtar, out deger))
            return deger;
        return null;
    }
}
