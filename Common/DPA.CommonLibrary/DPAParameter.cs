namespace DPA.CommonLibrary
{
    /// <summary>
    /// A named value handed to a report.
    /// </summary>
    public class DPAParameter
    {
        public string ParameterName { get; set; }

        public string ParameterValue { get; set; }
    }
}
