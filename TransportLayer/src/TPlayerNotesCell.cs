/*
 * A cell holding an array of THandPlayerNotes.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerNotesCell : TCell
    {
        public THandPlayerNotes[] notes;
    }
}
