using System;

namespace ArgessAccModel
{
    public class FormGridExPropertiesModel
    {
        public Guid TemplateID { get; set; }
        public string NameSpaceName { get; set; }
        public string FormName { get; set; }
        public string GridExName { get; set; }
        public string ColumnName { get; set; }
        public string ColumnText { get; set; }
        public int ColumnWidth { get; set; }
        public bool ColumnVisible { get; set; }
        public int ColumnPosition { get; set; }
    }

    public class FormPropertyTemplatesModel
    {
        public Guid TemplateID { get; set; }
        public string TemplateName { get; set; }
    }
}
