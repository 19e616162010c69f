namespace LorveNia
{
    /// <summary>Where a POS voucher comes from.</summary>
    public enum VoucherSource
    {
        Unknown, SetTransaction, Transaction, OneWayTransaction
    }
}
