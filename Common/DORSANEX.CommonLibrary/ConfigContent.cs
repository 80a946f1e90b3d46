namespace DORSANEX.CommonLibrary
{
    /// <summary>
    /// The program AutoBatiz starts and the pieces of its .exe.config; @@CNN stands for the encrypted connection string.
    /// </summary>
    public static class ConfigContent
    {
        public const string ExeFileName = "Secretariat";

        public const string StartFile = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<configuration>\r\n  <connectionStrings>";

        public const string ConfigSqlCon = "    <add name=\"SQLCONFIG\" connectionString=\"@@CNN\" providerName=\"System.Data.SqlClient\" />";

        public const string SqlCon = "    <add name=\"SqlCon\" connectionString=\"@@CNN\" providerName=\"System.Data.SqlClient\" />";

        /// <summary>Where Secretariat's System.Net.Mail sends go: .eml files in a pickup folder.</summary>
        public const string MailSettings = "  <system.net>\r\n    <mailSettings>\r\n      <smtp deliveryMethod=\"SpecifiedPickupDirectory\" from=\"secretariat@localhost\">\r\n        <specifiedPickupDirectory pickupDirectoryLocation=\"/tmp/SecretariatMail\" />\r\n      </smtp>\r\n    </mailSettings>\r\n  </system.net>\r\n";

        public const string EndFile = "  </connectionStrings>\r\n" + MailSettings + "  <startup>\r\n    <supportedRuntime version=\"v4.0\" sku=\".NETFramework,Version=v4.8\" />\r\n  </startup>\r\n  <runtime>\r\n    <legacyUnhandledExceptionPolicy enabled=\"1\" />\r\n  </runtime>\r\n</configuration>";
    }
}
