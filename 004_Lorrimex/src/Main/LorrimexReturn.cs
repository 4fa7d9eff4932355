using System;

namespace Lorrimex.Main
{
    /// <summary>
    /// Base result for the stock services: Sucsess starts false, and ErrorNo, Error and
    /// ErrorMessage start null until set.
    /// </summary>
    public class LorrimexReturn
    {
        private bool _Sucsess;
        private string _ErrorNo;
        private string _Error;
        private string _ErrorMessage;
        private int _Language;
        /// <summary>
        /// Başarı durumu
        /// </summary>
        public Boolean Sucsess
        {
            get { return _Sucsess; }
            set { _Sucsess = value; }
        }

        /// <summary>
        /// Hata Numarası
        /// </summary>
        public string ErrorNo
        {
            get { return _ErrorNo; }
            // Setting ErrorNo to null or "" clears ErrorMessage, and SNK_DAT_1000 overwrites it,
            // so set ErrorMessage after ErrorNo when both are given.
            set
            {
                if (value == null)
                {
                    _ErrorNo = "";
                    ErrorMessage = "";
                }
                else if (value == "")
                {
                    _ErrorNo = "";
                    ErrorMessage = "";
                }
                else
                {
                    // Only this code fills ErrorMessage; any other code keeps whatever message was
                    // already there.
                    if (value == "SNK_DAT_1000") ErrorMessage = "Database Bağlantı Hatası";
                    _ErrorNo = value;
                }
            }
        }

        /// <summary>
        /// Hata Mesajı
        /// </summary>
        public string Error
        {
            get { return _Error; }
            set { _Error = value; }
        }

        /// <summary>
        /// Hata Anlam
        /// </summary>
        public string ErrorMessage
        {
            get { return _ErrorMessage; }
            set { _ErrorMessage = value; }
        }

        /// <summary>
        /// Mesaj Dil
        /// </summary>
        public int Language
        {
            get { return _Language; }
            set { _Language = value; }
        }

        /// <summary>
        /// Tüm değerleri varsayılan olarak oluşturur
        /// </summary>
        public LorrimexReturn()
        {
            // Default language is 1; the int overload stores any value unchecked.
            this.Language = 1;
        }

        /// <summary>
        /// Dil numarasını alarak bir nesne oluşturur
        /// </summary>
        /// <param name="Language"></param>
        public LorrimexReturn(int Language)
        {
            this.Language = Language;
        }
    }
}
