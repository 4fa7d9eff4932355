using System;
using System.Collections.Generic;

namespace FENVANEX.FonksiyonHesapla {
    /// <summary>
    /// Event arguments describing a function call
    /// </summary>
    public class FunctionEventArgs : EventArgs {

        /// <summary>
        /// Name of the function
        /// </summary>
        public String Name { get; set; }

        /// <summary>
        /// List of function input parameters to be used to calculate the result
        /// </summary>
        public List<double> Parameters { get; set; }

        /// <summary>
        /// Calculated value of function
        /// </summary>
        public double Result { get; set; }

        /// <summary>
        /// Status of the internal calculation process of function
        /// </summary>
        public FunctionStatus Status { get; set; }
    }
}
