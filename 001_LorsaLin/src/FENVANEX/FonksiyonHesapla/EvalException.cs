using System;

namespace FENVANEX.FonksiyonHesapla {
    /// <summary>
    /// Exception carrying the column where an evaluation error occurred
    /// </summary>
    public class EvalException : Exception {
        public int Column { get; set; }
        public EvalException(string message, int position) : base(message) {
            this.Column = position;
        }

        /// <summary>
        /// Column is zero-based, but the message shows it one-based: position 4 reads "(column 5)".
        /// </summary>
        public override string Message {
            get {
                return String.Format("{0} (column {1})", base.Message, Column + 1);
            }
        }
    }
}
