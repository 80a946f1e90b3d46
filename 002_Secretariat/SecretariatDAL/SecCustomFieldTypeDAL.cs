using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using SecretariatModel;

namespace SecretariatDAL
{
    public static class SecCustomFieldTypeDAL
    {
        public static SecCustomFieldTypeModel Select(int FieldTypeCode)
        {
            return Comon.First<SecCustomFieldTypeModel>("SELECT FieldTypeCode, FieldTypeName FROM SecCustomFieldType WHERE FieldTypeCode = @FieldTypeCode", new { FieldTypeCode });
        }
    }
}
