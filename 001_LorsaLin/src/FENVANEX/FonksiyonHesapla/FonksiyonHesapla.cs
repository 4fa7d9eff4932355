/*
 * Result codes saying whether a symbol or a function call resolved, and why not.
 */
namespace FENVANEX.FonksiyonHesapla
{
    public enum SymbolStatus
    {
        OK,
        UndefinedSymbol
    }
    public enum FunctionStatus
    {
        OK,
        UndefinedFunction,
        WrongParameterCount
    }
}
