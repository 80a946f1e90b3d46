using DPABPMSBase;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading;
using System.Activities;
using System.Activities.XamlIntegration;
using SecretariatDAL;
namespace Secretariat
{
    public class RunWF
    {
        public static void RunWf(BaseArgument baseArg, SqlConnection con, string fileName)
        {
            try
            {
                // An empty instance ID means no saved workflow exists yet, so a new one is
                // started; any other ID resumes the saved instance.
                if (baseArg.WfInstanceID == Guid.Empty)
                    StartWf(baseArg, con, fileName);
                else
                    ResumeWf(baseArg, con, fileName);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        private static void StartWf(BaseArgument baseArg, SqlConnection con, string fileName)
        {
            string Exc = string.Empty;
            try
            {
                // Each new run gets a unique bookmark name, stored on the argument that the
                // workflow receives as "arg".
                baseArg.BookMarkName = Guid.NewGuid().ToString();
                // The referral keeps the bookmark's name: ResumeWf resumes by Erjah.BMName.
                ErjahDAL.UpdateBMName(baseArg.Erjah.GErjahID, baseArg.Erjah.BMName = new Guid(baseArg.BookMarkName));
                // Definitions are cached by file path, so the XAML is parsed only the first time a
                // path is used.
                Activity activity = CachedActivity.GetActivityCached(fileName);
                if (activity == null)
                {
                    activity = ActivityXamlServices.Load(fileName);
                    CachedActivity.AddActivity(fileName, activity);
                }
                // read the Workflow definition from the file path passed in

                WorkflowApplication _wfApp = new WorkflowApplication(activity, new Dictionary<string, object> { { "arg", baseArg } });

                // Run is asynchronous. This event holds the caller until the instance store has
                // written the paused workflow, or until it fails.
                AutoResetEvent waitHandle = new AutoResetEvent(false);
                CustomInstanceStore instanceStore = new CustomInstanceStore
                {
                    LoadLastPersist = true
                };
                instanceStore.SetTransaction_WaitHandle_TaskId(con, waitHandle, baseArg);
                // The store is tied to the new application's ID before Run, so the first persist
                // is written under that ID.
                instanceStore.LoadID(_wfApp.Id);
                _wfApp.InstanceStore = instanceStore;


                _wfApp.Idle = ev =>
                {
                };

                // Releasing the waiter here keeps an unhandled error from blocking the caller
                // forever, and the error recorded in Exc is thrown to it. The instance is then
                // aborted rather than persisted.
                _wfApp.OnUnhandledException = ev =>
                {
                    Exc = ev.UnhandledException.Message;
                    waitHandle.Set();
                    return UnhandledExceptionAction.Abort;
                };

                // if the WF contains one or more persistable activities then we must specify the PersistableIdle

                _wfApp.PersistableIdle = ev => PersistableIdleAction.Persist;

                _wfApp.Run();


                waitHandle.WaitOne();
                if (Exc != string.Empty)
                {
                    waitHandle.Set();
                    throw new Exception("Error In WF");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        private static void ResumeWf(BaseArgument baseArg, SqlConnection con, string fileName)
        {
            string Exc = string.Empty;
            try
            {
                AutoResetEvent waitHandle = new AutoResetEvent(false);
                CustomInstanceStore instanceStore = new CustomInstanceStore
                {
                    LoadLastPersist = true
                };
                // The definition must match the one the saved instance was created from, or Load
                // cannot restore its state.
                Activity activity = ActivityXamlServices.Load(fileName);
                WorkflowApplication _wfInstance = new WorkflowApplication(activity);
                instanceStore.SetTransaction_WaitHandle_TaskId(con, waitHandle, baseArg);
                _wfInstance.InstanceStore = instanceStore;
                // The store is given the saved ID before Load reads from it.
                instanceStore.LoadID(baseArg.WfInstanceID);


                // This handler does not signal the event. The instance store releases the wait
                // below after its save, the unhandled-exception handler after an error.
                _wfInstance.Idle = ev =>
                {
                };

                _wfInstance.OnUnhandledException = ev =>
                {
                    Exc = ev.UnhandledException.Message;
                    waitHandle.Set();
                    return UnhandledExceptionAction.Abort;
                };


                // if the WF contains one or more persistable activities then we must specify the PersistableIdle

                _wfInstance.PersistableIdle = ev => PersistableIdleAction.Persist;


                // load the WF (from database) based on a specific ids
                _wfInstance.Load(baseArg.WfInstanceID);

                Dictionary<string, object> keyValuePairs = new Dictionary<string, object>() { { "arg", baseArg } };
                BookmarkResumptionResult result = _wfInstance.ResumeBookmark(baseArg.Erjah.BMName.ToString(), keyValuePairs);

                // Any result other than Success means the named bookmark could not be resumed.
                // Throwing here avoids waiting on a handle that may never be set.
                if (result != BookmarkResumptionResult.Success)
                    throw new Exception("فرآیند با اشکال مواجه شد");

                waitHandle.WaitOne();
                if (Exc != string.Empty)
                    throw new Exception("Error In WF");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
