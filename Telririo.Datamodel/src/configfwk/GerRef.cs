namespace com.telririo.configfwk.datamodel
{
    /// <summary>
    /// Reference to another element by its ConfigID.
    /// </summary>
    public class GerRef
    {
        public string ID { get; set; }
    }

    /// <summary>
    /// Reference to another element by its object ID.
    /// </summary>
    public class GerObjRef
    {
        public string objID { get; set; }
    }
}
