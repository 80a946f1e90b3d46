/*
 * Plain models for the template list and the saved grid columns.
 */
using System;

namespace ArgessAccModel
{
    public class FormGridExPropertiesModel
    {
        /// <summary>
        /// Guid.Empty means the column belongs to a user and form rather than to a template.
        /// </summary>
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
        /// <summary>
        /// Hidden from grids bound to the model; the DisplayName attributes below give the column
        /// headers.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Guid TemplateID { get; set; }
        [System.ComponentModel.DisplayName("نام قالب")]
        public string TemplateName { get; set; }
        [System.ComponentModel.DisplayName("پیش فرض")]
        public bool IsDefault { get; set; }
    }
}
