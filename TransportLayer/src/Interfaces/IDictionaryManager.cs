namespace Com.Torsatra.ServiceManager.TransportLayer.Interfaces
{
    /// <summary>
    /// Gives the records of one of the server's dictionaries, by its id (see DictionariesEnum).
    /// </summary>
    public interface IDictionaryManager
    {
        TServerDictionaryRecord[] GetDictionaryValues(string dictionaryId);
    }
}
