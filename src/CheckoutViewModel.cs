using System.Collections.Generic;
using System.ComponentModel;

namespace lantavik
{
    /// <summary>
    /// An order about to be placed: the product and quantity, the shipping option chosen, where
    /// it goes and how it is paid. The total follows the shipping option.
    /// </summary>
    public class CheckoutViewModel : INotifyPropertyChanged
    {
        ShippingOptionData optionSelected;

        public CheckoutViewModel()
        {
            Product = ProductSamples.Products[0];
            Quantity = 2;
            ShippingOptions = ProductSamples.ShippingOptions;
            OptionSelected = ShippingOptions[0];
            ShippingAddress = "1200 Harbor Street, Apt 4, Portland, OR 97201";
            PaymentMethod = "Visa ending in 4242";
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public FlowProductData Product { get; }

        public int Quantity { get; }

        public List<ShippingOptionData> ShippingOptions { get; }

        public ShippingOptionData OptionSelected
        {
            get => optionSelected;
            set
            {
                optionSelected = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(OptionSelected)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Total)));
            }
        }

        /// <summary>
        /// The products' price times the quantity, plus the cost of the shipping option chosen.
        /// </summary>
        public decimal Total => Product.Price * Quantity + (OptionSelected?.Description ?? 0);

        public string ShippingAddress { get; }

        public string PaymentMethod { get; }
    }
}
