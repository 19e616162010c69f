namespace LorveNia
{
    /// <summary>An account's balance from its debit and credit, signed by its type (see FrmMain.GetBalance).</summary>
    public class GetBalance
    {
        public readonly double Balance;

        public GetBalance(string accType, double debit, double credit)
        {
            Balance = FrmMain.GetBalance(accType, debit, credit);
        }
    }
}
