// Stand-in for the gaming platform's server: filled by its own issue.
namespace GameServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            return 0;
        }
    }
}
