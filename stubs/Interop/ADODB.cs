// Stand-in for the ADODB interop assembly: the host's connection, of which the plug-in reads only
// ConnectionString.
namespace ADODB
{
    public class Connection
    {
        public string ConnectionString { get; set; }
    }
}
