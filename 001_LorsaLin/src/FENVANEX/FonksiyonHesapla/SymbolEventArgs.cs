using System;

namespace FENVANEX.FonksiyonHesapla {
    /// <summary>
    /// Event arguments describing a symbol
    /// </summary>
    public class SymbolEventArgs : EventArgs {

        /// <summary>
        /// Name of the symbol
        /// </summary>
        public String Name { get; set; }

        /// <summary>
        /// Calculated value of symbol
        /// </summary>
        public double Result { get; set; }

        /// <summary>
        /// Status of the internal calculation process of symbol
        /// </summary>
        public SymbolStatus Status { get; set; }
    }
}
