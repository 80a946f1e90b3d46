using System;

namespace ArgessPayrollModel
{
    /// <summary>An employee (tblEmploy). JalnovoPayrollModel.EmployModel is the same model under the other product name.</summary>
    public class EmployModel
    {
        public Guid GempID { get; set; }
        public string empCode { get; set; }
        public string empName { get; set; }
        public string empFamily { get; set; }
        public string empFather { get; set; }
    }
}
