namespace Ralvero.Common.IA
{
    /// <summary>
    /// Per-pixel operation of two images.
    /// </summary>
    public enum BinaryOperationType
    {
        Add,
        Sub,
        Mul,
        Div,
        AbsDiff,
        And,
        Or,
        Xor,
        Max,
        Min,
        Avg,
    }
}
