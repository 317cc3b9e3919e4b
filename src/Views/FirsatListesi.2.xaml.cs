using DorvoZo.Services;
using DorvoZo.ViewModels;
using System.Diagnostics;

namespace DorvoZo.Views;

public partial class FirsatListesi : ContentPage
{
    /// <summary>
    /// Items is created before any search so Firsat_TextChanged can filter it without a null
    /// reference.
    /// </summary>
    public FirsatListesi()
    {
        InitializeComponent();

        Items = new List<FirsatLists>(); // `Firsat_TextChanged` metodundaki hatasını çözebilmek için

        var viewModel = new FirsatListesiPageViewModel();
        this.BindingContext = viewModel;
    }
    public async void Firsat_Ara(object sender, System.EventArgs e)
    {
        SearchBar sbr = (SearchBar)sender;
        string token = sbr.Text;

        NormalService firsatservice = new NormalService();
        string filtre;
        if (!string.IsNullOrWhiteSpace(token))
        {
            // Quotes are doubled so a search term containing an apostrophe still yields a valid
            // OData string literal instead of ending it early.
            string filter = token.Trim().ToLowerInvariant().Replace("'", "''");
            filtre = "&$filter=(contains(tolower(name),'" + filter + "') or contains(tolower(cf_2005),'" + filter + "') or contains(tolower(cf_2007),'" + filter + "') or contains(tolower(stagename),'" + filter + "'))";
        }
        else
        {
            // With an empty search the list falls back to this user's own opportunities, excluding
            // four cf_2041 values; a typed term searches by name, cf_2005, cf_2007 and stage name
            // without this owner filter.
            filtre = "&$filter=assigned_user_id/email1 eq '" + FirmaServislerim.UserE + "' and cf_2041 ne '5b6bfb4e57462868dec10b8a468a5c06' and cf_2041 ne '339c3c02103f5bfcef818636a69fb9a6' and cf_2041 ne 'e1c466ef6faff12fb684cfb07eea45e1' and cf_2041 ne '8441ae79fd44a73fa7765975f9292aba'";
        }
        string expand = "potentialsproduct_id($select=qty,productname,cf_promotionprice),potentialscontactsid($select=id,lastname,title,mobile,phone,email)";
        string select = "id,name,product_id,description,stage_name,stage_number,sales_stage,CreatedTime,expectedclosedate,amount,cf_2021,cf_3012,modifiedby,modifiedtime,leadsource,cf_2047,cf_4063,cf_5049,cf_2528";
        Potentials controlarray = await firsatservice.GetItems<Potentials>($"Potentials?$select={select}&$expand={expand}&$orderby=id", filtre);
        // Refresh runs after the fetch, so its result does not change controlarray here.
        await firsatservice.RefreshDataAsync();
        // A null result means the service could not be reached; a non-null result with success
        // false is reported separately as a permission problem.
        if (controlarray == null)
        {
            await Application.Current.MainPage.DisplayAlert("Bilgi!", "Servise ulaşamadık. Lütfen daha sonra tekrar deneyiniz..", "TAMAM");
            return;
        }
        if (controlarray.success == false)
        {
            await Application.Current.MainPage.DisplayAlert("Bilgi!", "Site üzerindeki yetki ayları nedeniyle firsat listeniz şu an yenilenemiyor. Lütfen site yöneticiniz ile görüşünüz.", "TAMAM");
            return;
        }
        // Null fields become empty strings so the list cells and the lower-casing in
        // Firsat_TextChanged never see null; only the first product and first contact of each
        // opportunity are shown.
        var liste = controlarray.result.Select(x => new FirsatLists
        {
            firsatid = x.id == null ? "" : x.id,
            assigned_user_id = SpecialConstants.UserArray.FirstOrDefault(a => a.id == x.assigned_user_id)?.name ?? "",
            firsatadi = x.name == null ? "" : x.name,
            productid = x.product_id == null ? "" : x.product_id,
            productname = x.potentialsproduct_id?.FirstOrDefault()?.productname ?? "",
            productcount = x.potentialsproduct_id?.FirstOrDefault()?.qty ?? "",
            description = x.description == null ? "" : x.description,
            stagename = x.stage_name == null ? "" : x.stage_name,
            stagenumber = x.stage_number == null ? "" : x.stage_number,
            salesstage = x.sales_stage == null ? "" : x.sales_stage,
            firsatlastupdate = x.modifiedtime == null ? "" : x.modifiedtime,
            firsatcreatetime = x.createdtime == null ? "" : x.createdtime,
            lastcontactdate = x.cf_2021 == null ? "" : x.cf_2021,
            firsatclosedate = x.closingdate == null ? "" : x.closingdate,
            betweendate = x.cf_3012 == null ? "" : x.cf_3012,
            lastupdater = SpecialConstants.UserArray.FirstOrDefault(a => a.id == x.cf_2047)?.name ?? "",
            contactid = x.potentialscontact_id?.FirstOrDefault()?.id ?? "",
            contactname = x.potentialscontact_id?.FirstOrDefault()?.name ?? "",
            contactemail = x.potentialscontact_id?.FirstOrDefault()?.email ?? "",
            contactphone = x.potentialscontact_id?.FirstOrDefault()?.phone ?? "",
            contactmobile = x.potentialscontact_id?.FirstOrDefault()?.mobile ?? "",
            contacttitle = x.potentialscontact_id?.FirstOrDefault()?.title ?? "",
            firsatamount = x.amount == null ? "" : x.amount,
            isnewrequest = x.cf_4063 == "1" ? "true" : "false"
        }).ToList()
        .Where(x => IsValidFirsat(x.firsatamount, x.assigned_user_id, x.salesstage.ToLower()))
        .ToList() ?? new();

        // The visible list is cleared before the empty check, so a search with no matches leaves
        // the page empty behind the alert.
        var viewModel = this.BindingContext as FirsatListesiPageViewModel;
        viewModel.Items.Clear();
        if (liste.Count() == 0)
        {
            await Application.Current.MainPage.DisplayAlert("Bilgi!", "Web erişiminiz bulunmuyor.", "TAMAM");
            return;
        }
        else
        {
            foreach (var item in liste)
            {
                viewModel.Items.Add(item);
            }
        }
    }

