// Stand-in for the Windows Fax Service's COM API (FAXCOMEXLib: FaxServer, FaxDocument): a fax device that keeps each
// submitted job in an outbox folder (the FAX_OUTBOX environment variable, else FaxOutbox beside the program) as
// <job id>.pdf (the document) and <job id>.txt (recipient, number, subject, time).
using System;
using System.Collections.Generic;
using System.IO;

namespace FAXCOMEXLib
{
    public class FaxServer
    {
        internal string Outbox { get; private set; }

        public void Connect(string bstrServerName)
        {
            Outbox = Environment.GetEnvironmentVariable("FAX_OUTBOX");
            if (string.IsNullOrEmpty(Outbox)) Outbox = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FaxOutbox");
            Directory.CreateDirectory(Outbox);
        }

        public void Disconnect() { Outbox = null; }
    }

    public class FaxRecipient
    {
        public string FaxNumber { get; set; }
        public string Name { get; set; }
    }

    public class FaxRecipients : List<FaxRecipient>
    {
        public FaxRecipient Add(string bstrFaxNumber, string bstrRecipientName)
        {
            FaxRecipient r = new FaxRecipient { FaxNumber = bstrFaxNumber, Name = bstrRecipientName };
            Add(r);
            return r;
        }
    }

    public class FaxDocument
    {
        public string Body { get; set; }
        public string DocumentName { get; set; }
        public string Subject { get; set; }
        public FaxRecipients Recipients { get; } = new FaxRecipients();

        /// <summary>Queues one job per recipient; returns the job ids.</summary>
        public object ConnectedSubmit(FaxServer pFaxServer)
        {
            if (pFaxServer == null || pFaxServer.Outbox == null) throw new InvalidOperationException("The fax server is not connected.");
            if (!File.Exists(Body)) throw new FileNotFoundException("The fax document was not found.", Body);
            if (Recipients.Count == 0) throw new InvalidOperationException("The fax has no recipient.");
            List<string> jobs = new List<string>();
            foreach (FaxRecipient r in Recipients)
            {
                string id = DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + Guid.NewGuid().ToString("N").Substring(0, 8);
                File.Copy(Body, Path.Combine(pFaxServer.Outbox, id + ".pdf"));
                File.WriteAllLines(Path.Combine(pFaxServer.Outbox, id + ".txt"), new[]
                {
                    "Number: " + r.FaxNumber, "Recipient: " + r.Name, "Subject: " + Subject, "Document: " + DocumentName, "Queued: " + DateTime.Now.ToString("s")
                });
                jobs.Add(id);
            }
            return jobs.ToArray();
        }
    }
}
