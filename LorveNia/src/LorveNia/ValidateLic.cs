namespace LorveNia
{
    /// <summary>
    /// jbz creates one only for its constructor's effect, before it reads the connection. What that
    /// constructor did is in no file (the other version's load creates a DataInitializer at the same
    /// place, also in no file), so it does nothing here. The licence checks stay where the code has
    /// them: MRegistration (registration key, trial dates) and FrmFileLicense.
    /// </summary>
    public class ValidateLic
    {
    }
}
