/*
 * Exposes fourteen decimal properties for binding, each backed by a private field that starts at
 * 0. Every setter stores the new value first and then raises a change notification under the
 * property's own name, so bound views read the updated value. Nothing here computes one property
 * from another, so any relation between them must be kept by whoever sets them.
 */
using DorvoZo.Classes;
using System.Windows.Input;

namespace DorvoZo.ViewModels
{
    /// <summary>
    /// Relies on the base class's OnPropertyChanged, which every setter below calls after storing
    /// its value.
    /// </summary>
    public class MainPageVM : ObservableObject
    {
        public ICommand TransferMoneyCommand { set; get; }

        public MainPageVM(INavigation navigation)
        {
        }

        /// <summary>
        /// Backing field; code that writes it directly skips the change notification, so assign
        /// through the property to keep bound views current.
        /// </summary>
        private decimal numbertoMoney;

        public decimal NumbertoMoney
        {
            get { return numbertoMoney; }
            set
            {
                numbertoMoney = value;
                // nameof keeps the notified name in step with the property if it is renamed; the
                // call runs on every set, even when the new value equals the old one.
                OnPropertyChanged(nameof(NumbertoMoney));
            }
        }

        private decimal numbertoMoney2;

        public decimal NumbertoMoney2
        {
            get { return numbertoMoney2; }
            set
            {
                numbertoMoney2 = value;
                OnPropertyChanged(nameof(NumbertoMoney2));
            }
        }
        private decimal numbertoMiktar;

        public decimal NumbertoMiktar
        {
            get { return numbertoMiktar; }
            set
            {
                numbertoMiktar = value;
                OnPropertyChanged(nameof(NumbertoMiktar));
            }
        }

        private decimal numbertoFiyat;

        public decimal NumbertoFiyat
        {
            get { return numbertoFiyat; }
            set
            {
                numbertoFiyat = value;
                OnPropertyChanged(nameof(NumbertoFiyat));
            }
        }
        private decimal numbertoKdv;

        /// <summary>
        /// Example: setting NumbertoKdv to 18 stores 18m and notifies with the name "NumbertoKdv";
        /// setting it to 18 again notifies a second time because the setter never compares values.
        /// </summary>
        public decimal NumbertoKdv
        {
            get { return numbertoKdv; }
            set
            {
                numbertoKdv = value;
                OnPropertyChanged(nameof(NumbertoKdv));
            }
        }
        private decimal numbertoIskonto;

        public decimal NumbertoIskonto
        {
            get { return numbertoIskonto; }
            set
            {
                numbertoIskonto = value;
                OnPropertyChanged(nameof(NumbertoIskonto));
            }
        }
        private decimal numbertoIskonto2;

        public decimal NumbertoIskonto2
        {
            get { return numbertoIskonto2; }
            set
            {
                numbertoIskonto2 = value;
                OnPropertyChanged(nameof(NumbertoIskonto2));
            }
        }
        private decimal numbertoIskonto3;

        public decimal NumbertoIskonto3
        {
            get { return numbertoIskonto3; }
            set
            {
                numbertoIskonto3 = value;
                OnPropertyChanged(nameof(NumbertoIskonto3));
            }
        }

        private decimal numbertoSabitIskonto;

        public decimal NumbertoSabitIskonto
        {
            get { return numbertoSabitIskonto; }
            set
            {
                numbertoSabitIskonto = value;
                OnPropertyChanged(nameof(NumbertoSabitIskonto));
            }
        }
        private decimal numbertoSabitIskonto2;

        public decimal NumbertoSabitIskonto2
        {
            get { return numbertoSabitIskonto2; }
            set
            {
                numbertoSabitIskonto2 = value;
                OnPropertyChanged(nameof(NumbertoSabitIskonto2));
            }
        }
        private decimal numbertoSabitIskonto3;

        public decimal NumbertoSabitIskonto3
        {
            get { return numbertoSabitIskonto3; }
            set
            {
                numbertoSabitIskonto3 = value;
                OnPropertyChanged(nameof(NumbertoSabitIskonto3));
            }
        }
        /// <summary>
        /// NumbertoTutartl is independent of the other thirteen properties: changing them neither
        /// updates it nor raises a notification for it.
        /// </summary>
        private decimal numbertoTutartl;

        public decimal NumbertoTutartl
        {
            get { return numbertoTutartl; }
            set
            {
                numbertoTutartl = value;
                OnPropertyChanged(nameof(NumbertoTutartl));
            }
        }
        private decimal numbertoNettutar;

        public decimal NumbertoNettutar
        {
            get { return numbertoNettutar; }
            set
            {
                numbertoNettutar = value;
                OnPropertyChanged(nameof(NumbertoNettutar));
            }
        }

        /// <summary>
        /// decimal keeps base-10 digits, so a value like 0.1 is stored exactly, unlike double;
        /// rounding can only enter when a double or parsed string is converted before assignment.
        /// </summary>
        private decimal numbertoDovkur;

        public decimal NumbertoDovkur
        {
            get { return numbertoDovkur; }
            set
            {
                numbertoDovkur = value;
                OnPropertyChanged(nameof(NumbertoDovkur));
            }
        }


    }
}
