/*
 * Describes a generated report and builds the SQL text used to list reports and the views they
 * use. Reports are joined to their group, and the filtered listing also joins the per-user
 * assignment table, so only assigned reports appear there.
 */
using System;
namespace Secretariat
{
    public class RepGenReports
    {

        #region Properties

        public int RepGenReportsId { get; set; }
        public Guid GRepGenReportsId { get; set; }
        public string ReportName { get; set; }
        public string ReportDesc { get; set; }
        public int ReportKindCode { get; set; }
        /// <summary>
        /// Codes 1 to 3 name the report kind; any other code gives an empty string.
        /// </summary>
        public string ReportKindName
        {
            get
            {
                string sKindName = string.Empty;

                switch (ReportKindCode)
                {
                    case 1: sKindName = "گزارش چاپی"; break;
                    case 2: sKindName = "نمودار گرافیکی - چارت "; break;
                    case 3: sKindName = "نمودار عقربه ای"; break;
                }
                return sKindName;
            }
        }
        public string  ReportQuery { get; set; }
        public string ChartName { get; set; }
        public string ChartDesc { get; set; }
        public string GaugeName { get; set; }
        public string GaugeDesc { get; set; }
        public Guid GRepGenGroupID { get; set; }
        public string GRepGenGroupName { get; set; }
        #endregion


        public static string SelectAllQuery()
        {
            // Lists every report with its group name, sorted by group name.
            return @" SELECT dbo.RepGenGroup.RepGenGroupName , dbo.RepGenGroup.GRepGenGroupID , 
                                dbo.RepGenReports.*
                                FROM         dbo.RepGenGroup INNER JOIN
                                    dbo.RepGenReports ON dbo.RepGenGroup.GRepGenGroupID = dbo.RepGenReports.GRepGenGroupID
						            ORDER BY RepGenGroupName";
        }

        public static string  SelectAllQuery(Guid GuCode, int RepGenGroupID, int ReportKindCode)
        {
            // Each filter can be switched off by its neutral value. With GuCode equal to
            // Guid.Empty, the test compares that empty-GUID string with itself and is true; a
            // group or kind of 0 does the same. The values are written into the text, with GUIDs
            // in quotes and integers bare. The inner join to RepGenReportsToUser makes a report
            // appear once per assigned user.
            return @"SELECT  dbo.RepGenGroup.RepGenGroupName, dbo.RepGenReports.RepGenReportsId, dbo.RepGenReports.GRepGenReportsId, dbo.RepGenReports.ReportName, 
        dbo.RepGenReports.ReportDesc, dbo.RepGenReports.ReportKindCode, dbo.RepGenReports.ReportQuery, dbo.RepGenReports.ChartName, 
        dbo.RepGenReports.ChartDesc, dbo.RepGenReports.GaugeName, dbo.RepGenReports.GaugeDesc, dbo.RepGenReports.GRepGenGroupID, 
        dbo.RepGenReports.CreatedBy, dbo.RepGenReports.CreatedDate, dbo.RepGenReports.ReportFileDoc
FROM  dbo.RepGenGroup INNER JOIN
        dbo.RepGenReports ON dbo.RepGenGroup.GRepGenGroupID = dbo.RepGenReports.GRepGenGroupID INNER JOIN
        dbo.RepGenReportsToUser ON dbo.RepGenReports.GRepGenReportsId = dbo.RepGenReportsToUser.GRepGenReportsId
WHERE (dbo.RepGenReportsToUser.GuCode = '" + GuCode.ToString() + @"' OR '" + GuCode.ToString() + @"' = '" + Guid.Empty.ToString() + @"') 
	AND (dbo.RepGenGroup.RepGenGroupID = " + RepGenGroupID.ToString() + @" OR " + RepGenGroupID.ToString() + @" = 0) 
	AND (dbo.RepGenReports.ReportKindCode = " + ReportKindCode.ToString() + @" OR " + ReportKindCode.ToString() + @" = 0)
ORDER BY RepGenGroupName";
        }

        public static string SelectAllTables(Guid GRepGenReportsId)
        {
            // Returns the distinct views in the report's group whose name occurs anywhere in the
            // stored ReportQuery text, by a substring match through LIKE.
            return @"SELECT DISTINCT [ReportGeneratorViewsName], [ReportGeneratorViewsTitle]
FROM [RepGenReports] INNER JOIN RepGenGroup ON [RepGenReports].GRepGenGroupID = RepGenGroup.[GRepGenGroupID] INNER JOIN 
   [ReportGeneratorViews] ON RepGenGroup.RepGenGroupID = [ReportGeneratorViews].RepGenGroupID
WHERE ReportQuery LIKE '%' + [ReportGeneratorViewsName] + '%' AND GRepGenReportsId = '" + GRepGenReportsId.ToString()  + "'";
        }
    }
}
