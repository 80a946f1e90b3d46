/*
 * Holds one report parameter, with code-to-label lookups for its type and operator and a fixed
 * query that reads the parameter table.
 */
using System;

namespace Secretariat
{
    public class RepGenReportParam
    {

        #region Properties

        public int RepGenParamId { get; set; }
        public Guid GRepGenParamId { get; set; }
        public Guid GRepGenReportsId { get; set; }
        public string ParamName { get; set; }
        public string FieldName { get; set; }
        public int ParamType { get; set; }
        /// <summary>
        /// Codes 0 to 3 map to fixed labels; any other code yields an empty string.
        /// </summary>
        public string ParamTypeName
        {
            get
            {
                string sParamTypeName = string.Empty;

                switch (ParamType)
                {
                    case 0: sParamTypeName = "شماره"; break;
                    case 1: sParamTypeName = "تاریخ"; break;
                    case 2: sParamTypeName = "مبلغ"; break;
                    case 3: sParamTypeName = "متن"; break;
                }
                return sParamTypeName;
            }
        }
        public int OperatorType { get; set; }
        /// <summary>
        /// Only codes 0 and 1 have labels; any other code gives an empty string.
        /// </summary>
        public string OperatorTypeName
        {
            get
            {
                string sOperatorTypeName = string.Empty;

                switch (OperatorType)
                {
                    case 0: sOperatorTypeName = "برابر با یک مقدار"; break;
                    case 1: sOperatorTypeName = "مابین دو مقدار"; break;
                }
                return sOperatorTypeName;
            }
        }

        #endregion


        public static string SelectByReportQuery()
        {
            // There is no WHERE clause, so every parameter row of all reports is returned.
            return @" SELECT [RepGenReportParamId],[GRepGenReportParamId],[GRepGenReportsId],[ParamName]
                                    ,[ParamType],[OperatorType] FROM [dbo].[RepGenReportParam]";
        }
    }
}
