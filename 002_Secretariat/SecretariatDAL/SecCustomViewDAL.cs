/*
 * Reads the per-field view rows of one workflow activity from SecCustomViews: visibility, enabled
 * state, and the sizes and locations of the form, label and control.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using SecretariatModel;

namespace SecretariatDAL
{
    public static class SecCustomViewDAL
    {
        /// <summary>How a workflow activity shows each field of its form.</summary>
        public static List<SecCustomViewModel> SelectAllByActivity(Guid GActivityID, SqlConnection sqlcon, SqlTransaction sqlTran, string DatabaseName)
        {
            // The rows come in no set order, so match them to fields by GFieldsID.
            return Comon.Query<SecCustomViewModel>("SELECT GFieldsID, IsVisible, IsEnabled, frmSize, lblSize, CtrlSize, lblLocation, CtrlLocation FROM SecCustomViews WHERE GActivityID = @GActivityID",
                new { GActivityID }, sqlcon, sqlTran, DatabaseName);
        }
    }
}
