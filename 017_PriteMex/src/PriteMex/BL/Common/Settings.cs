namespace PriteMex.BL.Common
{
    /// <summary>
    /// Runtime settings of the service.
    /// </summary>
    public class Settings
    {
        /// <summary>
        /// Set once in Program.CreateHostBuilder and read when the gRPC client is first created.
        /// </summary>
        public static string GRPCHostUrl { get; set; }
    }
}
