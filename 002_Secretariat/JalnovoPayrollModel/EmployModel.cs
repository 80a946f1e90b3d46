namespace JalnovoPayrollModel
{
    /// <summary>Alias of ArgessPayrollModel.EmployModel: the DAL returns these, and FormLookUpStructure casts them to the Argess name.</summary>
    public class EmployModel : ArgessPayrollModel.EmployModel
    {
    }
}