    /// <summary>
    /// Every row is currently accepted; the lower-cased sales stage is passed in for comparison.
    /// </summary>
    private bool IsValidFirsat(string tutar, string temsilci, string salesstage)
    {
        return true;
    }

    public async void YeniFirsat(object sender, System.EventArgs e)
    {
        await Navigation.PushModalAsync(new NavigationPage(new YeniFirsatGirdisi()));
    }
    public void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
    {
        var viewModel = this.BindingContext as FirsatListesiPageViewModel;
        if (e.Item == null || viewModel == null)
            return;

        // The row is deselected after the command runs so tapping the same row again raises
        // ItemTapped once more.
        viewModel.FirsatListRowClickCommand.Execute(e.Item);

        // deselect
        if (sender is ListView listView)
        {
            listView.SelectedItem = null;
        }
    }

    /// <summary>
    /// Items is only the list created in the constructor, so this compares against it and not the
    /// bound view model list.
    /// </summary>
    public void Handle_ItemAppearing(Object sender, ItemVisibilityEventArgs e)
    {
        if (Items.Count > 0 && e.Item == Items[Items.Count - 1])
        {
            Debug.WriteLine("Son deger");
        }
    }
    /// <summary>
    /// Filtering works on Items, not on the last service result, so typing rebuilds the view model
    /// list from that local copy.
    /// </summary>
    public void Firsat_TextChanged(object sender, TextChangedEventArgs e)
    {
        var viewModel = this.BindingContext as FirsatListesiPageViewModel;
        viewModel.Items.Clear();
        var filteredItems = Items.Where(p => p.firsatadi.ToLower().Contains(e.NewTextValue.ToLower()) ||
                                             p.contactname.ToLower().Contains(e.NewTextValue.ToLower()) ||
                                             p.productname.ToLower().Contains(e.NewTextValue.ToLower()));
        foreach (var item in filteredItems)
            viewModel.Items.Add(item);
    }
}
