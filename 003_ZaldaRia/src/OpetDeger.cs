/*
 * Holds one record of five values (a price date, product name, short name, product code and
 * amount) behind plain get/set properties, with no validation or conversion on any of them.
 */
namespace ZaldaRia
{
    public class OpetDeger
    {
        /// <summary>
        /// The date stays as text and is never parsed here.
        /// </summary>
        private string _priceDate;
        private string _productName;
        private string _productShortName;
        private string _productCode;
        /// <summary>
        /// Reads 0 until a value is assigned.
        /// </summary>
        private double _amount;

        public string priceDate
        {
            get { return _priceDate; }
            set { _priceDate = value; }
        }

        public string productName
        {
            get { return _productName; }
            set { _productName = value; }
        }

        public string productShortName
        {
            get { return _productShortName; }
            set { _productShortName = value; }
        }

        public string productCode
        {
            get { return _productCode; }
            set { _productCode = value; }
        }

        public double amount
        {
            get { return _amount; }
            set { _amount = value; }
        }

    }
}
