namespace FiscalProjectWizard.Model
{
    /// <summary>
    /// Kinds of project, as numbered in ProjectFile.xml.
    /// </summary>
    public enum ProjectType
    {
        FactoryDefault = 0,
        Phone = 1,
        Restaurant = 2,
        SendMail = 3,
        SendAssurance = 4,
        DockingStation = 5,
        Fidelity = 6,
        SecureTicket = 7
    }
}
