/*
 * Persists workflow instances to SQL Server for the workflow runtime. BeginTryCommand handles
 * owner creation, saves and loads inline and returns an already-completed result. A save
 * serializes the instance values with BinaryFormatter into a new WorkFlowInstances row and updates
 * the matching Erjah row. A load reads back the newest row. LoadID and
 * SetTransaction_WaitHandle_TaskId must be called first, because the commands read the owner id
 * and baseArg.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Runtime.DurableInstancing;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Xml.Linq;
using DORSANEX.CommonLibrary;
using DPABPMSBase;
using SecretariatDAL;

namespace Secretariat
{
    public class CustomInstanceStore : InstanceStore
    {
        private SqlConnection sqlCon = new SqlConnection();
        /// <summary>
        /// Holds the Status value from the last successful save, or empty until one completes.
        /// </summary>
        public string state = string.Empty;

        /// <summary>
        /// Serves both as the owner id bound on CreateWorkflowOwnerCommand and as the InstanceID
        /// column written on save.
        /// </summary>
        private Guid ownerInstanceID;

        public bool LoadLastPersist { get; set; }

        public void LoadID(Guid id)
        {
            ownerInstanceID = id;
        }
        private BaseArgument baseArg;
        private AutoResetEvent waitHandle;

        /// <summary>
        /// baseArg supplies the load key and the Erjah id, so it must be set before any load or
        /// save command arrives. waitHandle is signalled after each successful save.
        /// </summary>
        public void SetTransaction_WaitHandle_TaskId(SqlConnection connection, AutoResetEvent wh, BaseArgument arg)
        {
            sqlCon = connection;
            waitHandle = wh;
            baseArg = arg;
        }

        /// <summary>
        /// Runs the Begin/End pair back to back. Because BeginTryCommand does all its work inline,
        /// this returns without waiting.
        /// </summary>
        protected override bool TryCommand(InstancePersistenceContext context, InstancePersistenceCommand command, TimeSpan timeout)
        {
            return EndTryCommand(BeginTryCommand(context, command, timeout, null, null));
        }
        protected override IAsyncResult BeginTryCommand(InstancePersistenceContext context, InstancePersistenceCommand command, TimeSpan timeout, AsyncCallback callback, object state)
        {
            IDictionary<XName, InstanceValue> data = null;
            // Any command other than these three does nothing but still reports true, so the
            // runtime treats it as handled.
            if (command is System.Activities.DurableInstancing.CreateWorkflowOwnerCommand)
            {
                // Binds ownerInstanceID as the owner, with a new lock token on every call.
                context.BindInstanceOwner(ownerInstanceID, Guid.NewGuid());
            }
            else
            if (command is System.Activities.DurableInstancing.SaveWorkflowCommand)
            {
                var cmd = (System.Activities.DurableInstancing.SaveWorkflowCommand)command;
                data = cmd.InstanceData;
                SaveInSqlServer(data);
            }
            else if (command is System.Activities.DurableInstancing.LoadWorkflowCommand)
            {
                data = LoadFromSqlServer();
                // Reports the instance as Initialized even when no row was found, in which case
                // the data dictionary is empty.
                context.LoadedInstance(InstanceState.Initialized, data, null, null, null);
            }
            // The work is already done, so the result is created completed and End returns true at
            // once.
            return new CompletedAsyncResult<bool>(true, callback, state);
        }

        protected override bool EndTryCommand(IAsyncResult result)
        {
            return CompletedAsyncResult<bool>.End(result);
        }

        private IDictionary<XName, InstanceValue> LoadFromSqlServer()
        {
            IDictionary<XName, InstanceValue> data = new Dictionary<XName, InstanceValue>();

            SqlConnection conn = new SqlConnection(DorsanexConnectionManager.Decript(System.Configuration.ConfigurationManager.ConnectionStrings["SQLCON"].ConnectionString));
            SqlCommand cmd = conn.CreateCommand();
            // Each save inserts a new row, so ordering by id descending picks the most recent
            // snapshot for the instance.
            cmd.CommandText = "Select Top 1 * From WorkFlowInstances Where InstanceID = @InstanceID Order By id desc";
            // Loads by baseArg.WfInstanceID, while saves write ownerInstanceID. Both must name the
            // same instance for a saved row to be found again.
            cmd.Parameters.AddWithValue("InstanceID", baseArg.WfInstanceID);

            conn.Open();
            try
            {
                IDataReader reader = cmd.ExecuteReader();
                // With no matching row nothing is read, and an empty dictionary is returned.
                if (reader.Read())
                {
                    byte[] buffer = (byte[])reader["Instance"];

                    Stream mem = new MemoryStream(buffer, 0, buffer.Length);
                    mem.Position = 0;

                    BinaryFormatter deserializer = new BinaryFormatter();
                    // Must match the shape SaveInSqlServer writes: raw values keyed by the XName's
                    // expanded text.
                    IDictionary<XName, object> stored = ((Dictionary<string, object>)deserializer.Deserialize(mem)).ToDictionary(k => XName.Get(k.Key), k => k.Value);
                    mem.Dispose();

                    foreach (KeyValuePair<XName, object> item in stored)
                    {
                        // Wraps each raw value back into an InstanceValue. Value options are not
                        // stored, so every value comes back with default options.
                        KeyValuePair<XName, InstanceValue> kvpItem = new KeyValuePair<XName, InstanceValue>(item.Key, new InstanceValue(item.Value));
                        data.Add(kvpItem);
                    }
                }
            }
            finally
            {
                conn.Close();
            }
            return data;
        }

        private void SaveInSqlServer(IDictionary<XName, InstanceValue> instanceData)
        {
            string status = string.Empty;
            string lastUpdate = string.Empty;
            // Unwraps each InstanceValue to its raw Value, so only raw values are stored.
            IDictionary<XName, object> objectState = new Dictionary<XName, object>();

            foreach (XName key in instanceData.Keys)
            {
                objectState.Add(new KeyValuePair<XName, object>(key, instanceData[key].Value));

                // Matches on LocalName alone, so a Status key in any namespace fills the status
                // column. If several keys match, the last one iterated wins.
                if (key.LocalName == "Status")
                {
                    status = objectState[key].ToString();
                }
                if (key.LocalName == "LastUpdate")
                {
                    // The stored LastUpdate value is ignored. The column gets AHelper.ToShamsi of
                    // today's date followed by the current time as HH:mm, and it stays empty when
                    // no LastUpdate key exists.
                    lastUpdate = string.Format("{0} {1}", AHelper.ToShamsi(DateTime.Today), DateTime.Now.ToString("HH:mm"));
                }
            }
            BinaryFormatter serializer = new BinaryFormatter();
            MemoryStream memoryStream = new MemoryStream();
            // Keys become their expanded text, such as {urn:a}Status, or plain Status with no
            // namespace. XName.Get in LoadFromSqlServer parses that text back.
            serializer.Serialize(memoryStream, objectState.ToDictionary(k => k.Key.ToString(), k => k.Value));
            memoryStream.Position = 0;
            // Rewinding to 0 and sizing the buffer to Length copies the whole stream, since one
            // Read on a MemoryStream returns every remaining requested byte.
            byte[] buffer = new byte[memoryStream.Length];

            memoryStream.Read(buffer, 0, buffer.Length);
            memoryStream.Close();

            // Runs as one batch on one command. The insert appends a history row, and the update
            // links the Erjah row with GErjahID to this instance.
            string cmdSaveInstance = @"Insert Into WorkFlowInstances (InstanceID, Instance, Status, LastUpdate, PersonID) 
                        Values (@InstanceID, @Instance, @Status, @LastUpdate, @PersonID) 
                        Update Erjah Set WfInstanceId = @InstanceId, OperKind = 248 Where GErjahID = @GErjahID ";

            // Opens its own connection from the decrypted SQLCON connection string. This local
            // variable hides the sqlCon field.
            SqlConnection sqlCon = new SqlConnection(DorsanexConnectionManager.Decript(System.Configuration.ConfigurationManager.ConnectionStrings["SQLCON"].ConnectionString));
            SqlCommand cmdSInst = sqlCon.CreateCommand();
            cmdSInst.CommandText = cmdSaveInstance;
            cmdSInst.Parameters.AddWithValue("@InstanceID", ownerInstanceID);
            cmdSInst.Parameters.AddWithValue("@Instance", buffer);
            cmdSInst.Parameters.AddWithValue("@Status", status);
            cmdSInst.Parameters.AddWithValue("@LastUpdate", lastUpdate);
            // PersonID is always written as 0.
            cmdSInst.Parameters.AddWithValue("@PersonID", 0);
            // Reads baseArg.Erjah here, so a null Erjah throws before the connection is opened.
            cmdSInst.Parameters.AddWithValue("@GErjahID", baseArg.Erjah.GErjahID);
            sqlCon.Open();
            try
            {
                cmdSInst.ExecuteNonQuery();
            }
            finally
            {
                sqlCon.Close();
            }
            // Reached only when the write succeeds; if it throws, only the workflow's
            // unhandled-exception handler in RunWF releases the waiting thread.
            state = status;
            // Releases one thread blocked on the AutoResetEvent, which can then read state.
            if (waitHandle != null)
                waitHandle.Set();
        }
    }
}
