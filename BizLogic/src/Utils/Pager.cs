namespace Com.Torsatra.ServiceManager.Utils
{
    /// <summary>
    /// Paging of a list loaded page by page: the page shown, numbered from 1, and the first record
    /// of it, numbered from 1.
    /// </summary>
    public class Pager
    {
        public Pager(int recordsCountPerPage)
        {
            RecordsCountPerPage = recordsCountPerPage;
            PageNumber = 1;
        }

        public int RecordsCountPerPage { get; }

        public int PageNumber { get; set; }

        public int FirstRecord => RecordsCountPerPage * (PageNumber - 1) + 1;
    }
}
